/*
 * Runs the form main in a message loop on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace zalvebex
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new main());
        }
    }
}
