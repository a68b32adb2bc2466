/*
 * When shown, the form fetches a balance from the credit address if one is set. It then sends
 * every SMS_Table row whose OK is not 'T' through the route template and marks each sent row. It
 * stops at the first answer containing INVALID, then reports how many it sent and closes itself.
 * WebGet makes each HTTP GET, and DBM holds the addresses, the last answer (s1) and the database
 * calls.
 */
namespace CalveLio
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Windows.Forms;

    // Sends the waiting messages through the route in DBM.str_webroot1 (the WhatsApp route), showing its progress.
    public class SMSSending : Form
    {
        private Label lblCredit;
        private Label lblProcessSMS;
        private ProgressBar progressBar1;

        public SMSSending()
        {
            this.InitializeComponent();
        }

        private static string WebGet(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            // 60 seconds gives 60000 ms. A slower gateway throws, and the Shown handler's catch
            // then ends the whole run.
            request.Timeout = (int)new TimeSpan(0, 0, 60).TotalMilliseconds;
            request.KeepAlive = false;
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }

        private void SMSSending_Shown(object sender, EventArgs e)
        {
            int count = 0;
            try
            {
                // An empty credit address skips the balance query and leaves the label blank.
                if (DBM.str_webroot1credit.Trim() != "")
                {
                    this.lblCredit.Text = WebGet(DBM.str_webroot1credit).Trim();
                    this.lblCredit.Refresh();
                }
                DataTable table = DBM.SelectMethod("Select * from SMS_Table where OK <> 'T'");
                // Kept at least 1 so an empty table still gives a valid bar. With 3 rows the
                // maximum is 3, and each row, sent or skipped, steps the value once.
                this.progressBar1.Maximum = Math.Max(table.Rows.Count, 1);
                foreach (DataRow row in table.Rows)
                {
                    string text = row["SMS_Text"].ToString();
                    string number = row["M1"].ToString();
                    this.lblProcessSMS.Text = number + "\r\n--------------------------\r\n" + text;
                    this.lblProcessSMS.Refresh();
                    // A row with a blank number is neither sent nor marked, so it stays waiting
                    // for the next run.
                    if (number.Trim() != "")
                    {
                        // Both placeholders get URL-escaped values, so the text 'Hi there' goes
                        // out as Hi%20there.
                        DBM.s1 = WebGet(DBM.str_webroot1.Replace("<SMSText>", Uri.EscapeDataString(text)).Replace("<To>", Uri.EscapeDataString(number)));
                        // The match ignores case. The loop stops before this row is marked, so it
                        // and the rows after it stay waiting.
                        if (DBM.s1.ToUpper().Contains("INVALID"))
                        {
                            DBM.Box_error("Report \n" + DBM.s1.Trim());
                            break;
                        }
                        // A row is marked only after an accepted answer, so the count matches the
                        // rows marked in this run.
                        DBM.ExecuteMethod("Update SMS_Table set OK = 'T' where SMS_ID = " + row["SMS_ID"]);
                        count++;
                    }
                    this.progressBar1.Value++;
                }
            }
            catch (Exception exception)
            {
                DBM.Box_error(" Error in Web Service  \n" + exception.Message);
            }
            // Also shown after an error or an INVALID stop, counting the rows sent before it.
            DBM.Box_display(count + " Messages Send");
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblCredit = new Label();
            this.lblProcessSMS = new Label();
            this.progressBar1 = new ProgressBar();
            this.SuspendLayout();
            this.lblCredit.Location = new Point(12, 12);
            this.lblCredit.Name = "lblCredit";
            this.lblCredit.Size = new Size(404, 23);
            this.lblProcessSMS.Location = new Point(12, 41);
            this.lblProcessSMS.Name = "lblProcessSMS";
            this.lblProcessSMS.Size = new Size(404, 120);
            this.progressBar1.Location = new Point(12, 167);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(404, 31);
            this.progressBar1.Style = ProgressBarStyle.Continuous;
            this.BackColor = Color.FromArgb(252, 255, 252);
            this.ClientSize = new Size(428, 210);
            this.Controls.Add(this.lblCredit);
            this.Controls.Add(this.lblProcessSMS);
            this.Controls.Add(this.progressBar1);
            this.Font = new Font("Calibri", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "SMSSending";
            this.Text = "SMS Sending";
            this.Shown += new EventHandler(this.SMSSending_Shown);
            this.ResumeLayout(false);
        }
    }
}
