/*
 * Keeps the state of one connected converter in static members. Most parameters live in a 512-byte
 * EEPROM image, and the nested classes expose its bytes as typed properties through the W, F, L
 * and S accessors, so setting a property is writing those bytes. Da_Registri copies freshly read
 * Modbus registers into the image or into plain static fields, and In_Registri copies them back
 * before a write. Both are driven by the MAPPA table of register, read and write triples.
 * DATALOGGER turns FC20 packets into large parallel arrays of timestamped rows.
 */
using System;
using System.Text;

namespace MC608
{
    /// <summary>
    /// Modello del convertitore MC608 connesso. I parametri stanno nell'immagine della EEPROM
    /// (Parametri_EE_byte, letta e scritta via IrDA); via Modbus Da_Registri e In_Registri li
    /// passano dai registri all'immagine e viceversa.
    /// </summary>
    public static class FlowMeter
    {
        public enum Comunicazione { Non_Connesso = 0, Connesso_IrDA = 1, Connesso_ModBus = 2, Connessione_persa = 3 }
        public enum Funzionamento { Alimentata = 1, Batterie = 2, Ricaricabile = 3 }
        public enum PowerLineMode { Alimentata = 1, Batterie = 2 }      // valori di PowerModeValue
        /// <summary>
        /// One bit per fault, so values combine: 0x06 means EMPTY_PIPE_Failure and FLUX_MAX_Failure
        /// together.
        /// </summary>
        [Flags]
        public enum ErrorCode : byte
        {
            EXC_Failure = 0x01, EMPTY_PIPE_Failure = 0x02, FLUX_MAX_Failure = 0x04, FLUX_MIN_Failure = 0x08,
            PULSE_OVERFLOW_Failure = 0x10, READ_Failure = 0x20, bit7_Failure = 0x40, bit8_Failure = 0x80
        }
        /// <summary>
        /// Registri holding letti per indirizzo
        /// </summary>
        public enum RegAdd : ushort { Power_On_OffSet = 1160, EEPage = 1130, VolumeImp = 1070, kalign = 1194 }

        /// <summary>
        /// Reset puts this back to Non_Connesso.
        /// </summary>
        public static Comunicazione Tipo_Connessione = Comunicazione.Non_Connesso;
        public static string COM_connesso = "";
        public static int BaudRate_seriale = 9600;
        public static int BaudRate_IrDA = 9600;
        /// <summary>
        /// The rates are strings in an object array, so a caller must parse the chosen entry to get
        /// a number.
        /// </summary>
        public static object[] BaudRate_ModBus_list = { "9600", "19200", "38400", "57600", "76800", "115200" };      // 76800: IrCOM
        /// <summary>
        /// The order matches Lingua_da_BDL, from ING at 0 to FRA at 4.
        /// </summary>
        public static object[] Lingue = { "English", "Italiano", "Español", "Português", "Français" };
        // chiavi del vocabolario delle funzioni dell'ingresso digitale e dell'uscita 3
        public static string[] DINsetup = { "sDISABLED", "sPN_RES", "sPP_RES", "sPP_PN_RES" };
        public static string[] IO3setup = { "sDISABLED", "sALL_ALARMS", "sEPIPE", "sEXC_FAILURE", "sFLOW_HI", "sFLOW_LO", "sFLOW_HI_LO", "sREVERSE_FLOW", "sBATCHING" };

        /// <summary>
        /// Immagine della EEPROM del convertitore
        /// </summary>
        public static byte[] Parametri_EE_byte = new byte[512];

        #region ACCESSO ALL'IMMAGINE EEPROM
        /// <summary>
        /// The accessors take byte offsets with no alignment and use BitConverter's machine byte
        /// order. A word written at 194 overwrites bytes 194 and 195, and an offset too close to
        /// 512 throws.
        /// </summary>
        private static ushort W(int a) { return BitConverter.ToUInt16(Parametri_EE_byte, a); }
        private static void W(int a, ushort v) { BitConverter.GetBytes(v).CopyTo(Parametri_EE_byte, a); }
        private static float F(int a) { return BitConverter.ToSingle(Parametri_EE_byte, a); }
        private static void F(int a, float v) { BitConverter.GetBytes(v).CopyTo(Parametri_EE_byte, a); }
        private static uint L(int a) { return BitConverter.ToUInt32(Parametri_EE_byte, a); }
        private static void L(int a, uint v) { BitConverter.GetBytes(v).CopyTo(Parametri_EE_byte, a); }
        /// <summary>
        /// Always returns exactly n characters, because NUL bytes become spaces and nothing is
        /// trimmed. "AB" followed by two NULs reads back as "AB  ".
        /// </summary>
        private static string S(int a, int n) { return Encoding.ASCII.GetString(Parametri_EE_byte, a, n).Replace('\0', ' '); }     // lunghezza fissa, completata con spazi
        private static void S(int a, int n, string v)
        {
            // Null becomes empty, and the text is padded to n with spaces. Only the first n bytes
            // are copied, so longer text is cut. Encoding.ASCII writes one byte per character and
            // turns non-ASCII characters into '?'.
            byte[] b = Encoding.ASCII.GetBytes((v ?? "").PadRight(n));
            Array.Copy(b, 0, Parametri_EE_byte, a, n);
        }
        #endregion

        // Blocco identificativo: EEPROM 0..92
        public static byte Slave_ID { get { return Parametri_EE_byte[0]; } set { Parametri_EE_byte[0] = value; } }
        public static byte GetIrVersion { get { return Parametri_EE_byte[7]; } set { Parametri_EE_byte[7] = value; } }
        public static byte PowerModeValue { get { return Parametri_EE_byte[8]; } set { Parametri_EE_byte[8] = value; } }
        /// <summary>
        /// A read-only widening of PowerModeValue; writes go through PowerModeValue.
        /// </summary>
        public static ushort GetPowerMode { get { return PowerModeValue; } }
        /// <summary>
        /// In the PowerMode register this byte is the high half and PowerModeValue the low half.
        /// </summary>
        public static byte EN_Ricaricabile { get { return Parametri_EE_byte[9]; } set { Parametri_EE_byte[9] = value; } }
        /// <summary>
        /// Shares the ICoil register with Bobine.I_Coil. This byte is the low half and the coil
        /// byte the high half.
        /// </summary>
        public static byte N_Strum_in_taratura { get { return Parametri_EE_byte[77]; } set { Parametri_EE_byte[77] = value; } }

