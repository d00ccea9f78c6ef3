/*
 * Starts the WinForms application with visual styles on and FrmTest as its main window.
 */
using System;
using System.Windows.Forms;

namespace UvVisualizer
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new FrmTest());
        }
    }
}
