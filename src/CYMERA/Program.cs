/*
 * Starts the Windows Forms application with visual styles and GDI text rendering by default, then
 * runs the main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace CYMERA
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für das Programm.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