        // Parametri utente: EEPROM 175..231
        public static byte Lingua_Indice { get { return Parametri_EE_byte[193]; } set { Parametri_EE_byte[193] = value; } }
        /// <summary>
        /// Occupies bytes 194 and 195, just before the one-byte DINsetup_indice at 196.
        /// </summary>
        public static ushort Auto_PowerOff_s { get { return W(194); } set { W(194, value); } }
        public static byte DINsetup_indice { get { return Parametri_EE_byte[196]; } set { Parametri_EE_byte[196] = value; } }
        public static byte OUT_Prg_indice { get { return Parametri_EE_byte[197]; } set { Parametri_EE_byte[197] = value; } }
        public static byte DumpingSec { get { return Parametri_EE_byte[202]; } set { Parametri_EE_byte[202] = value; } }

        // Stati letti dai registri input
        public static ushort GetErrorState;
        public static ushort GetEEPromChange;
        public static string TempUT_Get = "°C";
        /// <summary>
        /// Multiplies every decoded datalogger flow; 1 leaves the raw float unchanged.
        /// </summary>
        public static float K_main_datalogger = 1;

        // Comandi a chiave (registri holding di comando)
        public const ushort ResetMain_key = 0xA5A5, ResetTotP_key = 0x5A5A, ResetTotN_key = 0x5AA5, Cmd_Cal_AnalogOut_Hart_Key = 0xC3C3;
        /// <summary>
        /// Plain fields outside the image. In_Registri copies them into their holding registers on
        /// every call, and Reset does not clear them, so a value stays until the caller changes it.
        /// </summary>
        public static ushort ResetMain, ResetTotP, ResetTotN, Cmd_Cal_AnalogOut_Hart;
        public static byte Set_FixedMode_4_20mA;
        /// <summary>
        /// Like the command words, these are copied by In_Registri, here into the Float_Modbus of
        /// their registers.
        /// </summary>
        public static float Set_AnalogOut_Hart, Send_AnalogRead_Hart;

        public static class Inst
        {
            // UT0..UT13 e TB0..TB4 (UT.resx, TB.resx): la taratura sceglie m3 7, l 4, gal 11, /min 2, /h 3
            public static object[] UT_Disponibili = { "cm3", "ml", "cl", "dl", "l", "dal", "hl", "m3", "Ml", "in3", "ft3", "gal", "kgal", "af" };
            /// <summary>
            /// Index 0 means no time base, and Scala_Tempo treats it like /h.
            /// </summary>
            public static object[] TB_Disponibili = { "---", "/s", "/min", "/h", "/d" };
            /// <summary>
            /// Reset sets this back to true.
            /// </summary>
            public static bool cks_OK = true;
            /// <summary>
            /// Bytes 200 and 201 form the Allarmi_Portata register, with the minimum in the low
            /// byte and the maximum in the high byte.
            /// </summary>
            public static byte AllPort_Min { get { return Parametri_EE_byte[200]; } set { Parametri_EE_byte[200] = value; } }
            public static byte AllPort_Max { get { return Parametri_EE_byte[201]; } set { Parametri_EE_byte[201] = value; } }
            /// <summary>
            /// A word at bytes 198 and 199.
            /// </summary>
            public static ushort Frequenza_FS { get { return W(198); } set { W(198, value); } }
        }

        /// <summary>
        /// Versione e revisione di hardware, firmware e protocollo Modbus
        /// </summary>
        public class Release
        {
            /// <summary>
            /// Byte offset of the version; the revision is the next byte.
            /// </summary>
            private readonly int indirizzo;
            public Release(int indirizzo) { this.indirizzo = indirizzo; }
            public byte Versione { get { return Parametri_EE_byte[indirizzo]; } set { Parametri_EE_byte[indirizzo] = value; } }
            public byte Revisione { get { return Parametri_EE_byte[indirizzo + 1]; } set { Parametri_EE_byte[indirizzo + 1] = value; } }
            /// <summary>
            /// The revision is padded to two digits: version 3 and revision 5 give "3.05".
            /// </summary>
            public string Release_name { get { return Versione + "." + Revisione.ToString("00"); } }
            /// <summary>Vero da versione.revisione in poi (una versione maggiore passa con qualunque revisione)</summary>
            public bool Almeno(byte versione, byte revisione) { return Versione > versione || (Versione == versione && Revisione >= revisione); }
        }
        /// <summary>
        /// Offsets 1, 3 and 5 pack the three pairs into bytes 1 to 6, between Slave_ID at 0 and
        /// GetIrVersion at 7.
        /// </summary>
        public static readonly Release Release_HW = new Release(1);
        public static readonly Release Release_FW = new Release(3);
        public static readonly Release Release_MDB = new Release(5);

        public static class Convertitore
        {
            /// <summary>
            /// The serial number takes bytes 10 to 13, then come Matricola at 14 to 25 and Modello
            /// at 26 to 37. Both texts are fixed-length and read through S.
            /// </summary>
            public static uint SN_Converitore { get { return L(10); } set { L(10, value); } }
            public static string Matricola { get { return S(14, 12); } set { S(14, 12, value); } }
            public static string Modello { get { return S(26, 12); } set { S(26, 12, value); } }
        }

        public static class Sensore
        {
            /// <summary>
            /// Sensor fields take bytes 38 to 65, with the note at 80 to 91. Diametro is a word at
            /// 62.
            /// </summary>
            public static string Modello { get { return S(38, 12); } set { S(38, 12, value); } }
            public static string Matricola { get { return S(50, 8); } set { S(50, 8, value); } }
            public static ushort Diametro { get { return W(62); } set { W(62, value); } }
            /// <summary>
            /// Written as 0 or 1, but any non-zero byte reads as true.
            /// </summary>
            public static bool Tubo_vuoto { get { return Parametri_EE_byte[64] != 0; } set { Parametri_EE_byte[64] = (byte)(value ? 1 : 0); } }
            public static bool Inserzione { get { return Parametri_EE_byte[65] != 0; } set { Parametri_EE_byte[65] = (byte)(value ? 1 : 0); } }
            public static string Note { get { return S(80, 12); } set { S(80, 12, value); } }
        }

