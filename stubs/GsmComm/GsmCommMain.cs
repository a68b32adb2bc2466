// Replacement for GsmComm's GsmCommMain (the real library is not served here): talks AT commands in
// PDU mode to a GSM modem on the serial port COM{n}, with only the members that CalveLio calls.
using System;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Text.RegularExpressions;
using GsmComm.Interfaces;
using GsmComm.PduConverter;

namespace GsmComm.Interfaces
{
    // What the modem code needs from a connection: one AT command sent, its final answer read.
    public interface IProtocol
    {
        string ExecCommand(string data, string finalPattern);
    }
}

namespace GsmComm.GsmCommunication
{
    public class SignalQualityInfo
    {
        public SignalQualityInfo(int signalStrength)
        {
            this.SignalStrength = signalStrength;
        }

        public int SignalStrength { get; private set; }
    }

    // The AT command link over the serial port.
    internal class SerialProtocol : IProtocol
    {
        private readonly SerialPort port;

        public SerialProtocol(SerialPort port)
        {
            this.port = port;
        }

        // Writes the data and reads until the final answer; throws on ERROR or when the time-out passes.
        public string ExecCommand(string data, string finalPattern)
        {
            this.port.DiscardInBuffer();
            this.port.Write(data);
            StringBuilder answer = new StringBuilder();
            while (!Regex.IsMatch(answer.ToString(), finalPattern))
            {
                answer.Append((char)this.port.ReadByte());
            }
            string text = answer.ToString();
            if (text.Contains("ERROR"))
            {
                throw new IOException(data.Trim() + ": " + text.Trim());
            }
            return text;
        }
    }

    public class GsmCommMain
    {
        private const string FinalAnswer = @"\r\n(OK|ERROR|\+CM[SE] ERROR: ?\d*)\r\n$";
        private readonly SerialPort port;
        private readonly IProtocol protocol;

        public GsmCommMain()
        {
        }

        public GsmCommMain(int port, int baudRate, int timeout)
        {
            this.port = new SerialPort("COM" + port, baudRate);
            this.port.ReadTimeout = timeout;
            this.port.WriteTimeout = timeout;
            this.protocol = new SerialProtocol(this.port);
        }

        public void Open()
        {
            this.port.Open();
            try
            {
                this.Exec("AT");
                this.Exec("ATE0");
                this.Exec("AT+CMGF=0");
            }
            catch
            {
                this.port.Close();
                throw;
            }
        }

        public void Close()
        {
            this.port.Close();
        }

        public bool IsOpen()
        {
            return this.port != null && this.port.IsOpen;
        }

        public void EnableTemporarySmsBatchMode()
        {
            this.Exec("AT+CMMS=1");
        }

        public void EnablePermanentSmsBatchMode()
        {
            this.Exec("AT+CMMS=2");
        }

        public SignalQualityInfo GetSignalQuality()
        {
            Match match = Regex.Match(this.Exec("AT+CSQ"), @"\+CSQ: ?(\d+),");
            if (!match.Success)
            {
                throw new IOException("No signal quality in the modem's answer");
            }
            return new SignalQualityInfo(int.Parse(match.Groups[1].Value));
        }

        public void SendMessage(OutgoingSmsPdu pdu)
        {
            this.protocol.ExecCommand("AT+CMGS=" + pdu.ActualLength + "\r", @"> $|" + FinalAnswer);
            this.protocol.ExecCommand(pdu.ToString() + "\x1A", FinalAnswer);
        }

        // One AT command, ended by a carriage return, up to its final answer.
        private string Exec(string command)
        {
            return this.protocol.ExecCommand(command + "\r", FinalAnswer);
        }
    }
}
