using System.Data.SQLite;
using System.IO;
using Xunit;

// The tests share the program's folder, its database and the stand-ins' records: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalveLio.Tests
{
    // The program's database in the test folder: put back to its shipped state, then given the test's rows.
    internal static class Database
    {
        /// <summary>
        /// Every test starts here, so no rows, counter or route address carry over from another
        /// test. The given statements run in order after the reset.
        /// </summary>
        public static void Reset(params string[] statements)
        {
            Execute("delete from SMS_Table; delete from SMS_Table_manual; update SMS_Settings set SMS_counting = 0, SMS_Limit = 100, "
                + "SMS_Type = 'Daily Limit', smsverification = 'No', root1 = '', root2 = '', Balanceroot1 = '', Balanceroot2 = ''");
            foreach (string statement in statements)
            {
                Execute(statement);
            }
        }

        public static string Value(string query)
        {
            using (SQLiteConnection connection = Open())
            {
                // With no row, ExecuteScalar gives null and ToString throws, so callers always
                // query something that exists.
                return new SQLiteCommand(query, connection).ExecuteScalar().ToString();
            }
        }

        private static void Execute(string statement)
        {
            using (SQLiteConnection connection = Open())
            {
                new SQLiteCommand(statement, connection).ExecuteNonQuery();
            }
        }

        private static SQLiteConnection Open()
        {
            SQLiteConnection connection = new SQLiteConnection("data source=" + Path.Combine(ProgramRun.Folder, "AlphaSMS.mdb"));
            connection.Open();
            return connection;
        }
    }
}