        public static class Taratura
        {
            /// <summary>
            /// Ten four-byte factors run from 100 to 139. Nine word thresholds follow from 140 to
            /// 157, then four floats from 158 to 173.
            /// </summary>
            public static float KA1_main { get { return F(100); } set { F(100, value); } }
            public static float KA_2 { get { return F(104); } set { F(104, value); } }
            public static float KA_3 { get { return F(108); } set { F(108, value); } }
            public static float KA_4 { get { return F(112); } set { F(112, value); } }
            public static float KA_5 { get { return F(116); } set { F(116, value); } }
            public static float KA_6 { get { return F(120); } set { F(120, value); } }
            public static float KA_7 { get { return F(124); } set { F(124, value); } }
            public static float KA_8 { get { return F(128); } set { F(128, value); } }
            public static float KA_9 { get { return F(132); } set { F(132, value); } }
            public static float KA_10 { get { return F(136); } set { F(136, value); } }
            public static ushort KA_2_soglia { get { return W(140); } set { W(140, value); } }
            public static ushort KA_3_soglia { get { return W(142); } set { W(142, value); } }
            public static ushort KA_4_soglia { get { return W(144); } set { W(144, value); } }
            public static ushort KA_5_soglia { get { return W(146); } set { W(146, value); } }
            public static ushort KA_6_soglia { get { return W(148); } set { W(148, value); } }
            public static ushort KA_7_soglia { get { return W(150); } set { W(150, value); } }
            public static ushort KA_8_soglia { get { return W(152); } set { W(152, value); } }
            public static ushort KA_9_soglia { get { return W(154); } set { W(154, value); } }
            public static ushort KA_10_soglia { get { return W(156); } set { W(156, value); } }
            public static float KA_Align { get { return F(158); } set { F(158, value); } }
            public static float AlignOffset { get { return F(162); } set { F(162, value); } }
            public static float ManualOffSet { get { return F(166); } set { F(166, value); } }
            public static float ICoil_125mA { get { return F(170); } set { F(170, value); } }
            /// <summary>
            /// KA1_flow and Data_Calibrazione are plain fields, not image bytes, so Reset and
            /// Clear_Parametri_Utente leave them alone. Data_Calibrazione reaches the converter
            /// only through its text register in MAPPA.
            /// </summary>
            public static ushort KA1_flow;
            public static string Data_Calibrazione = "";
        }

        public static class Portata
        {
            /// <summary>
            /// Four bytes at 175 to 178, the start of the block that Clear_Parametri_Utente clears.
            /// </summary>
            public static float Full_Scale_M3h { get { return F(175); } set { F(175, value); } }
            public static byte UT_Indice { get { return Parametri_EE_byte[179]; } set { Parametri_EE_byte[179] = value; } }
            public static byte TB_Indice { get { return Parametri_EE_byte[180]; } set { Parametri_EE_byte[180] = value; } }
            /// <summary>
            /// Nome gives "?" for an index past the end of the list.
            /// </summary>
            public static string UT_Name { get { return Nome(Inst.UT_Disponibili, UT_Indice); } }
            public static string TB_Name { get { return Nome(Inst.TB_Disponibili, TB_Indice); } }
            /// <summary>
            /// Fondo scala nell'unità e nella base tempi scelte
            /// </summary>
            public static float FullScale_Scalato { get { return Full_Scale_M3h * Scala_Volume(UT_Indice) / 3600f * Scala_Tempo(TB_Indice); } }
        }

        public static class Totalizzatori
        {
            /// <summary>
            /// Byte 181. UT_Scala below is the number of these units in one m3, and it scales the
            /// datalogger totals.
            /// </summary>
            public static byte UT_Indice { get { return Parametri_EE_byte[181]; } set { Parametri_EE_byte[181] = value; } }
            public static string UT_name { get { return Nome(Inst.UT_Disponibili, UT_Indice); } }
            public static float UT_Scala { get { return Scala_Volume(UT_Indice); } }
        }

        public static class Impulsi
        {
            public static float Volume_ml { get { return F(182); } set { F(182, value); } }
            public static ushort Durata_ms { get { return W(186); } set { W(186, value); } }
            /// <summary>
            /// Declared as ushort but stored in one byte, so setting 260 keeps 260 &amp; 0xFF = 4.
            /// The high byte of the Impulsi_UT register goes to PULSES_NEG at 189.
            /// </summary>
            public static ushort UT_Indice { get { return Parametri_EE_byte[188]; } set { Parametri_EE_byte[188] = (byte)value; } }
            public static byte PULSES_NEG { get { return Parametri_EE_byte[189]; } set { Parametri_EE_byte[189] = value; } }
            /// <summary>
            /// The conversions below go through millilitres. With UT_Indice 4 (l), UT_Scala is
            /// 1,000,000 / 1000 = 1000 ml per unit, so Volume_ml 500 shows as 0.5 and setting 2
            /// stores 2000.
            /// </summary>
            public static string UT_Name { get { return Nome(Inst.UT_Disponibili, UT_Indice); } }
            /// <summary>
            /// Millilitri in un'unità di volume
            /// </summary>
            public static float UT_Scala { get { return 1000000f / Scala_Volume(UT_Indice); } }
            /// <summary>
            /// Volume di un impulso nell'unità scelta
            /// </summary>
            public static float Volume_UT_corrente { get { return Volume_ml / UT_Scala; } set { Volume_ml = value * UT_Scala; } }
        }

