/*
 * Static helpers shared across the program: message box wrappers, one SQLite connection and
 * command over a database file in the startup folder, query helpers, and a check of whether the
 * running assembly sits on a remote drive. Connection must run first, because it builds both con
 * and scom. ExecuteMethod opens and closes con around each statement, while ExecuteMethod_Bulk
 * reuses scom and expects the caller to have opened con with Main_Open. Failures are shown in an
 * error box, or for bulk runs recorded in dberror1, and are not rethrown.
 */
using GsmComm.PduConverter; 
using GsmComm.GsmCommunication; 
using GsmComm.PduConverter.SmartMessaging; 
using System.IO;

using System;
using System.Linq;

using System.Data;// import dataset
using System.Data.SQLite;

using System.Net.Mail;


using System.Net.NetworkInformation;
using System.Net.Security;
using System.Security.Cryptography;
using System.Windows.Forms;

using CalveLio;
using System.Reflection;

namespace CalveLio
{
   public class DBM
    {
        public static string s1;
        public static string s2;
        public static string s3;

        public static int int_baudRate = 115200;
        public static int int_timeout = 300;
        public static int int_port = 1;

        public static bool flash = false;
        public static bool unicode = false;

        public static int smscount = 0;
        public static string sms_problem_Stop = "No";
        public static string sms_problem_no = "0";
        public static string sms_problem_txt = "Text";
        public static string str_auto_smstype = "";

        public static string str_webroot1 = "";
        public static string str_webroot2 = "";
        public static string str_webroot1credit = "";
        public static string str_webroot2credit = "";

        public static string cmplic = "";
        public static string str_shortname = "";
        public static string smsDetails = "";

        public static string sun_smspath = "";
        public static string smsShortName = "";

        public static string path = "";

        public static DataTable dt_Setup = new DataTable();

       // Get message box condition yes or no
        public static String Box_error(String message)
        {
            // Returns the DialogResult name, so callers compare strings such as "OK".
            return MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error).ToString();
        }

        public static String Box_confirm(String message)
        {
            // Gives "Yes" or "No" as text, depending on the button clicked.
            return MessageBox.Show(message, "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString();
        }

        public static String Box_display(String message)
        {
            return MessageBox.Show(message, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information).ToString();
        }

        #region connection string
        public static SQLiteConnection con = new SQLiteConnection();
        public static void Connection()
        {
            path = System.Windows.Forms.Application.StartupPath;
 
            // The database file is looked up next to the executable, whatever the current
            // directory is.
            con = new SQLiteConnection("data source=" + Path.Combine(path, "AlphaSMS.mdb"));
            // scom is rebound to the new connection so that ExecuteMethod_Bulk uses this database.
            scom = new SQLiteCommand(con);
        }

        public static void Main_Open()
        {
            // The state check lets Main_Open be called again on an open connection without
            // throwing.
            if (con.State == System.Data.ConnectionState.Closed)
            {
                con.Open();
            }
        }

        public static void Main_Close()
        {
            if (con.State == System.Data.ConnectionState.Open)
            {
                con.Close();
            }
        }

        #endregion

        #region query execution methods

        public static void ExecuteMethod(string qry)
        {
            try
            {
                Main_Open();
                // Each call replaces the shared scom with a fresh command, which later bulk calls
                // then reuse.
                scom = new SQLiteCommand(qry, con);
                scom.ExecuteNonQuery();
                Main_Close();
            }
            catch (Exception excp)
            {
                DBM.Box_error("System Error :" + excp.Message);
            }
        }
        public static void ExecuteMethod_Bulk(string qry)
        {
            try
            {
                // Only the text of the shared command changes, so con must already be open.
                scom.CommandText = qry;                
                scom.ExecuteNonQuery();
            }
            catch (Exception)
            {
                // Nothing here sets dberror1 back to "No", so after one failure it stays "Yes"
                // until a caller resets it.
                dberror1 = "Yes";
            }
        }

        public static string dberror1 = "No";

        public static SQLiteCommand scom = new SQLiteCommand();
        
        public static DataTable SelectMethod(string qry)
        {
            DataTable dt = new DataTable();
            try
            {
               
                // The data adapter opens a closed connection for the fill and leaves it in its
                // earlier state.
                SQLiteDataAdapter sda = new SQLiteDataAdapter(qry, con);
                sda.Fill(dt);
            }
            catch (System.Exception excp)
            {
                // On failure the caller gets an empty table after the error box.
                DBM.Box_error("DB LC002 " + excp.Message);
            }

            return dt;
        }

        /// <summary>
        /// Gives the next id as the highest value in the column plus one, or 1 for an empty table.
        /// For example, values 3, 7 and 5 sort as 7, 5, 3, so the result is 8. Table and column
        /// names are pasted into the SQL unquoted.
        /// </summary>
        public static long GetLastID(string Tablename,string ColumnName)
        {
            long id = 1;
            DataTable dt = SelectMethod("select " + ColumnName + " from " + Tablename + " order by " + ColumnName + " desc");
            if (dt.Rows.Count > 0)
            {
                id = Convert.ToInt64(dt.Rows[0][0]) + 1;
            }
            return id;
        }
        #endregion

        #region path findin

        public static string findpath = "";
        public static void checkpath()
        {
            string assemblyPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string pathRoot = Path.GetPathRoot(assemblyPath);

            DriveInfo[] allDrives = DriveInfo.GetDrives();

            string networkDrives = "";
            foreach (DriveInfo d in allDrives)
            {
                if (d.DriveType == DriveType.Network)
                {
                    networkDrives += d.Name;
                }

            }

            // The result is Remote when the colon is not the second character and the root is not
            // "/", as with a path starting \\server\share. It is also Remote when the root, such
            // as "Z:\", appears in the joined network drive names like "Z:\Y:\". For C:\App\x.exe
            // on a local C drive, the result is Local.
            if ((assemblyPath.IndexOf(":") != 1 && pathRoot != "/") || networkDrives.ToUpper().Contains(pathRoot.ToUpper()))

                findpath = "Remote";

            else findpath = "Local";
        }
        #endregion
    }
}
