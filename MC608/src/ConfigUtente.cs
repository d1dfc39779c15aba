/*
 * Groups one set of user settings into nested structs held in public fields, plus three top-level
 * properties. Nothing here computes or checks values: callers read and write members directly, for
 * example config.Filtri.Damping = 5. Because the groups are structs, copying a group such as
 * Filtri out of the object gives an independent copy. Changes must therefore go through the field
 * on the object itself.
 */
namespace MC608
{
    /* Configurazione Utente */
    public class ConfigUtente
    {
        /// <summary>
        /// Every group is a mutable struct. Its property setters only take effect when called
        /// through a variable or field, not through a copy returned by a method or property.
        /// </summary>
        public struct _Filtri
        {
            /* userconfig Variables------------------*/
            public ushort Damping { get; set; }
            public ushort Average { get; set; }
            /* Mutato in OFFSET nella versione 5.4*/
            public ushort LineFreq { get; set; }
            public byte CutOff { get; set; }
            public byte Bypass { get; set; }
            public byte Peak_Cut { get; set; }
        }
        public struct _Allarmi
        {
            public byte AllPort_Min { get; set; }
            public byte AllPort_Max { get; set; }
        }
        public struct _LCD
        {
            public byte BCK_Timeout { get; set; } /* OLD In minuti*/
            public byte Contrasto { get; set; }
            public byte Light { get; set; }
        }

        public struct _IO
        {
            public byte DINsetup_indice { get; set; }
            public byte OUT_Prg_indice { get; set; }
            public ushort Frequenza_FS { get; set; }
        }

        public struct _Portata
        {
            public byte UT_Indice { get; set; }
            public byte TB_Indice { get; set; }
        }

        public struct _Totalizzatori
        {
            public byte UT_Indice { get; set; }
        }

        public struct _Impulsi
        {
            public byte PULSES_NEG { get; set; }
            public ushort UT_Indice { get; set; }
            public string UT_Name { get; set; }
            public float UT_Scala { get; set; }
            public float Volume_UT_corrente { get; set; }
            public float Volume_ml { get; set; }
            public ushort Durata_ms { get; set; }//Pulses duration
        }

        /// <summary>
        /// Unlike the other groups, _Backup uses plain fields. KA1_main stands alone, and each of
        /// KA_2 to KA_10 is paired with a ushort KA_n_soglia.
        /// </summary>
        public struct _Backup
        {
            public float KA1_main;
            public float KA_2;
            public ushort KA_2_soglia;
            public float KA_3;
            public ushort KA_3_soglia;
            public float KA_4;
            public ushort KA_4_soglia;
            public float KA_5;
            public ushort KA_5_soglia;
            public float KA_6;
            public ushort KA_6_soglia;
            public float KA_7;
            public ushort KA_7_soglia;
            public float KA_8;
            public ushort KA_8_soglia;
            public float KA_9;
            public ushort KA_9_soglia;
            public float KA_10;
            public ushort KA_10_soglia;
            public ushort Diametro;
            public float Full_Scale_M3h;
            public bool Tubo_vuoto;
        }

        /// <summary>
        /// These are fields, not properties, so an assignment like Impulsi.Durata_ms = 50 changes
        /// this object's data in place. Turning them into properties would make such assignments a
        /// compile error.
        /// </summary>
        public _Filtri Filtri;
        public _Allarmi Allarmi;
        public _LCD LCD;
        public _IO IO;
        public _Portata Portata;
        public _Totalizzatori Totalizzatori;
        public _Impulsi Impulsi;
        public _Backup Backup;

        public System.DateTime DataEsportazione { get; set; }
        public ushort Auto_PowerOff_s { get; set; }
        public byte Lingua_Indice { get; set; }

        /// <summary>
        /// Each group is reset to its default value. This leaves every number zero, every bool
        /// false and Impulsi.UT_Name null until a caller fills them in.
        /// </summary>
        public ConfigUtente()
        {
            LCD = new MC608.ConfigUtente._LCD();
            Filtri = new MC608.ConfigUtente._Filtri();
            IO = new MC608.ConfigUtente._IO();
            Portata = new MC608.ConfigUtente._Portata();
            Totalizzatori = new MC608.ConfigUtente._Totalizzatori();
            Impulsi = new MC608.ConfigUtente._Impulsi();
            Allarmi = new MC608.ConfigUtente._Allarmi();
            Backup = new MC608.ConfigUtente._Backup();
        }
    }
}