        public static class LCD
        {
            /// <summary>
            /// Contrasto (190) and Light (191) travel as the low and high byte of one register,
            /// while BCK_Timeout (192) has its own register.
            /// </summary>
            public static byte Contrasto { get { return Parametri_EE_byte[190]; } set { Parametri_EE_byte[190] = value; } }
            public static byte Light { get { return Parametri_EE_byte[191]; } set { Parametri_EE_byte[191] = value; } }
            public static byte BCK_Timeout { get { return Parametri_EE_byte[192]; } set { Parametri_EE_byte[192] = value; } }
        }

        public static class Logo
        {
            /// <summary>
            /// Byte 76; the index follows the order of Logo_da_BDL.
            /// </summary>
            public static byte Logo_Indice { get { return Parametri_EE_byte[76]; } set { Parametri_EE_byte[76] = value; } }
        }

        public static class Bobine
        {
            public static byte I_Coil { get { return Parametri_EE_byte[78]; } set { Parametri_EE_byte[78] = value; } }
            /// <summary>
            /// Timing words outside the image. The first three come from the three words of
            /// COIL_ON_1_WAIT, and Coil_Pause_Inv comes from T_INV_WAIT.
            /// </summary>
            public static ushort Coil_on1, Coil_on2, Coil_Off, Coil_Pause_Inv;
        }

        public static class Filtri
        {
            /// <summary>
            /// Words at 217, 219 and 221, followed by single bytes at 223 to 225.
            /// </summary>
            public static ushort Damping { get { return W(217); } set { W(217, value); } }
            public static ushort Average { get { return W(219); } set { W(219, value); } }
            public static ushort LineFreq { get { return W(221); } set { W(221, value); } }
            public static byte CutOff { get { return Parametri_EE_byte[223]; } set { Parametri_EE_byte[223] = value; } }
            public static byte Bypass { get { return Parametri_EE_byte[224]; } set { Parametri_EE_byte[224] = value; } }
            public static byte Peak_Cut { get { return Parametri_EE_byte[225]; } set { Parametri_EE_byte[225] = value; } }
            /// <summary>
            /// Limits for callers only; the setters above store any byte.
            /// </summary>
            public const byte CutOff_min = 0, CutOff_max = 25, Bypass_min = 0, Bypass_max = 100, Peak_Cut_min = 0, Peak_Cut_max = 100;
        }

        public static class ESPANSIONI
        {
            public static byte EXP1 { get { return Parametri_EE_byte[203]; } set { Parametri_EE_byte[203] = value; } }
        }

        /// <summary>
        /// Ingressi e uscite digitali letti dal registro input (un bit ciascuno)
        /// </summary>
        public static class DIGITAL_IO
        {
            /// <summary>
            /// Bit i of the Digital_IO input register goes to the i-th field in this order, from S1
            /// at bit 0 to Timer3 at bit 12. Higher bits are ignored.
            /// </summary>
            public static bool S1, S2, S3, S4, REED, GP_IN, GP_OUT, PULSES_OUT, FREQ_OUT, Orologio, Timer1, Timer2, Timer3;
        }

        public static class Analogiche
        {
            /// <summary>
            /// Volt_PCB and Volt_DCDC are the register value divided by 1000, so 3300 gives 3.3.
            /// Temp_PCB is taken from a float register as it is.
            /// </summary>
            public static float Temp_PCB, Volt_PCB, Volt_DCDC;
        }

        public static class Orologio
        {
            /// <summary>
            /// Each string is two two-digit numbers from the high and low byte of one register.
            /// High 9 and low 5 give "09/05" for Data and "09:05" for Ora.
            /// </summary>
            public static string Data = "", Ora = "";
        }

        public static class DATALOGGER
        {
            public const int RIGHE_PACCHETTO = 100, BYTE_RIGA = 19;      // FC20 (firmware 3 e successivi): dieci blocchi da dieci righe
            /// <summary>
            /// 3 + 100 × 19 + 2 = 1905 bytes. Rows begin at offset 3, and the last two bytes lie
            /// after the rows.
            /// </summary>
            public static byte[] data_pack_M25P32_485 = new byte[3 + RIGHE_PACCHETTO * BYTE_RIGA + 2];
            /// <summary>
            /// 9999 marks an empty memory. Reset puts it back, and In_Registri writes this value
            /// into the DATALOG_Pagina register.
            /// </summary>
            public static ushort Pagina_FlashInUso = 9999;                    // 9999 = memoria vuota
            public static byte GetMemoryModel;
            public static byte Intervallo_min { get { return Parametri_EE_byte[230]; } set { Parametri_EE_byte[230] = value; } }
            public static short Intervallo_sec { get { return (short)W(228); } set { W(228, (ushort)value); } }
            /// <summary>
            /// Firmware version 3 or later uses the byte at 230, and older firmware the word at 228
            /// to 229. With version 2 and bytes 60, 0 at 228, the interval is 60.
            /// </summary>
            public static int Intervallo { get { return Release_FW.Versione >= 3 ? Intervallo_min : Intervallo_sec; } }
            public static DateTime[] Time;
            /// <summary>
            /// Every array is null until Crea_array_datalogger runs, and Decodifica_dati needs
            /// them.
            /// </summary>
            public static float[] Portata, TotP, TotN, Vbatt, TempPCB, F1x, F2x, U5x, Battery;
            public static byte[] error;

            /// <summary>
            /// Prepara gli array delle righe del datalogger
            /// </summary>
            public static void Crea_array_datalogger()
            {
                // 0x40000 = 262,144 rows per array: each float array takes 1 MiB, Time 2 MiB and
                // error 256 KiB. Each call replaces every array, dropping rows already decoded.
                const int n = 0x40000;
                Time = new DateTime[n];
                Portata = new float[n]; TotP = new float[n]; TotN = new float[n]; Vbatt = new float[n]; TempPCB = new float[n];
                F1x = new float[n]; F2x = new float[n]; U5x = new float[n]; Battery = new float[n];
                error = new byte[n];
            }

