/*
 * Acts as a Modbus RTU master on one static serial port, with all state held in static fields.
 * Registro objects declared in two nested static classes are gathered by reflection into Tabella3
 * and Tabella4. Read sends function 3 or 4, stores the reply by address in an image dictionary,
 * copies it into each Registro word inside the range, then calls FlowMeter.Da_Registri. write_fc16
 * runs the other way: FlowMeter.In_Registri, then every holding Registro word into Immagine3, then
 * one function 16 frame for the range. Open must succeed first, since every send fails on a closed
 * port.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Reflection;
using System.Threading;

namespace MC608
{
    /// <summary>
    /// Master Modbus RTU verso l'MC608 sulla seriale COM_modbus.sp (RS485 o IrCOM).
    /// Registri holding (FC3 / FC16) da 1000, registri input (FC4) da 0, registri comando da 1665.
    /// Read e write_fc16 passano dai registri a FlowMeter e viceversa.
    /// </summary>
    public class MODBUS
    {
        /// <summary>
        /// The values are the Modbus function codes themselves, so Read(CMD, ...) casts a member to
        /// byte and puts it straight into the frame.
        /// </summary>
        public enum CMD : byte { CMD03 = 3, CMD04 = 4, CMD16 = 16, CMD20 = 20 }

        /// <summary>
        /// Used twice: Open copies it into the port's read and write timeouts, and Ricevi takes it
        /// as the reply deadline on each call. A change therefore reaches Ricevi at once but
        /// reaches the port only at the next Open.
        /// </summary>
        public static int Read_Timeout = 1000;      // ms di attesa risposta
        /// <summary>
        /// Address byte placed first in every frame sent by Read, write_fc16 and CMD_MC608.
        /// </summary>
        public static byte Slave_ID = 1;
        /// <summary>
        /// Read at every Long32_Modbus or Float_Modbus access, not stored in each Registro.
        /// Flipping it therefore changes how words already held are combined.
        /// </summary>
        public static bool Reverse_mdb = false;     // true: valori a 32 bit con la parola bassa per prima
        public static bool error_mdb = false;

        // immagine dei registri letti / da scrivere
        private static readonly Dictionary<ushort, ushort> Immagine3 = new Dictionary<ushort, ushort>();
        /// <summary>
        /// Like Immagine3, keys are register addresses and values are the last word seen there.
        /// Both outlive single calls until Reset clears them.
        /// </summary>
        private static readonly Dictionary<ushort, ushort> Immagine4 = new Dictionary<ushort, ushort>();

        #region REGISTRI
        /// <summary>
        /// Uno o più registri consecutivi e le loro letture: parola, byte alto/basso, float e long a 32 bit
        /// </summary>
        public class Registro
        {
            public readonly ushort address, address_end;
            public readonly ushort[] Parole;

            /// <summary>
            /// Holds one word per address from address to address_end inclusive, counted in int:
            /// 1040..1041 gives two words, and a single address gives one.
            /// </summary>
            public Registro(ushort address, ushort address_end)
            {
                this.address = address;
                this.address_end = address_end;
                Parole = new ushort[address_end - address + 1];
            }

            public Registro(ushort address) : this(address, address) { }

            /// <summary>
            /// Reg_value, MSB_Byte, LSB_Byte and bool_value all work on the first word only,
            /// whatever the register's length.
            /// </summary>
            public ushort Reg_value { get { return Parole[0]; } set { Parole[0] = value; } }
            /// <summary>
            /// Each byte setter keeps the other half: with 0x1234 stored, setting MSB_Byte to 0xAB
            /// gives 0xAB34.
            /// </summary>
            public byte MSB_Byte { get { return (byte)(Parole[0] >> 8); } set { Parole[0] = (ushort)((value << 8) | (Parole[0] & 0xFF)); } }
            public byte LSB_Byte { get { return (byte)Parole[0]; } set { Parole[0] = (ushort)((Parole[0] & 0xFF00) | value); } }
            /// <summary>
            /// Any nonzero word reads as true; the setter writes exactly 1 or 0.
            /// </summary>
            public bool bool_value { get { return Parole[0] != 0; } set { Parole[0] = (ushort)(value ? 1 : 0); } }

            /// <summary>
            /// Needs at least two words; a one-word Registro throws IndexOutOfRangeException here.
            /// With words {0x1234, 0x5678} it gives 0x12345678, or 0x56781234 when Reverse_mdb is
            /// true. Longer registers use only their first two words.
            /// </summary>
            public uint Long32_Modbus
            {
                get { return Reverse_mdb ? ((uint)Parole[1] << 16) | Parole[0] : ((uint)Parole[0] << 16) | Parole[1]; }
                set
                {
                    ushort alta = (ushort)(value >> 16), bassa = (ushort)value;
                    Parole[0] = Reverse_mdb ? bassa : alta;
                    Parole[1] = Reverse_mdb ? alta : bassa;
                }
            }

            /// <summary>
            /// Reinterprets the same 32 bits through byte arrays on both sides, so host byte order
            /// cancels out. For example, 1.0f is 0x3F800000 and is stored as {0x3F80, 0x0000} in
            /// normal word order.
            /// </summary>
            public float Float_Modbus
            {
                get { return BitConverter.ToSingle(BitConverter.GetBytes(Long32_Modbus), 0); }
                set { Long32_Modbus = BitConverter.ToUInt32(BitConverter.GetBytes(value), 0); }
            }

            /// <summary>
            /// Testo ASCII, due caratteri per registro (il primo nel byte alto), completato con spazi
            /// </summary>
            public string Testo
            {
                // Returns exactly two characters per word; zero bytes become spaces, so a short
                // text comes back padded rather than cut.
                get
                {
                    char[] c = new char[Parole.Length * 2];
                    for (int i = 0; i < Parole.Length; i++) { c[2 * i] = (char)(Parole[i] >> 8); c[2 * i + 1] = (char)(Parole[i] & 0xFF); }
                    return new string(c).Replace('\0', ' ');
                }
                // Null counts as empty, and the text is padded with spaces. Characters beyond two
                // per word are dropped, and each character keeps only its low 8 bits: in one word,
                // "AB" becomes 0x4142.
                set
                {
                    string t = (value ?? "").PadRight(Parole.Length * 2);
                    for (int i = 0; i < Parole.Length; i++) Parole[i] = (ushort)(((t[2 * i] & 0xFF) << 8) | (t[2 * i + 1] & 0xFF));
                }
            }
        }

        /// <summary>
        /// Registri holding (lettura FC3, scrittura FC16)
        /// </summary>
        public static class Registri_CMD3_16
        {
            /// <summary>
            /// No two fields in this class share an address, so Read and write_fc16 reach the same
            /// result whatever order reflection returns the fields in.
            /// </summary>
            public static Registro Release_HW = new Registro(1000);              // MSB versione, LSB revisione
            public static Registro Release_FW = new Registro(1001);
            public static Registro Release_MDB = new Registro(1002);
            public static Registro IrVersion = new Registro(1003);
            public static Registro Reverse_Modbus = new Registro(1004);
            public static Registro Slave_ID = new Registro(1006);
            public static Registro BaudRate = new Registro(1007);
            public static Registro PowerMode = new Registro(1009);               // scritto da solo (taratura, TX Battery Mode)
            public static Registro Logo = new Registro(1018);
            // dati scritti dalla taratura in un blocco (1019-1056)
            public static Registro Convertitore = new Registro(1019, 1022);      // modello del convertitore (8 caratteri)
            public static Registro Data_Calibrazione = new Registro(1023, 1026); // gg/mm/aa
            public static Registro SN_Convertitore = new Registro(1028, 1029);   // numero di serie del convertitore
            public static Registro Sensore = new Registro(1030, 1035);           // modello del sensore (12 caratteri)
            public static Registro Sensore_matricola = new Registro(1036, 1039);  // matricola del sensore (8 caratteri)
            public static Registro FullScale_m3 = new Registro(1040, 1041);
            public static Registro Diametro_sensore = new Registro(1042);
            public static Registro Tuo_Vuoto = new Registro(1043);
            public static Registro Convertitore_matricola = new Registro(1044, 1049);  // 12 caratteri
            public static Registro Sensore_note = new Registro(1050, 1055);      // 12 caratteri
            /// <summary>
            /// Lies outside the 1019-1056 block, so a write of that block leaves it out.
            /// </summary>
            public static Registro Inserzione = new Registro(1198);
            // parametri utente: main li scrive in 1060-1063, 1065-1067, 1070-1073, 1080-1082, 1110-1111;
            // la fine della taratura in 1063-1073 (unità, impulsi, lingua)
            public static Registro IO_setup = new Registro(1060);                // LSB ingresso DIN, MSB uscita AUX3
            public static Registro Frequenza_FS = new Registro(1062);
            public static Registro Lingua = new Registro(1063);
            public static Registro Portata_UT = new Registro(1065);
            public static Registro Portata_TB = new Registro(1066);
            public static Registro Totalizzatori_UT = new Registro(1067);
            public static Registro Impulsi_Volume_ml = new Registro(1070, 1071);
            public static Registro Impulsi_Durata_ms = new Registro(1072);
            public static Registro Impulsi_UT = new Registro(1073);
            public static Registro LCD_Contrasto_Light = new Registro(1080);     // LSB contrasto, MSB retroilluminazione
            public static Registro Allarmi_Portata = new Registro(1081);         // LSB allarme minimo, MSB allarme massimo
            public static Registro LCD_BCK_Timeout = new Registro(1082);
            public static Registro Espansione_EXP1 = new Registro(1090);          // scritto da solo (fine taratura)
            public static Registro Filtri_Average = new Registro(1100);
            public static Registro Filtri_CutOff = new Registro(1101);
            public static Registro Filtri_Bypass = new Registro(1102);
            public static Registro Filtri_Peak_Cut = new Registro(1103);
            public static Registro Filtri_LineFreq = new Registro(1104);
            public static Registro Filtri_Damping = new Registro(1105);
            public static Registro DumpingSec = new Registro(1109);
            public static Registro Auto_PowerOff_s = new Registro(1111);
            public static Registro Set_FixedMode_4_20mA = new Registro(1120);
            public static Registro LOW_420 = new Registro(1121);
            public static Registro MID_420 = new Registro(1122);
            public static Registro HI_420 = new Registro(1123);
            public static Registro Set_AnalogOut_Hart = new Registro(1124, 1125);
            public static Registro Send_AnalogRead_Hart = new Registro(1126, 1127);
            public static Registro Cmd_Cal_AnalogOut_Hart = new Registro(1128);
            public static Registro DATALOG_Pagina = new Registro(1130);           // 0x46A pagina flash in uso
            public static Registro DATALOG_Intervallo = new Registro(1131);
            public static Registro DATALOG_Ultima_Riga = new Registro(1132, 1133);
            public static Registro MemoryModel = new Registro(1134);             // letto col datalog (1130-1135)
            public static Registro PONmain_ms = new Registro(1140);
            /// <summary>
            /// Three words, but Long32_Modbus and Float_Modbus see only 1141-1142; 1143 is reached
            /// only through Parole[2].
            /// </summary>
            public static Registro COIL_ON_1_WAIT = new Registro(1141, 1143);     // attese bobine ON 1, ON 2, OFF
            public static Registro T_INV_WAIT = new Registro(1144);
            public static Registro ResetMain = new Registro(1145);
            public static Registro ResetTotP = new Registro(1146);
            public static Registro ResetTotN = new Registro(1147);
            public static Registro ICoil = new Registro(1153);                   // MSB corrente bobine, LSB strumenti in taratura
            public static Registro ManualOffset = new Registro(1160, 1161);
            public static Registro AlignOffset = new Registro(1162, 1163);
            public static Registro KA_main = new Registro(1164, 1165);
            public static Registro KA_2 = new Registro(1166, 1167);
            public static Registro KA_3 = new Registro(1168, 1169);
            public static Registro KA_4 = new Registro(1170, 1171);
            public static Registro KA_5 = new Registro(1172, 1173);
            public static Registro KA_6 = new Registro(1174, 1175);
            public static Registro KA_7 = new Registro(1176, 1177);
            public static Registro KA_8 = new Registro(1178, 1179);
            public static Registro KA_9 = new Registro(1180, 1181);
            public static Registro KA_10 = new Registro(1182, 1183);
            public static Registro KA2_soglia = new Registro(1184);
            public static Registro KA3_soglia = new Registro(1185);
            public static Registro KA4_soglia = new Registro(1186);
            public static Registro KA5_soglia = new Registro(1187);
            public static Registro KA6_soglia = new Registro(1188);
            public static Registro KA7_soglia = new Registro(1189);
            public static Registro KA8_soglia = new Registro(1190);
            public static Registro KA9_soglia = new Registro(1191);
            public static Registro KA10_soglia = new Registro(1192);
            public static Registro KA_align = new Registro(1193, 1194);
            public static Registro ICoil_125mA = new Registro(1196, 1197);
            public static Registro TIME_Week_Day = new Registro(1206);
            public static Registro TIME_Month_Year = new Registro(1207);
            public static Registro TIME_Hour_GMT = new Registro(1208);
            public static Registro TIME_Minute_Second = new Registro(1209);
        }

        /// <summary>
        /// Registri input (lettura FC4)
        /// </summary>
        public static class Registri_CMD4
        {
            /// <summary>
            /// No two fields here share an address either, so copying into them by address does not
            /// depend on their order.
            /// </summary>
            public static Registro Orologio_Data = new Registro(0);              // MSB giorno, LSB mese
            public static Registro Orologio_Ora = new Registro(1);               // MSB ora, LSB minuti
            public static Registro Measure_m_s = new Registro(26, 27);
            public static Registro Portata_perc = new Registro(28, 29);
            public static Registro PPAccScaled = new Registro(30, 31);
            public static Registro PNAccScaled = new Registro(32, 33);
            public static Registro TPAccScaled = new Registro(34, 35);
            public static Registro TNAccScaled = new Registro(36, 37);
            // ogni registro sta in tutte le letture che lo usano: main 24-65, taratura 26-45, collaudo e verificatore 42-70
            public static Registro MeasureScaled = new Registro(38, 39);
            public static Registro fullscale_scalato = new Registro(40, 41);
            public static Registro ErrorState = new Registro(42);
            public static Registro GetEEPromChange = new Registro(43);
            public static Registro TempPcbScaled = new Registro(44, 45);
            public static Registro YearMem = new Registro(47);
            public static Registro MonthMem = new Registro(48);
            public static Registro DayMem = new Registro(49);
            public static Registro HourMem = new Registro(50);
            public static Registro MinuteMem = new Registro(51);
            public static Registro MenuPos = new Registro(52);
            public static Registro EXP_temp = new Registro(53, 54);
            public static Registro ExpPression = new Registro(55, 56);
            public static Registro Last_Row_Datalog = new Registro(57, 58);
            public static Registro Digital_IO = new Registro(59);
            public static Registro Volt_PCB = new Registro(60);
            public static Registro Volt_DCDC = new Registro(61);
            public static Registro VflowUT = new Registro(62);
            public static Registro VaccUT = new Registro(63);
            public static Registro TflowUT = new Registro(64);
            public static Registro res_Offset_KA_Align = new Registro(73);         // letto da solo (73) e in 73-78
            public static Registro res_AlignOffset = new Registro(74, 75);
            public static Registro res_EmptyPipeCk = new Registro(76);
        }

        /// <summary>
        /// Collects the current value of every public static field of t, so the lists hold the very
        /// objects the fields expose. A write through a list shows through the field. A public
        /// static field that is not a Registro would make the cast throw while MODBUS initialises.
        /// </summary>
        private static List<Registro> Tabella(Type t)
        {
            List<Registro> l = new List<Registro>();
            foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Static)) l.Add((Registro)f.GetValue(null));
            return l;
        }
        private static readonly List<Registro> Tabella3 = Tabella(typeof(Registri_CMD3_16));
        private static readonly List<Registro> Tabella4 = Tabella(typeof(Registri_CMD4));
        #endregion

        #region COMANDI
        /// <summary>
        /// Comando scritto in un registro comando: (Password &lt;&lt; 8) | Valore
        /// </summary>
        public class Command_mdb
        {
            /// <summary>
            /// Registro and Password are fixed, and SendCMD sends (Password &lt;&lt; 8) | Valore:
            /// TEST_MODE with Valore 1 sends (90 &lt;&lt; 8) | 1 = 23041.
            /// </summary>
            public readonly ushort Registro;
            public readonly byte Password;
            /// <summary>
            /// The Comandi entries are shared static instances, so a Valore set by one caller stays
            /// for every later SendCMD on that entry until it is changed.
            /// </summary>
            public byte Valore;
            public Command_mdb(ushort registro, byte password) { Registro = registro; Password = password; }
        }

        public static class Comandi
        {
            public static Command_mdb EN_WR_MODBUS = new Command_mdb(1666, 214);
            /// <summary>
            /// ENABLE_SIMUL and DISABLE_SIMUL write the same register, 1667, and differ only in the
            /// high byte: 144 against 0.
            /// </summary>
            public static Command_mdb ENABLE_SIMUL = new Command_mdb(1667, 144);
            public static Command_mdb DISABLE_SIMUL = new Command_mdb(1667, 0);
            public static Command_mdb SET_IO_MDB = new Command_mdb(1668, 155);
            public static Command_mdb SET_BCK = new Command_mdb(1669, 12);
            public static Command_mdb TEST_MODE = new Command_mdb(1670, 90);
            public static Command_mdb CMD_ACT_COIL = new Command_mdb(1671, 91);
            public static Command_mdb CMD_ACT_COIL_set = new Command_mdb(1672, 92);
            public static Command_mdb CMD_TEST_EMPTP = new Command_mdb(1673, 93);
            public static Command_mdb CMD_ENTER_VERIFICATION = new Command_mdb(1674, 94);
            public static Command_mdb CMD_EXIT_VERIFICATION = new Command_mdb(1675, 95);
            public static Command_mdb CMD_SWITCH_COM = new Command_mdb(1676, 96);
            public static Command_mdb ALIGN_KA = new Command_mdb(1677, 97);
            public static Command_mdb OFFS_KA = new Command_mdb(1678, 98);
            public static Command_mdb EELOAD_MDB = new Command_mdb(1679, 99);
        }

        /// <summary>
        /// Registro comando dei reset e dei test (registro 1665 = (PSW &lt;&lt; 8) | CMD)
        /// </summary>
        public enum Write_CMD6_Types : ushort
        {
            /// <summary>
            /// All members share the value 1665, so at run time comparison cannot tell them apart.
            /// What is done depends on the cmd and psw bytes written with CMD_MC608.
            /// </summary>
            Reset_Contatori_REG2 = 1665,
            Reset_TotParz_POSITIVO_REG2 = 1665,
            Reset_TotParz_NEGATIVO_REG2 = 1665,
            Save_To_EEprom_REG2 = 1665,
            Scrivi_LogSys_REG2 = 1665,
            Test_AtMelFlash_REG2 = 1665,
        }

        private const ushort REG_COMANDO = 1665;

        /// <summary>
        /// Registri comando per nome
        /// </summary>
        public static class IDCommand
        {
            public const ushort EE_INIT = REG_COMANDO;
        }
        /// <summary>
        /// CMD_MC608_RESET writes (127 &lt;&lt; 8) | 250 = 32762, that is 0x7FFA, into REG_COMANDO.
        /// </summary>
        private const byte CMD_RESET = 250, PSW_RESET = 127;
        #endregion

        #region PORTA
        /// <summary>
        /// Trasporto RTU: trame con CRC16, risposta attesa entro Read_Timeout
        /// </summary>
        public static class COM_modbus
        {
            /// <summary>
            /// Open sets every setting of this port. The send methods check IsOpen and return
            /// without writing when it is closed.
            /// </summary>
            public static SerialPort sp = new SerialPort();
            /// <summary>
            /// Text of the last outcome, overwritten by each Open, send and receive. On failure it
            /// separates a closed port, a timeout, a CRC error and an exception code.
            /// </summary>
            public static string modbusStatus = "";

            public static void Close()
            {
                if (sp.IsOpen) sp.Close();
            }

            /// <summary>
            /// Modbus CRC: start at 0xFFFF, fold in each of the first lunghezza bytes, and shift
            /// eight times with the reflected polynomial 0xA001. For 01 03 00 00 00 01 it gives the
            /// bytes 84 0A, in the order the frame sends them.
            /// </summary>
            public static byte[] CRC16(byte[] dati, int lunghezza)
            {
                ushort crc = 0xFFFF;
                for (int i = 0; i < lunghezza; i++)
                {
                    crc ^= dati[i];
                    for (int b = 0; b < 8; b++) crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1);
                }
                return new byte[] { (byte)crc, (byte)(crc >> 8) };       // byte basso per primo
            }

            /// <summary>
            /// Vero se gli ultimi due byte della trama sono il CRC16 dei precedenti
            /// </summary>
            public static bool CheckResponse(byte[] risposta)
            {
                // Four bytes is the shortest frame that holds an address, a function code and two
                // CRC bytes; null or shorter input fails without computing.
                if (risposta == null || risposta.Length < 4) return false;
                byte[] crc = CRC16(risposta, risposta.Length - 2);
                return crc[0] == risposta[risposta.Length - 2] && crc[1] == risposta[risposta.Length - 1];
            }

            private static byte[] Trama(params byte[] corpo)
            {
                byte[] t = new byte[corpo.Length + 2];
                Array.Copy(corpo, t, corpo.Length);
                Array.Copy(CRC16(corpo, corpo.Length), 0, t, corpo.Length, 2);
                return t;
            }

            private static void Invia(byte[] trama)
            {
                // Both buffers are emptied first, so bytes left from a late or partial earlier
                // reply cannot be taken as the start of this one.
                sp.DiscardInBuffer();
                sp.DiscardOutBuffer();
                sp.Write(trama, 0, trama.Length);
            }

            /// <summary>
            /// Attende una risposta di lunghezza attesa; una risposta d'eccezione (5 byte) chiude prima
            /// </summary>
            private static byte[] Ricevi(int attesa)
            {
                byte[] buf = new byte[attesa];
                int letti = 0;
                // Collects bytes until attesa have arrived or Read_Timeout ms have passed,
                // sleeping 5 ms whenever none are waiting. It never reads more than is still
                // missing, so extra bytes stay buffered until the next Invia discards them.
                DateTime limite = DateTime.Now.AddMilliseconds(Read_Timeout);
                while (letti < attesa && DateTime.Now < limite)
                {
                    if (sp.BytesToRead > 0) letti += sp.Read(buf, letti, Math.Min(sp.BytesToRead, attesa - letti));
                    else Thread.Sleep(5);
                    // An exception reply is address, function with bit 0x80 set, code and CRC:
                    // five bytes in all. Once five bytes show that bit, the buffer is cut to five,
                    // so the wait ends without running to the timeout.
                    if (letti >= 5 && (buf[1] & 0x80) != 0) { Array.Resize(ref buf, 5); letti = 5; break; }
                }
                // Checks run in this order: too few bytes gives "Timeout", a bad CRC gives "CRC
                // error", then a valid exception reply gives "Exception" with its code. Each of
                // these returns null.
                if (letti < buf.Length) { modbusStatus = "Timeout"; return null; }
                if (!CheckResponse(buf)) { modbusStatus = "CRC error"; return null; }
                if ((buf[1] & 0x80) != 0) { modbusStatus = "Exception " + buf[2]; return null; }
                return buf;
            }

            /// <summary>
            /// Lettura di registri holding (3) o input (4)
            /// </summary>
            public static bool SendFc(byte address, byte function, ushort start, ushort registers, ref ushort[] values)
            {
                if (!sp.IsOpen) { modbusStatus = "Port not open"; return false; }
                Invia(Trama(address, function, (byte)(start >> 8), (byte)start, (byte)(registers >> 8), (byte)registers));
                // A function 3 or 4 reply holds address, function, byte count, two bytes per
                // register and the CRC, so reading 2 registers waits for 5 + 4 = 9 bytes.
                byte[] r = Ricevi(5 + 2 * registers);
                if (r == null) return false;
                // values is replaced only when it is null or shorter than registers; a longer
                // array is kept with its extra entries untouched. Because values is passed by ref,
                // the caller sees any new array.
                if (values == null || values.Length < registers) values = new ushort[registers];
                // Data start at byte 3, with each word sent high byte first.
                for (int i = 0; i < registers; i++) values[i] = (ushort)((r[3 + 2 * i] << 8) | r[4 + 2 * i]);
                modbusStatus = "Read successful";
                return true;
            }

            /// <summary>
            /// Scrittura di più registri holding
            /// </summary>
            public static bool SendFc16(byte address, ushort start, ushort registers, ushort[] values)
            {
                if (!sp.IsOpen) { modbusStatus = "Port not open"; return false; }
                // The body is address, 16, start and count (high byte first), byte count, then the
                // words. The byte count is 2 * registers stored in one byte, so it fits only up to
                // 127 registers.
                byte[] corpo = new byte[7 + 2 * registers];
                corpo[0] = address; corpo[1] = 16;
                corpo[2] = (byte)(start >> 8); corpo[3] = (byte)start;
                corpo[4] = (byte)(registers >> 8); corpo[5] = (byte)registers;
                corpo[6] = (byte)(2 * registers);
                for (int i = 0; i < registers; i++) { corpo[7 + 2 * i] = (byte)(values[i] >> 8); corpo[8 + 2 * i] = (byte)values[i]; }
                Invia(Trama(corpo));
                // The function 16 reply echoes address, function, start and count, plus the CRC: 8
                // bytes. Success needs all of them with a valid CRC and no exception bit.
                if (Ricevi(8) == null) return false;
                modbusStatus = "Write successful";
                return true;
            }

            /// <summary>
            /// Richiesta di una pagina del datalogger (firmware precedente al 3: risposta di 533 byte)
            /// </summary>
            public static bool SendFc20(byte address, ushort page, ushort records)
            {
                if (!sp.IsOpen) { modbusStatus = "Port not open"; return false; }
                // Laid out as a function 20 request with one sub-request: byte count 7, reference
                // type 6, then file number, record number and record length, each high byte first.
                // Here page is the file number, the record number is 0 and records is the length.
                // It only sends; the reply stays in the port for the caller to read.
                Invia(Trama(address, 20, 7, 6, (byte)(page >> 8), (byte)page, 0, 0, (byte)(records >> 8), (byte)records));
                return true;
            }

            /// <summary>
            /// Richiesta di dieci blocchi da dieci righe del datalogger dal blocco indicato (firmware 3 e successivi)
            /// </summary>
            public static void SendFc20(byte address, ushort blocco)
            {
                if (!sp.IsOpen) { modbusStatus = "Port not open"; return; }
                // Same layout with 0xFFFF as the file number, blocco as the record number and a
                // length of 10. It returns nothing, so a closed port shows only in modbusStatus.
                Invia(Trama(address, 20, 7, 6, 0xFF, 0xFF, (byte)(blocco >> 8), (byte)blocco, 0, 10));
            }
        }

        public static bool Open(string COM, int baudrate)
        {
            // Any open port is closed first, so calling Open again with a new name or baud rate
            // applies the new settings. Framing is fixed at 8 data bits, no parity and one stop
            // bit.
            COM_modbus.Close();
            COM_modbus.sp.PortName = COM;
            COM_modbus.sp.BaudRate = baudrate;
            COM_modbus.sp.Parity = Parity.None;
            COM_modbus.sp.DataBits = 8;
            COM_modbus.sp.StopBits = StopBits.One;
            COM_modbus.sp.ReadTimeout = Read_Timeout;
            COM_modbus.sp.WriteTimeout = Read_Timeout;
            // Only IOException is caught and turned into false; any other exception from
            // SerialPort.Open reaches the caller.
            try { COM_modbus.sp.Open(); }
            catch (System.IO.IOException) { COM_modbus.modbusStatus = COM + " not open"; return false; }
            COM_modbus.modbusStatus = COM + " open";
            return COM_modbus.sp.IsOpen;
        }

        public static void Close()
        {
            COM_modbus.Close();
        }

        /// <summary>
        /// Dimentica i registri letti e torna all'ordine normale delle parole
        /// </summary>
        public static void Reset()
        {
            // After this, write_fc16 sends 0 for addresses outside every Registro until they are
            // read again, and Reverse_mdb goes back to high word first.
            Immagine3.Clear();
            Immagine4.Clear();
            Reverse_mdb = false;
            error_mdb = false;
        }
        #endregion

        #region LETTURA / SCRITTURA
        /// <summary>
        /// Legge i registri first..last con la funzione fc (3 o 4), fino a tentativi volte, e aggiorna
        /// i Registri e FlowMeter
        /// </summary>
        public static bool Read(byte fc, ushort first, ushort last, byte tentativi)
        {
            // last must not be below first, because the count is cast to ushort: first 10 with
            // last 5 gives -4, which wraps to 65532.
            ushort n = (ushort)(last - first + 1);
            ushort[] valori = new ushort[n];
            bool ok = false;
            // At least one attempt is made even when tentativi is 0. The loop stops at the first
            // success and reuses the same array across attempts.
            for (int t = 0; t < Math.Max(1, (int)tentativi) && !ok; t++) ok = COM_modbus.SendFc(Slave_ID, fc, first, n, ref valori);
            if (!ok) return false;
            // Any fc other than 4, such as 3, goes to the holding image and table.
            Dictionary<ushort, ushort> img = fc == 4 ? Immagine4 : Immagine3;
            for (int i = 0; i < n; i++) img[(ushort)(first + i)] = valori[i];
            // Only words inside first..last are updated, and each was just stored in img, so the
            // lookup cannot miss. A Registro straddling the range is updated in part: reading
            // 1041-1045 refreshes FullScale_m3's second word but keeps its first.
            foreach (Registro r in fc == 4 ? Tabella4 : Tabella3)
                for (int i = 0; i < r.Parole.Length; i++)
                    if (r.address + i >= first && r.address + i <= last) r.Parole[i] = img[(ushort)(r.address + i)];
            // Runs only after a successful read, with the same fc and range.
            FlowMeter.Da_Registri(fc, first, last);
            return true;
        }

        public static bool Read(CMD fc, ushort first, ushort last, byte tentativi)
        {
            return Read((byte)fc, first, last, tentativi);
        }

        /// <summary>
        /// Scrive i registri holding first..last con i valori di FlowMeter, fino a tentativi volte
        /// </summary>
        public static bool write_fc16(int first, int last, byte tentativi)
        {
            // In_Registri runs before the copy. Every holding Registro, not only those in the
            // range, then goes into Immagine3, and the range is taken from there. Addresses never
            // seen are sent as 0, since TryGetValue leaves v at 0.
            FlowMeter.In_Registri();
            foreach (Registro r in Tabella3)
                for (int i = 0; i < r.Parole.Length; i++) Immagine3[(ushort)(r.address + i)] = r.Parole[i];
            // For example, write_fc16(1019, 1056, 3) sends 38 words; 1027 and 1056 come from
            // Immagine3 because no field holds them.
            ushort n = (ushort)(last - first + 1);
            ushort[] valori = new ushort[n];
            for (int i = 0; i < n; i++) { ushort v; Immagine3.TryGetValue((ushort)(first + i), out v); valori[i] = v; }
            // Retries send the same prepared words. After a failed write, Immagine3 and the
            // Registro fields hold the values meant to be written, not what the device holds.
            for (int t = 0; t < Math.Max(1, (int)tentativi); t++)
                if (COM_modbus.SendFc16(Slave_ID, (ushort)first, n, valori)) return true;
            return false;
        }

        /// <summary>
        /// Scrive nel registro comando reg il valore (psw &lt;&lt; 8) | cmd, fino a tentativi volte
        /// </summary>
        public static bool CMD_MC608(ushort reg, byte cmd, byte psw, byte tentativi)
        {
            // The password goes in the high byte and the command in the low byte. This one word is
            // sent with function 16 and a count of 1, retried like write_fc16.
            ushort[] v = { (ushort)((psw << 8) | cmd) };
            for (int t = 0; t < Math.Max(1, (int)tentativi); t++)
                if (COM_modbus.SendFc16(Slave_ID, reg, 1, v)) return true;
            return false;
        }

        /// <summary>
        /// Riavvio del convertitore (con il flag di bootloader)
        /// </summary>
        public static bool CMD_MC608_RESET(byte tentativi)
        {
            return CMD_MC608(REG_COMANDO, CMD_RESET, PSW_RESET, tentativi);
        }

        public static bool SendCMD(Command_mdb comando, byte tentativi)
        {
            return CMD_MC608(comando.Registro, comando.Valore, comando.Password, tentativi);
        }

        /// <summary>
        /// Attende che il convertitore abbia ricaricato i parametri dalla EEPROM (GetEEPromChange a 0)
        /// </summary>
        public static bool wait_EELoad()
        {
            // Polls address 43 every 100 ms, one attempt per read, so a failed read just waits for
            // the next round. Each read can itself wait up to Read_Timeout, so the loop can run
            // past 10 s by up to one read.
            DateTime limite = DateTime.Now.AddSeconds(10);
            while (DateTime.Now < limite)
            {
                if (Read(4, Registri_CMD4.GetEEPromChange.address, Registri_CMD4.GetEEPromChange.address_end, 1)
                    && Registri_CMD4.GetEEPromChange.Reg_value == 0) return true;
                Thread.Sleep(100);
            }
            return false;
        }

        /// <summary>
        /// Legge l'offset di allineamento misurato dal convertitore
        /// </summary>
        public static bool Read_OffSet()
        {
            // Reads 73 to 75 with three tries: res_Offset_KA_Align and res_AlignOffset are
            // refreshed, while res_EmptyPipeCk at 76 is not.
            return Read(4, Registri_CMD4.res_Offset_KA_Align.address, Registri_CMD4.res_AlignOffset.address_end, 3);
        }
        #endregion
    }
}
