using System;
using System.Windows.Forms;

namespace BelvaRia.VATRegistry
{
    static class Program
    {
        /// <summary>
        /// When true, Import stops after five documents.
        /// </summary>
        public static bool demo = false;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new StartupForm());
        }
    }
}
