using System.IO;
using System.Linq;
using Xunit;

namespace CalveLio.Tests
{
    public class GsmTests
    {
        /// <summary>
        /// OK is left out; the tests expect such a row to read back 'F' until it is sent.
        /// </summary>
        private const string Waiting = "insert into SMS_Table(SMS_from, Date, SMS_Text, M1) values('Office', '2026-12-10', ";

        [Fact]
        public void GsmSendsShortAndLongRowsThroughTheModem()
        {
            // 'Hello' fits one PDU. The 200 'x' septets exceed 160, so they become parts of 153
            // and 47, giving three PDUs in all.
            Database.Reset(Waiting + "'Hello', '+15550100')", Waiting + "'" + new string('x', 200) + "', '5550101')");
            using (StandIn modem = StandIn.Modem())
            {
                ProgramRun.Run("btnCreateSMS");
                string[] pdus = File.ReadAllLines(modem.Record);
                Assert.Equal(3, pdus.Length);
                // '00' is the empty service-centre field, '41' is the first octet with the
                // user-data-header flag, and '050003' starts the concatenation header.
                Assert.Equal(2, pdus.Count(pdu => pdu.StartsWith("0041") && pdu.Contains("050003")));
            }
            Assert.Equal("0", Database.Value("select count(*) from SMS_Table where OK <> 'T'"));
            // The counter rises per PDU, not per row: 3 for 2 rows.
            Assert.Equal("3", Database.Value("select SMS_counting from SMS_Settings"));
        }

        [Fact]
        public void GsmWithNothingWaitingSaysTheBoxIsEmpty()
        {
            Database.Reset();
            Assert.Contains("Smart Message Box is Empty !", ProgramRun.Messages("btnCreateSMS"));
        }

        [Fact]
        public void GsmWithCounterOverTheLimitSendsNothing()
        {
            // A counter of 5 over a limit of 3 must stop any sending.
            Database.Reset(Waiting + "'Hello', '5550100')", "update SMS_Settings set SMS_counting = 5, SMS_Limit = 3");
            string message = ProgramRun.Messages("btnCreateSMS").Last();
            Assert.StartsWith("Wrong GSM Limit or counter", message);
            Assert.Equal("F", Database.Value("select OK from SMS_Table"));
        }

        [Fact]
        public void GsmStopsAfterItsTriesWhenTheModemRefusesSends()
        {
            Database.Reset(Waiting + "'One', '5550100')", Waiting + "'Two', '5550101')");
            using (StandIn modem = StandIn.Modem(refuse: true))
            {
                string message = ProgramRun.Messages("btnCreateSMS").Last();
                Assert.StartsWith("SMS Can't Send since last 2 try", message);
                // The modem records only accepted PDUs, so its record stays empty and both rows
                // stay waiting.
                Assert.Empty(File.ReadAllLines(modem.Record));
            }
            Assert.Equal("2", Database.Value("select count(*) from SMS_Table where OK <> 'T'"));
        }

        [Fact]
        public void GsmWithoutModemCannotConnect()
        {
            Database.Reset(Waiting + "'Hello', '5550100')");
            string message = ProgramRun.Messages("btnCreateSMS").Last();
            Assert.StartsWith("can't connect GSM MODEM", message);
            Assert.Equal("F", Database.Value("select OK from SMS_Table"));
        }
    }
}
