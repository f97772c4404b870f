// Stand-in for Microsoft.Practices.EnterpriseLibrary.Data.Database (Enterprise Library Data Access
// Application Block), which no registry here serves. Only the members the program calls: commands
// are built without a connection and get one when they run. Inside an ambient
// System.Transactions transaction every command for the same connection string runs on one shared
// connection, closed when the transaction completes (a second connection would need a distributed
// transaction); outside one, each call opens and closes its own connection.
using System;
using System.Data;
using System.Data.Common;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public abstract class Database
    {
        private readonly string _connectionString;
        private readonly DbProviderFactory _factory;

        protected Database(string connectionString, DbProviderFactory dbProviderFactory)
        {
            if (string.IsNullOrEmpty(connectionString))
                throw new ArgumentException("The connection string is empty.", nameof(connectionString));
            _connectionString = connectionString;
            _factory = dbProviderFactory;
        }

        /// <summary>Fills the command's parameter collection from the server's definition of the procedure.
        /// The command's connection is open when this is called.</summary>
        protected abstract void DeriveParameters(DbCommand discoveryCommand);

        public DbCommand GetStoredProcCommand(string storedProcedureName)
        {
            if (string.IsNullOrEmpty(storedProcedureName))
                throw new ArgumentException("The procedure name is empty.", nameof(storedProcedureName));
            DbCommand command = _factory.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = storedProcedureName;
            return command;
        }

        /// <summary>Builds a procedure command whose parameters come from the server, and assigns the
        /// values in order to the parameters after the return value (null becomes DBNull).</summary>
        public DbCommand GetStoredProcCommand(string storedProcedureName, params object[] parameterValues)
        {
            DbCommand command = GetStoredProcCommand(storedProcedureName);
            if (parameterValues == null)
                parameterValues = new object[] { null };
            if (parameterValues.Length == 0)
                return command;

            Run(command, c => { DeriveParameters(c); return 0; });

            int first = 0;
            while (first < command.Parameters.Count && command.Parameters[first].Direction == ParameterDirection.ReturnValue)
                first++;
            int count = command.Parameters.Count - first;
            if (count != parameterValues.Length)
                throw new InvalidOperationException(string.Format(
                    "The procedure {0} takes {1} parameters but {2} values were given.",
                    storedProcedureName, count, parameterValues.Length));
            for (int i = 0; i < parameterValues.Length; i++)
                command.Parameters[first + i].Value = parameterValues[i] ?? DBNull.Value;
            return command;
        }

        public DbCommand GetSqlStringCommand(string query)
        {
            if (string.IsNullOrEmpty(query))
                throw new ArgumentException("The query is empty.", nameof(query));
            DbCommand command = _factory.CreateCommand();
            command.CommandType = CommandType.Text;
            command.CommandText = query;
            return command;
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            DbParameter parameter = NewParameter(command, name, dbType, ParameterDirection.Input);
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        public void AddOutParameter(DbCommand command, string name, DbType dbType, int size)
        {
            DbParameter parameter = NewParameter(command, name, dbType, ParameterDirection.Output);
            parameter.Size = size;
            parameter.Value = DBNull.Value;
            command.Parameters.Add(parameter);
        }

        public object GetParameterValue(DbCommand command, string name)
        {
            if (command == null) throw new ArgumentNullException(nameof(command));
            return command.Parameters[name].Value;
        }

        public DataSet ExecuteDataSet(DbCommand command)
        {
            return Run(command, c =>
            {
                var dataSet = new DataSet { Locale = System.Globalization.CultureInfo.InvariantCulture };
                using (DbDataAdapter adapter = _factory.CreateDataAdapter())
                {
                    adapter.SelectCommand = c;
                    adapter.Fill(dataSet);
                }
                return dataSet;
            });
        }

        public int ExecuteNonQuery(DbCommand command)
        {
            return Run(command, c => c.ExecuteNonQuery());
        }

        public int ExecuteNonQuery(CommandType commandType, string commandText)
        {
            using (DbCommand command = _factory.CreateCommand())
            {
                command.CommandType = commandType;
                command.CommandText = commandText;
                return ExecuteNonQuery(command);
            }
        }

        public object ExecuteScalar(DbCommand command)
        {
            return Run(command, c => c.ExecuteScalar());
        }

        private static DbParameter NewParameter(DbCommand command, string name, DbType dbType, ParameterDirection direction)
        {
            if (command == null) throw new ArgumentNullException(nameof(command));
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.DbType = dbType;
            parameter.Direction = direction;
            return parameter;
        }

        /// <summary>Runs the work with the command on a connection: the transaction's shared one, or
        /// one of its own opened for this call and closed after it.</summary>
        private T Run<T>(DbCommand command, Func<DbCommand, T> work)
        {
            if (command == null) throw new ArgumentNullException(nameof(command));
            DbConnection shared = TransactionConnections.Get(_connectionString, CreateOpenConnection);
            if (shared != null)
            {
                command.Connection = shared;
                return work(command);
            }
            using (DbConnection connection = CreateOpenConnection())
            {
                command.Connection = connection;
                try
                {
                    return work(command);
                }
                finally
                {
                    command.Connection = null;
                }
            }
        }

        private DbConnection CreateOpenConnection()
        {
            DbConnection connection = _factory.CreateConnection();
            connection.ConnectionString = _connectionString;
            try
            {
                connection.Open();
            }
            catch
            {
                connection.Dispose();
                throw;
            }
            return connection;
        }
    }
}
