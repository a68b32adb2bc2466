/*
 * Wraps an Access database reached through the Jet OLE DB provider, following the same pattern as
 * the SQLite helpers. databasename must hold the file path before Connection builds con.
 * ExecuteMethod opens and closes con around one statement, and ExecuteMethod_bulk expects con
 * already opened by con_Open. No exceptions are caught here, so errors reach the caller.
 */
using System.Data;
using System.Data.OleDb;

namespace CalveLio
{
        internal class DBMAccess
        {
            public static OleDbConnection con = new OleDbConnection();
            public static OleDbCommand inser = new OleDbCommand();
            public static string databasename = "";
            public static void Connection()
            {
                con = new OleDbConnection("Provider=Microsoft.JET.OLEDB.4.0;Data Source=" + databasename);
            }
            public static void con_Open()
            {
                if (con.State ==  ConnectionState.Closed)
                    con.Open();
            }
            public static void con_Close()
            {
                if (con.State ==  ConnectionState.Open)
                    con.Close();
            }
            public static DataTable SelectMethod(string query)
            {
                DataTable dt = new DataTable();
                OleDbDataAdapter da = new OleDbDataAdapter(query, con);

               // Fill opens the connection itself when it is closed.
               da.Fill(dt);
                return dt;
            }
            public static void ExecuteMethod(string query)
            {
                con_Open();
                inser = new OleDbCommand(query, con);
                inser.ExecuteNonQuery();
                con_Close();
            }
            public static void ExecuteMethod_bulk(string query)
            {
                    // A new command is built for each statement on the shared connection, with no
                    // open or close here.
                    inser = new OleDbCommand(query, con);
                inser.ExecuteNonQuery();
            }
        }
}
