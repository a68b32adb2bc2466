using System.Data;
using System.Data.SQLite;
using System.IO;
using Xunit;

namespace CalveLio.Tests
{
    public class HelperTests
    {
        // As DBM.Connection does, on the program's database in the test folder.
        private static void ConnectDbm()
        {
            DBM.con = new SQLiteConnection("data source=" + Path.Combine(ProgramRun.Folder, "AlphaSMS.mdb"));
            // Both fields are static, so they stay set for later tests in the same run.
            DBM.scom = new SQLiteCommand(DBM.con);
        }

        [Fact]
        public void ExportWritesHeaderAndRowsToTheBookFile()
        {
            DataTable table = new DataTable();
            table.Columns.Add("M1");
            table.Columns.Add("SMS_Text");
            table.Rows.Add("5550100", "Hello");
            table.Rows.Add("5550101", "Again");
            ExportExcel.ExportDTToExcel(table);
            Assert.Equal(new[] { "M1\tSMS_Text", "5550100\tHello", "5550101\tAgain" }, File.ReadAllLines("Book1.txt"));
        }

        [Fact]
        public void AccessHelperWritesAndReadsItsDatabase()
        {
            DBMAccess.databasename = Path.Combine(ProgramRun.Folder, "access.mdb");
            // Deleting first means create table never meets a Students table left by an earlier
            // run.
            File.Delete(DBMAccess.databasename);
            DBMAccess.Connection();
            DBMAccess.ExecuteMethod("create table Students (Name text)");
            DBMAccess.ExecuteMethod("insert into Students values ('Asha')");
            DBMAccess.con_Open();
            DBMAccess.ExecuteMethod_bulk("insert into Students values ('Ravi')");
            DBMAccess.con_Close();
            // Ordering by Name gives 'Asha' then 'Ravi' whatever order the rows were stored in.
            DataTable table = DBMAccess.SelectMethod("select Name from Students order by Name");
            Assert.Equal(new object[] { "Asha", "Ravi" }, new[] { table.Rows[0][0], table.Rows[1][0] });
        }

        [Fact]
        public void GetLastIdIsOneOnAnEmptyTableElseTheHighestPlusOne()
        {
            Database.Reset();
            ConnectDbm();
            Assert.Equal(1, DBM.GetLastID("SMS_Table", "SMS_ID"));
            // Ids 7 and 3 are inserted out of order: the highest, 7, plus one gives 8, not the
            // last inserted plus one.
            Database.Reset("insert into SMS_Table(SMS_ID, SMS_Text) values(7, 'a')", "insert into SMS_Table(SMS_ID, SMS_Text) values(3, 'b')");
            Assert.Equal(8, DBM.GetLastID("SMS_Table", "SMS_ID"));
        }

        [Fact]
        public void BulkExecuteSetsDbErrorOnABadStatement()
        {
            Database.Reset();
            ConnectDbm();
            // dberror1 is static, so it is set to No first; only the bad statement should turn it
            // to Yes.
            DBM.dberror1 = "No";
            DBM.Main_Open();
            DBM.ExecuteMethod_Bulk("insert into SMS_Table(SMS_Text) values('kept')");
            Assert.Equal("No", DBM.dberror1);
            DBM.ExecuteMethod_Bulk("insert into No_Such_Table values(1)");
            DBM.Main_Close();
            Assert.Equal("Yes", DBM.dberror1);
            // The failing insert leaves the earlier 'kept' row in place.
            Assert.Equal("kept", Database.Value("select SMS_Text from SMS_Table"));
        }

        [Fact]
        public void CheckpathCallsTheProgramsOwnFolderLocal()
        {
            // Run from the program's own folder, the path check reports Local.
            DBM.checkpath();
            Assert.Equal("Local", DBM.findpath);
        }
    }
}
