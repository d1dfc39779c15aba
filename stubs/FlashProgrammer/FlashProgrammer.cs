// Stand-in for "16-Bit Flash Programmer.exe" (programma esterno che BootLoader avvia per caricare
// il firmware nel convertitore via seriale). Prende gli stessi argomenti (-i PORTA "file"),
// legge il file Intel HEX, ne controlla righe e checksum ed esce con 0 se è valido, 1 se no.
using System;
using System.Globalization;
using System.IO;

static class FlashProgrammer
{
    static int Main(string[] args)
    {
        string porta = null, file = null;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "-i" && i + 1 < args.Length) porta = args[++i];
            else file = args[i];
        }
        if (porta == null || file == null || !File.Exists(file)) { Console.Error.WriteLine("uso: -i PORTA file.hex"); return 1; }
        int righe = 0, byteDati = 0;
        foreach (string r in File.ReadAllLines(file))
        {
            string riga = r.Trim();
            if (riga.Length == 0) continue;
            if (riga[0] != ':' || riga.Length < 11 || riga.Length % 2 == 0) { Console.Error.WriteLine("riga non HEX: " + riga); return 1; }
            byte somma = 0;
            for (int k = 1; k < riga.Length; k += 2) somma += byte.Parse(riga.Substring(k, 2), NumberStyles.HexNumber);
            if (somma != 0) { Console.Error.WriteLine("checksum errato: " + riga); return 1; }
            righe++;
            byteDati += byte.Parse(riga.Substring(1, 2), NumberStyles.HexNumber);
        }
        Console.WriteLine("Programmati " + byteDati + " byte (" + righe + " righe) su " + porta);
        return 0;
    }
}
