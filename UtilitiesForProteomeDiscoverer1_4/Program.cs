/*
 * Starts the Windows Forms application, running Form1 as its main window.
 */
using System;
using System.Windows.Forms;

namespace LantaRa.UtilitiesForProteomeDiscoverer1_4
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
