using System;
using System.Windows.Forms;
using MetroFramework.Forms;

namespace TALBETO
{
    static class Program
    {

        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        [STAThread]
        static void Main()
        {

            // Visual styles and text rendering must be set before the first form is created, so
            // these two calls stay ahead of Application.Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Runs the message loop on this STA thread until the loader form closes.
            Application.Run(new NMainForm_p112());
        }
    }
}
