/*
 * Sets visual styles and text rendering before any window exists, then runs FormMain with the
 * command-line arguments until it closes.
 */
using System;
using System.Windows.Forms;
using SA_A1_FileConverter.Forms;

namespace SA_A1_FileConverter
{
    internal static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain(args));
        }
    }
}
