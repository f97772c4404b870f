using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Transactions;
using System.Numerics;
using log4net;
using System.Text;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DotFPE;

namespace Fentaria.Identity.Business
{
    /// <summary>
    /// Clase contenedora de la informacion del empleado para su herramienta de busqueda
    /// </summary>
    public class DatosPersonal
    {
        /// <summary>
        /// Id de la persona
        /// </summary>
        public int IdPersonal { get; set; }
        /// <summary>
        /// Cedula de la persona
        /// </summary>
        public string Cedula { get; set; }
        /// <summary>
        /// Nombres de la persona
        /// </summary>
        public string Nombres { get; set; }
        /// <summary>
        /// Apellidos de la persona
        /// </summary>
        public string Apellidos { get; set; }
        /// <summary>
        /// Fecha de ingreso del empleado
        /// </summary>
        public Nullable<DateTime> FechaIngreso { get; set; }
        /// <summary>
        /// Fecha de nacimiento del empleado
        /// </summary>
        public Nullable<DateTime> FechaNacimiento { get; set; }
        /// <summary>
        /// Direccion del empleado
        /// </summary>
        public string Direccion { get; set; }
        /// <summary>
        /// Telefono del empleado
        /// </summary>
        public string Telefono { get; set; }
        /// <summary>
        /// Telefono Celular del empleado
        /// </summary>
        public string Celular { get; set; }
        /// <summary>
        /// Indica si la persona esta activa o no en la empresa
        /// </summary>
        public bool Activo { get; set; }

        /// <summary>
        /// Metodo que ayuda a saber el valor para la base de datos en relacion a si la
        /// persona está activa
        /// </summary>
        /// <returns>1 si esta activa o 0 si no</returns>
        public int IndEstatus()
        {
            return (Activo) ? 1 : 0;
        }

        /// <summary>
        /// Indica si la persona usa carnet para registrar su presencia
        /// en el sistema
        /// </summary>
        public bool UsaCarnet { get; set; }

        /// <summary>
        /// Metodo que ayuda a saber el valor para la base de datos en relación a si la persona
        /// usa o no carnet para marcaje
        /// </summary>
        /// <returns>0 si no usa carnet y 1 si lo usa</returns>
        public int IndUsarCarnet()
        {
            return (UsaCarnet) ? 1 : 0;
        }

        /// <summary>
        /// Imagen de la persona
        /// </summary>
        public byte[] Fotografia { get; set; }
        /// <summary>
        /// Fecha de la ultima entrada del empleado
        /// </summary>
        public Nullable<DateTime> FechaUltimaEntrada { get; set; }
        /// <summary>
        /// Fecha de la ultima salida de la persona
        /// </summary>
        public Nullable<DateTime> FechaUltimaSalida { get; set; }
        /// <summary>
        /// CARGO DONDE TRABAJA LA PERSONA
        /// </summary>
        public DatosCargo Cargo { get; set; }
        /// <summary>
        /// Lista de los patrones del empleado
        /// </summary>
        public List<DatosPatron> Patron { get; set; }
        /// <summary>
        /// NUMERO DE CARNET DE LA PERSONA
        /// </summary>
        public string NumeroCarnet { get; set; }
        /// <summary>
        /// Indicador de la nacionalidad del personal
        /// </summary>
        public EnumNacionalidad Nacionalidad { get; set; }
        /// <summary>
        /// Indica si el usuario es un usuario de la aplicacion
        /// </summary>
        public bool UsuarioAplicacion { get; set; }
        /// <summary>
        /// Objeto contenedor de los datos de seguridad del usuario.
        /// </summary>
        public DatosSeguridad SeguridadInfo { get; set; }

        /// <summary>
        /// Metodo que devueleve una lista con los patrones del empleado
        /// </summary>
        /// <returns>List de byte[] en donde cada casilla es un patron distinto reconocido
        /// por el sistema</returns>
        public List<byte[]> Patrones()
        {
            return (Patron == null) ? null : Patron.Select(dpPatron => dpPatron.Patron).ToList();            
        }