            /// <summary>
            /// Decodifica le righe del pacchetto FC20 nelle posizioni da primo in poi
            /// </summary>
            public static void Decodifica_dati(int primo)
            {
                // Stops after 100 rows or at the end of the arrays, so a primo past the end
                // decodes nothing.
                for (int k = 0; k < RIGHE_PACCHETTO && primo + k < Portata.Length; k++)
                {
                    // Row k starts 19 bytes after row k - 1, the first at offset 3.
                    int o = 3 + k * BYTE_RIGA;
                    byte[] r = data_pack_M25P32_485;
                    // Date and time are bit-packed in the row's first four bytes. Bytes 0x4E, 0x7A
                    // give hour 0x4E & 0x1F = 14, minute 2 + (2 << 3) = 18 and day 15. The month
                    // is the low nibble of byte 2. The year is 2000 plus the high nibble of byte 2
                    // plus 16 times the low nibble of byte 3.
                    int ora = r[o] & 0x1F, minuti = ((r[o] & 0xE0) >> 5) + ((r[o + 1] & 0x07) << 3), giorno = (r[o + 1] >> 3) & 0x1F;
                    int mese = r[o + 2] & 0x0F, anno = ((r[o + 2] >> 4) & 0x0F) + ((r[o + 3] << 4) & 0xF0) + 2000;
                    int i = primo + k;
                    // Out-of-range fields give DateTime.MinValue instead of an exception. The
                    // month is clamped inside DaysInMonth because that call runs before the month
                    // test and would throw for month 0 or 13.
                    Time[i] = (anno >= 2010 && anno <= 2099 && giorno > 0 && giorno <= DateTime.DaysInMonth(anno, Math.Max(1, Math.Min(12, mese))) && mese > 0 && mese <= 12 && ora < 24 && minuti < 60)
                        ? new DateTime(anno, mese, giorno, ora, minuti, 0) : DateTime.MinValue;
                    // An invalid row gets zero values and no error bits, and decoding moves on to
                    // the next row.
                    if (Time[i] == DateTime.MinValue) { Portata[i] = TotP[i] = TotN[i] = Vbatt[i] = TempPCB[i] = Battery[i] = 0; error[i] = 0; continue; }
                    Portata[i] = BitConverter.ToSingle(r, o + 4) * K_main_datalogger;
                    // The raw float is divided by 10000 and multiplied by the totalizer units per
                    // m3: raw 25000 gives 2.5, or 2500 with litres (UT_Indice 4).
                    TotP[i] = BitConverter.ToSingle(r, o + 8) / 10000 * Totalizzatori.UT_Scala;
                    TotN[i] = BitConverter.ToSingle(r, o + 12) / 10000 * Totalizzatori.UT_Scala;
                    // Raw 73 gives (73 - 10) / 12.705 = 4.96, rounded to 5.0. Battery receives the
                    // same value.
                    Vbatt[i] = (float)Math.Round((r[o + 16] - 10) / 12.705f, 1);
                    Battery[i] = Vbatt[i];
                    // Raw 42 gives 42 × 1.953125 - 59 = 23.03, rounded to 23.0.
                    TempPCB[i] = (float)Math.Round(r[o + 17] * 1.953125f - 59, 1);
                    error[i] = r[o + 18];
                }
            }
        }

        #region UNITA'
        /// <summary>
        /// Callers pass byte or ushort indices, which cannot be negative, so only the upper bound
        /// is checked.
        /// </summary>
        private static string Nome(object[] elenco, int i) { return i < elenco.Length ? elenco[i].ToString() : "?"; }

        /// <summary>
        /// Unità di volume in un m3 (cm3, ml, cl, dl, l, dal, hl, m3, Ml, in3, ft3, gal, kgal, af)
        /// </summary>
        private static float Scala_Volume(int ut)
        {
            // An out-of-range index counts as m3, with factor 1. For FullScale_Scalato, 36 m3/h
            // with l (4) and /min (2) gives 36 × 1000 / 3600 × 60 = 600.
            float[] s = { 1000000f, 1000000f, 100000f, 10000f, 1000f, 100f, 10f, 1f, 0.001f, 61023.7f, 35.3147f, 264.172f, 0.264172f, 0.000810713f };
            return ut < s.Length ? s[ut] : 1f;
        }

        /// <summary>
        /// Secondi nella base tempi (---, /s, /min, /h, /d); senza base tempi il fondo scala resta all'ora
        /// </summary>
        private static float Scala_Tempo(int tb)
        {
            // An out-of-range index also gets 3600. With TB_Indice 0, the 36 m3/h above in litres
            // stays 36,000 per hour.
            float[] s = { 3600f, 1f, 60f, 3600f, 86400f };
            return tb < s.Length ? s[tb] : 3600f;
        }
        #endregion

        /// <summary>
        /// Dimentica il convertitore connesso
        /// </summary>
        public static void Reset()
        {
            // Clears the image and the connection state. It does not clear the command fields, the
            // coil timings, the decoded datalogger arrays or the other plain static fields.
            Array.Clear(Parametri_EE_byte, 0, Parametri_EE_byte.Length);
            Tipo_Connessione = Comunicazione.Non_Connesso;
            DATALOGGER.Pagina_FlashInUso = 9999;
            Inst.cks_OK = true;
        }

        /// <summary>
        /// Azzera i parametri utente (EEPROM 175..231) lasciando identità e taratura
        /// </summary>
        public static void Clear_Parametri_Utente()
        {
            // 57 bytes, offsets 175 to 231: full scale, units, pulses, LCD, language, I/O setup,
            // filters and the datalogger interval.
            Array.Clear(Parametri_EE_byte, 175, 57);
        }

