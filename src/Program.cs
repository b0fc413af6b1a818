/*
 * Enables visual styles, then runs the log viewer window until it closes.
 */
using System;
using System.Windows.Forms;

namespace edam_logviewer
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new fm_logviewer());
        }
    }
}
