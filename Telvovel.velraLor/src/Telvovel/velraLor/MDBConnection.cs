/*
 * Checks that the database file exists, builds a Jet 4.0 OLE DB connection string for it, and
 * returns the connection passed through WrappedDbConnection.Create.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace Telvovel.velraLor
{
    public static class MDBConnection
    {
        public static IDbConnection GetConnection(string filespec)
        {
            if (!File.Exists(filespec))
            {
                throw new ArgumentException("File does not exist: " + filespec);
            }

            var builder = new OleDbConnectionStringBuilder
            {
                Provider = "Microsoft.Jet.OLEDB.4.0",
                DataSource = filespec
            };

            return WrappedDbConnection.Create(new OleDbConnection(builder.ConnectionString));
        }
    }
}
