/*
 * Conexion reads the connection string from ModuloC, creates the Enterprise Library SqlDatabase
 * that the DAO classes inherit, and writes the server and catalog back into ModuloC;
 * ConexionReporte opens a separate SqlConnection from the BD_MARCAJE configuration entry.
 */
#region NUGET

using System.Data.Common;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using log4net;
using Fentaria.Identity.Business;
using ModuloC = Fentaria.Identity.Modulo;

#endregion //NUGET

namespace CapaServicio.Abstracta
{
    public class Conexion
    {
        #region LOG

        protected static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #endregion LOG

        protected string _SqlServerConectionString;
        
        protected Database _SqlServerBaseDatos;
        protected DbCommand _SqlServerComando;
        private SqlConnectionStringBuilder _SqlConnectionStringBuilder;
       
        public Conexion()
        {
            _SqlServerConectionString = ModuloC.CnCadenaConexion;

            if (!string.IsNullOrEmpty(_SqlServerConectionString))
            {
                _SqlServerBaseDatos = new SqlDatabase(_SqlServerConectionString);
            }

            _SqlConnectionStringBuilder = new SqlConnectionStringBuilder(_SqlServerConectionString);

            // For DataSource "SRV01" and InitialCatalog "Reportes", BdActual becomes
            // "SRV01\Reportes".
            ModuloC.BdActual = _SqlConnectionStringBuilder.DataSource + @"\" + _SqlConnectionStringBuilder.InitialCatalog;
            ModuloC.ServidorActual = _SqlConnectionStringBuilder.DataSource;
        }
    }
    public class ConexionReporte
    {
        public SqlConnection AbrirConexion()
        {
            // The connection is returned already open and the caller owns it, so the caller must
            // close or dispose it; a missing BD_MARCAJE entry makes the indexer return null and
            // ToString throw NullReferenceException.
            SqlConnection cn = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["BD_MARCAJE"].ToString());
            cn.Open();
            return cn;
        }
   }
}
