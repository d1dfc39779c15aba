// Stand-in for the MC608 converter (un dispositivo): tiene in memoria i byte della EEPROM e i
// registri Modbus e risponde alle trame che il programma manda sulla seriale virtuale: IrDA
// (ping, lettura RAM/EEPROM, scrittura EEPROM/RAM) e Modbus RTU (FC3, FC4, FC16, FC20 e i
// registri comando). Quello che una scrittura memorizza, la lettura seguente lo restituisce.
// Con la variabile MC608_BANCO (una cartella) è cablato alla scheda USB-4702 simulata come sul banco
// di collaudo e del verificatore (region BANCO).
// Uso: MC608Simulatore.exe <dispositivo seriale> [file dati]   (file dati: convertitore.txt)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;

namespace MC608Simulatore
{
    public class Convertitore
    {
        public byte SlaveID = 1;
        public readonly byte[] EE = new byte[512];
        public readonly ushort[] Holding = new ushort[65536];
        public readonly ushort[] Input = new ushort[256];
        public readonly byte[] RAM = new byte[256];
        private DateTime fineZeroCal = DateTime.MinValue;

        public const ushort REG_COMANDO = 1665, REG_MENUPOS = 52, REG_ERRORE = 42, MENU_ZEROCAL = 134;

        /// <summary>
        /// Righe "ee INDIRIZZO byte byte ...", "hr INDIRIZZO parola ...", "ir INDIRIZZO parola ...", "slave N"
        /// (numeri decimali o 0x..); # commenta
        /// </summary>
        public void Carica(string file)
        {
            foreach (string riga in File.ReadAllLines(file))
            {
                string[] p = riga.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (p.Length < 2 || p[0].StartsWith("#")) continue;
                if (p[0] == "slave") { SlaveID = (byte)N(p[1]); continue; }
                int a = N(p[1]);
                for (int i = 2; i < p.Length; i++)
                {
                    if (p[0] == "ee") EE[a + i - 2] = (byte)N(p[i]);
                    else if (p[0] == "hr") Holding[a + i - 2] = (ushort)N(p[i]);
                    else if (p[0] == "ir") Input[a + i - 2] = (ushort)N(p[i]);
                }
            }
        }

        private static int N(string s)
        {
            return s.StartsWith("0x") ? int.Parse(s.Substring(2), NumberStyles.HexNumber) : int.Parse(s, CultureInfo.InvariantCulture);
        }

        #region TRAME
        /// <summary>
        /// Lunghezza della trama che inizia nel buffer, 0 se ne mancano ancora byte, -1 se il primo byte non inizia una trama
        /// </summary>
        public static int Lunghezza(List<byte> b)
        {
            if (b.Count < 2) return 0;
            int n;
            if (b[0] == 0xBB)
            {
                switch (b[1])
                {
                    case 0x99: case 0x11: case 0x33: n = 6; break;
                    case 0x55: n = 5; break;
                    case 0x77: if (b.Count < 5) return 0; n = 6 + b[4]; break;
                    default: return -1;
                }
            }
            else
            {
                switch (b[1])
                {
                    case 3: case 4: case 6: n = 8; break;
                    case 16: if (b.Count < 7) return 0; n = 9 + b[6]; break;
                    case 20: n = 12; break;
                    default: return -1;
                }
            }
            return b.Count >= n ? n : 0;
        }