        #region REGISTRI MODBUS
        /// <summary>
        /// Porta in FlowMeter i registri first..last appena letti con la funzione fc
        /// </summary>
        public static void Da_Registri(byte fc, ushort first, ushort last)
        {
            // A register counts only when it lies wholly inside first..last. With first 1000 and
            // last 1010, a two-word register at 1009 to 1010 is taken but one at 1010 to 1011 is
            // not.
            Func<MODBUS.Registro, bool> letto = r => r.address >= first && r.address_end <= last;
            // Any function code other than 4 is handled as a holding-register read.
            if (fc == 4)
            {
                if (letto(MODBUS.Registri_CMD4.ErrorState)) GetErrorState = MODBUS.Registri_CMD4.ErrorState.Reg_value;
                if (letto(MODBUS.Registri_CMD4.GetEEPromChange)) GetEEPromChange = MODBUS.Registri_CMD4.GetEEPromChange.Reg_value;
                if (letto(MODBUS.Registri_CMD4.TempPcbScaled)) Analogiche.Temp_PCB = MODBUS.Registri_CMD4.TempPcbScaled.Float_Modbus;
                // 3300 in the register becomes 3.3.
                if (letto(MODBUS.Registri_CMD4.Volt_PCB)) Analogiche.Volt_PCB = MODBUS.Registri_CMD4.Volt_PCB.Reg_value / 1000f;
                if (letto(MODBUS.Registri_CMD4.Volt_DCDC)) Analogiche.Volt_DCDC = MODBUS.Registri_CMD4.Volt_DCDC.Reg_value / 1000f;
                if (letto(MODBUS.Registri_CMD4.Digital_IO))
                {
                    ushort b = MODBUS.Registri_CMD4.Digital_IO.Reg_value;
                    bool[] v = new bool[13];
                    for (int i = 0; i < 13; i++) v[i] = (b & (1 << i)) != 0;
                    DIGITAL_IO.S1 = v[0]; DIGITAL_IO.S2 = v[1]; DIGITAL_IO.S3 = v[2]; DIGITAL_IO.S4 = v[3]; DIGITAL_IO.REED = v[4];
                    DIGITAL_IO.GP_IN = v[5]; DIGITAL_IO.GP_OUT = v[6]; DIGITAL_IO.PULSES_OUT = v[7]; DIGITAL_IO.FREQ_OUT = v[8];
                    DIGITAL_IO.Orologio = v[9]; DIGITAL_IO.Timer1 = v[10]; DIGITAL_IO.Timer2 = v[11]; DIGITAL_IO.Timer3 = v[12];
                }
                if (letto(MODBUS.Registri_CMD4.Orologio_Data))
                    Orologio.Data = MODBUS.Registri_CMD4.Orologio_Data.MSB_Byte.ToString("00") + "/" + MODBUS.Registri_CMD4.Orologio_Data.LSB_Byte.ToString("00");
                if (letto(MODBUS.Registri_CMD4.Orologio_Ora))
                    Orologio.Ora = MODBUS.Registri_CMD4.Orologio_Ora.MSB_Byte.ToString("00") + ":" + MODBUS.Registri_CMD4.Orologio_Ora.LSB_Byte.ToString("00");
                // Returning here keeps input-register reads away from the holding-register map.
                return;
            }
            // Entries apply in MAPPA order. When both lie in the same read, the Release entries
            // update the firmware version before DATALOG_Intervallo, which is decoded according to
            // it.
            foreach (Mappa m in MAPPA)
                if (letto(m.Registro)) m.Leggi();
            // The page and the memory model go to DATALOGGER fields outside the image; the memory
            // model keeps only the low byte.
            if (letto(MODBUS.Registri_CMD3_16.DATALOG_Pagina)) DATALOGGER.Pagina_FlashInUso = MODBUS.Registri_CMD3_16.DATALOG_Pagina.Reg_value;
            if (letto(MODBUS.Registri_CMD3_16.MemoryModel)) DATALOGGER.GetMemoryModel = MODBUS.Registri_CMD3_16.MemoryModel.LSB_Byte;
        }

        /// <summary>
        /// Porta i valori di FlowMeter nei registri holding prima di una scrittura
        /// </summary>
        public static void In_Registri()
        {
            // Every mapped register is refreshed from FlowMeter, whatever range the following
            // write covers.
            foreach (Mappa m in MAPPA) m.Scrivi();
            MODBUS.Registri_CMD3_16.ResetMain.Reg_value = ResetMain;
            MODBUS.Registri_CMD3_16.ResetTotP.Reg_value = ResetTotP;
            MODBUS.Registri_CMD3_16.ResetTotN.Reg_value = ResetTotN;
            MODBUS.Registri_CMD3_16.Cmd_Cal_AnalogOut_Hart.Reg_value = Cmd_Cal_AnalogOut_Hart;
            MODBUS.Registri_CMD3_16.Set_FixedMode_4_20mA.Reg_value = Set_FixedMode_4_20mA;
            MODBUS.Registri_CMD3_16.Set_AnalogOut_Hart.Float_Modbus = Set_AnalogOut_Hart;
            MODBUS.Registri_CMD3_16.Send_AnalogRead_Hart.Float_Modbus = Send_AnalogRead_Hart;
            // The page is written back too, and it is 9999 after a Reset.
            MODBUS.Registri_CMD3_16.DATALOG_Pagina.Reg_value = DATALOGGER.Pagina_FlashInUso;
        }

        /// <summary>
        /// Un registro holding e il parametro di FlowMeter che contiene
        /// </summary>
        private class Mappa
        {
            /// <summary>
            /// Leggi copies the register into FlowMeter, and Scrivi copies FlowMeter into the
            /// register.
            /// </summary>
            public readonly MODBUS.Registro Registro;
            public readonly Action Leggi, Scrivi;
            public Mappa(MODBUS.Registro r, Action leggi, Action scrivi) { Registro = r; Leggi = leggi; Scrivi = scrivi; }
        }

        /// <summary>
        /// P, F, T and R build entries for word, float, text and release registers. This F and the
        /// image accessor F are overloads told apart by the Registro argument. P getters widen
        /// bytes, so a one-byte field reaches its register as 0 to 255.
        /// </summary>
        private static Mappa P(MODBUS.Registro r, Func<ushort> get, Action<ushort> set) { return new Mappa(r, () => set(r.Reg_value), () => r.Reg_value = get()); }
        private static Mappa F(MODBUS.Registro r, Func<float> get, Action<float> set) { return new Mappa(r, () => set(r.Float_Modbus), () => r.Float_Modbus = get()); }
        private static Mappa T(MODBUS.Registro r, Func<string> get, Action<string> set) { return new Mappa(r, () => set(r.Testo), () => r.Testo = get()); }
        /// <summary>
        /// The version goes to the high byte and the revision to the low byte, so register bytes 3
        /// and 5 load as 3.05.
        /// </summary>
        private static Mappa R(MODBUS.Registro r, Release rel) { return new Mappa(r, () => { rel.Versione = r.MSB_Byte; rel.Revisione = r.LSB_Byte; }, () => { r.MSB_Byte = rel.Versione; r.LSB_Byte = rel.Revisione; }); }

