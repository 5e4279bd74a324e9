/*
 * A sealed wrapper around an IDbConnection that can only be made through Create. Every member
 * forwards to the inner connection. Create returns the interface type, so callers see only
 * IDbConnection.
 */
using System.Data;

namespace Telvovel.velraLor
{
    /// <summary>
    /// Wraps a connection and hands every member on to it.
    /// </summary>
    public sealed class WrappedDbConnection : IDbConnection
    {
        private readonly IDbConnection connection;

        private WrappedDbConnection(IDbConnection connection)
        {
            this.connection = connection;
        }

        /// <summary>
        /// There is no null check, so a null connection is accepted here and fails with
        /// NullReferenceException at the first member call.
        /// </summary>
        public static IDbConnection Create(IDbConnection connection) => new WrappedDbConnection(connection);

        public string ConnectionString
        {
            get { return this.connection.ConnectionString; }
            set { this.connection.ConnectionString = value; }
        }

        public int ConnectionTimeout => this.connection.ConnectionTimeout;
        public string Database => this.connection.Database;
        public ConnectionState State => this.connection.State;

        public IDbTransaction BeginTransaction() => this.connection.BeginTransaction();
        public IDbTransaction BeginTransaction(IsolationLevel il) => this.connection.BeginTransaction(il);
        public void ChangeDatabase(string databaseName) => this.connection.ChangeDatabase(databaseName);
        public void Close() => this.connection.Close();
        public IDbCommand CreateCommand() => this.connection.CreateCommand();
        public void Open() => this.connection.Open();
        /// <summary>
        /// Disposing the wrapper disposes the wrapped connection too, so the inner connection must
        /// not be used after that.
        /// </summary>
        public void Dispose() => this.connection.Dispose();
    }
}