        /// <summary>
        /// Indica si la persona esta autorizada a marcar entrada y salida todos los dias
        /// </summary>
        public bool MarcajeInterdiario { get; set; }
    }

    /// <summary>
    /// Clase contenedora de la informacion del empleado para su herramienta de busqueda
    /// </summary>
    public class DatosPersonalPatronLineal : DatosPersonal
    {
        /// <summary>
        /// Idenficador de la huella
        /// </summary>
        public int IdPatron { get; set; }

        /// <summary>
        /// La mano de la huella
        /// </summary>
        public Nullable<EnumMano> Mano { get; set; }

        /// <summary>
        /// El dedo de la huella
        /// </summary>
        public Nullable<EnumDedo> Dedo { get; set; }

        /// <summary>
        /// El template de la huella.
        /// </summary>
        public byte[] Template { get; set; }
    }

    /// <summary>
    /// Clase que tiene la implementacion para interactuar directamente con la informacion
    /// de la base de datos que tiene la informacion del empelado dentro del sistema
    /// </summary>
    public class Personal
    {        
        /// <summary>
        /// Manejador de los logs del sistema
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger
            (System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Cadena de conexion de SQLServer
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
        public Personal(string SQLServerConnectionString)
        {
            _SqlServerConectionString = SQLServerConnectionString;
            
            if (!string.IsNullOrEmpty(SQLServerConnectionString))
                _SqlServerBaseDatos = new SqlDatabase(_SqlServerConectionString);
        }        
      
        /// <summary>
        /// Metodo para extraer todos los datos almacenados sobre el personal
        /// </summary>
        /// <returns>Lista con la informacion del personal</returns>
        public List<DatosPersonal> Listar()
        {
            try
            {
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("ListarPersonal");
                _SqlServerComando.CommandType = CommandType.StoredProcedure;
                _SqlServerComando.CommandTimeout = 0;
                DataTable datos = _SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0];
                
                if (datos.Rows.Count == 0)
                    return null;


                var PatronSqlServer = new Patron(_SqlServerConectionString);
                var CargoSqlServer = new Cargo(_SqlServerConectionString);

                var SeguridadSqlServer = new Seguridad(_SqlServerConectionString);

                return datos.Rows.Cast<DataRow>().
                    Select(dr => new DatosPersonal
                                     {
                                         Cedula = dr["Cedula"].ToString(),
                                         Nombres = dr["Nombres"].ToString(),
                                         Apellidos = dr["Apellidos"].ToString(),
                                         FechaIngreso = (dr["FechaIngreso"] as DateTime?),
                                         FechaNacimiento = (dr["FechaNacimiento"] as DateTime?),
                                         Direccion = dr["Direccion"].ToString(),
                                         Telefono = dr["Telefono"].ToString(),
                                         Celular = dr["Celular"].ToString(),
                                         IdPersonal = Convert.ToInt32(dr["IdPersonal"].ToString()),
                                         Activo = Convert.ToInt32(dr["IndEstatus"].ToString()) == 1,
                                         UsaCarnet = Convert.ToInt32(dr["IndUsarCarnet"].ToString()) == 1,
                                         Fotografia = (dr["Fotografia"] == DBNull.Value) ? null : (byte[])dr["Fotografia"],
                                         Cargo = (dr["IdCargo"] == DBNull.Value) ? null : CargoSqlServer.Listar(Convert.ToInt32(dr["IdCargo"].ToString()))
                                         , Patron = PatronSqlServer.ListarPatrones(Convert.ToInt32(dr["IdPersonal"].ToString()))
                                         , NumeroCarnet = (dr["NumeroCarnet"] == DBNull.Value) ? null : dr["NumeroCarnet"].ToString(),
                                         Nacionalidad = (dr["Nacionalidad"] == DBNull.Value) ? EnumNacionalidad.NACIONAL : (EnumNacionalidad)Convert.ToInt32(dr["Nacionalidad"].ToString()),
                                         UsuarioAplicacion = dr["IndUsuarioAplicacion"] == DBNull.Value ? false : (Convert.ToInt32(dr["IndUsuarioAplicacion"])==1 ? true:false),
                                         MarcajeInterdiario = (bool)dr["MarcajeInterdiario"],
                                         SeguridadInfo = SeguridadSqlServer.BuscarPorId(Convert.ToInt32(dr["IdPersonal"].ToString()))
                                     }).ToList();    
            }
            catch (Exception ex)
            {
                Log.Fatal("Error extrayendo información de Bases de Datos.", ex);
                return null;
            }
        }     

