/*
 * Runs the resource editor form as the application's main window.
 */
using System;
using System.Windows.Forms;

namespace MELDADEX.APP.ResMgr
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new frmResEditor());
        }
    }
}
