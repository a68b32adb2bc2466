/*
 * Sends queued SMS messages either through a GSM modem or through HTTP gateway routes, marks each
 * sent row in the database, and shows progress on the form. Three buttons, and the Shown event for
 * manual web sends, set smstype and then call SMS_GSM or SMS_WEB. Both methods read row 0 of
 * SMS_Settings through the static DBM helper, walk the pending rows of SMS_Table or
 * SMS_Table_manual, and end the run on the first failure they will not accept. State is shared
 * through static members such as DBM.smscount, DBM.s1 and GSM.comm. gsm_defaultvalue and
 * web_defaultvalue reset the form, zero DBM.smscount and close connections, both at the start of a
 * run and before most of its exits.
 */
namespace CalveLio
{
    using GsmComm.GsmCommunication;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Form that hosts both sending paths; its fields carry the modem counter values and the chosen
    /// route from the button handlers into the sending methods.
    /// </summary>
    public class SMSSend : Form
    {
        private Button btnCreateSMS;
        private IContainer components = null;
        /// <summary>
        /// Messages already counted against the SIM, read from SMS_Settings.SMS_counting; the
        /// counter that is displayed and saved is this value plus DBM.smscount.
        /// </summary>
        private int gsmcount = 0;
        /// <summary>
        /// SIM message limit from SMS_Settings.SMS_Limit; modem sending stops once gsmcount plus
        /// DBM.smscount reaches it.
        /// </summary>
        private int gsmlimit = 0;
        private Label label3;
        private Label lblSMSCredit;
        private TextBox lblProcessSMS;
        private Panel panel1;
        private PictureBox pictureBoxGSMTower;
        private ProgressBar progressBar1;
        /// <summary>
        /// Selected route, one of "GSM", "Web1" or "Web2"; SMS_WEB uses it to choose the root1 or
        /// root2 columns and puts it in status text.
        /// </summary>
        private string smstype = "";
        private Button button1;
        private Button button2;

        public SMSSend()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The GSM button sets the route before sending, so smstype always matches the path being
        /// run.
        /// </summary>
        private void btnCreateSMS_Click(object sender, EventArgs e)
        {
            this.smstype = "GSM";
            this.SMS_GSM();
        }

        /// <summary>
        /// Web route 1 button; SMS_WEB reads the root1 and Balanceroot1 settings for this value.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.smstype = "Web1";
            this.SMS_WEB();
        }

