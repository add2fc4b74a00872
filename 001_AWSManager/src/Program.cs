/*
 * Starts the Windows Forms message loop on a single-threaded apartment, with the manager window as
 * main form; returns when that window closes.
 */
using System;

namespace AWSManager
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            System.Windows.Forms.Application.Run(new frmAwsManager());
        }
    }
}