        /// <summary>
        /// Metodo para extraer la informacion de busqueda segun el personal indicado en la clase
        /// Nota el personal de busqueda es en base a su codigo del personal no la cedula
        /// </summary>
        /// <returns>Lista con la sinformacion del personal</returns>
        public DatosPersonal Listar(string idPersonal)
        {
            try
            {
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("ListarPersonal", idPersonal);
                _SqlServerComando.CommandType = CommandType.StoredProcedure;
                _SqlServerComando.CommandTimeout = 0;
                DataTable datos = _SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0];

                if (datos.Rows.Count == 0)
                    return null;

                var PatronSqlServer = new Patron(_SqlServerConectionString);
                var CargoSqlServer = new Cargo(_SqlServerConectionString);

                return new DatosPersonal
                           {
                               IdPersonal = Convert.ToInt32(datos.Rows[0]["IdPersonal"].ToString()),
                               Cedula = datos.Rows[0]["Cedula"].ToString(),
                               Nombres = datos.Rows[0]["Nombres"].ToString(),
                               Apellidos = datos.Rows[0]["Apellidos"].ToString(),
                               FechaIngreso = (datos.Rows[0]["FechaIngreso"] as DateTime?),
                               FechaNacimiento = (datos.Rows[0]["FechaNacimiento"] as DateTime?),
                               Direccion = datos.Rows[0]["Direccion"].ToString(),
                               Telefono = datos.Rows[0]["Telefono"].ToString(),
                               Celular = datos.Rows[0]["Celular"].ToString(),
                               Activo = Convert.ToInt32(datos.Rows[0]["IndEstatus"].ToString()) == 1,
                               UsaCarnet = Convert.ToInt32(datos.Rows[0]["IndUsarCarnet"].ToString()) == 1,
                               Fotografia = (datos.Rows[0]["Fotografia"] == DBNull.Value) ? null : (byte[])datos.Rows[0]["Fotografia"],
                               Cargo = (datos.Rows[0]["IdCargo"] == DBNull.Value) ? null : CargoSqlServer.Listar(Convert.ToInt32(datos.Rows[0]["IdCargo"].ToString())),
                               Patron = PatronSqlServer.ListarPatrones(Convert.ToInt32(datos.Rows[0]["IdPersonal"].ToString())),
                               NumeroCarnet = (datos.Rows[0]["NumeroCarnet"] == DBNull.Value) ? null : datos.Rows[0]["NumeroCarnet"].ToString(),
                               Nacionalidad = (datos.Rows[0]["Nacionalidad"] == DBNull.Value) ? EnumNacionalidad.NACIONAL : (EnumNacionalidad)Convert.ToInt32(datos.Rows[0]["Nacionalidad"].ToString()),
                               MarcajeInterdiario = (bool)datos.Rows[0]["MarcajeInterdiario"]
                           };
            }
            catch (Exception ex)
            {
                Log.Fatal("Error extrayendo información de Bases de Datos.", ex);
                return null;
            }
        }        

