/*
 * Runs RadForm1 as the application's main window on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace testGridview260203
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new RadForm1());
        }
    }
}
