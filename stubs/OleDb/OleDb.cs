// Replacement for the OLE DB classes that DBMAccess calls. Mono's own System.Data.OleDb throws
// "OleDb is not implemented" and the Jet engine can't be had here, so the program compiles these in
// (they take the place of System.Data's) and they hand on to System.Data.SQLite: the file named by
// the connection string's Data Source is an SQLite database.
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

namespace System.Data.OleDb
{
    internal class OleDbConnection
    {
        public OleDbConnection()
        {
            this.Connection = new SQLiteConnection();
        }

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            this.Connection = new SQLiteConnection("data source=" + builder["Data Source"]);
        }

        public ConnectionState State
        {
            get { return this.Connection.State; }
        }

        internal SQLiteConnection Connection { get; private set; }

        public void Open()
        {
            this.Connection.Open();
        }

        public void Close()
        {
            this.Connection.Close();
        }
    }

    internal class OleDbCommand
    {
        private readonly SQLiteCommand command;

        public OleDbCommand()
        {
            this.command = new SQLiteCommand();
        }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            this.command = new SQLiteCommand(cmdText, connection.Connection);
        }

        public int ExecuteNonQuery()
        {
            return this.command.ExecuteNonQuery();
        }
    }

    internal class OleDbDataAdapter
    {
        private readonly SQLiteDataAdapter adapter;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            this.adapter = new SQLiteDataAdapter(selectCommandText, selectConnection.Connection);
        }

        public int Fill(DataTable dataTable)
        {
            return this.adapter.Fill(dataTable);
        }
    }
}