        /// <summary>
        /// Metodo para extraer toda la informacion del personal
        /// al cual se le realizan los respectivos chequeos de informacion
        /// y seria necesario para la emision de sus carnets
        /// </summary>
        /// <returns>Lista con la informacion del personal</returns>
        public List<DatosPersonal> ListarCarnetPersonal()
        {
            try
            {
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("ListarCarnetEmpleado");
                _SqlServerComando.CommandType = CommandType.StoredProcedure;
                _SqlServerComando.CommandTimeout = 0;
                DataTable datos = _SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0];

                if (datos.Rows.Count == 0)
                    return null;

                return datos.Rows.Cast<DataRow>().
                    Select(dr => new DatosPersonal
                    {
                        IdPersonal = Convert.ToInt32(dr["IdPersonal"].ToString()),
                        Cedula = dr["Cedula"].ToString(),
                        Nombres = dr["Nombres"].ToString(),
                        Apellidos = dr["Apellidos"].ToString(),
                        FechaIngreso = (dr["FechaIngreso"] as DateTime?),
                        FechaNacimiento = (dr["FechaNacimiento"] as DateTime?),
                        Direccion = dr["Direccion"].ToString(),
                        Telefono = dr["Telefono"].ToString(),
                        Celular = dr["Celular"].ToString(),
                        Activo = Convert.ToInt32(dr["IndEstatus"].ToString()) == 1,
                        UsaCarnet = Convert.ToInt32(dr["IndUsarCarnet"].ToString()) == 1,
                        Cargo = null,
                        NumeroCarnet = (dr["NumeroCarnet"] == DBNull.Value) ? null : dr["NumeroCarnet"].ToString(),
                        MarcajeInterdiario = (bool)dr["MarcajeInterdiario"]
                    }).ToList();
            }
            catch (Exception ex)
            {
                Log.Fatal("Error extrayendo información de Bases de Datos.", ex);
                return null;
            }
        }        

        /// <summary>
        /// Metodo para guardar la informacion del personal dentro del sistema
        /// </summary>
        /// <param name="personal">Datos sobre el personal a almacenar</param>
        /// <returns>Verdadero si se realizo la operacion o falso si no</returns>
        public bool Guardar(DatosPersonal personal)
        {
            try
            {
                using (TransactionScope Transaccion = new TransactionScope())
                {
                    //Extraer los numeros de la cedula para generar el numero de carnet
                    string CedulaValores = new string(personal.Cedula.Where(Char.IsDigit).ToArray());

                    string NumeroCarnet = GenerarNumeroCarnet(string.Empty, CedulaValores);

                    string Nomb_procedimiento = (personal.IdPersonal == 0) ? "InsertarPersonal" : "ActualizarPersonal";

                    _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand(Nomb_procedimiento,
                                                          personal.IdPersonal,
                                                          personal.Cedula,
                                                          personal.Nombres,
                                                          personal.Apellidos,
                                                          personal.FechaIngreso,
                                                          personal.FechaNacimiento,
                                                          personal.Direccion,
                                                          personal.Telefono,
                                                          personal.Celular,
                                                          personal.IndEstatus(),
                                                          personal.IndUsarCarnet(),
                                                          personal.Fotografia,
                                                          (personal.Cargo == null) ? null : (object)personal.Cargo.IdCargo,
                                                          NumeroCarnet,
                                                          (int)personal.Nacionalidad,
                                                          personal.UsuarioAplicacion,
                                                          personal.MarcajeInterdiario
                                                    );
                    _SqlServerComando.CommandType = CommandType.StoredProcedure;
                    _SqlServerComando.CommandTimeout = 0;
                    _SqlServerBaseDatos.ExecuteNonQuery(_SqlServerComando);

                    // Si el usuario original no existe y debe almacenarse, se hace el quemado del respectivo usuario administrador.
                    Seguridad SeguridadSqlServer = new Seguridad(_SqlServerConectionString);
                    if (personal.UsuarioAplicacion && !SeguridadSqlServer.BuscarPorUserName(personal.SeguridadInfo.UserName))
                    {
                        personal.SeguridadInfo.IdPersonal = Convert.ToInt32(_SqlServerBaseDatos.GetParameterValue(_SqlServerComando, "@IdPersonal"));
                        personal.SeguridadInfo.Rol = EnumRol.Administrador;
                        SeguridadSqlServer.Guardar(personal.SeguridadInfo, true);
                    }                    
                    
                    Transaccion.Complete();
                    return true;
                }                
            }
            catch (Exception ex)
            {
                Log.Fatal("Error guardando información de Bases de Datos.", ex);
                return false;
            }
        }

        public string GenerarNumeroCarnet(string IdPersonal, string CedulaIdentidad)
        {
            BigInteger value;
            BigInteger maxvalue;
            if (IdPersonal != "0")
            {
                // 1) Se une el ID a la cedula
                if (!BigInteger.TryParse(IdPersonal + CedulaIdentidad, out value))
                    return string.Empty;
                // 2) Se calcula el numero maximo de la cantidad de digitos. La cantidad de digitos se extrae de
                // el ID + la cedula para generar el numero con la cantidad de digitos  correspondiente
                if (!(BigInteger.TryParse("".PadLeft((IdPersonal + CedulaIdentidad.Trim()).Length, '9'), out maxvalue)))
                    return string.Empty;
                // 3) Se procede a encriptar el numero
                return FE1.Encrypt(maxvalue, value, Encoding.ASCII.GetBytes(Recursos.SeedString), Encoding.ASCII.GetBytes(Recursos.SeedString)).ToString(); 
            }
            return string.Empty;
        }
        /// <summary>
        /// Metodo para extraer toda la informacion del personal a los cuales sus patrones estan
        /// activos esto se hace en la herramienta de linealizacion de los patrones.
        /// </summary>
        /// <returns>Lista con la informacion del personal</returns>
        public List<DatosPersonalPatronLineal> ListarPatronesPersonalActivo()
        {
            try
            {
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("ListarPatronesEmpleado");
                _SqlServerComando.CommandType = CommandType.StoredProcedure;
                _SqlServerComando.CommandTimeout = 0;
                DataTable datos = _SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0];

                if (datos.Rows.Count == 0)
                    return null;
                
                new Cargo(null);
                if (Util.Tipo == "NORMAL")
                    new Cargo(_SqlServerConectionString);

                return datos.Rows.Cast<DataRow>().
                    Select(dr => new DatosPersonalPatronLineal
                    {
                        IdPersonal = Convert.ToInt32(dr["IdPersonal"].ToString()),
                        Cedula = dr["Cedula"].ToString(),
                        Nombres = dr["Nombres"].ToString(),
                        Apellidos = dr["Apellidos"].ToString(),
                        FechaIngreso = (dr["FechaIngreso"] == DBNull.Value) ? null : (DateTime?) dr["FechaIngreso"],
                        FechaNacimiento = (dr["FechaNacimiento"] == DBNull.Value) ? null : (DateTime?)dr["FechaNacimiento"],
                        Direccion = dr["Direccion"].ToString(),
                        Telefono = dr["Telefono"].ToString(),
                        Celular = dr["Celular"].ToString(),
                        Activo = Convert.ToInt32(dr["IndEstatus"].ToString()) == 1,
                        UsaCarnet = Convert.ToInt32(dr["IndUsarCarnet"].ToString()) == 1,
                        Fotografia = (dr["Fotografia"] == DBNull.Value) ? null : (byte[])dr["Fotografia"],
                        IdPatron = (dr["Patron"] == DBNull.Value) ? 0 : Convert.ToInt32(dr["IdPatron"].ToString()),
                        Mano = (dr["IdMano"] != DBNull.Value) ? (EnumMano)Convert.ToInt32(dr["IdMano"].ToString()) : (EnumMano?)null,
                        Dedo = (dr["IdDedo"] != DBNull.Value) ? (EnumDedo)Convert.ToInt32(dr["IdDedo"].ToString()) : (EnumDedo?)null,                        
                        Template = (dr["Patron"] == DBNull.Value) ? null : (byte[])dr["Patron"],
                        Nacionalidad = (dr["Nacionalidad"] == DBNull.Value) ? EnumNacionalidad.NACIONAL : (EnumNacionalidad)Convert.ToInt32(dr["Nacionalidad"].ToString()),
                        MarcajeInterdiario = (bool)dr["MarcajeInterdiario"]
                    }).ToList();
            }
            catch (Exception ex)
            {
                Log.Fatal("Error extrayendo información de Bases de Datos.", ex);
                return null;
            }
        }

        /// <summary>
        /// Sincroniza el personal de la BD de origen hacia las BD normales.
        /// </summary>
        /// <param name="BaseDatosOrigen">Nombre de la BD de origen</param>
        /// <returns>True Si lo sincroniza y False en caso contrario </returns>
        public bool SincronizarPersonal(string BaseDatosOrigen)
        {
            try
            {
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("SincronizarPersonal", BaseDatosOrigen);
                _SqlServerComando.CommandType = CommandType.StoredProcedure;
                _SqlServerComando.CommandTimeout = 0;
                _SqlServerBaseDatos.ExecuteNonQuery(_SqlServerComando);
                return true;
            }
            catch (Exception ex)
            {
                Log.Fatal("Se ha generado un error sincronizando información de personal",ex);
                return false;
            }
        }

        /// <summary>
        /// Metodo que permite verificar si un numero de acrnet existe para algun otro personal dentro del
        /// sistema.
        /// </summary>
        /// <param name="personal">Datos del personal el cual se quiere buscar si el numero de carnet esta completo</param>
        /// <returns>Verdadero si el numero de carné no existe false si existe</returns>
        public bool VerificarNumeroCarnet(DatosPersonal personal)
        {
            try
            {
                //Extraer los numeros de la cedula para generar el numero de carnet
                string CedulaValores = new string(personal.Cedula.Where(Char.IsDigit).ToArray());

                //Generar el carnet usando el codigo que se repetira siempre el mismo
                string NumeroCarnet = GenerarNumeroCarnet(string.Empty, CedulaValores);

                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("BuscarNumeroCarnet",
                                                      (personal.IdPersonal == 0) ? null : (object)personal.IdPersonal,
                                                      NumeroCarnet);
                _SqlServerComando.CommandType = CommandType.StoredProcedure;
                _SqlServerComando.CommandTimeout = 0;
               
                return _SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0].Rows.Count == 0;          
            }
            catch (Exception ex)
            {
                Log.Fatal("Error verificando el numero de carnet contra la Bases de Datos.", ex);
                return false;
            }
        }

        /// <summary>
        /// Metodo que permite obtener la cantidad de marcaje diaria en base al trabajador indicado hasta la fecha
        /// </summary>
        /// <param name="Cedula">Es la cedula del trabajador que se desea extraer su informacion</param>
        /// <param name="IdPersonal">Es el identificador opcional del trabajador que se desea extraer su informacion</param>
        /// <returns>Retorna la cantidad de marcaje realizada en el sistema.</returns>
        public int CantMarcajeDiariaxTrabajador(string Cedula, int IdPersonal)
        {
            try
            {
                int resultado = 0;                
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("BuscarCantidadMarcajeDia",
                                                      DateTime.Now.ToString("dd/MM/yyyy"),
                                                      Cedula, IdPersonal);
                _SqlServerComando.CommandType = CommandType.StoredProcedure;
                _SqlServerComando.CommandTimeout = 0;

                DataTable datos = _SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0];
                if (datos.Rows.Count > 0)
                {
                    resultado = Convert.ToInt32(datos.Rows[0]["valor"].ToString());
                }
                return resultado;
            }
            catch (Exception ex)
            {
                Log.Fatal("Error verificando el numero de carnet contra la Bases de Datos.", ex);
                return 0;
            }
        }
    }
}
