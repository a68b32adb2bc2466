using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalveLio.Tests
{
    // Runs the program's own start (Program.Main); a timer answers each message box it shows
    // (Yes to confirmations), and once the SMS Send window is up runs the step on it and closes it.
    internal static class ProgramRun
    {
        public static List<string> Run(Action<SMSSend> step)
        {
            List<string> messages = new List<string>();
            bool started = false;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                List<Form> forms = Application.OpenForms.Cast<Form>().ToList();
                Form box = forms.FirstOrDefault(form => form.GetType().Name == "MessageBoxForm" && form.Visible);
                if (box != null)
                {
                    messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.DialogResult = box.Text == "Confirmation" ? DialogResult.Yes : DialogResult.OK;
                    return;
                }
                SMSSend window = forms.OfType<SMSSend>().FirstOrDefault(form => form.Visible);
                if (step != null && !started && window != null)
                {
                    started = true;
                    window.BeginInvoke((Action)(() => { step(window); window.Close(); }));
                }
            };
            timer.Start();
            typeof(SMSSend).Assembly.EntryPoint.Invoke(null, null);
            timer.Dispose();
            return messages;
        }

        public static void Click(SMSSend window, string button)
        {
            ((Button)window.Controls[button]).PerformClick();
        }
    }
}