        /// <summary>
        /// Sends every pending row through the modem one row at a time. It updates the signal image
        /// and the counter label per row and saves the counter after each success. The run stops at
        /// the SIM limit or after tryLimit consecutive failures.
        /// </summary>
        private void SMS_GSM()
        {
            double startMinutes;
            double elapsedMinutes;
            double endMinutes;
            // The reset runs before Main_Open because gsm_defaultvalue closes the database and the
            // modem; calling it after opening would close the new connection. It also zeroes
            // DBM.smscount, so the counter starts from the stored value for this run.
            this.gsm_defaultvalue();
            Cursor.Current = Cursors.WaitCursor;
            DataTable countTable = new DataTable();
            DBM.Main_Open();
            DBM.dt_Setup = DBM.SelectMethod("Select * from SMS_Settings");
            // Row 0 of SMS_Settings must exist and hold numeric values; an empty table or a
            // non-numeric field throws here, outside the try block.
            this.gsmcount = Convert.ToInt32(DBM.dt_Setup.Rows[0]["SMS_counting"].ToString().Trim());
            this.gsmlimit = Convert.ToInt32(DBM.dt_Setup.Rows[0]["SMS_Limit"].ToString().Trim());
            DBM.str_auto_smstype = DBM.dt_Setup.Rows[0]["SMS_Type"].ToString().Trim();
            this.lblSMSCredit.Text = "SMS Counter " + (this.gsmcount + DBM.smscount) + " (Limit " + this.gsmlimit + ")";
            this.lblSMSCredit.Refresh();
            // Both messages only remind the user to reset the counter; neither branch changes any
            // value or stops the run.
            if (DBM.str_auto_smstype == "Daily Limit")
            {
                DBM.Box_display("If you are using New Sim  or \nToday is a new day \nYOUR SMS COUNTER MUST BE 0");
            }
            if (DBM.str_auto_smstype == "Long Limit")
            {
                DBM.Box_display("If you are using New Sim or \nYour POSTPAID SIM bill date is over \n YOUR SMS COUNTER MUST BE 0");
            }
            // Example: a limit of 50 with a stored counter of 60 stops here, before any row is
            // read or the modem is touched. Equal values pass this check.
            if (this.gsmlimit < this.gsmcount)
            {
                DBM.Box_error("Wrong GSM Limit or counter \npl. goto Software Settings --> GSM for change settings ");
                return;
            }
            // Pending rows are those whose OK column is not 'T'. A row marked 'T' after a
            // successful send is skipped on later runs.
            DataTable waitingTable = DBM.SelectMethod("Select * from SMS_Table where OK <> 'T' ");
            if (waitingTable.Rows.Count == 0)
            {
                DBM.Box_display("Smart Message Box is Empty !");
                this.gsm_defaultvalue();
                return;
            }
            try
            {
                this.lblProcessSMS.Text = "Try to connect with gsm modem.....pl. wait...";
                this.lblProcessSMS.Refresh();
                // If the first open fails, GSM_Test probes the modem, and only a passing test
                // leads to a second open attempt. If the port is still closed, the IsOpen check
                // below skips all sending without a message.
                if (!GSM.GSM_Open())
                {
                    if (!GSM.GSM_Test())
                    {
                        DBM.Box_error("can't connect GSM MODEM \npl. close MOBILE PARTNER (dongle) software or re-connect dongle");
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                    GSM.GSM_Open();
                }
                if (GSM.comm.IsOpen())
                {
                    startMinutes = DateTime.Now.TimeOfDay.TotalMinutes;
                    this.pictureBoxGSMTower.BackgroundImage = CalveLio.Properties.Resources.Signal_0;
                    this.lblProcessSMS.Text = "GSM Modem Connected.....OK";
                    this.progressBar1.Maximum = waitingTable.Rows.Count;
                    string smsText = "";
                    string number = "";
                    string smsId = "";
                    int failCount = 0;
                    int tryLimit = 0;
                    // tryLimit is the number of consecutive failures tolerated: the row count
                    // capped at 4. So 2 pending rows allow 2 failures and 10 rows allow 4.
                    if (waitingTable.Rows.Count < 4)
                    {
                        tryLimit = waitingTable.Rows.Count;
                    }
                    else
                    {
                        tryLimit = 4;
                    }
                    int sentTotal = 0;
                    try
                    {
                        // Counts rows whose OK is not 'F'; if this query fails, only an error box
                        // is shown and sentTotal stays 0 while sending continues.
                        countTable = DBM.SelectMethod("Select  COUNT(*) from SMS_Table where OK <>'F' ");
                        sentTotal = Convert.ToInt32(countTable.Rows[0][0].ToString().Trim());
                    }
                    catch
                    {
                        DBM.Box_error("Error SMS Send AC 1\r\nCall Brightline support");
                    }
                    foreach (DataRow row in waitingTable.Rows)
                    {
                        // Flash is cleared and the unicode flag is set from NationalMesage1 = 'T'
                        // before every row, so one row's setting never carries into the next.
                        DBM.flash = false;
                        DBM.unicode = row["NationalMesage1"].ToString() == "T";
                        SignalQualityInfo signalQuality = GSM.comm.GetSignalQuality();
                        // Strength maps to six images in bands of 20 above 10. For example, 35
                        // falls in 21–40 and shows Signal_2, and 10 or less shows Signal_0. A
                        // value over 100 matches no branch and keeps the previous image.
                        if (signalQuality.SignalStrength <= 10)
                        {
                            this.pictureBoxGSMTower.BackgroundImage = CalveLio.Properties.Resources.Signal_0;
                        }
                        else if ((signalQuality.SignalStrength <= 20) && (signalQuality.SignalStrength > 10))
                        {
                            this.pictureBoxGSMTower.BackgroundImage = CalveLio.Properties.Resources.Signal_1;
                        }
                        else if ((signalQuality.SignalStrength <= 40) && (signalQuality.SignalStrength > 20))
                        {
                            this.pictureBoxGSMTower.BackgroundImage = CalveLio.Properties.Resources.Signal_2;
                        }
                        else if ((signalQuality.SignalStrength <= 60) && (signalQuality.SignalStrength > 40))
                        {
                            this.pictureBoxGSMTower.BackgroundImage = CalveLio.Properties.Resources.Signal_3;
                        }
                        else if ((signalQuality.SignalStrength <= 80) && (signalQuality.SignalStrength > 60))
                        {
                            this.pictureBoxGSMTower.BackgroundImage = CalveLio.Properties.Resources.Signal_4;
                        }
                        else if ((signalQuality.SignalStrength <= 100) && (signalQuality.SignalStrength > 80))
                        {
                            this.pictureBoxGSMTower.BackgroundImage = CalveLio.Properties.Resources.Signal_5;
                        }
                        this.pictureBoxGSMTower.Refresh();
                        smsText = row["SMS_Text"].ToString().Trim();
                        number = row["M1"].ToString();
                        smsId = row["SMS_ID"].ToString();
                        this.lblProcessSMS.Text = number + "\r\n--------------------------\r\n" + smsText;
                        this.lblProcessSMS.Refresh();
                        this.lblSMSCredit.Text = "SMS Counter " + (this.gsmcount + DBM.smscount) + " (Limit " + this.gsmlimit + ")";
                        this.lblSMSCredit.Refresh();
                        // A row with a blank M1 is skipped without counting as a failure and
                        // without advancing the progress bar, so the bar can stop short of its
                        // maximum.
                        if (number.Trim() != "")
                        {
                            // The send result is kept in DBM.s1; only the exact string "Ok" counts
                            // as success, and any other text goes to the failure branch.
                            DBM.s1 = GSM.GSM_SMS_EngLong(smsText, number);
                            if (DBM.s1 == "Ok")
                            {
                                sentTotal++;
                                failCount = 0;
                                // After each success the row is marked 'T' and the running counter
                                // is written back at once, so the saved counter is current even if
                                // a later row fails or throws.
                                DBM.ExecuteMethod("Update SMS_Table set OK = 'T' where sms_ID = " + smsId);
                                DBM.ExecuteMethod("update sms_settings set sms_counting  = " + (DBM.smscount + this.gsmcount));
                                this.progressBar1.Value++;
                                // Example: with a limit of 100, a stored 98 and DBM.smscount at 2,
                                // the check gives 100 >= 100. The user is told to change the SIM,
                                // the saved counter is set to 0 for the next SIM, and the run
                                // ends.
                                if ((DBM.smscount + this.gsmcount) >= this.gsmlimit)
                                {
                                    DBM.Box_error("Your SIM Card SMS Limit-- " + this.gsmlimit + " -- is Over.... \npl. change sim card and re-send SMS");
                                    DBM.ExecuteMethod("update sms_settings set sms_counting = 0");
                                    this.gsm_defaultvalue();
                                    return;
                                }
                            }
                            else
                            {
                                // Problem details are stored in DBM and shown only while
                                // sms_problem_Stop is "No", the value gsm_defaultvalue sets at the
                                // start.
                                if (DBM.sms_problem_Stop == "No")
                                {
                                    DBM.sms_problem_no = number;
                                    DBM.sms_problem_txt = smsText;
                                    DBM.Box_error("Problem in SMS");
                                }
                                // failCount counts consecutive failures because every success
                                // resets it. With tryLimit 4, four failed rows in a row end the
                                // run and save the current counter first.
                                failCount++;
                                if (failCount >= tryLimit)
                                {
                                    DBM.Box_error("SMS Can't Send since last " + tryLimit + " try \n pl. check your GSM dongle/modem Tower,SIM Balance, SIM Activation");
                                    DBM.ExecuteMethod("update sms_settings set sms_counting  = " + (DBM.smscount + this.gsmcount));
                                    this.gsm_defaultvalue();
                                    return;
                                }
                            }
                        }
                    }
                    // Elapsed time is the difference of minutes since midnight, shown with two
                    // decimals. For example, a start of 600.0 and an end of 612.5 shows "12.50".
                    endMinutes = DateTime.Now.TimeOfDay.TotalMinutes;
                    elapsedMinutes = endMinutes - startMinutes;
                    string minutes = string.Format("{0:N2}", elapsedMinutes);
                    DBM.Box_display(DBM.smscount + "  Messages Send in " + minutes + " Minutes \nand " + DBM.smscount.ToString().Trim() + " SMS Credit used");
                    this.gsm_defaultvalue();
                }
            }
            catch (Exception exception)
            {
                // Any exception during connecting or sending resets the form and shows its
                // message; the closes after this block still run afterwards.
                this.gsm_defaultvalue();
                DBM.Box_error("Error SmsSend G1 \r\nSome Error during sending GSM SMS Pl. Try again \r\n" + exception.Message.Trim());
            }
            // Reached after normal completion or after the catch. The early returns inside the try
            // call gsm_defaultvalue, which does the closing itself.
            DBM.Main_Close();
            GSM.GSM_Close();
        }

        /// <summary>
        /// Returns the form and shared state to idle. It zeroes DBM.smscount, sets sms_problem_Stop
        /// to "No", clears the labels, resets the progress bar to 0 with a range of 0–100, restores
        /// Signal_0, and closes the database and the modem. Callers must reopen both after calling
        /// it.
        /// </summary>
        private void gsm_defaultvalue()
        {
            DBM.smscount = 0;
            DBM.sms_problem_Stop = "No";
            this.lblProcessSMS.Text = "";
            this.lblSMSCredit.Text = "0";
            this.progressBar1.Value = 0;
            this.progressBar1.Maximum = 100;
            this.progressBar1.Minimum = 0;
            this.pictureBoxGSMTower.BackgroundImage = CalveLio.Properties.Resources.Signal_0;
            DBM.Main_Close();
            GSM.GSM_Close();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Sends pending rows through the HTTP URL template of the selected web route. An optional
        /// balance query runs first and needs the user's confirmation. Each row's reply is judged
        /// by the verification setting, and the run ends at the first rejected reply or request
        /// error.
        /// </summary>
        private void SMS_WEB()
        {
            Cursor.Current = Cursors.WaitCursor;
            DataTable waitingTable = new DataTable();
            string routeUrl = "";
            string sendUrl = "";
            string balanceUrl = "";
            double startMinutes = 0.0;
            double endMinutes = 0.0;
            double elapsedMinutes = 0.0;
            // The verification setting starts as "No"; only the exact stored value "Yes" turns on
            // the reply checks during sending.
            string verification = "No";
            this.web_defaultvalue();
            DBM.Main_Open();
            DBM.dt_Setup = DBM.SelectMethod("Select * from SMS_Settings");
            verification = DBM.dt_Setup.Rows[0]["smsverification"].ToString().Trim();
            // Only Web1 and Web2 select URLs. An empty send URL for the chosen route stops the run
            // before any request is made; an empty balance URL is allowed.
            if (this.smstype == "Web1")
            {
                routeUrl = DBM.dt_Setup.Rows[0]["root1"].ToString().Trim();
                balanceUrl = DBM.dt_Setup.Rows[0]["Balanceroot1"].ToString().Trim();
                if (routeUrl.Trim().Length == 0)
                {
                    DBM.Box_error("SMS API Not Set for Web Route 1");
                    return;
                }
            }
            else if (this.smstype == "Web2")
            {
                routeUrl = DBM.dt_Setup.Rows[0]["root2"].ToString().Trim();
                balanceUrl = DBM.dt_Setup.Rows[0]["Balanceroot2"].ToString().Trim();
                if (routeUrl.Trim().Length == 0)
                {
                    DBM.Box_error("SMS API Not Set for Web Route 2");
                    return;
                }
            }
            // A balance URL containing "Whatsapp" hands both URLs to the SMSSending dialog through
            // DBM.str_webroot1 and DBM.str_webroot1credit. In that case no rows are read here.
            if (balanceUrl.Contains("Whatsapp"))
            {
                DBM.str_webroot1 = routeUrl;
                DBM.str_webroot1credit = balanceUrl;
                SMSSending sending = new SMSSending
                {
                    StartPosition = FormStartPosition.CenterScreen
                };
                sending.ShowDialog(this);
            }
            else
            {
                // Manual1 and Manual2 read their queue from SMS_Table_manual. On success those
                // rows are logged as new SMS_Table entries instead of being updated.
                if (Manual.web_SMS_type == "Manual1" || Manual.web_SMS_type == "Manual2")
                {
                    waitingTable = DBM.SelectMethod("Select * from SMS_Table_manual where OK <> 'T'");
                }
                else
                {
                    waitingTable = DBM.SelectMethod("Select * from SMS_Table where OK <> 'T'");
                }
                if (waitingTable.Rows.Count == 0)
                {
                    DBM.Box_display("Smart Message Box is Empty !");
                    this.web_defaultvalue();
                }
                else
                {
                    try
                    {
                        this.lblProcessSMS.Text = "Try to connect with " + this.smstype + " Route Service.....pl. wait...";
                        this.lblProcessSMS.Refresh();
                        // When a balance URL is set, its reply must contain CREDIT, REMAINIG SMS
                        // or ROUTE (compared in upper case) to be offered for confirmation. Any
                        // other reply is shown as a report and ends the run, and so does answering
                        // No.
                        if (balanceUrl.Trim() != "")
                        {
                            HttpWebRequest request = null;
                            HttpWebResponse response = null;
                            StreamReader reader = null;
                            try
                            {
                                request = (HttpWebRequest)WebRequest.Create(balanceUrl);
                                request.Proxy = WebProxy.GetDefaultProxy();
                                // The timeout is 60 seconds, passed as 60000 milliseconds; a
                                // slower reply throws and reaches the catch below.
                                request.Timeout = (int)new TimeSpan(0, 0, 60).TotalMilliseconds;
                                request.KeepAlive = false;
                                response = (HttpWebResponse)request.GetResponse();
                                reader = new StreamReader(response.GetResponseStream());
                                DBM.s1 = reader.ReadToEnd();
                                reader.Close();
                                if (DBM.s1.ToUpper().Contains("CREDIT") || DBM.s1.ToUpper().Contains("REMAINIG SMS") || DBM.s1.ToUpper().Contains("ROUTE"))
                                {
                                    if (DBM.Box_confirm("Your " + this.smstype + " Route SMS Balance...\n\n" + DBM.s1 + " \n\nAre you sure to SEND SMS ? ") == "No")
                                    {
                                        this.web_defaultvalue();
                                        if (response != null)
                                        {
                                            response.Close();
                                        }
                                        return;
                                    }
                                }
                                else
                                {
                                    DBM.Box_error("Report \n" + DBM.s1.Trim());
                                    this.web_defaultvalue();
                                    if (response != null)
                                    {
                                        response.Close();
                                    }
                                    return;
                                }
                            }
                            catch (Exception exception)
                            {
                                DBM.Box_error("Error in WEB SMS Credit API \r\n" + exception.Message);
                                this.web_defaultvalue();
                                if (response != null)
                                {
                                    response.Close();
                                }
                                return;
                            }
                            finally
                            {
                                if (response != null)
                                {
                                    response.Close();
                                }
                            }
                        }
                        else if (DBM.Box_confirm("Are you sure to send WEB SMS ") == "No")
                        {
                            this.web_defaultvalue();
                            return;
                        }
                        this.lblProcessSMS.Text = "Connected to Web Service " + this.smstype;
                        startMinutes = DateTime.Now.TimeOfDay.TotalMinutes;
                        this.progressBar1.Maximum = waitingTable.Rows.Count;
                        string smsText = "";
                        string number = "";
                        string smsId = "";
                        int sentCount = 0;
                        HttpWebRequest smsRequest = null;
                        HttpWebResponse smsResponse = null;
                        int sentTotal = 0;
                        try
                        {
                            // Same count as on the GSM path; a failure here only shows an error
                            // box and leaves sentTotal at 0.
                            DataTable countTable = DBM.SelectMethod("Select  COUNT(*) from SMS_Table where OK <>'F' ");
                            sentTotal = Convert.ToInt32(countTable.Rows[0][0].ToString().Trim());
                        }
                        catch
                        {
                            DBM.Box_error("Error SMS Send AC 1\r\nCall Brightline support");
                        }
                        // Each row is read, shown in the text box, then sent with its own request
                        // and response, so one row's response is closed before the next request
                        // starts.
                        foreach (DataRow row in waitingTable.Rows)
                        {
                            smsText = row["SMS_Text"].ToString();
                            number = row["M1"].ToString();
                            smsId = row["sms_ID"].ToString();
                            this.lblProcessSMS.Text = number + "\r\n--------------------------\r\n" + smsText;
                            this.lblProcessSMS.Refresh();
                            if (number.Trim() != "")
                            {
                                // For routes whose URL contains one of three listed hosts, "91" is
                                // prepended to each number before it goes into the URL.
                                if ((routeUrl.Trim().Contains("SMSnMMS.co.in") || routeUrl.Trim().Contains("dndopen.dove-sms.com")) || routeUrl.Trim().Contains("dtsms.norratec.example"))
                                {
                                    number = "91" + number;
                                }
                                smsRequest = null;
                                smsResponse = null;
                                try
                                {
                                    try 
                                    {
                                        // The route URL is a template in which <SMSText> and <To>
                                        // are replaced with URI-escaped values, so "Hi there"
                                        // becomes "Hi%20there".
                                        sendUrl = routeUrl.Replace("<SMSText>", Uri.EscapeDataString(smsText));
                                        sendUrl = sendUrl.Replace("<To>", Uri.EscapeDataString(number));
                                        smsRequest = (HttpWebRequest)WebRequest.Create(sendUrl);
                                        // The negated host checks can only all pass when the URL
                                        // starts with the last host listed. So only that route is
                                        // sent as an HTTP/1.0 POST, and every other route keeps
                                        // the request's default method.
                                        if ((!sendUrl.Trim().ToUpper().StartsWith("HTTP://SMSNMMS.CO.IN") && !sendUrl.Trim().StartsWith("http://smsidea")) && ((!sendUrl.Trim().StartsWith("http://dndsms.rudrasoftwares.net/") && !sendUrl.Trim().StartsWith("http://mobileadz.in")) && sendUrl.Trim().ToLower().StartsWith("http://sms.thinkertechnology.com")))
                                        {
                                            smsRequest.ProtocolVersion = HttpVersion.Version10;
                                            smsRequest.Method = "POST";
                                        }
                                        smsRequest.ContentType = "application/x-www-form-urlencoded";
                                        smsRequest.Proxy = WebProxy.GetDefaultProxy();
                                        smsRequest.Timeout = (int)new TimeSpan(0, 0, 60).TotalMilliseconds;
                                        smsRequest.UserAgent = "Mozilla/3.0 (compatible; My Browser/1.0)";
                                        smsRequest.KeepAlive = false;
                                        smsResponse = (HttpWebResponse)smsRequest.GetResponse();
                                        StreamReader smsReader = new StreamReader(smsResponse.GetResponseStream());
                                        DBM.s1 = smsReader.ReadToEnd();
                                        smsReader.Close();
                                        if (verification == "Yes")
                                        {
                                            try
                                            {
                                                // A reply that parses as a 64-bit integer, such as
                                                // "123456789", is replaced by "CODE_N" so it counts
                                                // as success below. Any other reply makes the
                                                // conversion throw and stays unchanged.
                                                Convert.ToInt64(DBM.s1);
                                                DBM.s1 = "CODE_N";
                                            }
                                            catch
                                            {
                                            }
                                            // A reply containing INVALID or MISSMATCH ends the
                                            // whole run at once, because every later row would go
                                            // through the same route settings.
                                            if (DBM.s1.ToUpper().Contains("INVALID") || DBM.s1.ToUpper().Contains("MISSMATCH"))
                                            {
                                                DBM.Box_error("Report \n" + DBM.s1.Trim());
                                                this.web_defaultvalue();
                                                if (smsResponse != null)
                                                {
                                                    smsResponse.Close();
                                                }
                                                return;
                                            }
                                            // Success needs one of the listed markers in the
                                            // reply, or a URL naming one of several listed hosts,
                                            // which is accepted whatever the reply says. Anything
                                            // else ends the run after showing how many messages
                                            // were sent so far.
                                            if (((DBM.s1.ToUpper().Contains("MESSAGE GID") || DBM.s1.ToUpper().Contains("CODE_N")) || ((DBM.s1.ToUpper().Contains("SUCCESS") || DBM.s1.ToUpper().Contains("STATUS=0")) || (DBM.s1.ToUpper().Contains("MESSAGE SUBMITTED") || DBM.s1.ToUpper().Contains("SUCCESS")))) || (((sendUrl.ToUpper().Contains("RUDRA") || sendUrl.ToLower().Contains("mobileadz.in")) || sendUrl.ToUpper().Contains("SHREERANGBULKSMS")) || ((sendUrl.ToLower().Contains("esms.norratec.example")) || sendUrl.ToLower().Contains("http://bulksms.hakimisolution.com"))))
                                            {
                                                sentTotal++;
                                                sentCount++;
                                                this.lblSMSCredit.Text = sentCount.ToString().Trim();
                                                this.lblSMSCredit.Refresh();
                                                if (Manual.web_SMS_type == "Manual1" || Manual.web_SMS_type == "Manual2")
                                                {
                                                    // A manual send adds a new SMS_Table row dated today
                                                    // with OK 'T'. Single quotes in the text and number
                                                    // are doubled so they stay inside the SQL literals.
                                                    DBM.ExecuteMethod("Insert into SMS_Table(SMS_from,Date,SMS_Text,M1,LongMessage1,NationalMesage1,OK) values('Direct','" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + smsText.Replace("'", "''") + "','" + number.Replace("'", "''") + "','F','F','T')");
                                                }
                                                else
                                                {
                                                    // Queue rows are marked 'T' by their id, so the next
                                                    // run's OK <> 'T' query no longer picks them up.
                                                    DBM.ExecuteMethod("Update SMS_Table set OK = 'T' where SMS_ID = " + smsId);
                                                }
                                                this.progressBar1.Value++;
                                            }
                                            else
                                            {
                                                this.web_defaultvalue();
                                                DBM.Box_error(" Error \n" + DBM.s1 + "\n SMS Can't Send Pl. Try Again... \n check internet connection, your sms balance or sms api ");
                                                endMinutes = DateTime.Now.TimeOfDay.TotalMinutes;
                                                elapsedMinutes = endMinutes - startMinutes;
                                                string minutesSoFar = string.Format("{0:N2}", elapsedMinutes);
                                                DBM.Box_display(sentCount + " Messages Send in " + minutesSoFar + " Minutes");
                                                if (smsResponse != null)
                                                {
                                                    smsResponse.Close();
                                                }
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            // Without verification, every reply that arrives
                                            // without an exception counts as sent, whatever its
                                            // content.
                                            sentTotal++;
                                            sentCount++;
                                            this.lblSMSCredit.Text = sentCount.ToString().Trim();
                                            this.lblSMSCredit.Refresh();
                                            if (Manual.web_SMS_type == "Manual1" || Manual.web_SMS_type == "Manual2")
                                            {
                                                DBM.ExecuteMethod("Insert into SMS_Table(SMS_from,Date,SMS_Text,M1,LongMessage1,NationalMesage1,OK) values('Direct','" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + smsText.Replace("'", "''") + "','" + number.Replace("'", "''") + "','F','F','T')");
                                            }
                                            else
                                            {
                                                DBM.ExecuteMethod("Update SMS_Table set OK = 'T' where SMS_ID = " + smsId);
                                            }
                                            this.progressBar1.Value++;
                                        }
                                    }
                                    catch(Exception exception)
                                    {
                                        // A failed request, including a timeout, ends the whole
                                        // run and reports the count sent so far.
                                        this.web_defaultvalue();
                                        DBM.Box_error(" Error in Web Service  \n" + exception.Message);
                                        endMinutes = DateTime.Now.TimeOfDay.TotalMinutes;
                                        elapsedMinutes = endMinutes - startMinutes;
                                        string minutesSoFar = string.Format("{0:N2}", elapsedMinutes);
                                        DBM.Box_display(sentCount + " Messages Send in " + minutesSoFar + " Minutes");
                                        if (smsResponse != null)
                                        {
                                            smsResponse.Close();
                                        }
                                        return;
                                    }
                                }
                                finally
                                {
                                    // Runs on every exit from the request block, including the
                                    // returns above, so a response opened for this row is closed
                                    // before the loop moves on.
                                    if (smsResponse != null)
                                    {
                                        smsResponse.Close();
                                    }
                                }      
                            }
                        }
                        // The final report uses sentCount, which counts only the rows accepted in
                        // this run.
                        endMinutes = DateTime.Now.TimeOfDay.TotalMinutes;
                        elapsedMinutes = endMinutes - startMinutes;
                        string minutes = string.Format("{0:N2}", elapsedMinutes);
                        DBM.Box_display(sentCount + " Messages Send in " + minutes + " Minutes");
                    }
                    catch (Exception exception)
                    {
                        // The outer catch covers the confirmation and the count query; it resets
                        // the form and returns without the reset at the end.
                        MessageBox.Show("Error during sending WEB SMS /n " + exception.Message);
                        this.web_defaultvalue();
                        return;
                    }
                    this.web_defaultvalue();
                }
            }
        }

        /// <summary>
        /// Works like gsm_defaultvalue but leaves the modem, sms_problem_Stop and the signal image
        /// unchanged, since the web path never uses them.
        /// </summary>
        private void web_defaultvalue()
        {
            DBM.smscount = 0;
            this.lblProcessSMS.Text = "";
            this.lblSMSCredit.Text = "0";
            this.progressBar1.Value = 0;
            this.progressBar1.Maximum = 100;
            this.progressBar1.Minimum = 0;
            DBM.Main_Close();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Web route 2 button; SMS_WEB reads the root2 and Balanceroot2 settings for this value.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.smstype = "Web2";
            this.SMS_WEB();
        }

        private void SMSSend_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When the form is opened for a manual web send, it runs route 1 or route 2 at once and
        /// closes itself when SMS_WEB returns, so the buttons are not used in that case.
        /// </summary>
        private void SMSSend_Shown(object sender, EventArgs e)
        {
            if (Manual.web_SMS_type == "Manual1")
            {
                this.smstype = "Web1";
                this.SMS_WEB();
                this.Close();
            }
            else if (Manual.web_SMS_type == "Manual2")
            {
                this.smstype = "Web2";
                this.SMS_WEB();
                this.Close();
            }
        }

        /// <summary>
        /// Disposes the designer's component container when disposing managed resources, then lets
        /// the base form release its own.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed-size dialog: a header panel, the three route buttons wired to their
        /// click handlers, the signal image, counter label, read-only message box and progress bar,
        /// plus the Load and Shown handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SMSSend));
            this.panel1 = new Panel();
            this.label3 = new Label();
            this.lblSMSCredit = new Label();
            this.progressBar1 = new ProgressBar();
            this.lblProcessSMS = new TextBox();
            this.pictureBoxGSMTower = new PictureBox();
            this.button2 = new Button();
            this.button1 = new Button();
            this.btnCreateSMS = new Button();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.pictureBoxGSMTower).BeginInit();
            this.SuspendLayout();
            this.panel1.BackColor = Color.FromArgb(252, 255, 252);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(984, 51);
            this.panel1.TabIndex = 8;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Calibri", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label3.ForeColor = Color.FromArgb(230, 115, 55);
            this.label3.Location = new Point(15, 15);
            this.label3.Name = "label3";
            this.label3.Size = new Size(88, 23);
            this.label3.TabIndex = 0;
            this.label3.Text = "Send SMS";
            this.lblSMSCredit.AutoSize = true;
            this.lblSMSCredit.BackColor = Color.Transparent;
            this.lblSMSCredit.ForeColor = Color.DimGray;
            this.lblSMSCredit.Location = new Point(495, 173);
            this.lblSMSCredit.Name = "lblSMSCredit";
            this.lblSMSCredit.Size = new Size(15, 18);
            this.lblSMSCredit.TabIndex = 30;
            this.lblSMSCredit.Text = "0";
            this.progressBar1.Location = new Point(428, 425);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(404, 31);
            this.progressBar1.Step = 1;
            this.progressBar1.Style = ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 27;
            this.lblProcessSMS.AcceptsReturn = true;
            this.lblProcessSMS.AcceptsTab = true;
            this.lblProcessSMS.BackColor = Color.White;
            this.lblProcessSMS.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblProcessSMS.Location = new Point(428, 193);
            this.lblProcessSMS.Multiline = true;
            this.lblProcessSMS.Name = "lblProcessSMS";
            this.lblProcessSMS.ReadOnly = true;
            this.lblProcessSMS.Size = new Size(404, 226);
            this.lblProcessSMS.TabIndex = 26;
            this.pictureBoxGSMTower.BackgroundImage = CalveLio.Properties.Resources.Signal_0;
            this.pictureBoxGSMTower.BackgroundImageLayout = ImageLayout.None;
            this.pictureBoxGSMTower.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBoxGSMTower.Location = new Point(428, 167);
            this.pictureBoxGSMTower.Name = "pictureBoxGSMTower";
            this.pictureBoxGSMTower.Size = new Size(47, 26);
            this.pictureBoxGSMTower.TabIndex = 29;
            this.pictureBoxGSMTower.TabStop = false;
            this.button2.BackColor = Color.FromArgb(20, 140, 125);
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatStyle = FlatStyle.Flat;
            this.button2.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button2.ForeColor = Color.FromArgb(252, 252, 252);
            this.button2.Image = CalveLio.Properties.Resources.internet_sms_38x38;
            this.button2.Location = new Point(119, 395);
            this.button2.Name = "button2";
            this.button2.Size = new Size(210, 60);
            this.button2.TabIndex = 10;
            this.button2.Text = " Web Route 2\r\n Language SMS";
            this.button2.TextAlign = ContentAlignment.MiddleLeft;
            this.button2.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.button1.BackColor = Color.FromArgb(20, 140, 125);
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button1.ForeColor = Color.FromArgb(252, 252, 252);
            this.button1.Image = CalveLio.Properties.Resources.internet_sms_38x38;
            this.button1.Location = new Point(119, 278);
            this.button1.Name = "button1";
            this.button1.Size = new Size(210, 60);
            this.button1.TabIndex = 9;
            this.button1.Text = " Web Route 1\r\n English SMS";
            this.button1.TextAlign = ContentAlignment.MiddleLeft;
            this.button1.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.btnCreateSMS.BackColor = Color.FromArgb(20, 140, 125);
            this.btnCreateSMS.FlatAppearance.BorderSize = 0;
            this.btnCreateSMS.FlatStyle = FlatStyle.Flat;
            this.btnCreateSMS.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnCreateSMS.ForeColor = Color.FromArgb(252, 252, 252);
            this.btnCreateSMS.Image = CalveLio.Properties.Resources.GsmSms_38x38;
            this.btnCreateSMS.Location = new Point(119, 161);
            this.btnCreateSMS.Name = "btnCreateSMS";
            this.btnCreateSMS.Size = new Size(210, 60);
            this.btnCreateSMS.TabIndex = 7;
            this.btnCreateSMS.Text = "GSM SMS";
            this.btnCreateSMS.TextAlign = ContentAlignment.MiddleLeft;
            this.btnCreateSMS.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnCreateSMS.UseVisualStyleBackColor = false;
            this.btnCreateSMS.Click += new EventHandler(this.btnCreateSMS_Click);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(252, 255, 252);
            this.ClientSize = new Size(984, 571);
            this.Controls.Add(this.lblSMSCredit);
            this.Controls.Add(this.pictureBoxGSMTower);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lblProcessSMS);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCreateSMS);
            this.Font = new Font("Calibri", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.Name = "SMSSend";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SMS Send";
            this.Load += new EventHandler(this.SMSSend_Load);
            this.Shown += new EventHandler(this.SMSSend_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.pictureBoxGSMTower).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
