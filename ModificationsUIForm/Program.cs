/*
 * Runs the Windows Forms message loop until Form1 closes.
 */
using System;
using System.Windows.Forms;

namespace LantaRa.ModificationsUIForm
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
