/*
 * Starts the application: turns on visual styles, picks one main form from the command line and
 * runs the message loop on it until that form closes.
 */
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
        static void Main(string[] args)
        {

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // One argument names another main form to open instead of the startup one.
            Form form;
            // The name must match exactly, including case. No argument, two or more arguments, or
            // an unknown name opens NMainForm_p112.
            switch (args.Length == 1 ? args[0] : "")
            {
                case "Multi_9821":
                    form = new Multi_9821();
                    break;
                case "NMainForm_8821":
                    form = new NMainForm_8821(); break;
                case "NMainForm_New":
                    form = new NMainForm_New(); break;
                case "NMainForm_9821":
                    form = new NMainForm_9821();
                    break;
                case "NMainForm_p812":
                    form = new NMainForm_p812();
                    break;
                default:
                    form = new NMainForm_p112();
                    break;
            }
            Application.Run(form);
        }
    }
}
