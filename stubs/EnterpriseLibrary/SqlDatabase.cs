// Stand-in for Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase (Enterprise Library Data
// Access Application Block): the SQL Server database over System.Data.SqlClient; a procedure's
// parameters are read from the server with SqlCommandBuilder.DeriveParameters.
using System.Data.Common;
using System.Data.SqlClient;

namespace Microsoft.Practices.EnterpriseLibrary.Data.Sql
{
    public class SqlDatabase : Database
    {
        public SqlDatabase(string connectionString)
            : base(connectionString, SqlClientFactory.Instance)
        {
        }

        protected override void DeriveParameters(DbCommand discoveryCommand)
        {
            SqlCommandBuilder.DeriveParameters((SqlCommand)discoveryCommand);
        }
    }
}
