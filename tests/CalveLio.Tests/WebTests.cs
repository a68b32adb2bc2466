using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Xunit;

namespace CalveLio.Tests
{
    public class WebTests
    {
        /// <summary>
        /// Insert prefix without the text and number values; each test completes it with "'text',
        /// 'number')".
        /// </summary>
        private const string Waiting = "insert into SMS_Table(SMS_from, Date, SMS_Text, M1) values('Office', '2026-12-10', ";

        private static string Route(StandIn gateway, string route, string path)
        {
            return "update SMS_Settings set root" + route + " = '" + gateway.Address + path + "send?to=<To>&text=<SMSText>', Balanceroot" + route + " = '" + gateway.Address + path + "balance'";
        }

        [Fact]
        public void WebRoute1SendsTheWaitingRows()
        {
            using (StandIn gateway = StandIn.Gateway(credit: 5))
            {
                // The second row holds &, # and + and a number with a leading +; the record shows
                // they reach the gateway unchanged.
                Database.Reset(Route(gateway, "1", ""), Waiting + "'Hello one', '5550100')", Waiting + "'Tom & Jerry #2 + 3', '+5550101')");
                List<string> messages = ProgramRun.Messages("button1");
                // The first message is the confirmation, which carries the credit read from the
                // balance address.
                Assert.Equal("Your Web1 Route SMS Balance...  Credit: 5   Are you sure to SEND SMS ? ", messages.First());
                Assert.StartsWith("2 Messages Send in", messages.Last());
                Assert.Equal(new[] { "5550100\tHello one", "+5550101\tTom & Jerry #2 + 3" }, File.ReadAllLines(gateway.Record));
                // Two sends take the starting credit of 5 down to 3.
                Assert.Equal("Credit: 3", new WebClient().DownloadString(gateway.Address + "balance"));
            }
            Assert.Equal("0", Database.Value("select count(*) from SMS_Table where OK <> 'T'"));
        }

        [Fact]
        public void WebVerificationStopsAtAnInvalidAnswer()
        {
            using (StandIn gateway = StandIn.Gateway(credit: 1))
            {
                // With credit 1 and verification on, the first row is sent and marked T, while the
                // second gets an invalid answer. Sending stops there, which gives "T F" in SMS_ID
                // order.
                Database.Reset(Route(gateway, "2", ""), "update SMS_Settings set smsverification = 'Yes'", Waiting + "'One', '5550100')", Waiting + "'Two', '5550101')");
                Assert.StartsWith("Report  Invalid", ProgramRun.Messages("button2").Last());
            }
            Assert.Equal("T F", Database.Value("select group_concat(OK, ' ') from (select OK from SMS_Table order by SMS_ID)"));
        }

        [Fact]
        public void WebBalanceWithoutCreditSendsNothing()
        {
            using (StandIn gateway = StandIn.Gateway(credit: 5))
            {
                // Balanceroot1 points at the send address, so the balance answer carries no credit
                // and nothing is sent.
                Database.Reset(Route(gateway, "1", ""), "update SMS_Settings set Balanceroot1 = '" + gateway.Address + "send'", Waiting + "'Hello', '5550100')");
                Assert.Equal("Report  Invalid number", ProgramRun.Messages("button1").Last());
                Assert.Empty(File.ReadAllLines(gateway.Record));
            }
            Assert.Equal("F", Database.Value("select OK from SMS_Table"));
        }

        [Fact]
        public void WebRoute2WithoutAddressSendsNothing()
        {
            // No Route call is made, so root2 stays unset.
            Database.Reset(Waiting + "'Hello', '5550100')");
            Assert.Equal("SMS API Not Set for Web Route 2", ProgramRun.Messages("button2").Last());
            Assert.Equal("F", Database.Value("select OK from SMS_Table"));
        }

        [Fact]
        public void WhatsappRouteSendsThroughSmsSending()
        {
            using (StandIn gateway = StandIn.Gateway(credit: 5))
            {
                Database.Reset(Route(gateway, "1", "Whatsapp/"), Waiting + "'Hello', '5550100')", Waiting + "'Again', '5550101')");
                // Through the Whatsapp/ path, the final message has no "in" time suffix.
                Assert.Equal("2 Messages Send", ProgramRun.Messages("button1").Last());
                Assert.Equal(2, File.ReadAllLines(gateway.Record).Length);
            }
            Assert.Equal("0", Database.Value("select count(*) from SMS_Table where OK <> 'T'"));
        }

        [Fact]
        public void ManualMessagesAreSentWhenTheWindowIsShown()
        {
            using (StandIn gateway = StandIn.Gateway(credit: 5))
            {
                Database.Reset(Route(gateway, "1", ""), "insert into SMS_Table_manual(SMS_from, Date, SMS_Text, M1) values('Desk', '2026-12-10', 'Manual text', '5550102')");
                // The Manual1 argument makes showing the window send the SMS_Table_manual row.
                // That row is then stored in SMS_Table with SMS_from "Direct" and OK T.
                ProgramRun.Run("-", "Manual1");
                Assert.Equal(new[] { "5550102\tManual text" }, File.ReadAllLines(gateway.Record));
            }
            Assert.Equal("Direct Manual text 5550102 T", Database.Value("select SMS_from || ' ' || SMS_Text || ' ' || M1 || ' ' || OK from SMS_Table"));
        }
    }
}
