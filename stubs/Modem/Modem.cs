// Stand-in for a GSM modem (a device): answers AT commands on its standard input and output, which
// socat joins to a pty linked as COM1 (see with-modem.sh). Settings, from the environment:
//   MODEM_SIGNAL  the signal strength that AT+CSQ answers (default 20)
//   MODEM_REFUSE  "Yes": every send is answered +CMS ERROR
//   MODEM_RECORD  file that gets one line per PDU accepted (default modem-record.txt)
// It creates the record file when it is ready.
using System;
using System.IO;
using System.Text;

namespace Modem
{
    public static class Program
    {
        public static void Main()
        {
            string signal = Environment.GetEnvironmentVariable("MODEM_SIGNAL") ?? "20";
            bool refuse = Environment.GetEnvironmentVariable("MODEM_REFUSE") == "Yes";
            string record = Environment.GetEnvironmentVariable("MODEM_RECORD") ?? "modem-record.txt";
            File.AppendAllText(record, "");
            Stream input = Console.OpenStandardInput();
            Stream output = Console.OpenStandardOutput();
            bool echo = true;
            bool inPdu = false;
            int reference = 0;
            StringBuilder line = new StringBuilder();
            int c;
            while ((c = input.ReadByte()) >= 0)
            {
                string answer = "";
                if (echo && !inPdu)
                {
                    answer += (char)c;
                }
                if (inPdu && c == 0x1A)
                {
                    inPdu = false;
                    if (refuse)
                    {
                        answer += "\r\n+CMS ERROR: 500\r\n";
                    }
                    else
                    {
                        File.AppendAllText(record, line.ToString().Trim() + "\n");
                        reference++;
                        answer += "\r\n+CMGS: " + reference + "\r\n\r\nOK\r\n";
                    }
                    line.Clear();
                }
                else if (!inPdu && c == '\r')
                {
                    string command = line.ToString().Trim().ToUpperInvariant();
                    line.Clear();
                    if (command.StartsWith("AT+CMGS="))
                    {
                        inPdu = true;
                        answer += "\r\n> ";
                    }
                    else if (command == "AT+CSQ")
                    {
                        answer += "\r\n+CSQ: " + signal + ",99\r\n\r\nOK\r\n";
                    }
                    else if (command == "AT" || command.StartsWith("ATE") || command == "AT+CMGF=0" || command.StartsWith("AT+CMMS="))
                    {
                        echo = command == "ATE0" ? false : command == "ATE1" ? true : echo;
                        answer += "\r\nOK\r\n";
                    }
                    else if (command.Length > 0)
                    {
                        answer += "\r\nERROR\r\n";
                    }
                }
                else if (c != '\n')
                {
                    line.Append((char)c);
                }
                byte[] bytes = Encoding.ASCII.GetBytes(answer);
                output.Write(bytes, 0, bytes.Length);
                output.Flush();
            }
        }
    }
}
