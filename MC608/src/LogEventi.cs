using System;
using System.IO;
using System.Windows.Forms;

namespace MC608
{
    /// <summary>
    /// Registro degli eventi: file di log accanto al programma e, in DEBUG, finestra del messaggio
    /// </summary>
    public static class LogEventi
    {
        public static bool DEBUG = false;

        public static void LogEventFile(string evento)
        {
            try
            {
                File.AppendAllText(Path.Combine(Application.StartupPath, "LogEventi.txt"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + evento + Environment.NewLine);
            }
            catch (Exception) { }
        }

        public static void DEBUG_show(string evento)
        {
            if (DEBUG) MessageBox.Show(evento, "DEBUG", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
