/*
 * Starts the application on an STA thread and runs MainForm's message loop.
 */
using System;
using System.Windows.Forms;

namespace RalnoRex
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
