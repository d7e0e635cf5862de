/*
 * Starts TALTEVO's main form on an STA thread. It keeps GDI+ text rendering, and unhandled
 * UI-thread exceptions show only their message.
 */
using System;
using System.Windows.Forms;

namespace TALTEVO
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(true);
            Application.ThreadException += (sender, e) => MessageBox.Show(e.Exception.Message);
            Application.Run(new main());
        }
    }
}
