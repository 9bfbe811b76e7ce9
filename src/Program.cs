/*
 * Enables visual styles on an STA thread and runs the main window's message loop until it closes.
 */
using System;
using System.Windows.Forms;

namespace ImageFmtConverter
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainFrm());
        }
    }
}