        /// <summary>
        /// Several entries pack two one-byte fields into one register. PowerMode carries
        /// PowerModeValue low and EN_Ricaricabile high, so 0x0102 loads 2 and 1. ICoil puts I_Coil
        /// high and N_Strum_in_taratura low. The three coil times share the word array of
        /// COIL_ON_1_WAIT.
        /// </summary>
        private static readonly Mappa[] MAPPA =
        {
            R(MODBUS.Registri_CMD3_16.Release_HW, Release_HW),
            R(MODBUS.Registri_CMD3_16.Release_FW, Release_FW),
            R(MODBUS.Registri_CMD3_16.Release_MDB, Release_MDB),
            P(MODBUS.Registri_CMD3_16.IrVersion, () => GetIrVersion, v => GetIrVersion = (byte)v),
            P(MODBUS.Registri_CMD3_16.PowerMode, () => (ushort)(PowerModeValue | (EN_Ricaricabile << 8)), v => { PowerModeValue = (byte)v; EN_Ricaricabile = (byte)(v >> 8); }),
            P(MODBUS.Registri_CMD3_16.Slave_ID, () => Slave_ID, v => Slave_ID = (byte)v),
            P(MODBUS.Registri_CMD3_16.Logo, () => Logo.Logo_Indice, v => Logo.Logo_Indice = (byte)v),
            new Mappa(MODBUS.Registri_CMD3_16.SN_Convertitore,
                () => Convertitore.SN_Converitore = MODBUS.Registri_CMD3_16.SN_Convertitore.Long32_Modbus,
                () => MODBUS.Registri_CMD3_16.SN_Convertitore.Long32_Modbus = Convertitore.SN_Converitore),
            T(MODBUS.Registri_CMD3_16.Convertitore, () => Convertitore.Modello, v => Convertitore.Modello = v),
            T(MODBUS.Registri_CMD3_16.Convertitore_matricola, () => Convertitore.Matricola, v => Convertitore.Matricola = v),
            T(MODBUS.Registri_CMD3_16.Data_Calibrazione, () => Taratura.Data_Calibrazione, v => Taratura.Data_Calibrazione = v),
            T(MODBUS.Registri_CMD3_16.Sensore_note, () => Sensore.Note, v => Sensore.Note = v),
            P(MODBUS.Registri_CMD3_16.Espansione_EXP1, () => ESPANSIONI.EXP1, v => ESPANSIONI.EXP1 = (byte)v),
            new Mappa(MODBUS.Registri_CMD3_16.COIL_ON_1_WAIT,
                () => { ushort[] w = MODBUS.Registri_CMD3_16.COIL_ON_1_WAIT.Parole; Bobine.Coil_on1 = w[0]; Bobine.Coil_on2 = w[1]; Bobine.Coil_Off = w[2]; },
                () => { ushort[] w = MODBUS.Registri_CMD3_16.COIL_ON_1_WAIT.Parole; w[0] = Bobine.Coil_on1; w[1] = Bobine.Coil_on2; w[2] = Bobine.Coil_Off; }),
            P(MODBUS.Registri_CMD3_16.T_INV_WAIT, () => Bobine.Coil_Pause_Inv, v => Bobine.Coil_Pause_Inv = v),
            T(MODBUS.Registri_CMD3_16.Sensore, () => Sensore.Modello, v => Sensore.Modello = v),
            T(MODBUS.Registri_CMD3_16.Sensore_matricola, () => Sensore.Matricola, v => Sensore.Matricola = v),
            P(MODBUS.Registri_CMD3_16.Diametro_sensore, () => Sensore.Diametro, v => Sensore.Diametro = v),
            P(MODBUS.Registri_CMD3_16.Tuo_Vuoto, () => (ushort)(Sensore.Tubo_vuoto ? 1 : 0), v => Sensore.Tubo_vuoto = v != 0),
            P(MODBUS.Registri_CMD3_16.Inserzione, () => (ushort)(Sensore.Inserzione ? 1 : 0), v => Sensore.Inserzione = v != 0),
            F(MODBUS.Registri_CMD3_16.FullScale_m3, () => Portata.Full_Scale_M3h, v => Portata.Full_Scale_M3h = v),
            P(MODBUS.Registri_CMD3_16.Frequenza_FS, () => Inst.Frequenza_FS, v => Inst.Frequenza_FS = v),
            P(MODBUS.Registri_CMD3_16.Portata_UT, () => Portata.UT_Indice, v => Portata.UT_Indice = (byte)v),
            P(MODBUS.Registri_CMD3_16.Portata_TB, () => Portata.TB_Indice, v => Portata.TB_Indice = (byte)v),
            P(MODBUS.Registri_CMD3_16.Totalizzatori_UT, () => Totalizzatori.UT_Indice, v => Totalizzatori.UT_Indice = (byte)v),
            F(MODBUS.Registri_CMD3_16.Impulsi_Volume_ml, () => Impulsi.Volume_ml, v => Impulsi.Volume_ml = v),
            P(MODBUS.Registri_CMD3_16.Impulsi_Durata_ms, () => Impulsi.Durata_ms, v => Impulsi.Durata_ms = v),
            P(MODBUS.Registri_CMD3_16.Impulsi_UT, () => (ushort)(Impulsi.UT_Indice | (Impulsi.PULSES_NEG << 8)), v => { Impulsi.UT_Indice = (byte)v; Impulsi.PULSES_NEG = (byte)(v >> 8); }),
            P(MODBUS.Registri_CMD3_16.LCD_Contrasto_Light, () => (ushort)(LCD.Contrasto | (LCD.Light << 8)), v => { LCD.Contrasto = (byte)v; LCD.Light = (byte)(v >> 8); }),
            P(MODBUS.Registri_CMD3_16.Allarmi_Portata, () => (ushort)(Inst.AllPort_Min | (Inst.AllPort_Max << 8)), v => { Inst.AllPort_Min = (byte)v; Inst.AllPort_Max = (byte)(v >> 8); }),
            P(MODBUS.Registri_CMD3_16.LCD_BCK_Timeout, () => LCD.BCK_Timeout, v => LCD.BCK_Timeout = (byte)v),
            P(MODBUS.Registri_CMD3_16.Lingua, () => Lingua_Indice, v => Lingua_Indice = (byte)v),
            P(MODBUS.Registri_CMD3_16.Filtri_Average, () => Filtri.Average, v => Filtri.Average = v),
            P(MODBUS.Registri_CMD3_16.Filtri_CutOff, () => Filtri.CutOff, v => Filtri.CutOff = (byte)v),
            P(MODBUS.Registri_CMD3_16.Filtri_Bypass, () => Filtri.Bypass, v => Filtri.Bypass = (byte)v),
            P(MODBUS.Registri_CMD3_16.Filtri_Peak_Cut, () => Filtri.Peak_Cut, v => Filtri.Peak_Cut = (byte)v),
            P(MODBUS.Registri_CMD3_16.Filtri_LineFreq, () => Filtri.LineFreq, v => Filtri.LineFreq = v),
            P(MODBUS.Registri_CMD3_16.Filtri_Damping, () => Filtri.Damping, v => Filtri.Damping = v),
            P(MODBUS.Registri_CMD3_16.DumpingSec, () => DumpingSec, v => DumpingSec = (byte)v),
            P(MODBUS.Registri_CMD3_16.Auto_PowerOff_s, () => Auto_PowerOff_s, v => Auto_PowerOff_s = v),
            P(MODBUS.Registri_CMD3_16.IO_setup, () => (ushort)(DINsetup_indice | (OUT_Prg_indice << 8)), v => { DINsetup_indice = (byte)v; OUT_Prg_indice = (byte)(v >> 8); }),
            P(MODBUS.Registri_CMD3_16.DATALOG_Intervallo, () => Release_FW.Versione >= 3 ? DATALOGGER.Intervallo_min : (ushort)DATALOGGER.Intervallo_sec,
                v => { if (Release_FW.Versione >= 3) DATALOGGER.Intervallo_min = (byte)v; else DATALOGGER.Intervallo_sec = (short)v; }),
            P(MODBUS.Registri_CMD3_16.ICoil, () => (ushort)((Bobine.I_Coil << 8) | N_Strum_in_taratura), v => { Bobine.I_Coil = (byte)(v >> 8); N_Strum_in_taratura = (byte)v; }),
            F(MODBUS.Registri_CMD3_16.ManualOffset, () => Taratura.ManualOffSet, v => Taratura.ManualOffSet = v),
            F(MODBUS.Registri_CMD3_16.AlignOffset, () => Taratura.AlignOffset, v => Taratura.AlignOffset = v),
            F(MODBUS.Registri_CMD3_16.KA_main, () => Taratura.KA1_main, v => Taratura.KA1_main = v),
            F(MODBUS.Registri_CMD3_16.KA_2, () => Taratura.KA_2, v => Taratura.KA_2 = v),
            F(MODBUS.Registri_CMD3_16.KA_3, () => Taratura.KA_3, v => Taratura.KA_3 = v),
            F(MODBUS.Registri_CMD3_16.KA_4, () => Taratura.KA_4, v => Taratura.KA_4 = v),
            F(MODBUS.Registri_CMD3_16.KA_5, () => Taratura.KA_5, v => Taratura.KA_5 = v),
            F(MODBUS.Registri_CMD3_16.KA_6, () => Taratura.KA_6, v => Taratura.KA_6 = v),
            F(MODBUS.Registri_CMD3_16.KA_7, () => Taratura.KA_7, v => Taratura.KA_7 = v),
            F(MODBUS.Registri_CMD3_16.KA_8, () => Taratura.KA_8, v => Taratura.KA_8 = v),
            F(MODBUS.Registri_CMD3_16.KA_9, () => Taratura.KA_9, v => Taratura.KA_9 = v),
            F(MODBUS.Registri_CMD3_16.KA_10, () => Taratura.KA_10, v => Taratura.KA_10 = v),
            P(MODBUS.Registri_CMD3_16.KA2_soglia, () => Taratura.KA_2_soglia, v => Taratura.KA_2_soglia = v),
            P(MODBUS.Registri_CMD3_16.KA3_soglia, () => Taratura.KA_3_soglia, v => Taratura.KA_3_soglia = v),
            P(MODBUS.Registri_CMD3_16.KA4_soglia, () => Taratura.KA_4_soglia, v => Taratura.KA_4_soglia = v),
            P(MODBUS.Registri_CMD3_16.KA5_soglia, () => Taratura.KA_5_soglia, v => Taratura.KA_5_soglia = v),
            P(MODBUS.Registri_CMD3_16.KA6_soglia, () => Taratura.KA_6_soglia, v => Taratura.KA_6_soglia = v),
            P(MODBUS.Registri_CMD3_16.KA7_soglia, () => Taratura.KA_7_soglia, v => Taratura.KA_7_soglia = v),
            P(MODBUS.Registri_CMD3_16.KA8_soglia, () => Taratura.KA_8_soglia, v => Taratura.KA_8_soglia = v),
            P(MODBUS.Registri_CMD3_16.KA9_soglia, () => Taratura.KA_9_soglia, v => Taratura.KA_9_soglia = v),
            P(MODBUS.Registri_CMD3_16.KA10_soglia, () => Taratura.KA_10_soglia, v => Taratura.KA_10_soglia = v),
            F(MODBUS.Registri_CMD3_16.KA_align, () => Taratura.KA_Align, v => Taratura.KA_Align = v),
            F(MODBUS.Registri_CMD3_16.ICoil_125mA, () => Taratura.ICoil_125mA, v => Taratura.ICoil_125mA = v),
        };
        #endregion
    }
}
