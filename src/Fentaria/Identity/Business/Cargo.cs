using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using log4net;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Fentaria.Identity.Business
{
    /// <summary>
    /// Clase contenedora de la informacion de un cargo (puesto de trabajo) de la empresa
    /// </summary>
    public class DatosCargo
    {
        /// <summary>
        /// Identificador del cargo
        /// </summary>
        public int IdCargo { get; set; }

        /// <summary>
        /// Descripcion del cargo
        /// </summary>
        public string Descripcion { get; set; }
    }

    /// <summary>
    /// Clase que tiene la implementacion para interactuar con los cargos almacenados en la base de datos
    /// </summary>
    public class Cargo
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
        public Cargo(string SQLServerConnectionString)
        {
            _SqlServerConectionString = SQLServerConnectionString;

            if (!string.IsNullOrEmpty(SQLServerConnectionString))
                _SqlServerBaseDatos = new SqlDatabase(_SqlServerConectionString);
        }

        /// <summary>
        /// Metodo para extraer todos los cargos registrados, ordenados por su descripcion
        /// </summary>
        /// <returns>Lista de cargos (vacia si no hay ninguno) o null si ocurre un error</returns>
        public List<DatosCargo> Listar()
        {
            try
            {
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("ListarCargo", null);
                _SqlServerComando.CommandType = CommandType.StoredProcedure;
                _SqlServerComando.CommandTimeout = 0;
                DataTable datos = _SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0];

                return datos.Rows.Cast<DataRow>().
                    Select(dr => new DatosCargo
                                     {
                                         IdCargo = Convert.ToInt32(dr["IdCargo"].ToString()),
                                         Descripcion = dr["Descripcion"].ToString()
                                     }).ToList();
            }
            catch (Exception ex)
            {
                Log.Fatal("Error extrayendo información de Bases de Datos.", ex);
                return null;
            }
        }

        /// <summary>
        /// Metodo para extraer la informacion de un cargo segun su identificador
        /// </summary>
        /// <param name="IdCargo">Identificador del cargo</param>
        /// <returns>Datos del cargo o null si no existe</returns>
        public DatosCargo Listar(int IdCargo)
        {
            try
            {
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("ListarCargo", IdCargo);
                _SqlServerComando.CommandType = CommandType.StoredProcedure;
                _SqlServerComando.CommandTimeout = 0;
                DataTable datos = _SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0];

                if (datos.Rows.Count == 0)
                    return null;

                return new DatosCargo
                           {
                               IdCargo = Convert.ToInt32(datos.Rows[0]["IdCargo"].ToString()),
                               Descripcion = datos.Rows[0]["Descripcion"].ToString()
                           };
            }
            catch (Exception ex)
            {
                Log.Fatal("Error extrayendo información de Bases de Datos.", ex);
                return null;
            }
        }

        /// <summary>
        /// Metodo para guardar un cargo: lo inserta si su identificador es 0 (y le asigna el identificador
        /// generado) o lo actualiza en caso contrario
        /// </summary>
        /// <param name="datosCargo">Datos del cargo a almacenar</param>
        /// <returns>Verdadero si se almacena la informacion</returns>
        public bool Guardar(DatosCargo datosCargo)
        {
            try
            {
                string comando = (datosCargo.IdCargo == 0) ? "InsertarCargo" : "ActualizarCargo";

                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand(comando,
                                                          datosCargo.IdCargo,
                                                          (datosCargo.Descripcion == null) ? null : datosCargo.Descripcion.Trim());
                _SqlServerComando.CommandType = CommandType.StoredProcedure;
                _SqlServerComando.CommandTimeout = 0;
                _SqlServerBaseDatos.ExecuteNonQuery(_SqlServerComando);

                datosCargo.IdCargo = Convert.ToInt32(_SqlServerBaseDatos.GetParameterValue(_SqlServerComando, "@IdCargo"));
                return true;
            }
            catch (Exception ex)
            {
                Log.Fatal("Error guardando información de Bases de Datos.", ex);
                return false;
            }
        }
    }
}
