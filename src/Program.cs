/*
 * Entry point: sets the decimal separator that the input filters use and starts the log before
 * anything else runs, then shows the main window.
 */
using System;
using System.Windows.Forms;

namespace Tortavel
{
    static class Program
    {
        public static NLog.Logger Logger;

        [STAThread]
        static void Main()
        {
            FuncionesControl.buscarSeparadorDecmial();
            Logger = MyLogger.Create("Tortavel");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MDIform1());
        }
    }
}
