using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Transactions;
using log4net;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Fentaria.Identity.Business
{
    /// <summary>
    /// Clase que tiene la implementacion para interactuar con el patron del dedo
    /// </summary>
    public class Patron
    {        
        /// <summary>
        /// Manejador de los logs del sistema
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger
            (System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);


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
        public Patron(string SQLServerConnectionString)
        {
            _SqlServerConectionString = SQLServerConnectionString;
            
            if (!string.IsNullOrEmpty(SQLServerConnectionString))
                _SqlServerBaseDatos = new SqlDatabase(_SqlServerConectionString);
        }


        /// <summary>
        /// Metodo para extraer todos los patrones de un empleado
        /// </summary>
        /// <returns>Lista de patrones del empleado</returns>
        public List<DatosPatron> ListarPatrones(int IdPersonal)
        {
            try
            {
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("ListarPatron", IdPersonal, null, null);
                _SqlServerComando.CommandType = CommandType.StoredProcedure;
                _SqlServerComando.CommandTimeout = 0;
                DataTable datos = _SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0];

                if (datos.Rows.Count == 0)
                    return null;

                return datos.Rows.Cast<DataRow>().
                    Select(dr => new DatosPatron
                                     {
                                         IdPersonal = Convert.ToInt32(dr["IdPersonal"].ToString()),
                                         Cedula = dr["Cedula"].ToString(),
                                         IdPatron = Convert.ToInt32(dr["IdPatron"].ToString()),
                                         Mano = (EnumMano)Convert.ToInt32(dr["IdMano"].ToString()),
                                         Dedo = (EnumDedo)Convert.ToInt32(dr["IdDedo"].ToString()),
                                         Patron = (dr["Patron"] == DBNull.Value) ? null : (byte[])dr["Patron"],
                                         Activo = true
                                     }).ToList();
            }
            catch (Exception ex)
            {
                Log.Fatal("Error extrayendo información de Bases de Datos.", ex);
                return null;
            }
        }

        /// <summary>
        /// Metodo para extrae la informacion de los patrones de un empleado
        /// </summary>
        /// <returns>Un objeto con la informacion del patron en base a los datos suministrados</returns>
        public DatosPatron ListarPatron(string IdPersonal, EnumMano Mano, EnumDedo Dedo)
        {
            try
            {
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("ListarPatron", IdPersonal, Mano.GetHashCode(), Dedo.GetHashCode());
                _SqlServerComando.CommandType = CommandType.StoredProcedure;
                _SqlServerComando.CommandTimeout = 0;
                DataTable datos = _SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0];

                if (datos.Rows.Count == 0)
                    return null;

                return new DatosPatron
                {
                    Cedula = datos.Rows[0]["Cedula"].ToString(),
                    IdPersonal = Convert.ToInt32(datos.Rows[0]["IdPersonal"].ToString()),
                    IdPatron = Convert.ToInt32(datos.Rows[0]["IdPatron"].ToString()),
                    Mano = (EnumMano)Convert.ToInt32(datos.Rows[0]["IdMano"].ToString()),
                    Dedo = (EnumDedo)Convert.ToInt32(datos.Rows[0]["IdDedo"].ToString()),
                    Patron = (datos.Rows[0]["Patron"] == DBNull.Value) ? null : (byte[])datos.Rows[0]["Patron"],
                    Activo = true
                };
            }
            catch (Exception ex)
            {
                Log.Fatal("Error extrayendo información de Bases de Datos.", ex);
                return null;
            }
        }

        /// <summary>
        /// Metodo par almacenar un nuevo patron dentro del sistema
        /// </summary>
        /// <param name="datosPatron">Datos que representa el patron del dedo</param>
        /// <returns>Verdadero si se almacena la informacion de forma correspondiente</returns>
        public bool Guardar(ref DatosPatron datosPatron)
        {
            try
            {
                // El patron anterior solo se elimina junto con la insercion del nuevo
                using (TransactionScope scope = new TransactionScope())
                {
                    //Verificar si el patron existe para eliminarlo
                    if (datosPatron.IdPatron != 0 && !Eliminar(datosPatron))
                        return false;

                    _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("InsertarPatron");
                    //Verificar si es una BD normal o no para establecer si la cedula es el idpersonal o el rif para buscar el mismo
                    if (Util.Tipo == "NORMAL")
                        _SqlServerBaseDatos.AddInParameter(_SqlServerComando, "@IdPersonal", DbType.Int32, datosPatron.IdPersonal);
                    else
                        _SqlServerBaseDatos.AddInParameter(_SqlServerComando, "@IdPersonal", DbType.String, datosPatron.Cedula);
                
                    _SqlServerBaseDatos.AddInParameter(_SqlServerComando, "@IdMano", DbType.Int16, datosPatron.Mano.GetHashCode());
                    _SqlServerBaseDatos.AddInParameter(_SqlServerComando, "@IdDedo", DbType.Int16, datosPatron.Dedo.GetHashCode());
                    _SqlServerBaseDatos.AddInParameter(_SqlServerComando, "@Patron", DbType.Binary, datosPatron.Patron);
                    _SqlServerBaseDatos.AddOutParameter(_SqlServerComando, "@IdPatron", DbType.Int32, 3);                

                    _SqlServerBaseDatos.ExecuteNonQuery(_SqlServerComando);

                    datosPatron.IdPatron = Convert.ToInt32(_SqlServerBaseDatos.GetParameterValue(_SqlServerComando, "@IdPatron"));
                    datosPatron.Activo = true;
                
                    scope.Complete();
                    return true;
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("Error extrayendo información de Bases de Datos.", ex);
                return false;
            }
        }

        /// <summary>
        /// Metodo para eliminar un patron del sistema
        /// </summary>
        /// <param name="datosPatron">Datos con la informacion del patron a eliminar</param>
        /// <returns>Verdadero si se elimina el patron</returns>
        public bool Eliminar(DatosPatron datosPatron)
        {
            try
            {
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("EliminarPatron", datosPatron.IdPatron);
                _SqlServerBaseDatos.ExecuteNonQuery(_SqlServerComando);

                return true;
            }
            catch (Exception ex)
            {
                Log.Fatal("Error extrayendo información de Bases de Datos.", ex);
                return false;
            }
        }

    }
}
