using System;
using System.Windows.Forms;

namespace MC608
{
    static class Program
    {
        /// <summary>
        /// Punto di ingresso dell'applicazione
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Sotto Mono File.Exists non converte la barra rovesciata di un percorso relativo: la
            // cartella dati della postazione di taratura si passa con '/'
            if (System.IO.Path.DirectorySeparatorChar == '/') Form_Taratura.Cartella_Dati_Loc = Form_Taratura.Cartella_Dati_Loc.Replace('\\', '/');
            Application.Run(new main());
        }
    }
}
