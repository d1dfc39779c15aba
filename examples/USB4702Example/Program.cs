// Esempio d'uso di USB4702ControlLibrary: mette il controllo USB4702 su una finestra e apre la scheda.
// Argomenti facoltativi: etichetta della pen drive e nome del file XML di configurazione da caricare.
using System;
using System.Windows.Forms;
using USB4702ControlLibrary;

namespace USB4702Example
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Form finestra = new Form { Text = "USB4702 - esempio", AutoSize = true };
            USB4702 scheda = new USB4702();
            finestra.Controls.Add(scheda);
            finestra.Shown += (s, e) =>
            {
                scheda.OpenDevice("USB-4702,BID#0");
                scheda.ModalitàTaratura(true);      // mostra i pulsanti di configurazione, carica e salva
                if (args.Length == 2) { scheda.CaricaImpostazioniDaPenDrive(args[0], args[1]); }
            };
            finestra.FormClosing += (s, e) => scheda.Close();
            Application.Run(finestra);
        }
    }
}
