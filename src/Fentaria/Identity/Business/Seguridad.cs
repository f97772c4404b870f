/*
 * Reads and writes users' security records through stored procedures on one SQL Server database
 * built from the constructor's connection string. Each method builds its command into the shared
 * _SqlServerComando field, sets it as a stored procedure with no timeout, runs it and maps rows to
 * DatosSeguridad. Failures are logged as fatal and become a return value instead of an exception:
 * null for lookups and lists, false for writes, and true for the user-name check.
 */
#region

using log4net;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Transactions;

#endregion

namespace Fentaria.Identity.Business
{
    /// <summary>
    ///     Seguridad: Clase que permite manejar los datos de seguridad de los usuarios del sistema
    /// </summary>
    public class Seguridad
    {
        /// <summary>
        /// Logger named after this class, found through the type initializer's declaring type.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly string _SqlServerConectionString;
        private Database _SqlServerBaseDatos;
        /// <summary>
        /// Holds only the latest command; every method replaces it before use.
        /// </summary>
        private DbCommand _SqlServerComando;

        /// <summary>
        /// A null or empty string leaves the database null, so every later call fails, is logged
        /// and returns its failure value.
        /// </summary>
        public Seguridad(string SQLServerConnectionString)
        {
            _SqlServerConectionString = SQLServerConnectionString;
            if (!string.IsNullOrEmpty(SQLServerConnectionString))
            {
                _SqlServerBaseDatos = new SqlDatabase(_SqlServerConectionString);
            }
        }

        /// <summary>
        ///     Método que permite buscar los datos de seguridad de un usuario según el ID del Personal
        /// </summary>
        /// <param name="IdPersonal">ID del Personal</param>
        /// <returns>Objeto</returns>
        public DatosSeguridad BuscarPorId(int IdPersonal)
        {
            try
            {
                // The values are matched to the procedure's parameters by position: this call
                // sends the id and null, while BuscarPorUserName sends null and the name.
                // CommandTimeout 0 lets the command wait without limit.
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("BuscarSeguridad", IdPersonal, null);
                _SqlServerComando.CommandType = CommandType.StoredProcedure;
                _SqlServerComando.CommandTimeout = 0;

                DataTable dt = _SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0];
                // Only the first row is read; no row, or a column that fails to convert, yields
                // null.
                if (dt.Rows.Count == 0) return null;

                return new DatosSeguridad
                {
                    IdSeguridad = Convert.ToInt32(dt.Rows[0]["IdSeguridad"].ToString()),
                    IdPersonal = IdPersonal,
                    UserName = dt.Rows[0]["UserName"].ToString(),
                    Password = dt.Rows[0]["Password"].ToString(),
                    FechaUltimoAcceso = dt.Rows[0]["FechaUltimoAcceso"] != DBNull.Value ? (DateTime?)dt.Rows[0]["FechaUltimoAcceso"] : null,
                    Rol = (EnumRol)Convert.ToInt32(dt.Rows[0]["IdRol"])
                };
            }
            catch (Exception ex)
            {
                Log.Fatal("Error extrayendo información de Bases de Datos.", ex);
                return null;
            }
        }

