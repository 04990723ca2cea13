/*
 * Runs MainWindow as the application's message loop on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace NWN2_Audolo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainWindow());
        }
    }
}
