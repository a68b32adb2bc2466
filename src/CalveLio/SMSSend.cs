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

    public class SMSSend : Form
    {
        private Button btnCreateSMS;
        private IContainer components = null;
        private int gsmcount = 0;
        private int gsmlimit = 0;
        private Label label3;
        private Label lblSMSCredit;
        private TextBox lblProcessSMS;
        private Panel panel1;
        private PictureBox pictureBoxGSMTower;
        private ProgressBar progressBar1;
        private string smstype = "";
        private Button button1;
        private Button button2;

        public SMSSend()
        {
            this.InitializeComponent();
        }

        private void btnCreateSMS_Click(object sender, EventArgs e)
        {
            this.smstype = "GSM";
            this.SMS_GSM();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.smstype = "Web1";
            this.SMS_WEB();
        }

        private void SMS_GSM()
        {
            double totalMinutes;
            double num;
            double num2;
            this.gsm_defaultvalue();
            Cursor.Current = Cursors.WaitCursor;
            DataTable table = new DataTable();
            DBM.Main_Open();
            DBM.dt_Setup = DBM.SelectMethod("Select * from SMS_Settings");
            this.gsmcount = Convert.ToInt32(DBM.dt_Setup.Rows[0]["SMS_counting"].ToString().Trim());
            this.gsmlimit = Convert.ToInt32(DBM.dt_Setup.Rows[0]["SMS_Limit"].ToString().Trim());
            DBM.str_auto_smstype = DBM.dt_Setup.Rows[0]["SMS_Type"].ToString().Trim();
            this.lblSMSCredit.Text = "SMS Counter " + (this.gsmcount + DBM.smscount) + " (Limit " + this.gsmlimit + ")";
            this.lblSMSCredit.Refresh();
            if (DBM.str_auto_smstype == "Daily Limit")
            {
                DBM.Box_display("If you are using New Sim  or \nToday is a new day \nYOUR SMS COUNTER MUST BE 0");
            }
            if (DBM.str_auto_smstype == "Long Limit")
            {
                DBM.Box_display("If you are using New Sim or \nYour POSTPAID SIM bill date is over \n YOUR SMS COUNTER MUST BE 0");
            }
            if (this.gsmlimit < this.gsmcount)
            {
                DBM.Box_error("Wrong GSM Limit or counter \npl. goto Software Settings --> GSM for change settings ");
                return;
            }
            DataTable table2 = DBM.SelectMethod("Select * from SMS_Table where OK <> 'T' ");
            if (table2.Rows.Count == 0)
            {
                DBM.Box_display("Smart Message Box is Empty !");
                this.gsm_defaultvalue();
                return;
            }
            try
            {
                this.lblProcessSMS.Text = "Try to connect with gsm modem.....pl. wait...";
                this.lblProcessSMS.Refresh();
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
                    totalMinutes = DateTime.Now.TimeOfDay.TotalMinutes;
                    this.pictureBoxGSMTower.BackgroundImage = CalveLio.Properties.Resources.Signal_0;
                    this.lblProcessSMS.Text = "GSM Modem Connected.....OK";
                    this.progressBar1.Maximum = table2.Rows.Count;
                    string str = "";
                    string no = "";
                    string str3 = "";
                    int num3 = 0;
                    int num4 = 0;
                    if (table2.Rows.Count < 4)
                    {
                        num4 = table2.Rows.Count;
                    }
                    else
                    {
                        num4 = 4;
                    }
                    int num5 = 0;
                    try
                    {
                        table = DBM.SelectMethod("Select  COUNT(*) from SMS_Table where OK <>'F' ");
                        num5 = Convert.ToInt32(table.Rows[0][0].ToString().Trim());
                    }
                    catch
                    {
                        DBM.Box_error("Error SMS Send AC 1\r\nCall Brightline support");
                    }
                    foreach (DataRow row in table2.Rows)
                    {
                        DBM.flash = false;
                        DBM.unicode = row["NationalMesage1"].ToString() == "T";
                        SignalQualityInfo signalQuality = GSM.comm.GetSignalQuality();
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
                        str = row["SMS_Text"].ToString().Trim();
                        no = row["M1"].ToString();
                        str3 = row["SMS_ID"].ToString();
                        this.lblProcessSMS.Text = no + "\r\n--------------------------\r\n" + str;
                        this.lblProcessSMS.Refresh();
                        this.lblSMSCredit.Text = "SMS Counter " + (this.gsmcount + DBM.smscount) + " (Limit " + this.gsmlimit + ")";
                        this.lblSMSCredit.Refresh();
                        if (no.Trim() != "")
                        {
                            DBM.s1 = GSM.GSM_SMS_EngLong(str, no);
                            if (DBM.s1 == "Ok")
                            {
                                num5++;
                                num3 = 0;
                                DBM.ExecuteMethod("Update SMS_Table set OK = 'T' where sms_ID = " + str3);
                                DBM.ExecuteMethod("update sms_settings set sms_counting  = " + (DBM.smscount + this.gsmcount));
                                this.progressBar1.Value++;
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
                                if (DBM.sms_problem_Stop == "No")
                                {
                                    DBM.sms_problem_no = no;
                                    DBM.sms_problem_txt = str;
                                    DBM.Box_error("Problem in SMS");
                                }
                                num3++;
                                if (num3 >= num4)
                                {
                                    DBM.Box_error("SMS Can't Send since last " + num4 + " try \n pl. check your GSM dongle/modem Tower,SIM Balance, SIM Activation");
                                    DBM.ExecuteMethod("update sms_settings set sms_counting  = " + (DBM.smscount + this.gsmcount));
                                    this.gsm_defaultvalue();
                                    return;
                                }
                            }
                        }
                    }
                    num2 = DateTime.Now.TimeOfDay.TotalMinutes;
                    num = num2 - totalMinutes;
                    string text = string.Format("{0:N2}", num);
                    DBM.Box_display(string.Concat(new object[] { DBM.smscount, "  Messages Send in ", text, " Minutes \nand ", DBM.smscount.ToString().Trim(), " SMS Credit used" }));
                    this.gsm_defaultvalue();
                }
            }
            catch (Exception exception)
            {
                this.gsm_defaultvalue();
                DBM.Box_error("Error SmsSend G1 \r\nSome Error during sending GSM SMS Pl. Try again \r\n" + exception.Message.Trim());
            }
            DBM.Main_Close();
            GSM.GSM_Close();
        }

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

        private void SMS_WEB()
        {
            Cursor.Current = Cursors.WaitCursor;
            DataTable table = new DataTable();
            string str = "";
            string str2 = "";
            string str3 = "";
            double num = 0.0;
            double num2 = 0.0;
            double num3 = 0.0;
            string str5 = "No";
            this.web_defaultvalue();
            DBM.Main_Open();
            DBM.dt_Setup = DBM.SelectMethod("Select * from SMS_Settings");
            str5 = DBM.dt_Setup.Rows[0]["smsverification"].ToString().Trim();
            if (this.smstype == "Web1")
            {
                str = DBM.dt_Setup.Rows[0]["root1"].ToString().Trim();
                str3 = DBM.dt_Setup.Rows[0]["Balanceroot1"].ToString().Trim();
                if (str.Trim().Length == 0)
                {
                    DBM.Box_error("SMS API Not Set for Web Route 1");
                    return;
                }
            }
            else if (this.smstype == "Web2")
            {
                str = DBM.dt_Setup.Rows[0]["root2"].ToString().Trim();
                str3 = DBM.dt_Setup.Rows[0]["Balanceroot2"].ToString().Trim();
                if (str.Trim().Length == 0)
                {
                    DBM.Box_error("SMS API Not Set for Web Route 2");
                    return;
                }
            }
            if (str3.Contains("Whatsapp"))
            {
                DBM.str_webroot1 = str;
                DBM.str_webroot1credit = str3;
                SMSSending sending2 = new SMSSending
                {
                    StartPosition = FormStartPosition.CenterScreen
                };
                sending2.ShowDialog(this);
            }
            else
            {
                if (Manual.web_SMS_type == "Manual1" || Manual.web_SMS_type == "Manual2")
                {
                    table = DBM.SelectMethod("Select * from SMS_Table_manual where OK <> 'T'");
                }
                else
                {
                    table = DBM.SelectMethod("Select * from SMS_Table where OK <> 'T'");
                }
                if (table.Rows.Count == 0)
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
                        if (str3.Trim() != "")
                        {
                            HttpWebRequest request = null;
                            HttpWebResponse response = null;
                            StreamReader reader = null;
                            int num4 = 0;
                            try
                            {
                                request = (HttpWebRequest)WebRequest.Create(str3);
                                request.Proxy = (IWebProxy)WebProxy.GetDefaultProxy();
                                request.Timeout = (int)new TimeSpan(0, 0, 60).TotalMilliseconds;
                                request.KeepAlive = false;
                                response = (HttpWebResponse)request.GetResponse();
                                reader = new StreamReader(response.GetResponseStream());
                                DBM.s1 = reader.ReadToEnd();
                                reader.Close();
                                if ((DBM.s1.ToUpper().Contains("CREDIT") || (num4 > 0)) || DBM.s1.ToUpper().Contains("REMAINIG SMS") || DBM.s1.ToUpper().Contains("ROUTE"))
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
                        num = DateTime.Now.TimeOfDay.TotalMinutes;
                        this.progressBar1.Maximum = table.Rows.Count;
                        string str6 = "";
                        string str7 = "";
                        string str8 = "";
                        int num5 = 0;
                        HttpWebRequest request2 = null;
                        HttpWebResponse response2 = null;
                        int num6 = 0;
                        try
                        {
                            DataTable table2 = new DataTable();
                            table2 = DBM.SelectMethod("Select  COUNT(*) from SMS_Table where OK <>'F' ");
                            num6 = Convert.ToInt32(table2.Rows[0][0].ToString().Trim());
                        }
                        catch
                        {
                            DBM.Box_error("Error SMS Send AC 1\r\nCall Brightline support");
                        }
                        foreach (DataRow row in table.Rows)
                        {
                            str6 = row["SMS_Text"].ToString();
                            str7 = row["M1"].ToString();
                            str8 = row["sms_ID"].ToString();
                            this.lblProcessSMS.Text = str7 + "\r\n--------------------------\r\n" + str6;
                            this.lblProcessSMS.Refresh();
                            if (str7.Trim() != "")
                            {
                                if ((str.Trim().Contains("SMSnMMS.co.in") || str.Trim().Contains("dndopen.dove-sms.com")) || str.Trim().Contains("dtsms.norratec.example"))
                                {
                                    str7 = "91" + str7;
                                }
                                request2 = null;
                                response2 = null;
                                try
                                {
                                    try 
                                    {
                                        str2 = str.Replace("<SMSText>", Uri.EscapeDataString(str6));
                                        str2 = str2.Replace("<To>", Uri.EscapeDataString(str7));
                                        request2 = (HttpWebRequest)WebRequest.Create(str2);
                                        if ((!str2.Trim().ToUpper().StartsWith("HTTP://SMSNMMS.CO.IN") && !str2.Trim().StartsWith("http://smsidea")) && ((!str2.Trim().StartsWith("http://dndsms.rudrasoftwares.net/") && !str2.Trim().StartsWith("http://mobileadz.in")) && str2.Trim().ToLower().StartsWith("http://sms.thinkertechnology.com")))
                                        {
                                            request2.ProtocolVersion = HttpVersion.Version10;
                                            request2.Method = "POST";
                                        }
                                        request2.ContentType = "application/x-www-form-urlencoded";
                                        request2.Proxy = (IWebProxy)WebProxy.GetDefaultProxy();
                                        request2.Timeout = (int)new TimeSpan(0, 0, 60).TotalMilliseconds;
                                        request2.UserAgent = "Mozilla/3.0 (compatible; My Browser/1.0)";
                                        request2.KeepAlive = false;
                                        response2 = (HttpWebResponse)request2.GetResponse();
                                        StreamReader reader2 = new StreamReader(response2.GetResponseStream());
                                        DBM.s1 = reader2.ReadToEnd();
                                        reader2.Close();
                                        if (str5 == "Yes")
                                        {
                                            try
                                            {
                                                Convert.ToInt64(DBM.s1);
                                                DBM.s1 = "CODE_N";
                                            }
                                            catch
                                            {
                                            }
                                            if (DBM.s1.ToUpper().Contains("INVALID") || DBM.s1.ToUpper().Contains("MISSMATCH"))
                                            {
                                                DBM.Box_error("Report \n" + DBM.s1.Trim());
                                                this.web_defaultvalue();
                                                if (response2 != null)
                                                {
                                                    response2.Close();
                                                }
                                                return;
                                            }
                                            if (((DBM.s1.ToUpper().Contains("MESSAGE GID") || DBM.s1.ToUpper().Contains("CODE_N")) || ((DBM.s1.ToUpper().Contains("SUCCESS") || DBM.s1.ToUpper().Contains("STATUS=0")) || (DBM.s1.ToUpper().Contains("MESSAGE SUBMITTED") || DBM.s1.ToUpper().Contains("SUCCESS")))) || (((str2.ToUpper().Contains("RUDRA") || str2.ToLower().Contains("mobileadz.in")) || str2.ToUpper().Contains("SHREERANGBULKSMS")) || ((str2.ToLower().Contains("esms.norratec.example")) || str2.ToLower().Contains("http://bulksms.hakimisolution.com"))))
                                            {
                                                num6++;
                                                num5++;
                                                this.lblSMSCredit.Text = num5.ToString().Trim();
                                                this.lblSMSCredit.Refresh();
                                                if (Manual.web_SMS_type == "Manual1" || Manual.web_SMS_type == "Manual2")
                                                {
                                                    DBM.ExecuteMethod("Insert into SMS_Table(SMS_from,Date,SMS_Text,M1,LongMessage1,NationalMesage1,OK) values('Direct','" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + str6.Replace("'", "''") + "','" + str7.Replace("'", "''") + "','F','F','T')");
                                                }
                                                else
                                                {
                                                    DBM.ExecuteMethod("Update SMS_Table set OK = 'T' where SMS_ID = " + str8);
                                                }
                                                this.progressBar1.Value++;
                                            }
                                            else
                                            {
                                                this.web_defaultvalue();
                                                DBM.Box_error(" Error \n" + DBM.s1 + "\n SMS Can't Send Pl. Try Again... \n check internet connection, your sms balance or sms api ");
                                                num2 = DateTime.Now.TimeOfDay.TotalMinutes;
                                                num3 = num2 - num;
                                                string text2 = string.Format("{0:N2}", num3);
                                                DBM.Box_display(num5 + " Messages Send in " + text2 + " Minutes");
                                                if (response2 != null)
                                                {
                                                    response2.Close();
                                                }
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            num6++;
                                            num5++;
                                            this.lblSMSCredit.Text = num5.ToString().Trim();
                                            this.lblSMSCredit.Refresh();
                                            if (Manual.web_SMS_type == "Manual1" || Manual.web_SMS_type == "Manual2")
                                            {
                                                DBM.ExecuteMethod("Insert into SMS_Table(SMS_from,Date,SMS_Text,M1,LongMessage1,NationalMesage1,OK) values('Direct','" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + str6.Replace("'", "''") + "','" + str7.Replace("'", "''") + "','F','F','T')");
                                            }
                                            else
                                            {
                                                DBM.ExecuteMethod("Update SMS_Table set OK = 'T' where SMS_ID = " + str8);
                                            }
                                            this.progressBar1.Value++;
                                        }
                                    }
                                    catch(Exception exception2)
                                    {
                                        this.web_defaultvalue();
                                        DBM.Box_error(" Error in Web Service  \n" + exception2.Message);
                                        num2 = DateTime.Now.TimeOfDay.TotalMinutes;
                                        num3 = num2 - num;
                                        string text3 = string.Format("{0:N2}", num3);
                                        DBM.Box_display(num5 + " Messages Send in " + text3 + " Minutes");
                                        if (response2 != null)
                                        {
                                            response2.Close();
                                        }
                                        return;
                                    }
                                }
                                finally
                                {
                                    if (response2 != null)
                                    {
                                        response2.Close();
                                    }
                                }      
                            }
                        }
                        num2 = DateTime.Now.TimeOfDay.TotalMinutes;
                        num3 = num2 - num;
                        string text = string.Format("{0:N2}", num3);
                        DBM.Box_display(num5 + " Messages Send in " + text + " Minutes");
                    }
                    catch (Exception exception3)
                    {
                        MessageBox.Show("Error during sending WEB SMS /n " + exception3.Message);
                        this.web_defaultvalue();
                        return;
                    }
                    this.web_defaultvalue();
                }
            }
        }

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

        private void button2_Click(object sender, EventArgs e)
        {
            this.smstype = "Web2";
            this.SMS_WEB();
        }

        private void SMSSend_Load(object sender, EventArgs e)
        {
        }

        private void SMSSend_Shown(object sender, EventArgs e)
        {
            if (Manual.web_SMS_type == "Manual1")
            {
                this.smstype = "Web1";
                this.SMS_WEB();
                base.Close();
            }
            else if (Manual.web_SMS_type == "Manual2")
            {
                this.smstype = "Web2";
                this.SMS_WEB();
                base.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            base.SuspendLayout();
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
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(252, 255, 252);
            base.ClientSize = new Size(984, 571);
            base.Controls.Add(this.lblSMSCredit);
            base.Controls.Add(this.pictureBoxGSMTower);
            base.Controls.Add(this.progressBar1);
            base.Controls.Add(this.lblProcessSMS);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.btnCreateSMS);
            this.Font = new Font("Calibri", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.Name = "SMSSend";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SMS Send";
            base.Load += new EventHandler(this.SMSSend_Load);
            base.Shown += new EventHandler(this.SMSSend_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.pictureBoxGSMTower).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
