/*
 * Starts the WinForms application on an STA thread with visual styles and runs Form1. Any
 * unhandled exception on the UI thread shows only its message in a box.
 */
using System;
using System.Windows.Forms;
using MELRILIA;

namespace 单片机代码生成
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += (sender, e) => MessageBox.Show(e.Exception.Message);
            Application.Run(new Form1());
        }
    }
}
