// Immagini dei pulsanti del controllo: le originali mancano, qui sono segnaposto vuoti.
// Il file serve sia USB4702Control sia USB4702ControlLibrary (il suo designer usa lo stesso nome).
namespace USB4702Control.Properties
{
    internal class Resources
    {
        private static System.Drawing.Bitmap Vuota() { return new System.Drawing.Bitmap(72, 72); }

        internal static System.Drawing.Bitmap Impostazioni_72x72_ { get { return Vuota(); } }
        internal static System.Drawing.Bitmap Control_Panel { get { return Vuota(); } }
        internal static System.Drawing.Bitmap Floppy_Disk_Green { get { return Vuota(); } }
        internal static System.Drawing.Bitmap Floppy_Disk_Red { get { return Vuota(); } }
    }
}
