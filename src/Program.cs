/*
 * Runs the DataExport form's message loop on an STA main thread.
 */
using System;
using System.Windows.Forms;

namespace telmeren.Ikelo.DataExport
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new DataExport());
        }
    }
}
