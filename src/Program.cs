/*
 * Starts the program by running the Home form's message loop until it closes.
 */
using System;
using System.Windows.Forms;

namespace _800R_Application
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new Home());
        }
    }
}
