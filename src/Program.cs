using System;
using System.Windows.Forms;

namespace CarWash
{
    static class Program
    {
        /// <summary>
        /// Punto de entrada principal para la aplicación.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Under Mono a synchronous WCF call made on the UI thread (the invoicing) can wait for a
            // continuation that Mono's HTTP stack posts back to that same thread; with no Windows
            // Forms context installed it runs on the thread pool instead.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
