/*
 * Starts the app: it turns on visual styles, sets GDI text rendering as the default, and runs the
 * main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace AviUtl_ExoExpander
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new AEE_Main());
        }
    }
}
