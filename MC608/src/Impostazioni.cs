/*
 * Keeps application-wide settings as static fields filled from Properties.Settings.Default when
 * the class is first used, and shared and changed freely by all callers. Salva_impostazioni writes
 * four of those fields back and saves them. Reload_impostazioni rereads the settings store and
 * refreshes the fields. Upgrade_impostazioni calls the settings Upgrade. check_file sets three
 * status flags from whether marker files exist in DirArch.
 */
using System;

namespace MC608
{
    public static class Impostazioni
    {
        #region Parametri salvati in applicazione
        /// <summary>
        /// These initialisers read the settings only once, on first use of the class, so later
        /// changes to the settings store reach these fields only through Reload_impostazioni.
        /// </summary>
        public static byte N_Max_COM = Properties.Settings.Default.N_Max_COM;
        public static String Last_COM = Properties.Settings.Default.Last_COM;
        public static int BaudRate_COM = Properties.Settings.Default.BaudRate_COM;
        public static Boolean Debug_EN = Properties.Settings.Default.Debug_EN;
        public static String bootloader_exe = Properties.Settings.Default.bootloader_exe;
        public static int TimeOut_ms_Irda = Properties.Settings.Default.TimeOut_ms_Irda;
        public static byte TimeOut_RXDATI_Irda = Properties.Settings.Default.TimeOut_RXDATI_Irdax100ms;
        public static byte TimeOut_TXDATI_Irda = Properties.Settings.Default.TimeOut_TXDATI_Irdax50ms;
        public static byte Lingua_indice = Properties.Settings.Default.Lingua_indice;

        public static float KA1_Taratura = Properties.Settings.Default.KA1_Taratura;
        #endregion
        #region Parametri salvati in file esterno
        public static String Dir_Documents = Properties.Settings.Default.Dir_Documenti;
        /// <summary>
        /// Built from the root of the executable's path, so an executable at C:\Tools\MC608.exe
        /// gives C:\MC608ARCH\; the trailing backslash matters because check_file appends file
        /// names directly.
        /// </summary>
        public static String DirArch = System.IO.Path.GetPathRoot(System.Windows.Forms.Application.ExecutablePath) + @"MC608ARCH\";
        public static String file_error = @"Error_MC608.log";
        #endregion
        #region STATUS APP
        /// <summary>
        /// These flags start false and only check_file sets them, so they stay false until it has
        /// run.
        /// </summary>
        public static Boolean taratura = false;
        public static Boolean collaudo = false;
        public static Boolean RecoveryBoot = false;
        #endregion
        #region Costanti
        public const String Psw_boot = "BOOT_PASSWORD_PLACEHOLDER";
        public const String file_tmp_boot = @"temp.upl";
        #endregion
        public static Boolean Rif_Garvavan = false;
        /****************************CODICE METODI/FUNZIONI*****************************/
        /*****************************
        Funzione per salvare le impostazioni in applicazione 
        *****************************/
        public static void Salva_impostazioni()
        {
            // Only these four fields are saved; changes to any other field are lost at exit, and
            // Reload_impostazioni overwrites them.
            MC608.Properties.Settings.Default.Debug_EN = Debug_EN;
            MC608.Properties.Settings.Default.Lingua_indice = Lingua_indice;
            MC608.Properties.Settings.Default.Last_COM = Last_COM;
            MC608.Properties.Settings.Default.BaudRate_COM = BaudRate_COM;
            MC608.Properties.Settings.Default.Save();
        }
        /*****************************
        Funzione per caricare le impostazioni in applicazione 
        *****************************/
        public static void Reload_impostazioni()
        {
            // Reload drops any unsaved values in the settings store before the fields are copied;
            // Dir_Documents, DirArch and file_error are not refreshed here.
            MC608.Properties.Settings.Default.Reload();

            N_Max_COM = MC608.Properties.Settings.Default.N_Max_COM;
            Last_COM = MC608.Properties.Settings.Default.Last_COM;
            BaudRate_COM = MC608.Properties.Settings.Default.BaudRate_COM;
            Debug_EN = MC608.Properties.Settings.Default.Debug_EN;
            bootloader_exe = MC608.Properties.Settings.Default.bootloader_exe;
            TimeOut_ms_Irda = MC608.Properties.Settings.Default.TimeOut_ms_Irda;
            TimeOut_RXDATI_Irda = MC608.Properties.Settings.Default.TimeOut_RXDATI_Irdax100ms;
            TimeOut_TXDATI_Irda = MC608.Properties.Settings.Default.TimeOut_TXDATI_Irdax50ms;
            Lingua_indice = MC608.Properties.Settings.Default.Lingua_indice;

            KA1_Taratura = MC608.Properties.Settings.Default.KA1_Taratura;
        }
        /*****************************
        Funzione per aggiornare le impostazioni 
        *****************************/
        public static void Upgrade_impostazioni()
        {
            // This changes only the settings store, not the static fields, so call
            // Reload_impostazioni afterwards for the fields to reflect it.
            MC608.Properties.Settings.Default.Upgrade();
        }
        /**VERIFICA I FILE IMP**/
        public static void check_file()
        {
            // Each flag is recomputed on every call, so deleting a marker file clears its flag at
            // the next check.
            if (System.IO.File.Exists(DirArch + "taratura.imp") == true) //Verifica esistenza file config
            {
                taratura = true;
            }
            else
            {
                taratura = false;
            }
            if (System.IO.File.Exists(DirArch + "collaudo.imp") == true) //Verifica esistenza file config
            {
                collaudo = true;
            }
            else
            {
                collaudo = false;
            }
            if (System.IO.File.Exists(DirArch + "RecoveryBoot.imp") == true) //Verifica esistenza file config
            {
                RecoveryBoot = true;
            }
            else
            {
                RecoveryBoot = false;
            }
        }
    }
}
