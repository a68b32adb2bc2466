/*
 * Finds and drives a serial GSM modem for sending SMS through GsmComm. GSM_Test probes every
 * serial port with the baud rate and timeout from DBM and stores a port that answered in
 * DBM.int_port. GSM_Open then opens the shared static comm on that port in permanent batch mode,
 * and GSM_Close closes it. GSM_SMS_EngLong sends over comm and adds each sent part to
 * DBM.smscount, so it needs GSM_Open called first.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using GsmComm.GsmCommunication;
using GsmComm.PduConverter;
using System.Threading;
using GsmComm.Interfaces;
using GsmComm.PduConverter.SmartMessaging;
using System.Windows.Forms;

namespace CalveLio
{
    class GSM
    {
        /// <summary>
        /// Port names are read once, when the class is first used.
        /// </summary>
        public static string[] ports = SerialPort.GetPortNames();
        /// <summary>
        /// Shared by all methods and replaced by each probe and open; the initial instance lets
        /// IsOpen be called before any probe.
        /// </summary>
        public static GsmComm.GsmCommunication.GsmCommMain comm = new GsmComm.GsmCommunication.GsmCommMain();
        public static SmsSubmitPdu pdu;

        public static bool GSM_Test()
        {
            bool ok = false;

            for (int i = 0; i < ports.Length; i++)
            {
                try
                {
                    // Drops the first three characters and parses the rest, so "COM3" gives 3; a
                    // name that doesn't parse throws and is skipped by the catch.
                    int port = Convert.ToInt32(ports[i].Remove(0, 3));

                    comm = new GsmCommMain(port, DBM.int_baudRate, DBM.int_timeout);
                    comm.Open();
                    
                    // This call checks that the modem answers; any failure here goes to the catch
                    // and closes the port.
                    comm.EnableTemporarySmsBatchMode();

                    comm.Close();

                    // The loop doesn't stop at a success, so the last port that answers wins; if
                    // COM3 and COM5 both answer, 5 is stored.
                    DBM.int_port = port;
                    ok = true;
                }
                catch
                {
                    if(comm.IsOpen()) comm.Close();
                }
            }

            return ok;
        }

        public static bool GSM_Open()
        {
            try
            {
                // A new connection is built only when comm is closed, so repeated calls keep an
                // already open link.
                if (comm.IsOpen() == false)
                {
                    comm = new GsmCommMain(DBM.int_port, DBM.int_baudRate, DBM.int_timeout);
                    comm.Open();
                    comm.EnablePermanentSmsBatchMode();
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        public static void GSM_Close()
        {
            try
            {
                if (comm.IsOpen() == true) comm.Close();
            }
            catch
            {
                DBM.Box_error("Can't Close GSM Modem");
            }
        }

        public static byte dcs = 0;
        public static string smsc = "";


        public static string GSM_SMS_EngLong(string Message, string number)
        {

            try
            {
                // send single SMS
               if (Message.Trim().Length<160)
                {
                    try
                    {
                        pdu = new SmsSubmitPdu(Message, number, smsc, dcs);
                        comm.SendMessage(pdu);
                        Thread.Sleep(1000);
                        DBM.smscount = DBM.smscount + 1;
                        return "Ok";
                    }
                    catch
                    {
                        return "Fail";
                    }
                }
                // send long messages as a series of single SMS's
                else if (Message.Trim().Length>=160)
                {
                    try
                    {
                        // The library splits the text into concatenated parts; each part is sent
                        // with a 500 ms pause and counted on its own.
                        OutgoingSmsPdu[] pdus = SmartMessageFactory.CreateConcatTextMessage(Message, number);

                        if (pdus.Length != 0)
                        {
                            foreach (var pdu in pdus)
                            {
                                comm.SendMessage(pdu);
                                Thread.Sleep(500);
                                DBM.smscount = DBM.smscount + 1;
                            }
                        }

                        return "Ok";
                    }
                    catch
                    {
                        return "Fail";
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
            
            // Reached only after the outer catch has shown the exception message.
            return "Fail";
        }

        // force split on long strings
        private string[] splitonlength(string record, int size)
        {
            // Sized for record.Length / size pieces plus a tail; for length 10 and size 4, the
            // loop takes "0–3" and "4–7", and the tail takes the last 2 characters.
            string[] arrayFixedCols = new string[record.Length / size + 1];

            int position = 0;
            int i = 0;

            for (i = 0; i <= record.Length - size - 1; i += size)
            {
                arrayFixedCols[position] = record.Substring(i, size);
                position = position + 1;
            }

            arrayFixedCols[position] = record.Substring(i, record.Length - i);

            return arrayFixedCols;
        }

    }
}
