// Replacement for GsmComm's PDU converter (the real library is not served here): SMS-SUBMIT PDUs in
// the GSM 7-bit default alphabet, and long texts cut into parts that carry a concatenation header.
using System;
using System.Collections.Generic;
using System.Text;

namespace GsmComm.PduConverter
{
    public abstract class OutgoingSmsPdu
    {
        // Octets of the PDU after the service centre address: the length AT+CMGS asks for.
        public abstract int ActualLength { get; }
    }

    public class SmsSubmitPdu : OutgoingSmsPdu
    {
        private const string Alphabet = "@£$¥èéùìòÇ\nØø\rÅåΔ_ΦΓΛΩΠΨΣΘΞ\x1BÆæßÉ !\"#¤%&'()*+,-./0123456789:;<=>?"
            + "¡ABCDEFGHIJKLMNOPQRSTUVWXYZÄÖÑÜ§¿abcdefghijklmnopqrstuvwxyzäöñüà";
        private const string Extension = "\f^{}\\[~]|€";
        private const string ExtensionCodes = "\x0A\x14\x28\x29\x2F\x3C\x3D\x3E\x40\x65";

        private readonly string smsc;
        private readonly string tpdu;

        public SmsSubmitPdu(string userDataText, string destinationAddress, string smscAddress, byte dataCodingScheme)
            : this(ToSeptets(userDataText), destinationAddress, smscAddress, dataCodingScheme, new byte[0])
        {
        }

        internal SmsSubmitPdu(List<byte> septets, string destinationAddress, string smscAddress, byte dataCodingScheme, byte[] header)
        {
            StringBuilder pdu = new StringBuilder();
            pdu.Append(header.Length > 0 ? "41" : "01");
            pdu.Append("00");
            pdu.Append(destinationAddress.TrimStart('+').Length.ToString("X2"));
            pdu.Append(Address(destinationAddress));
            pdu.Append("00");
            pdu.Append(dataCodingScheme.ToString("X2"));
            int fillBits = header.Length > 0 ? (7 - (header.Length * 8) % 7) % 7 : 0;
            int headerSeptets = (header.Length * 8 + fillBits) / 7;
            pdu.Append((headerSeptets + septets.Count).ToString("X2"));
            pdu.Append(BitConverter.ToString(Pack(septets, header, fillBits)).Replace("-", ""));
            this.tpdu = pdu.ToString();
            this.smsc = smscAddress.Length == 0 ? "00"
                : ((smscAddress.TrimStart('+').Length + 1) / 2 + 1).ToString("X2") + Address(smscAddress);
        }

        public override int ActualLength
        {
            get { return this.tpdu.Length / 2; }
        }

        // The PDU as the modem takes it: service centre address, then the TPDU, in hex.
        public override string ToString()
        {
            return this.smsc + this.tpdu;
        }

        // Characters outside the alphabet are sent as '?'; extension characters take an escape septet.
        internal static List<byte> ToSeptets(string text)
        {
            List<byte> septets = new List<byte>();
            foreach (char c in text)
            {
                int index = Alphabet.IndexOf(c);
                int extension = Extension.IndexOf(c);
                if (index < 0 && extension >= 0)
                {
                    septets.Add(0x1B);
                    septets.Add((byte)ExtensionCodes[extension]);
                }
                else
                {
                    septets.Add((byte)(index < 0 ? Alphabet.IndexOf('?') : index));
                }
            }
            return septets;
        }

        // Type of number (international with '+', else unknown), then the digits in swapped semi-octets.
        private static string Address(string address)
        {
            string digits = address.TrimStart('+');
            StringBuilder field = new StringBuilder(address.StartsWith("+") ? "91" : "81");
            string padded = digits.Length % 2 == 0 ? digits : digits + "F";
            for (int i = 0; i < padded.Length; i += 2)
            {
                field.Append(padded[i + 1]).Append(padded[i]);
            }
            return field.ToString();
        }

        // The header octets, then the septets packed least significant bit first from a septet boundary.
        private static byte[] Pack(List<byte> septets, byte[] header, int fillBits)
        {
            int start = header.Length * 8 + fillBits;
            byte[] packed = new byte[(start + septets.Count * 7 + 7) / 8];
            header.CopyTo(packed, 0);
            for (int i = 0; i < septets.Count; i++)
            {
                for (int bit = 0; bit < 7; bit++)
                {
                    if ((septets[i] >> bit & 1) == 1)
                    {
                        int position = start + i * 7 + bit;
                        packed[position / 8] |= (byte)(1 << position % 8);
                    }
                }
            }
            return packed;
        }
    }
}

namespace GsmComm.PduConverter.SmartMessaging
{
    public static class SmartMessageFactory
    {
        private static readonly Random references = new Random();

        // One part when the text fits in 160 septets, else parts of at most 153 septets with a concatenation header.
        public static OutgoingSmsPdu[] CreateConcatTextMessage(string userDataText, string destinationAddress)
        {
            List<byte> septets = SmsSubmitPdu.ToSeptets(userDataText);
            if (septets.Count <= 160)
            {
                return new OutgoingSmsPdu[] { new SmsSubmitPdu(userDataText, destinationAddress, "", 0) };
            }
            List<List<byte>> parts = new List<List<byte>>();
            for (int i = 0; i < septets.Count; i += parts[parts.Count - 1].Count)
            {
                int length = Math.Min(153, septets.Count - i);
                if (septets[i + length - 1] == 0x1B && length == 153)
                {
                    length--;
                }
                parts.Add(septets.GetRange(i, length));
            }
            byte reference = (byte)references.Next(256);
            OutgoingSmsPdu[] pdus = new OutgoingSmsPdu[parts.Count];
            for (int i = 0; i < parts.Count; i++)
            {
                byte[] header = { 0x05, 0x00, 0x03, reference, (byte)parts.Count, (byte)(i + 1) };
                pdus[i] = new SmsSubmitPdu(parts[i], destinationAddress, "", 0, header);
            }
            return pdus;
        }
    }
}
