/*
 * Loads a semicolon-separated job file into the calibration form, then queries the converter over
 * MODBUS and records the results. Leggi_file_BDL fills sensor, converter, customer, logo,
 * language, unit and note fields from fixed row positions, closes the file, and only then checks
 * the converter's power mode. The other methods send MODBUS commands and reads that update the
 * shared FlowMeter and MODBUS objects, and the code reads values such as KA1_main or ManualOffSet
 * from those objects right after each call. genera_report and genera_predisposizione append one
 * tab-separated line per unit to a report file and a certificate file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Linq;
using System.Globalization;
using Automation.BDaq;
using NPlot;


namespace MC608
{
    public partial class Form_Taratura : System.Windows.Forms.Form
    {
        /// <summary>
        /// Both report writers join this folder directly with a backup file name, so the trailing
        /// backslash is required.
        /// </summary>
        public static string Cartella_Dati_Loc = "C:\\Garvavan\\Dati\\";
        public static string ApplicationPath = Application.StartupPath;
        /// <summary>
        /// Static initializers run in text order, so ApplicationPath is already set when this
        /// copies it.
        /// </summary>
        public static string Directory_SoftWare_Collaudo = ApplicationPath;
        /// <summary>
        /// Holds only a file name, with no folder part.
        /// </summary>
        public static string ConfigSerial_Path = "MC608_Taratura_Config.xml";
        /// <summary>
        /// Holds a BDL string and ten factor and speed pairs, numbered main and 2 through 10.
        /// </summary>
        public struct Dati_File_MultiKA_SYEC //rev3.6.1
        {
            public string tar_BDL;
            public float tar_kaMain_value;
            public float speedmain;
            public float tar_ka2_value;
            public float speed2;
            public float tar_ka3_value;
            public float speed3;
            public float tar_ka4_value;
            public float speed4;
            public float tar_ka5_value;
            public float speed5;
            public float tar_ka6_value;
            public float speed6;
            public float tar_ka7_value;
            public float speed7;
            public float tar_ka8_value;
            public float speed8;
            public float tar_ka9_value;
            public float speed9;
            public float tar_ka10_value;
            public float speed10;
        }



        /// <summary>
        /// Most readings appear twice, as the text read and as its float value; file master, file
        /// state and error are kept only as text.
        /// </summary>
        public struct Dati_File_Tar_SYEC //rev3.5.1
        {
            public string tar_BDL;
            public string tar_file_master;
            public string tar_stato_file;
            public string tar_ka_file;
            public float tar_ka_value;
            public string tar_volume_imp;
            public float tar_volume_imp_value;
            public string tar_portata;
            public float tar_portata_value;
            public string tar_errore;
            public string tar_temp_h2o;
            public float tar_temp_h2o_value;
            public string tar_temp_air;
            public float tar_temp_air_value;

        }

        /// <summary>
        /// The firmware version is stored as a float, so it compares as a number rather than as
        /// text.
        /// </summary>
        private struct FileAggiornFW
        {
            public string ClienteCod;
            public string ClienteNome;
            public float VersioneFW;
            public string NomeFile;
        }

        public struct automatismo
        {
            public bool skip_autocalibrazione;
            public bool calibrazione_zero;
            public bool init_calibrazione_OK;
            public bool autocalibraz_enable;
        }

        /// <summary>
        /// Reads rows by position. Row 1 is skipped, row 2 is the sensor, row 3 the converter, rows
        /// 4 and 5 are skipped, row 6 holds customer data, and rows 7 to 9 hold notes. In every
        /// row, field 0 is ignored and values start at index 1. The using block disposes file_read
        /// when the method ends, so that reader cannot be used again afterwards unless it is
        /// reassigned.
        /// </summary>
        private void Leggi_file_BDL()
        {

            using (file_read)
            {
                delimiterChars = ';';

                string line = file_read.ReadLine();
                // Overwrites the first line without using it, so the sensor data is taken from the
                // second line.
                line = file_read.ReadLine();

                string[] words;

                try
                {

                    // A file with fewer lines gives a null line, and a row with fewer than six
                    // fields runs out of indexes. The catch below handles both cases, and any
                    // fields already assigned keep their new text.
                    words = line.Split(delimiterChars);
                    //***SENSORE
                    tb_MOD_Sensore.Text = words[1];     //modello sensore
                    tB_Matricola_SENS.Text = words[2]; //matricola
                    tB_pressione.Text = words[3];
                    tB_diametro.Text = words[4];
                    // Only the exact text "4" ticks the empty-pipe box; any other value clears it.
                    if (words[5] == "4") { checkBox_TuboVuoto.Checked = true; }
                    else { checkBox_TuboVuoto.Checked = false; }




                }
                catch (Exception)
                {
                    LogEventi.LogEventFile("Dati Sensore non presenti" + openFile_Commessa.FileName.ToString());


                }

                // This row has no try block, so a missing or short converter row throws out of the
                // method, and the using block still disposes the reader.
                line = file_read.ReadLine();
                words = line.Split(delimiterChars);
                tb_MOD_Convertitore.Text = words[1]; //modello convertitore
                lb_matricola_CONV.Text = words[2]; //matricola conv

                ////****LINEARIZZAZIONE FLUSSO 
                line = file_read.ReadLine();
                // The two linearization rows are read only to move past them.
                line = file_read.ReadLine();

                //****INFORMAZIONI CLIENTE
                //// LOGO
                if ((line = file_read.ReadLine()) != null)
                {
                    words = line.Split(delimiterChars);
                    tb_cliente.Text = words[1]; //tb cliente

                    tB_CodiceCliente.Text = words[2];
                    ClienteDaBDL = words[2];  //dal CDL
                    // The combo box indexes must stay in the same order as this chain of enum-name
                    // matches. An unknown code shows a warning and selects index 1.
                    string logo_da_BDL = words[3];
                    //REV3.2.2 faccio match con codici file bdl
                    if (logo_da_BDL == Logo_da_BDL.NEUTRO.ToString()) { cB_logo.SelectedIndex = 0; }
                    else if (logo_da_BDL == Logo_da_BDL.EUROM.ToString()) { cB_logo.SelectedIndex = 1; }
                    else if (logo_da_BDL == Logo_da_BDL.RACI.ToString()) { cB_logo.SelectedIndex = 2; }
                    else if (logo_da_BDL == Logo_da_BDL.ETAT.ToString()) { cB_logo.SelectedIndex = 3; }
                    else if (logo_da_BDL == Logo_da_BDL.BM.ToString()) { cB_logo.SelectedIndex = 4; }
                    else if (logo_da_BDL == Logo_da_BDL.BR.ToString()) { cB_logo.SelectedIndex = 5; }
                    else if (logo_da_BDL == Logo_da_BDL.CMS.ToString()) { cB_logo.SelectedIndex = 6; }
                    else if (logo_da_BDL == Logo_da_BDL.DOROT.ToString()) { cB_logo.SelectedIndex = 7; }
                    else if (logo_da_BDL == Logo_da_BDL.FTI.ToString()) { cB_logo.SelectedIndex = 8; }
                    else if (logo_da_BDL == Logo_da_BDL.BMET.ToString()) { cB_logo.SelectedIndex = 9; }
                    else if (logo_da_BDL == Logo_da_BDL.CRAIND.ToString()) { cB_logo.SelectedIndex = 10; } //rev2.4
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Attenzione ! LOGO non presente nel Convertitore \nSarà caricato il logo GARVAVAN");
                        cB_logo.SelectedIndex = 1; //garvavan
                    }

                    //// LINGUA (in bdl lingua è sempre senza trattino)
                    string lingua_da_BDL = words[4];
                    // Any language code that does not match falls back to index 0.
                    if (lingua_da_BDL == Lingua_da_BDL.ING.ToString()) { cB_Lingua.SelectedIndex = 0; }
                    else if (lingua_da_BDL == Lingua_da_BDL.ITAL.ToString()) { cB_Lingua.SelectedIndex = 1; }
                    else if (lingua_da_BDL == Lingua_da_BDL.SPA.ToString()) { cB_Lingua.SelectedIndex = 2; }
                    else if (lingua_da_BDL == Lingua_da_BDL.PORT.ToString()) { cB_Lingua.SelectedIndex = 3; }
                    else if (lingua_da_BDL == Lingua_da_BDL.FRA.ToString()) { cB_Lingua.SelectedIndex = 4; }
                    else cB_Lingua.SelectedIndex = 0; //english

                    //// PORTATA
                    if (words[5] == "BRITANNICA")
                    {
                        comboBox_VolumePortata.SelectedIndex = 11;
                        comboBox_TempoPortata.SelectedIndex = 2;
                        comboBox_VolumeTotaliz.SelectedIndex = 11;
                        cB_VolumeImpulsi.SelectedIndex = 11;
                        try
                        {
                            // An empty or non-numeric diameter, or one outside 0 to 65535, makes
                            // Convert.ToUInt16 throw, and the pulse volume then falls back to
                            // "1000".
                            tB_volume_imp_finale.Text = RecuperaImpulsiBritannica(Convert.ToUInt16(tB_diametro.Text.Trim())).ToString();
                        }
                        catch (Exception)
                        {
                            tB_volume_imp_finale.Text = "1000";
                        }
                    }
                    else
                    {
                        comboBox_VolumePortata.SelectedIndex = 7;
                        comboBox_TempoPortata.SelectedIndex = 3;
                        comboBox_VolumeTotaliz.SelectedIndex = 7;
                        cB_VolumeImpulsi.SelectedIndex = 4;
                        try { tB_volume_imp_finale.Text = RecuperaImpulsiMetrica(Convert.ToUInt16(tB_diametro.Text.Trim())).ToString(); }
                        catch (Exception)
                        {
                            tB_volume_imp_finale.Text = "1000";
                        }
                    }

                    // Green marks values loaded from the file, and salmon in the else branch marks
                    // values set by default.
                    tb_cliente.BackColor = Color.LightGreen;
                    cB_logo.BackColor = Color.LightGreen;

                }
                else //se file è vecchio e non prevede le righe CDL e volume imp, mette i valori di default
                {
                    tb_cliente.BackColor = Color.LightSalmon;
                    cB_logo.BackColor = Color.LightSalmon;

                    comboBox_VolumePortata.SelectedIndex = 7;
                    comboBox_TempoPortata.SelectedIndex = 3;
                    comboBox_VolumeTotaliz.SelectedIndex = 7;
                    cB_VolumeImpulsi.SelectedIndex = 4;
                    tB_volume_imp_finale.Text = "1000";
                    cB_Lingua.SelectedIndex = 0;
                    cB_logo.SelectedIndex = 1; //garvavan

                }




                ////PARTE CUSTOM
                bool PartCustomValorizzata = false;
                if ((line = file_read.ReadLine()) != null)
                {
                    words = line.Split(delimiterChars);
                    if (words[1] != "")
                    {
                        lb_Note_Cliente.Text = words[1];
                        PartCustomValorizzata = true;
                    }
                    else PartCustomValorizzata = false;

                }
                if ((line = file_read.ReadLine()) != null)
                {
                    words = line.Split(delimiterChars);
                    if (words[1] != "")
                    {
                        lb_Note_Cliente.Text = lb_Note_Cliente.Text + "\n" + words[1];
                        PartCustomValorizzata = true;
                    }
                    else PartCustomValorizzata = false;
                }
                if ((line = file_read.ReadLine()) != null)
                {
                    words = line.Split(delimiterChars);
                    if (words[1] != "")
                    {
                        lb_Note_Cliente.Text = lb_Note_Cliente.Text + "\n" + words[1];
                        PartCustomValorizzata = true;
                    }
                    else PartCustomValorizzata = false;
                }
                if (PartCustomValorizzata)
                {
                    System.Windows.Forms.MessageBox.Show(lb_Note_Cliente.Text, "NOTE", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }

                // The file is closed before the converter is queried, so it is released even if
                // the read below fails and the method returns early.
                file_read.Close();
                this.Refresh();

                ///***LETTURA FLUSSO SU CONV
                if (!MODBUS.Read(4, (ushort)46, (ushort)46, 3))
                {
                    MessageBox.Show("Nessuna Risposta Da CONVERTITORE");
                    LogEventi.LogEventFile("Nessuna Risposta Da CONVERTITORE");
                    return;
                }
                else
                {
                    // Cleared before any power mode is chosen, so a value from an earlier unit
                    // does not carry over.
                    FlowMeter.EN_Ricaricabile = 0;
                    // Firmware older than version 3 skips the power-mode check entirely.
                    if (FlowMeter.Release_FW.Versione >= 3)
                    {
                        // The model must match exactly, spaces included. A 608B needs battery
                        // mode, and a 608A or 608P needs mains mode, as reported by the converter.
                        // A 608R is accepted without checking the reported mode. Any mismatch
                        // disables automatic mode, but the rest of the method still runs.
                        if (tb_MOD_Convertitore.Text == "MC 608B"
                            && FlowMeter.GetPowerMode == (ushort)FlowMeter.Funzionamento.Batterie)
                        {
                            radioButton_Batterie.Checked = true;
                            SetFunzionamento(FlowMeter.Funzionamento.Batterie);
                        }
                        else if ((tb_MOD_Convertitore.Text == "MC 608A" || tb_MOD_Convertitore.Text == "MC 608P")
                            && FlowMeter.GetPowerMode == (ushort)FlowMeter.Funzionamento.Alimentata)
                        {
                            radioButton_Alimentata.Checked = true;
                            SetFunzionamento(FlowMeter.Funzionamento.Alimentata);
                        }
                        else if (tb_MOD_Convertitore.Text == "MC 608R")
                        {
                            radioButton_Ricaricabile.Checked = true;
                            SetFunzionamento(FlowMeter.Funzionamento.Ricaricabile);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Errore alimentazione scheda o modello non specificato", "ERRORE BAtterie/Alimentata", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            LogEventi.LogEventFile("Errore alimentazione scheda A");
                            Abilita_Automatico(false, "Errore alimentazione scheda");
                        }
                    }

                    // These four sensor models are marked as insertion types; every other model
                    // clears the box.
                    if (tb_MOD_Sensore.Text == "MUT 2700" || tb_MOD_Sensore.Text == "MUT 2770" ||
            tb_MOD_Sensore.Text == "MUT 2660" || tb_MOD_Sensore.Text == "MUT 1222")
                    {
                        checkBox_inserzione.Checked = true;
                    }
                    else
                    {
                        checkBox_inserzione.Checked = false;
                    }

                    // A missing diameter only warns and turns the field salmon; the method still
                    // goes on to enable calibration.
                    if (tB_diametro.Text == "")
                    {
                        System.Windows.Forms.MessageBox.Show("Diametro Mancante !");
                        tB_diametro.BackColor = Color.LightSalmon;
                    }

                    tB_Note.Text = tB_pressione.Text;
                    // The '/' and ':' in these formats are replaced by the current culture's
                    // separators, and the report methods change that culture on this thread.
                    lb_data_calib.Text = System.DateTime.Now.ToString("dd/MM/yy");
                    lb_ora_calibr.Text = System.DateTime.Now.ToString("HH:mm:ss");
                    gB_ImpostaTaratura.Enabled = true;
                    bt_imposta_parametri.Enabled = true;
                    // When skipping is set, the factor, pulse volume and temperature fields keep
                    // whatever they already show.
                    if (!Taratura.skip_autocalibrazione)
                    {
                        tb_KA_Scheda.Text = FlowMeter.Taratura.KA1_main.ToString();
                        tb_KA_Scheda.BackColor = Color.White; //ricarico colore di default dal gruppo imposta taratura
                        txtB_VolImp.Text = FlowMeter.Impulsi.Volume_UT_corrente.ToString();
                        txtB_VolImp.BackColor = Color.White; //ricarico colore di default dal gruppo imposta taratura
                        lb_tempTarat.Text = "--,-";
                        lb_tempTarat.BackColor = Color.White;

                    }

                    // The method runs on the UI thread without returning to the message loop, so
                    // explicit refreshes are needed to repaint now.
                    this.Refresh();
                    tb_KA_Scheda.Refresh();
                    txtB_VolImp.Refresh();
                    lb_tempTarat.Refresh();


                }//else  se il convertitore comunica

            }//Using file_read;
        }


        /// <summary>
        /// Maps a metric nominal diameter to a pulse volume by size group. For example, DN 80 gives
        /// 100. Any diameter not listed, such as 12, falls to the default of 1000.
        /// </summary>
        private int RecuperaImpulsiMetrica(int DN)
        {
            switch (DN)
            {
                case 3:
                case 6: return 1;
                case 10:
                case 15: return 5;
                case 20:
                case 25: return 10;
                case 32:
                case 40:
                case 50: return 50;
                case 65:
                case 80:
                case 100: return 100;

                case 125:
                case 150:
                case 200: return 500;

                case 250:
                case 300: return 1000;

                case 350:
                case 400:
                case 450: return 2000;

                case 500:
                case 600:
                case 700: return 5000;

                case 800:
                case 900:
                case 1000: return 10000;

                case 1200:
                case 1400: return 20000;

                case 1600:
                case 2000: return 50000;

                default: return 1000;
            }
        }

        /// <summary>
        /// Uses the same diameter groups as the metric table but returns smaller values, for
        /// example 30 for DN 80. An unlisted diameter also gives 1000.
        /// </summary>
        private int RecuperaImpulsiBritannica(int DN)
        {
            switch (DN)
            {
                case 3:
                case 6: return 1;
                case 10:
                case 15: return 2;
                case 20:
                case 25: return 3;
                case 32:
                case 40:
                case 50: return 15;
                case 65:
                case 80:
                case 100: return 30;
                case 125:
                case 150:
                case 200: return 100;

                case 250:
                case 300: return 200;

                case 350:
                case 400:
                case 450: return 500;

                case 500:
                case 600:
                case 700: return 2000;

                case 800:
                case 900:
                case 1000: return 3000;

                case 1200:
                case 1400: return 5000;

                case 1600:
                case 2000: return 10000;

                default: return 1000;
            }
        }

        /// <summary>
        /// Sends the save command and then reads two registers starting at Power_On_OffSet; the
        /// float decoded from them becomes ManualOffSet. The timeout is left at 2000 afterwards. A
        /// failed read returns before enabling the PLC factor controls. An out-of-range offset only
        /// warns, and the controls are still enabled.
        /// </summary>
        private void Leggo_OffSet()
        {
            ushort[] offset = new ushort[4];



            MODBUS.Read_Timeout = 2000;
            EEload_modbus();

            if (MODBUS.Read(3, (ushort)FlowMeter.RegAdd.Power_On_OffSet, (ushort)(FlowMeter.RegAdd.Power_On_OffSet + 1), 3) == true)
            {

                FlowMeter.Taratura.ManualOffSet = MODBUS.Registri_CMD3_16.ManualOffset.Float_Modbus;
                lb_Offset.Text = FlowMeter.Taratura.ManualOffSet.ToString();
                // Both limits are strict: 19999 passes, while exactly 20000 or -20000 counts as
                // too high.
                if ((FlowMeter.Taratura.ManualOffSet < 20000) && (FlowMeter.Taratura.ManualOffSet > -20000))
                {
                    lb_Offset.BackColor = Color.LightGreen;
                    lb_OK_Offset.Visible = true;

                }
                else
                {
                    lb_Offset.BackColor = Color.LightSalmon;
                    System.Windows.Forms.MessageBox.Show("OffSet Troppo alto, consigliato ripetere bonifica",
                        "OFFSET ALTO!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                }
                lb_Offset.Refresh();
            }
            else
            {
                lb_Offset.BackColor = Color.LightSalmon;
                System.Windows.Forms.MessageBox.Show("Errore Lettura Offset, ripetere taratura zero");
                LogEventi.LogEventFile("Errore lettura Offset");
                return;
            }
            label_eseg_misura_bil.Enabled = true;
            // Blocks the UI thread for half a second before the PLC factor controls become usable.
            Thread.Sleep(500);
            lb_KA1_plc.Enabled = true;
            tB_KA1_PLC.Enabled = true;
            bt_Scrivi_KA1_PLC.Enabled = true;
        }

        /// <summary>
        /// Sends a fixed write command; callers ignore its result and go on to read registers.
        /// </summary>
        private void EEload_modbus()

        {
            MODBUS.CMD_MC608((ushort)MODBUS.Write_CMD6_Types.Save_To_EEprom_REG2, 178, 214, 3); //termina modalità calibrazione

        }

        /// <summary>
        /// Sets a 5000 ms timeout for the memory test and leaves it set afterwards. The page
        /// register is read only if the test command succeeds.
        /// </summary>
        private void Test_flash_Atmel()

        {
            MODBUS.Read_Timeout = 5000;
            if (MODBUS.CMD_MC608((ushort)MODBUS.Write_CMD6_Types.Test_AtMelFlash_REG2, 199, 127, 3) == false) //test atmel dataflash
            {
                MessageBox.Show("Test memoria Flash non riuscito, ripetere");

            }
            else
            {
                if (MODBUS.Read(3, (ushort)FlowMeter.RegAdd.EEPage, (ushort)FlowMeter.RegAdd.EEPage, 3) == false)  //lettura EEpage
                {
                    MessageBox.Show("Errore Lettura EEPROM");
                }
                else
                {
                    tB_EE_Page.Text = FlowMeter.DATALOGGER.Pagina_FlashInUso.ToString();
                    tB_EE_Page.Refresh();
                    // A page value of 9999 is the case this code reports as datalogger memory not
                    // detected.
                    if (FlowMeter.DATALOGGER.Pagina_FlashInUso == 9999)
                        MessageBox.Show("Attenzione Memoria DataLogger non rilevata !", "DATALOGGER", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                }

            }

        }

        /// <summary>
        /// Saves the caller's timeout and restores it at the end, so the 2000 ms value applies only
        /// here.
        /// </summary>
        private void Leggi_KA()

        {
            int timeout = MODBUS.Read_Timeout;
            MODBUS.Read_Timeout = 2000;
            EEload_modbus();

            // A single read covers the register span from VolumeImp to kalign. Its result is
            // ignored, and both text boxes show KA1_main either way.
            MODBUS.Read(3, (ushort)FlowMeter.RegAdd.VolumeImp, (ushort)FlowMeter.RegAdd.kalign, 3);
            tb_KA_Scheda.Text = FlowMeter.Taratura.KA1_main.ToString();
            tB_KA1_PLC.Text = FlowMeter.Taratura.KA1_main.ToString();

            MODBUS.Read_Timeout = timeout;

        }

        /// <summary>
        /// Switches the thread culture to it-IT and does not restore it, which affects all later
        /// formatting on this thread. For example, N4 turns 1234.5 into "1.234,5000".
        /// </summary>
        private void genera_report()

        {
            CultureInfo ci = new System.Globalization.CultureInfo("it-IT");
            Thread.CurrentThread.CurrentCulture = ci; //sistemiamo data italiana
            char tabChar = Convert.ToChar(0x09);
            FileStream fs_report;
            // When file_report does not exist, the line goes to a backup file in the data folder.
            // FileMode.Append creates that file if needed, but it throws if the folder itself is
            // missing.
            if (System.IO.File.Exists(file_report))
            {
                fs_report = new FileStream(file_report, FileMode.Append);  //append file
            }
            else
            {
                fs_report = new FileStream(Cartella_Dati_Loc + "Report_Conv_BCK.csv", FileMode.Append);
            }

            string rischio = "  ";
            // The two-space default is always replaced here by a value based on the empty-pipe
            // box.
            if (checkBox_TuboVuoto.Checked) { rischio = "EP-SI"; } else { rischio = "EP-NO"; }

            // Writes in the system default encoding.
            using (System.IO.StreamWriter file_write_report = new StreamWriter(fs_report, System.Text.Encoding.Default))
            {

                // Padding widens short values but never cuts long ones, so columns shift when a
                // field is longer than its width. For example, serial 1234 becomes "0001234", and
                // a 25-character customer name takes 25 columns. The line also ends with a tab.
                file_write_report.WriteLine(
                    FlowMeter.Convertitore.SN_Converitore.ToString().PadLeft(7, '0') + tabChar +
                    label_BDL.Text.PadLeft(20) + tabChar +
                    tb_MOD_Convertitore.Text.PadRight(8) + tabChar +
                    lb_matricola_CONV.Text + tabChar + //matricola conv
                    lb_data_calib.Text + " " + lb_ora_calibr.Text + tabChar +
                    lb_ICoil.Text.PadLeft(6) + tabChar + //ICoil           
                    String.Format("{0:N4}", FlowMeter.Taratura.KA_Align).ToString() + tabChar + //Factor Align
                    String.Format("{0:N4}", FlowMeter.Taratura.KA1_main).ToString() + tabChar + //Factor Curve
                    lb_Offset.Text.PadLeft(10) + tabChar + //offset
                    tb_MOD_Sensore.Text.PadRight(12) + tabChar + //modello sensore
                    tB_Matricola_SENS.Text + tabChar + //matricola sens
                    rischio + tabChar + //tubo vuoto
                    tB_diametro.Text.PadLeft(4, '0') + tabChar + //diametro
                    tB_FondoScala.Text.PadLeft(10) + tabChar + //FS
                    tB_pressione.Text.PadLeft(8) + tabChar + //pressione
                    tB_Note.Text.PadRight(20,'-') + tabChar + //NOTE
                    cB_Lingua.Text.PadRight(10) + tabChar + //lingua
                    txtB_Operatore.Text.PadRight(10) + tabChar + //Operatore
                    tb_cliente.Text.PadRight(20) + tabChar + //cliente
                    cB_logo.Text + tabChar + //logo
                    lb_FW.Text + tabChar + //versione fw
                    lb_HW.Text + tabChar + //versione hw convertitore
                    Application.ProductVersion + tabChar + //Versione Software
                    Environment.MachineName.ToString().PadRight(17) + tabChar +
                    MODBUS.Registri_CMD4.Last_Row_Datalog.Long32_Modbus.ToString() + tabChar
                    );

                file_write_report.Flush();
                // Closing the writer also closes fs_report, so the later Close has no further
                // effect.
                file_write_report.Close();

                fs_report.Close();
            }
        }

        /// <summary>
        /// Switches the thread culture to en-US and leaves it set, so the float values here print
        /// with a '.' decimal, for example 12.5 as "12.5". If file_predisp is missing, the line
        /// goes to a backup file in the data folder.
        /// </summary>
        private void genera_predisposizione()

        {
            float portata_fs_report = FlowMeter.Portata.FullScale_Scalato;
            float volume_imp_report = FlowMeter.Impulsi.Volume_UT_corrente;
            CultureInfo ci = new System.Globalization.CultureInfo("en-US");
            Thread.CurrentThread.CurrentCulture = ci;
            char tabChar = Convert.ToChar(0x09);

            FileStream fs_report;
            if (System.IO.File.Exists(file_predisp))
            {
                fs_report = new FileStream(file_predisp, FileMode.Append);  //append file
            }
            else
            {
                fs_report = new FileStream(Cartella_Dati_Loc + "Cert_Conv_BCK.txt", FileMode.Append);
            }

            using (System.IO.StreamWriter file_write_report = new StreamWriter(fs_report, System.Text.Encoding.Default))
            {
                // The serial number is written twice, each time padded to six digits, for example
                // 1234 as "001234". The line ends with two tabs.
                file_write_report.WriteLine(
                FlowMeter.Convertitore.SN_Converitore.ToString().PadLeft(6, '0') + tabChar +
                FlowMeter.Convertitore.SN_Converitore.ToString().PadLeft(6, '0') + tabChar + //serial number da pagina
                lb_matricola_CONV.Text.PadRight(8) + tabChar +
                tB_Matricola_SENS.Text.PadRight(8) + tabChar +
                FlowMeter.Portata.UT_Name.PadLeft(7) + FlowMeter.Portata.TB_Name + " " + portata_fs_report.ToString() + tabChar +
                FlowMeter.Impulsi.UT_Name.PadLeft(5) + " " + volume_imp_report.ToString().PadLeft(8) + tabChar +
                FlowMeter.Impulsi.Durata_ms.ToString().PadLeft(8) + tabChar +
                "4-20 mA " + tabChar + cB_Lingua.Text.ToString().PadRight(10) + tabChar +
                FlowMeter.Sensore.Diametro.ToString().PadLeft(4, '0') + tabChar +
                FlowMeter.Taratura.KA1_main.ToString() + tabChar +
                "000000" + tabChar + "-----" + tabChar +
                tB_Note.Text.PadRight(20) + tabChar +
                tabChar);



                file_write_report.Flush();
                file_write_report.Close();
                fs_report.Close();
            }



        }

        /// <summary>
        /// Runs four converter commands, labelled steps 3 to 6 of 8 on the button, with a 6000 ms
        /// timeout that stays set afterwards. The first command that fails returns false at once,
        /// so later resets are not sent. Only steps 5 and 6 write a log entry on failure.
        /// </summary>
        private bool Azzera_tutto()

        {
            MODBUS.Read_Timeout = 6000;

            bt_imposta_default.Text = "3/8 Azzero Parziali +"; bt_imposta_default.Refresh();

            if (MODBUS.CMD_MC608((ushort)MODBUS.Write_CMD6_Types.Reset_TotParz_POSITIVO_REG2, 15, 86, 3) == false)
            {
                return false;
            }
            bt_imposta_default.Text = "4/8 Azzero Parziali -"; bt_imposta_default.Refresh();

            if (MODBUS.CMD_MC608((ushort)MODBUS.Write_CMD6_Types.Reset_TotParz_NEGATIVO_REG2, 25, 86, 3) == false)
            {
                return false;
            }
            //*****************************RESET TOTALIZZATORI
            bt_imposta_default.Text = "5/8 Azzero Contatori"; bt_imposta_default.Refresh();

            if (MODBUS.CMD_MC608((ushort)MODBUS.Write_CMD6_Types.Reset_Contatori_REG2, 35, 85, 3) == false) //Attende resp 85 dopo reset
            {
                LogEventi.LogEventFile("ERRORE 5/8 Azzero Contatori ");
                return false;

            }

            bt_imposta_default.Text = "6/8 Azzero LogSys..."; bt_imposta_default.Refresh();
            //rev2.2.8 spostato dopo azzera totalizzatori   /*****************EVENTI
            if (MODBUS.CMD_MC608((ushort)MODBUS.Write_CMD6_Types.Scrivi_LogSys_REG2, 75, 127, 3) == false)
            {

                LogEventi.LogEventFile("ERRORE 6/8 Azzero LogSys... ");
                return false;
            }

            return true;

        }

        /// <summary>
        /// Explicit numbers keep each member's value fixed even if members are reordered or added.
        /// </summary>
        public enum Cmd_taratura
        {
            OFF = 0,
            START = 1,
            END = 2,
            TEST = 3,
            CLOSE = 4,
            MULTIKA = 5
        }

    }//Class Form_Taratura:Form
}
