/*
 * Turns on visual styles, sets up DBM's database connection, then runs the SMSSend form until it
 * closes.
 */
using System;
using System.Windows.Forms;

namespace CalveLio
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            DBM.Connection();
            Application.Run(new SMSSend());
        }
    }
}
