using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Transactions;
using log4net;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Fentaria.Identity.Business
{
    /// <summary>
    /// Clase contenedora de la informacion de un registro de control de acceso: una entrada del
    /// empleado y, cuando ya marco su salida, la salida correspondiente. Tambien transporta los datos
    /// del marcaje que se desea registrar.
    /// </summary>
    public class DatosControlAcceso
    {
        /// <summary>
        /// Identificador del registro de control de acceso (0 si aun no se ha almacenado)
        /// </summary>
        public long IdControlAcceso { get; set; }

        /// <summary>
        /// Identificador del empleado (0 cuando el empleado se identifica por su cedula)
        /// </summary>
        public int IdPersonal { get; set; }

        /// <summary>
        /// Cedula del empleado
        /// </summary>
        public string Cedula { get; set; }

        /// <summary>
        /// Fecha y hora del marcaje que se desea registrar
        /// </summary>
        public DateTime Fecha { get; set; }

        /// <summary>
        /// Identificador del patron con el que se realiza el marcaje (0 si se marca con carnet)
        /// </summary>
        public long? IdPatronMarcaje { get; set; }

        /// <summary>
        /// Fotografia tomada al momento del marcaje
        /// </summary>
        public byte[] FotografiaMarcaje { get; set; }

        /// <summary>
        /// Indica si el marcaje se realiza con el carnet
        /// </summary>
        public bool UsoCarnet { get; set; }

        /// <summary>
        /// Identificador de la zona horaria del equipo donde se marca
        /// </summary>
        public string IdZonaHoraria { get; set; }

        /// <summary>
        /// Fecha y hora de la entrada del registro
        /// </summary>
        public DateTime? HoraEntrada { get; set; }

        /// <summary>
        /// Identificador del patron con el que se marco la entrada
        /// </summary>
        public long? IdPatronEntrada { get; set; }

        /// <summary>
        /// Fotografia tomada al marcar la entrada
        /// </summary>
        public byte[] FotografiaEntrada { get; set; }

        /// <summary>
        /// Fecha y hora de la salida del registro (null mientras la entrada este abierta)
        /// </summary>
        public DateTime? HoraSalida { get; set; }
    }

    /// <summary>
    /// Clase contenedora de un marcaje (entrada o salida) para mostrar los ultimos marcajes de un empleado
    /// </summary>
    public class DatosUltimosMarcaje
    {
        /// <summary>
        /// Nombres y apellidos del empleado
        /// </summary>
        public string Nombre { get; set; }

        /// <summary>
        /// Tipo de marcaje: ENTRADA o SALIDA
        /// </summary>
        public string TipoMarcaje { get; set; }

        /// <summary>
        /// Fecha y hora del marcaje
        /// </summary>
        public DateTime Fecha { get; set; }
    }

    /// <summary>
    /// Clase que tiene la implementacion para registrar y consultar los marcajes de entrada y salida
    /// del personal.
    /// Reglas: un marcaje es de ENTRADA salvo que el empleado tenga una entrada abierta (sin salida) del
    /// mismo dia del marcaje, en cuyo caso es la SALIDA de esa entrada. Una entrada abierta de un dia
    /// anterior solo se cierra si el empleado tiene autorizado el marcaje interdiario; si no, queda
    /// abierta y el marcaje es una nueva ENTRADA.
    /// </summary>
    public class ControlAcceso
    {
        /// <summary>
        /// Manejador de los logs del sistema
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger
            (System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Cantidad de marcajes que se muestran como ultimos marcajes de un empleado
        /// </summary>
        private const int CantidadUltimosMarcajes = 10;

        /// <summary>
        /// Cadena de conexion con la BD del sistema.
        /// </summary>
        private readonly string _SqlServerConectionString = null;

        /// <summary>
        /// Objeto que representa la base de datos
        /// </summary>
        private Database _SqlServerBaseDatos;

        /// <summary>
        /// Comando SQL para ejecutar
        /// </summary>
        private DbCommand _SqlServerComando;

        /// <summary>
        /// Constructor que inicializa la base de datos para su funcionamiento dentro
        /// de la impletemntacion 
        /// </summary>
        /// <param name="SQLServerConnectionString">Cadena de conexion con la BD</param>
        public ControlAcceso(string SQLServerConnectionString)
        {
            _SqlServerConectionString = SQLServerConnectionString;

            if (!string.IsNullOrEmpty(SQLServerConnectionString))
                _SqlServerBaseDatos = new SqlDatabase(_SqlServerConectionString);
        }

        /// <summary>
        /// Metodo que obtiene la fecha y hora del ultimo marcaje (entrada o salida) registrado en el
        /// sistema por cualquier empleado; sirve para detectar un atraso de la hora del equipo.
        /// </summary>
        /// <returns>Fecha del ultimo marcaje o null si no hay marcajes</returns>
        /// <exception cref="Exception">Si no es posible consultar la base de datos</exception>
        public DateTime? ObtenerUltimoMarcaje()
        {
            try
            {
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("BuscarUltimoMarcaje");
                _SqlServerComando.CommandType = CommandType.StoredProcedure;
                _SqlServerComando.CommandTimeout = 0;

                object valor = _SqlServerBaseDatos.ExecuteScalar(_SqlServerComando);
                return (valor == null || valor == DBNull.Value) ? (DateTime?)null : Convert.ToDateTime(valor);
            }
            catch (Exception ex)
            {
                Log.Fatal("Error extrayendo la fecha del ultimo marcaje de la Bases de Datos.", ex);
                throw;
            }
        }

        /// <summary>
        /// Metodo que obtiene los ultimos marcajes (entradas y salidas) de un empleado, del mas reciente
        /// al mas antiguo
        /// </summary>
        /// <param name="IdPersonal">Identificador del empleado; cuando la BD no es NORMAL es el numero de
        /// cedula del empleado</param>
        /// <returns>Lista de marcajes (vacia si no hay marcajes o si ocurre un error)</returns>
        public List<DatosUltimosMarcaje> ObtenerUltimosAccesos(int IdPersonal)
        {
            try
            {
                if (Util.Tipo == "NORMAL")
                    _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("ListarUltimosMarcajes",
                                                          IdPersonal, null, CantidadUltimosMarcajes);
                else
                    _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("ListarUltimosMarcajes",
                                                          0, IdPersonal.ToString(), CantidadUltimosMarcajes);
                _SqlServerComando.CommandType = CommandType.StoredProcedure;
                _SqlServerComando.CommandTimeout = 0;
                DataTable datos = _SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0];

                return datos.Rows.Cast<DataRow>().
                    Select(dr => new DatosUltimosMarcaje
                                     {
                                         Nombre = dr["Nombre"].ToString(),
                                         TipoMarcaje = dr["TipoMarcaje"].ToString(),
                                         Fecha = Convert.ToDateTime(dr["Fecha"])
                                     }).ToList();
            }
            catch (Exception ex)
            {
                Log.Fatal("Error extrayendo los ultimos marcajes de la Bases de Datos.", ex);
                return new List<DatosUltimosMarcaje>();
            }
        }

        /// <summary>
        /// Metodo que obtiene el ultimo registro de control de acceso del empleado (el de la entrada mas
        /// reciente hasta la fecha del marcaje indicado), con su salida si ya la tiene
        /// </summary>
        /// <param name="datosControl">Datos del marcaje: IdPersonal (o Cedula si IdPersonal es 0) y Fecha</param>
        /// <returns>Ultimo registro del empleado o null si no tiene registros</returns>
        /// <exception cref="Exception">Si no es posible consultar la base de datos</exception>
        public DatosControlAcceso ObtenerAccesoPorFecha(DatosControlAcceso datosControl)
        {
            try
            {
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("BuscarControlAcceso",
                                                      datosControl.IdPersonal,
                                                      datosControl.Cedula,
                                                      datosControl.Fecha);
                _SqlServerComando.CommandType = CommandType.StoredProcedure;
                _SqlServerComando.CommandTimeout = 0;
                DataTable datos = _SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0];

                if (datos.Rows.Count == 0)
                    return null;

                DataRow dr = datos.Rows[0];
                return new DatosControlAcceso
                           {
                               IdControlAcceso = Convert.ToInt64(dr["IdControlAcceso"]),
                               IdPersonal = Convert.ToInt32(dr["IdPersonal"]),
                               Cedula = dr["Cedula"].ToString(),
                               Fecha = datosControl.Fecha,
                               HoraEntrada = (dr["HoraEntrada"] == DBNull.Value) ? (DateTime?)null : Convert.ToDateTime(dr["HoraEntrada"]),
                               IdPatronEntrada = (dr["IdPatronEntrada"] == DBNull.Value) ? (long?)null : Convert.ToInt64(dr["IdPatronEntrada"]),
                               FotografiaEntrada = (dr["FotografiaEntrada"] == DBNull.Value) ? null : (byte[])dr["FotografiaEntrada"],
                               HoraSalida = (dr["HoraSalida"] == DBNull.Value) ? (DateTime?)null : Convert.ToDateTime(dr["HoraSalida"]),
                               UsoCarnet = Convert.ToBoolean(dr["UsoCarnet"]),
                               IdZonaHoraria = dr["IdZonaHoraria"].ToString()
                           };
            }
            catch (Exception ex)
            {
                Log.Fatal("Error extrayendo el control de acceso de la Bases de Datos.", ex);
                throw;
            }
        }

        /// <summary>
        /// Metodo que registra un marcaje del empleado: cierra su entrada abierta como SALIDA o registra
        /// una nueva ENTRADA, segun las reglas descritas en la clase.
        /// </summary>
        /// <param name="datosControl">Datos del marcaje (IdPersonal o Cedula, Fecha, IdPatronMarcaje,
        /// FotografiaMarcaje, UsoCarnet, IdZonaHoraria)</param>
        /// <param name="TipoMarcaje">Devuelve el tipo de marcaje registrado</param>
        /// <param name="MarcajeInterdiario">Permite cerrar una entrada abierta de un dia anterior</param>
        /// <returns>Verdadero si se registra el marcaje</returns>
        public bool Guardar(DatosControlAcceso datosControl, ref EnumTipoMarcaje TipoMarcaje, bool MarcajeInterdiario)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    DatosControlAcceso ultimoAcceso = ObtenerAccesoPorFecha(datosControl);

                    bool entradaAbierta = ultimoAcceso != null
                                          && ultimoAcceso.HoraEntrada.HasValue
                                          && !ultimoAcceso.HoraSalida.HasValue
                                          && (ultimoAcceso.HoraEntrada.Value.Date == datosControl.Fecha.Date || MarcajeInterdiario);

                    if (entradaAbierta)
                    {
                        _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("ActualizarControlAcceso",
                                                              ultimoAcceso.IdControlAcceso,
                                                              datosControl.Fecha,
                                                              datosControl.IdPatronMarcaje,
                                                              datosControl.FotografiaMarcaje,
                                                              datosControl.UsoCarnet,
                                                              datosControl.IdZonaHoraria);
                        _SqlServerComando.CommandType = CommandType.StoredProcedure;
                        _SqlServerComando.CommandTimeout = 0;
                        _SqlServerBaseDatos.ExecuteNonQuery(_SqlServerComando);

                        datosControl.IdControlAcceso = ultimoAcceso.IdControlAcceso;
                        datosControl.HoraEntrada = ultimoAcceso.HoraEntrada;
                        datosControl.IdPatronEntrada = ultimoAcceso.IdPatronEntrada;
                        datosControl.FotografiaEntrada = ultimoAcceso.FotografiaEntrada;
                        datosControl.HoraSalida = datosControl.Fecha;
                        TipoMarcaje = EnumTipoMarcaje.SALIDA;
                    }
                    else
                    {
                        _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("InsertarControlAcceso",
                                                              0,
                                                              datosControl.IdPersonal,
                                                              datosControl.Cedula,
                                                              datosControl.Fecha,
                                                              datosControl.IdPatronMarcaje,
                                                              datosControl.FotografiaMarcaje,
                                                              datosControl.UsoCarnet,
                                                              datosControl.IdZonaHoraria);
                        _SqlServerComando.CommandType = CommandType.StoredProcedure;
                        _SqlServerComando.CommandTimeout = 0;
                        _SqlServerBaseDatos.ExecuteNonQuery(_SqlServerComando);

                        datosControl.IdControlAcceso = Convert.ToInt64(_SqlServerBaseDatos.GetParameterValue(_SqlServerComando, "@IdControlAcceso"));
                        datosControl.HoraEntrada = datosControl.Fecha;
                        datosControl.IdPatronEntrada = datosControl.IdPatronMarcaje;
                        datosControl.FotografiaEntrada = datosControl.FotografiaMarcaje;
                        datosControl.HoraSalida = null;
                        TipoMarcaje = EnumTipoMarcaje.ENTRADA;
                    }

                    scope.Complete();
                    return true;
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("Error guardando el marcaje en la Bases de Datos.", ex);
                return false;
            }
        }
    }
}
