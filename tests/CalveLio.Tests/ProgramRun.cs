using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CalveLio.Tests
{
    // The program finds its database beside the executable that started the process, so each test starts
    // this assembly as a program of its own in the test folder: it runs the program's own start
    // (Program.Main), prints the SMS Send window's buttons and every message box shown (answering Yes
    // to confirmations), clicks the named button once the window is up, and closes the window (with manual
    // messages the window sends them and closes itself).
    internal static class ProgramRun
    {
        public static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;

        public static List<string> Run(string button, string manualType = "")
        {
            // The quotes make an empty manual type still arrive as args[1].
            ProcessStartInfo start = new ProcessStartInfo("mono", "CalveLio.Tests.exe " + button + " \"" + manualType + "\"")
            {
                WorkingDirectory = Folder,
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            start.EnvironmentVariables["LD_PRELOAD"] = Path.Combine(Folder, "ptyioctl.so");
            using (Process program = Process.Start(start))
            {
                // Reading starts before the wait, so a full output pipe cannot block the child
                // while it is being waited on.
                Task<string> output = program.StandardOutput.ReadToEndAsync();
                // 120 000 ms is two minutes. A killed program still returns whatever it printed up
                // to then.
                if (!program.WaitForExit(120000))
                {
                    program.Kill();
                }
                return output.Result.Split('\n').Where(line => line != "").ToList();
            }
        }

        public static List<string> Messages(string button, string manualType = "")
        {
            return Run(button, manualType).Where(line => line.StartsWith("box: ")).Select(line => line.Substring(5)).ToList();
        }

        public static void Main(string[] args)
        {
            // Set before the program starts, so the window sees it when shown.
            Manual.web_SMS_type = args[1];
            bool started = false;
            // A Windows Forms timer ticks on this thread only once the program's message loop
            // runs.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                List<Form> forms = Application.OpenForms.Cast<Form>().ToList();
                // One box is answered per tick, and the tick returns, so the window is never
                // clicked while a box is up.
                Form box = forms.FirstOrDefault(form => form.GetType().Name == "MessageBoxForm" && form.Visible);
                if (box != null)
                {
                    // Reads the box's private msgbox_text field by name; renaming that field
                    // breaks every message check.
                    string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    Console.WriteLine("box: " + text.Replace("\r", "").Replace("\n", " "));
                    // Setting DialogResult closes the modal box. Only boxes titled "Confirmation"
                    // get Yes.
                    box.DialogResult = box.Text == "Confirmation" ? DialogResult.Yes : DialogResult.OK;
                    return;
                }
                SMSSend window = forms.OfType<SMSSend>().FirstOrDefault(form => form.Visible);
                // The buttons print and the click happens only on the first tick that finds the
                // window.
                if (!started && window != null)
                {
                    started = true;
                    foreach (Button shown in window.Controls.OfType<Button>())
                    {
                        Console.WriteLine("button: " + shown.Text.Replace("\r\n", " ") + (shown.Image != null ? " (picture)" : ""));
                    }
                    Console.WriteLine("signal picture: " + ((PictureBox)window.Controls["pictureBoxGSMTower"]).BackgroundImage.Size);
                    // With a manual type, the window sends and closes itself, so nothing is
                    // clicked.
                    if (Manual.web_SMS_type == "")
                    {
                        window.BeginInvoke((Action)(() =>
                        {
                            // A name with no matching control, such as "-", clicks nothing, and
                            // the window just closes.
                            if (window.Controls[args[0]] != null)
                            {
                                ((Button)window.Controls[args[0]]).PerformClick();
                            }
                            window.Close();
                        }));
                    }
                }
            };
            timer.Start();
            // Runs the program's own start in this process, so the timer above sees its forms.
            typeof(SMSSend).Assembly.EntryPoint.Invoke(null, null);
        }
    }
}
