using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace MC608.Tests
{
    /// <summary>
    /// Il convertitore simulato (stubs/MC608Simulatore) all'altro capo di una coppia di pty di socat.
    /// Il processo dei test gira con LD_PRELOAD della libreria di stubs/ptyshim (./build.sh test).
    /// </summary>
    public class ConvertitoreSimulato : IDisposable
    {
        public readonly string Porta;
        private readonly Process socat, simulatore;

        public ConvertitoreSimulato()
        {
            string cartella = Path.Combine(Path.GetTempPath(), "mc608_" + Path.GetRandomFileName());
            Directory.CreateDirectory(cartella);
            Porta = Path.Combine(cartella, "ttyMC608");
            string lato = Path.Combine(cartella, "ttySIM");
            socat = CoppiaPty(Porta, lato);
            string bin = AppDomain.CurrentDomain.BaseDirectory;          // non la copia shadow di xunit
            simulatore = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "MC608Simulatore.exe") + "\" " + lato + " \"" + Path.Combine(bin, "convertitore.txt") + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true });
            simulatore.StandardOutput.ReadLine();      // pronto quando ha aperto la linea
        }

        /// <summary>
        /// Una coppia di pty di socat con i due capi ai nomi indicati, pronta quando esistono entrambi
        /// </summary>
        public static Process CoppiaPty(string porta, string lato)
        {
            Process p = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + porta + " pty,raw,echo=0,link=" + lato) { UseShellExecute = false });
            for (int i = 0; i < 50 && !(File.Exists(porta) && File.Exists(lato)); i++) Thread.Sleep(100);
            return p;
        }

        public void Dispose()
        {
            MODBUS.Close();
            foreach (Process p in new[] { simulatore, socat }) { try { p.Kill(); p.WaitForExit(); } catch (Exception) { } }
        }
    }
}
