// Part of the stand-in for the Enterprise Library Data Access Application Block: keeps one open
// connection per connection string for each ambient System.Transactions transaction, and closes
// them when that transaction completes (committed or rolled back).
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Transactions;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    internal static class TransactionConnections
    {
        private static readonly object Gate = new object();
        private static readonly Dictionary<string, Dictionary<string, DbConnection>> ByTransaction =
            new Dictionary<string, Dictionary<string, DbConnection>>();

        /// <summary>The shared connection for the ambient transaction and this connection string,
        /// opened (and so enlisted) the first time; null when there is no ambient transaction.</summary>
        public static DbConnection Get(string connectionString, Func<DbConnection> open)
        {
            Transaction transaction = Transaction.Current;
            if (transaction == null)
                return null;
            string key = transaction.TransactionInformation.LocalIdentifier;

            lock (Gate)
            {
                Dictionary<string, DbConnection> connections;
                if (!ByTransaction.TryGetValue(key, out connections))
                {
                    connections = new Dictionary<string, DbConnection>(StringComparer.Ordinal);
                    ByTransaction.Add(key, connections);
                    transaction.TransactionCompleted += (sender, e) => Release(key);
                }

                DbConnection connection;
                if (connections.TryGetValue(connectionString, out connection))
                    return connection;

                connection = open();
                connections.Add(connectionString, connection);
                return connection;
            }
        }

        private static void Release(string key)
        {
            Dictionary<string, DbConnection> connections;
            lock (Gate)
            {
                if (!ByTransaction.TryGetValue(key, out connections))
                    return;
                ByTransaction.Remove(key);
            }
            foreach (DbConnection connection in connections.Values)
                connection.Dispose();
        }
    }
}