        public static byte[] CRC(byte[] d, int n)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < n; i++)
            {
                crc ^= d[i];
                for (int k = 0; k < 8; k++) crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1);
            }
            return new[] { (byte)crc, (byte)(crc >> 8) };
        }

        private static byte[] ConCRC(List<byte> corpo)
        {
            byte[] c = corpo.ToArray();
            corpo.AddRange(CRC(c, c.Length));
            return corpo.ToArray();
        }

        /// <summary>
        /// Risposta a una trama completa, null se non si risponde
        /// </summary>
        public byte[] Elabora(byte[] t)
        {
            lock (this)
            {
                Aggiorna();
                if (!string.IsNullOrEmpty(Banco)) LeggiBanco();
                byte[] r = t[0] == 0xBB ? IrDA(t) : Modbus(t);
                if (!string.IsNullOrEmpty(Banco)) ScriviBanco();
                return r;
            }
        }

        private byte[] IrDA(byte[] t)
        {
            int a = (t[2] << 8) | t[3];
            List<byte> r = new List<byte> { 0xDD, t[1], t[2], t[3], t[4], 0 };
            switch (t[1])
            {
                case 0x99: return r.ToArray();
                case 0x11:
                case 0x33:
                    byte[] sorgente = t[1] == 0x33 ? EE : RAM;
                    byte cks = 0;
                    for (int i = 0; i < t[4]; i++) { byte v = a + i < sorgente.Length ? sorgente[a + i] : (byte)0; r.Add(v); cks += v; }
                    r.Add(cks);
                    return r.ToArray();
                case 0x77:
                    byte somma = 0;
                    for (int i = 0; i < t[4]; i++) somma += t[5 + i];
                    if (somma == t[5 + t[4]]) Array.Copy(t, 5, EE, a, Math.Min(t[4], EE.Length - a));
                    return null;
                case 0x55:
                    RAM[a & 0xFF] = t[4];
                    return r.ToArray();
            }
            return null;
        }

        private byte[] Modbus(byte[] t)
        {
            byte[] crc = CRC(t, t.Length - 2);
            if (crc[0] != t[t.Length - 2] || crc[1] != t[t.Length - 1] || t[0] != SlaveID) return null;
            List<byte> r = new List<byte> { t[0], t[1] };
            int a = (t[2] << 8) | t[3];
            switch (t[1])
            {
                case 3:
                case 4:
                    int n = (t[4] << 8) | t[5];
                    ushort[] tab = t[1] == 3 ? Holding : Input;
                    if (n < 1 || n > 125 || a + n > tab.Length) return Eccezione(t, 2);
                    r.Add((byte)(2 * n));
                    for (int i = 0; i < n; i++) { r.Add((byte)(tab[a + i] >> 8)); r.Add((byte)tab[a + i]); }
                    return ConCRC(r);
                case 16:
                    int q = (t[4] << 8) | t[5];
                    for (int i = 0; i < q; i++) Scrivi((ushort)(a + i), (ushort)((t[7 + 2 * i] << 8) | t[8 + 2 * i]));
                    r.AddRange(new[] { t[2], t[3], t[4], t[5] });
                    return ConCRC(r);
                case 20:
                    return Datalog(t[0], (ushort)((t[4] << 8) | t[5]), (ushort)((t[6] << 8) | t[7]));
                default:
                    return Eccezione(t, 1);
            }
        }

        #region DATALOG
        public const ushort IR_ULTIMA_RIGA = 57, HR_PAGINA = 1130, RIGHE_PAGINA = 27, BYTE_RIGA = 19;
        public static readonly DateTime InizioLog = new DateTime(2026, 12, 1, 0, 0, 0);

        /// <summary>
        /// Le righe registrate, l'ultima all'indice in Input 57-58 (nessuna con la pagina 9999 dell'azzeramento):
        /// una ogni quarto d'ora dall'inizio, portata che sale e scende, totale che cresce, batteria 10 V, scheda 23 °C
        /// </summary>
        public int Righe { get { return Holding[HR_PAGINA] == 9999 ? 0 : ((Input[IR_ULTIMA_RIGA] << 16) | Input[IR_ULTIMA_RIGA + 1]) + 1; } }

        public byte[] Riga(int i)
        {
            byte[] r = new byte[BYTE_RIGA];
            if (i >= Righe) return r;
            DateTime t = InizioLog.AddMinutes(15 * i);
            int anno = t.Year - 2000;
            r[0] = (byte)(t.Hour | (t.Minute & 7) << 5);
            r[1] = (byte)((t.Minute >> 3) | t.Day << 3);
            r[2] = (byte)(t.Month | (anno & 0x0F) << 4);
            r[3] = (byte)(anno >> 4);
            BitConverter.GetBytes((float)(35 + 20 * Math.Sin(i / 10.0))).CopyTo(r, 4);
            BitConverter.GetBytes((float)(i * 8.75 * 10000)).CopyTo(r, 8);
            BitConverter.GetBytes(0f).CopyTo(r, 12);
            r[16] = 137; r[17] = 42; r[18] = 0;
            return r;
        }

        /// <summary>
        /// FC20: file 0xFFFF = dieci blocchi da dieci righe dal blocco indicato (firmware 3 e oltre),
        /// altrimenti la pagina indicata da 27 righe (533 byte)
        /// </summary>
        private byte[] Datalog(byte slave, ushort file, ushort record)
        {
            List<byte> r = new List<byte>();
            if (file == 0xFFFF)
            {
                r.AddRange(new byte[] { slave, 20, 100 });
                for (int i = 0; i < 100; i++) r.AddRange(Riga(record * 10 + i));
            }
            else
            {
                int prima = file * RIGHE_PAGINA, n = Math.Max(0, Math.Min(RIGHE_PAGINA, Righe - prima));
                r.AddRange(new byte[] { (byte)(n > 0 ? 1 : 0), (byte)Math.Max(0, n - 1) });
                r.AddRange(new byte[11]);
                for (int i = 0; i < RIGHE_PAGINA; i++) r.AddRange(Riga(prima + i));
                while (r.Count < 531) r.Add(0);
            }
            return ConCRC(r);
        }
        #endregion

        private static byte[] Eccezione(byte[] t, byte codice)
        {
            return ConCRC(new List<byte> { t[0], (byte)(t[1] | 0x80), codice });
        }
        #endregion

        #region COMPORTAMENTO
        // registri input (vedi MODBUS.cs): portata, %, totalizzatori, fondo scala, unità, orologio
        public const ushort IR_PORTATA = 38, IR_VELOCITA = 26, IR_PERC = 28, IR_PARZ_P = 30, IR_PARZ_N = 32, IR_TOT_P = 34, IR_TOT_N = 36, IR_FS = 40;
        public const ushort IR_UT_PORTATA = 62, IR_UT_TOTALIZZATORI = 63, IR_TB_PORTATA = 64;
        public const ushort REG_SIMULAZIONE = 1667, REG_OROLOGIO = 1206, HR_FONDO_SCALA = 1040, HR_UT_PORTATA = 1065, HR_TB_PORTATA = 1066, HR_UT_TOTALIZZATORI = 1067;
        private TimeSpan scartoOrologio = TimeSpan.Zero;
        private float[] misuraReale;

        private float LeggiFloat(ushort r) { return BitConverter.ToSingle(BitConverter.GetBytes((uint)(Input[r] << 16 | Input[r + 1])), 0); }
        private void ScriviFloat(ushort r, float f) { uint u = BitConverter.ToUInt32(BitConverter.GetBytes(f), 0); Input[r] = (ushort)(u >> 16); Input[r + 1] = (ushort)u; }

        private void Scrivi(ushort reg, ushort v)
        {
            Holding[reg] = v;
            byte cmd = (byte)v, psw = (byte)(v >> 8);
            if (reg == REG_COMANDO)
            {
                if (cmd == 202 && psw == 64) { fineZeroCal = DateTime.Now.AddSeconds(5); Input[REG_MENUPOS] = MENU_ZEROCAL; }
                if ((cmd == 15 || cmd == 35) && (psw == 86 || psw == 85)) ScriviFloat(IR_PARZ_P, 0);
                if ((cmd == 25 || cmd == 35) && (psw == 86 || psw == 85)) ScriviFloat(IR_PARZ_N, 0);
                if (cmd == 35 && psw == 85) { ScriviFloat(IR_TOT_P, 0); ScriviFloat(IR_TOT_N, 0); }
                if (cmd == 89 && psw == 127) { Input[IR_ULTIMA_RIGA] = Input[IR_ULTIMA_RIGA + 1] = 0; Holding[HR_PAGINA] = 9999; }
            }
            // 4-20 mA / HART: reset con la chiave (1145 stato errore, 1146-1147 totalizzatori)
            if (reg == 1145 && v == 0xA5A5) Input[REG_ERRORE] = 0;
            if (reg == 1146 && v == 0x5A5A) ScriviFloat(IR_TOT_P, 0);
            if (reg == 1147 && v == 0x5AA5) ScriviFloat(IR_TOT_N, 0);
            if (reg == REG_SIMULAZIONE)
            {
                // simulazione: la portata è la percentuale indicata del fondo scala; password 0 la spegne
                if (misuraReale == null) misuraReale = new[] { LeggiFloat(IR_PORTATA), LeggiFloat(IR_VELOCITA), LeggiFloat(IR_PERC) };
                float perc = psw == 144 ? cmd : misuraReale[2];
                ScriviFloat(IR_PORTATA, psw == 144 ? LeggiFloat(IR_FS) * perc / 100 : misuraReale[0]);
                ScriviFloat(IR_VELOCITA, psw == 144 ? misuraReale[1] * perc / Math.Max(1, misuraReale[2]) : misuraReale[1]);
                ScriviFloat(IR_PERC, perc);
            }
            // collaudo: prova dell'offset (1678) e allineamento di KA (1677) riusciti, esito in Input 73 (LSB, MSB)
            if (reg == 1678) Input[73] = (ushort)(Input[73] & 0xFF00 | 1);
            if (reg == 1677) Input[73] = (ushort)(Input[73] & 0x00FF | 0x100);
            if (!string.IsNullOrEmpty(Banco)) ComandoBanco(reg, cmd);
            if (reg == HR_FONDO_SCALA + 1)
            {
                // nuovo fondo scala (m3/h): lo rileggono il fondo scala scalato e la percentuale
                Input[IR_FS] = Holding[HR_FONDO_SCALA]; Input[IR_FS + 1] = Holding[HR_FONDO_SCALA + 1];
                if (LeggiFloat(IR_FS) > 0) ScriviFloat(IR_PERC, LeggiFloat(IR_PORTATA) * 100 / LeggiFloat(IR_FS));
            }
            // le unità scelte sono quelle in cui il convertitore riporta le misure
            if (reg == HR_UT_PORTATA) Input[IR_UT_PORTATA] = v;
            if (reg == HR_TB_PORTATA) Input[IR_TB_PORTATA] = v;
            if (reg == HR_UT_TOTALIZZATORI) Input[IR_UT_TOTALIZZATORI] = v;
            if (reg == REG_OROLOGIO + 3)
            {
                // orologio 1206..1209: giorno settimana/giorno, mese/anno-2000, ora/GMT, minuti/secondi
                try
                {
                    DateTime t = new DateTime(2000 + (Holding[1207] & 0xFF), Holding[1207] >> 8, Holding[1206] & 0xFF, Holding[1208] >> 8, Holding[1209] >> 8, Holding[1209] & 0xFF);
                    scartoOrologio = t - DateTime.Now;
                }
                catch (ArgumentException) { }
            }
        }

        #region BANCO
        // Cartella condivisa con la scheda USB-4702 simulata (stubs/Automation.BDaq): da "daq" legge le
        // uscite della scheda (uscita 6 = ingresso GP_IN, attivo basso; uscita 3 = tubo pieno) e la parola
        // del DAC del banco, che in verifica è il segnale degli elettrodi: PUNTI_PER_M_S punti oltre
        // 32768 per 1 m/s. In "mc608" scrive le sue uscite: GP_OUT, frequenza, impulsi (comando 1668:
        // bit 0, 1, 2), corrente 4-20 mA dalla percentuale, corrente bobine (250 mA / codice del
        // registro 1153 quando i comandi 1671/1672 la accendono, 16 e 17 le due polarità),
        // retroilluminazione (comando 1669, 2 V al 100%).
        private static readonly string Banco = Environment.GetEnvironmentVariable("MC608_BANCO");
        public const float PUNTI_PER_M_S = 3232;
        public const ushort IR_IO = 59, IR_TUBO_VUOTO = 76;
        private bool tuboPieno = true, inVerifica;
        private float velocitaReale;
        private string usciteScritte;

        private void LeggiBanco()
        {
            string[] righe;
            try { righe = File.ReadAllLines(Path.Combine(Banco, "daq")); }
            catch (IOException) { return; }
            foreach (string riga in righe)
            {
                string[] kv = riga.Split('=');
                if (kv.Length != 2) continue;
                int v = int.Parse(kv[1]);
                if (kv[0] == "do")
                {
                    Input[IR_IO] = (ushort)((v & 0x40) == 0 ? Input[IR_IO] | 0x20 : Input[IR_IO] & ~0x20);
                    tuboPieno = (v & 0x08) != 0;
                }
                if (kv[0] == "dac16" && inVerifica) ScriviFloat(IR_VELOCITA, (v - 32768) / PUNTI_PER_M_S);
            }
        }

        private void ScriviBanco()
        {
            int io = Holding[1668] & 0xFF, bobina = Holding[1671] & 0xFF | Holding[1672] & 0xFF;
            float icoil = bobina == 16 || bobina == 17 ? 250f / Math.Max(1, Holding[1153] >> 8) : 0;
            string uscite = string.Format(CultureInfo.InvariantCulture,
                "gp_out={0}\nfreq={1}\npulse={2}\ni420={3}\nicoil={4}\nbck={5}\n",
                io & 1, io >> 1 & 1, io >> 2 & 1, 4 + 16 * Math.Max(0, Math.Min(100, LeggiFloat(IR_PERC))) / 100, icoil, (Holding[1669] & 0xFF) * 0.02);
            if (uscite == usciteScritte) return;
            usciteScritte = uscite;
            string f = Path.Combine(Banco, "mc608");
            File.WriteAllText(f + ".tmp", uscite);
            File.Delete(f);
            File.Move(f + ".tmp", f);
        }

        private void ComandoBanco(ushort reg, byte cmd)
        {
            if (reg == 1668) Input[IR_IO] = (ushort)(Input[IR_IO] & ~0x1C0 | (cmd & 1) << 6 | (cmd >> 2 & 1) << 7 | (cmd >> 1 & 1) << 8);
            if (reg == 1673) Input[IR_TUBO_VUOTO] = (ushort)(tuboPieno ? 0 : 1);
            if (reg == 1674 && !inVerifica) { velocitaReale = LeggiFloat(IR_VELOCITA); inVerifica = true; }
            if (reg == 1675 && inVerifica) { ScriviFloat(IR_VELOCITA, velocitaReale); inVerifica = false; }
        }
        #endregion

        /// <summary>
        /// Stato che cambia col tempo: la calibrazione dello zero finisce dopo qualche secondo,
        /// l'orologio avanza
        /// </summary>
        private void Aggiorna()
        {
            if (Input[REG_MENUPOS] == MENU_ZEROCAL && DateTime.Now > fineZeroCal) Input[REG_MENUPOS] = 0;
            DateTime ora = DateTime.Now + scartoOrologio;
            Input[0] = (ushort)(ora.Day << 8 | ora.Month);
            Input[1] = (ushort)(ora.Hour << 8 | ora.Minute);
            Input[47] = (ushort)(ora.Year - 2000); Input[48] = (ushort)ora.Month; Input[49] = (ushort)ora.Day; Input[50] = (ushort)ora.Hour; Input[51] = (ushort)ora.Minute;
        }
        #endregion
    }

    static class Programma
    {
        static int Main(string[] args)
        {
            if (args.Length < 1) { Console.Error.WriteLine("uso: MC608Simulatore.exe <dispositivo> [file dati]"); return 2; }
            Convertitore c = new Convertitore();
            if (args.Length > 1) c.Carica(args[1]);
            // linea grezza e senza eco: il pty di socat altrimenti rimanda indietro le richieste
            System.Diagnostics.Process.Start("stty", "-F " + args[0] + " raw -echo").WaitForExit();
            using (FileStream fs = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
            {
                Console.WriteLine("MC608 simulato su " + args[0]);
                List<byte> buf = new List<byte>();
                byte[] rx = new byte[1024];
                while (true)
                {
                    int letti = fs.Read(rx, 0, rx.Length);
                    if (letti <= 0) { Thread.Sleep(10); continue; }
                    for (int i = 0; i < letti; i++) buf.Add(rx[i]);
                    int n;
                    while ((n = Convertitore.Lunghezza(buf)) != 0)
                    {
                        if (n < 0) { buf.RemoveAt(0); continue; }
                        byte[] trama = buf.GetRange(0, n).ToArray();
                        buf.RemoveRange(0, n);
                        byte[] risposta = c.Elabora(trama);
                        if (risposta != null) { fs.Write(risposta, 0, risposta.Length); fs.Flush(); }
                    }
                }
            }
        }
    }
}