        /// <summary>
        ///     Método que permite listar los datos de seguridad de los usuarios parametrizados
        /// </summary>
        /// <returns>Listado</returns>
        public System.Collections.Generic.List<DatosSeguridad> Listar()
        {
            try
            {
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("ListarSeguridad");
                _SqlServerComando.CommandType = CommandType.StoredProcedure;
                _SqlServerComando.CommandTimeout = 0;

                DataTable dt = _SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0];
                // An empty table returns null rather than an empty list, so callers see the same
                // null as on error.
                if (dt.Rows.Count == 0) return null;

                return dt.Rows.Cast<DataRow>().Select(dr => new DatosSeguridad
                {
                    IdSeguridad = Convert.ToInt32(dr["IdSeguridad"].ToString()),
                    IdPersonal = dr["IdPersonal"] != DBNull.Value ? (int?)Convert.ToInt32(dr["IdPersonal"].ToString()) : null,
                    UserName = dr["UserName"].ToString(),
                    Password = dr["Password"].ToString(),
                    FechaUltimoAcceso = dr["FechaUltimoAcceso"] != DBNull.Value ? (DateTime?)dr["FechaUltimoAcceso"] : null,
                    Rol = (EnumRol)Convert.ToInt32(dr["IdRol"])
                }).ToList();
            }
            catch (Exception ex)
            {
                Log.Fatal("Error extrayendo información de Bases de Datos.", ex);
                return null;
            }
        }

        /// <summary>
        ///     Método que permite buscar un usuario de la base de seguridad según su nick.
        /// </summary>
        /// <param name="UserName">UserName del usuario</param>
        /// <returns>true si el usuario ya está registrado</returns>
        public bool BuscarPorUserName(string UserName)
        {
            try
            {
                // The name is upper-cased the way Guardar stores it, so input case does not affect
                // the match.
                _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("BuscarSeguridad", null, UserName.ToUpperInvariant());
                _SqlServerComando.CommandType = CommandType.StoredProcedure;
                _SqlServerComando.CommandTimeout = 0;

                DataTable dt = _SqlServerBaseDatos.ExecuteDataSet(_SqlServerComando).Tables[0];
                return dt.Rows.Count != 0;
            }
            catch (Exception ex)
            {
                Log.Fatal("Error extrayendo información de Bases de Datos.", ex);
                // A failed lookup reports the name as taken, so a caller that checks before
                // registering will not go ahead on error.
                return true;
            }
        }

        /// <summary>
        ///     Método que permite guardar/actualizar los datos de seguridad de un usuario
        /// </summary>
        /// <param name="datosSeguridad">Objeto</param>
        /// <param name="ResetPassword">Opción para guardar el password encriptado</param>
        /// <returns>True or False</returns>
        public bool Guardar(DatosSeguridad datosSeguridad, bool ResetPassword)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    // IdSeguridad 0 selects the insert procedure. Both procedures receive the same
                    // four values, and IdSeguridad itself is not sent.
                    string comando = datosSeguridad.IdSeguridad == 0 ? "InsertarSeguridad" : "ActualizarSeguridad";

                    // Writes back into the caller's object: with ResetPassword the plain password
                    // is replaced by Crypto.EncryptString's output, otherwise it is only trimmed.
                    // A second call with ResetPassword true would encrypt the already encrypted
                    // value.
                    datosSeguridad.Password = ResetPassword ? Crypto.EncryptString(datosSeguridad.Password) : datosSeguridad.Password.Trim();

                    // For an enum with int values, GetHashCode yields that number, which
                    // BuscarPorId reads back from IdRol.
                    _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand(comando,
                        datosSeguridad.IdPersonal,
                        datosSeguridad.UserName.ToUpperInvariant(),
                        datosSeguridad.Password,
                        datosSeguridad.Rol.GetHashCode());

                    _SqlServerComando.CommandType = CommandType.StoredProcedure;
                    _SqlServerComando.CommandTimeout = 0;

                    _SqlServerBaseDatos.ExecuteNonQuery(_SqlServerComando);
                    // Calling Complete before the using block ends commits the write; an exception
                    // skips it, and disposing the scope rolls back.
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
        ///     Método que permite actualizar el dato del último acceso del usuario al sistema
        /// </summary>
        /// <param name="UserName">UserName</param>
        /// <returns>True or False</returns>
        public bool ActualizarUltimoAcceso(string UserName)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    // The name is sent as given, without the upper-casing used by the lookup and
                    // by Guardar.
                    _SqlServerComando = _SqlServerBaseDatos.GetStoredProcCommand("ActualizarUltimoAcceso",
                        UserName);
                    _SqlServerComando.CommandType = CommandType.StoredProcedure;
                    _SqlServerComando.CommandTimeout = 0;

                    _SqlServerBaseDatos.ExecuteNonQuery(_SqlServerComando);
                    scope.Complete();
                    return true;
                }
            }
            catch (Exception ex)
            {
                Log.Fatal("Error actualizando información de acceso del usuario.", ex);
                return false;
            }
        }
    }
}
