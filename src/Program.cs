using System;
using System.Windows.Forms;

namespace Wortuhr
{
    static class Program
    {
        /// <summary>
        /// Startet den Bildschirmschoner: ohne Argument oder mit /s auf jedem Bildschirm.
        /// Für /c (Einstellungen) und /p (Vorschau) gibt es nichts anzuzeigen.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0 && (args[0].ToLower().StartsWith("/c") || args[0].ToLower().StartsWith("/p")))
            {
                return;
            }
            for (int i = 0; i < Screen.AllScreens.Length; i++)
            {
                ScreenSaverForm form = new ScreenSaverForm(i);
                form.FormClosed += delegate { Application.Exit(); };
                form.Show();
            }
            Application.Run();
        }
    }
}
