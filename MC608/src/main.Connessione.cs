/*
 * Sets up and runs the main window of the flow meter link tool: the constructor reloads saved
 * settings, loads the vocabulary for the saved language, builds the controls, fills the combo
 * boxes from FlowMeter lists, and shows or hides menus depending on files, folders, pen drives and
 * the calibration flag. The connect button opens either an IrDA link or a MODBUS serial port,
 * reads identification registers, and stores the port and baud rate in the settings. Modula_FORM
 * is the shared routine that enables or disables the form's groups. It goes by whether the MODBUS
 * port is open, or else by an IrDA connection state, and when neither holds it resets FlowMeter
 * and MODBUS. Vocabolario must exist before Aggiorna_lingua and the localized combo fills run, and
 * FlowMeter.Tipo_Connessione is the state that the connect handler, Modula_FORM and its finally
 * block all read and write.
 */
#region LIBRARIES

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Reflection;

using System.Windows.Forms;
using System.Resources;
using MC608.Properties;

using FileSystem;

#endregion

namespace MC608
{
    public partial class main : Form
    {
        //-----------USER CONFIG VARIABLE---------------
        private String CultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture.ToString();//Cultura corrente
        /// <summary>
        /// The field has the same name as its type, so inside this class the bare name ConfigUtente
        /// refers to this instance.
        /// </summary>
        private ConfigUtente ConfigUtente = new ConfigUtente();
        //Gestione di traduzione
        public String[] Lenguage_list = {"Italiano",
                                         "Español",
                                         "English",
                                         "Français",
                                         "Português"};
        //abbreviazioni per lista accetta
        public String[] lenguage_name = {"it-IT",
                                         "es-ES",
                                         "en-EN",
                                         "fr-FR",
                                         "pt-PT" };

        //Password
        private Password Login = new Password();
        private Password Set_KA_psw = new Password();

        /// <summary>
        /// Modula_FORM sets this back to true on every disconnect, and aggiorna_label_ID clears it
        /// after showing the firmware update prompt, so that prompt appears at most once per
        /// connection.
        /// </summary>
        bool FWUpdateReminder = true;

        /// <summary>
        /// The order of steps matters: settings first, because the vocabulary and debug flag come
        /// from them; the vocabulary before InitializeComponent and Aggiorna_lingua; combo contents
        /// before the saved baud rate is applied; and Modula_FORM and check_datalog only after
        /// every control exists.
        /// </summary>
        public main()
        {
            // Lingua_indice indexes lenguage_name to build the resource base name. For example,
            // index 2 gives "MC608.Vocabulary en-EN". An index outside 0..4 throws
            // IndexOutOfRangeException here, before the form exists.
            Impostazioni.Reload_impostazioni();

            //Carica vocabolario
            Vocabolario = new System.Resources.ResourceManager("MC608.Vocabulary " + lenguage_name[Impostazioni.Lingua_indice],
                System.Reflection.Assembly.GetExecutingAssembly());

            //Imposta modalità debug
            LogEventi.DEBUG = Impostazioni.Debug_EN;

            //Instanza MODBUS
            MODBUS MODBUSmaster = new MODBUS(); //carica funzioni

            //Visualizza form e relativi controlli
            InitializeComponent();

            //Aggiorna lingua corrente per UT e valori CMD
            Aggiorna_lingua();

            //LOGO
            if (File.Exists(DirExe + "\\" + LogoFile))
            {
                // The branding controls, the info menu and the website menu are shown only when
                // the logo file is present in the executable's folder. The settings flag set on
                // this line records that choice for the rest of the program.
                Impostazioni.Rif_Garvavan = true;//Flag mostra loghi e web ref
                ToolStripMenu_WebSite.Visible = true;
                //Aggiorna Form
                pictureBox_logo.Visible = true;
                richTextBoxInfo.Visible = true;
                toolStripMenu_Info.Visible = true;
                richTextBoxInfo.Text = "GARVAVAN INTERNATIONAL SRL " +
                                       "\r\n00000 SAMPLETOWN (XX) Via Esempio, 1 " +
                                       "\r\nMail: info@garvavan.example" +
                                       "\r\nTel. (+00)000.0000000 " +
                                       "\r\nFax (+00)000.0000001" +
                                       "\n\r" +
                                       "\n\rhttp://www.garvavan.example/" +
                                       "\n\r" +
                                       "\n\rhttp://www.garvavandata.example/";
            }
            else
            {
                // Without the logo file, the same controls are hidden and the info text is
                // emptied, so nothing set in the designer stays on screen.
                Impostazioni.Rif_Garvavan = false;//Flag mostra loghi e web ref
                ToolStripMenu_WebSite.Visible = false;
                //Aggiorna Form
                pictureBox_logo.Visible = false;
                richTextBoxInfo.Visible = false;
                toolStripMenu_Info.Visible = false;
                richTextBoxInfo.Text = "";
            }

            //Inizializza lista lingue
            CB_Setting_Lingua.Items.Clear();
            // Lenguage_list and lenguage_name share their indices, so the same Lingua_indice
            // selects the display name here and the resource suffix in the vocabulary load. Index
            // 0, for example, pairs "Italiano" with "it-IT".
            CB_Setting_Lingua.Items.AddRange(Lenguage_list);
            CB_Setting_Lingua.Text = Lenguage_list[(int)Impostazioni.Lingua_indice];

            //CONFIGURAZIONI COM
            CB_START_com.Text = Impostazioni.Last_COM;
            // The baud list always comes from FlowMeter. The saved rate is written to the combo
            // text further down, after the IrDA check.
            CB_START_BaudRate.Items.Clear();
            CB_START_BaudRate.Items.AddRange(FlowMeter.BaudRate_ModBus_list);

            //FORM Unità tecniche
            comboBox_TempoPortata.Items.Clear();
            // The time-base and volume unit lists start on their first entry until device values
            // are loaded. Setting SelectedIndex to 0 throws if FlowMeter supplies an empty list.
            comboBox_TempoPortata.Items.AddRange(FlowMeter.Inst.TB_Disponibili);
            //Selelziono primo elemento
            comboBox_TempoPortata.SelectedIndex = 0;
            comboBox_VolumePortata.Items.Clear();
            comboBox_VolumePortata.Items.AddRange(FlowMeter.Inst.UT_Disponibili);
            //Selelziono primo elemento
            comboBox_VolumePortata.SelectedIndex = 0;
            comboBox_VolumeTotaliz.Items.Clear();
            comboBox_VolumeTotaliz.Items.AddRange(FlowMeter.Inst.UT_Disponibili);
            //Selelziono primo elemento
            comboBox_VolumeTotaliz.SelectedIndex = 0;

            //FORM IO
            cB_Impulsi_UT.Items.Clear();
            // The pulse unit combo reuses the same unit list as the flow and totalizer volume
            // combos.
            cB_Impulsi_UT.Items.AddRange(FlowMeter.Inst.UT_Disponibili);
            cB_Impulsi_UT.SelectedIndex = 0;

            #region ADD ITEM IN COMBOBOX

            // Each entry is localized by using the element's ToString as a resource key, so combo
            // index i always matches array index i of FlowMeter.IO3setup. A key missing from the
            // vocabulary makes GetString return null, and adding null to a ComboBox throws
            // ArgumentNullException.
            comboBox_ModoAux3.Items.Clear();
            for (int i = 0; i < FlowMeter.IO3setup.Length; i++)
            {
              comboBox_ModoAux3.Items.Add(Vocabolario.GetString(FlowMeter.IO3setup[i].ToString()));
            }
            comboBox_ModoAux3.SelectedIndex = 0;

            // Follows the same pattern as the AUX3 list: each element of FlowMeter.DINsetup is
            // turned into a resource key, keeping the combo index in step with the array index.
            cb_DINsetup.Items.Clear();
            for (int i = 0; i < FlowMeter.DINsetup.Length; i++)
            {
                cb_DINsetup.Items.Add(Vocabolario.GetString(FlowMeter.DINsetup[i].ToString()));
            }
            cb_DINsetup.SelectedIndex = 0;

            // The device language list is added as it is, without a vocabulary lookup.
            comboBox_Lingua.Items.Clear();
            comboBox_Lingua.Items.AddRange(FlowMeter.Lingue);
            comboBox_Lingua.SelectedIndex = 0;

            #endregion

            //check init file
            Impostazioni.check_file();

            //Disabilita verificatore
            if(FileSystemFunzioni.DirectoryEsistenzaVerificata(Global.FolderVerificator))
            {
                // The verificator menu is visible only when the folder named in
                // Global.FolderVerificator exists. Its enabled state is then set by Modula_FORM.
                toolStripVerificator.Visible = true;
            } 
            else 
            {
                toolStripVerificator.Visible = false;
            }

            //GRUPPI TARATURA Taratura checkbox selezionato
            if (Impostazioni.taratura == true)
            {
                // In calibration mode, the calibration panel, firmware update entry, timeout
                // group, serial log and calibration menu are all shown. Otherwise the else branch
                // hides them and disables firmware update.
                groupBox_MultiTaratura.Visible = true;     //Pannello Taratura visibile
                ToolStripMenu_Aggiorn_FW.Enabled = true;
                groupB_timeout.Visible = true;
                serialLOGToolStripMenuItem.Visible = true;
                ToolStripMenu_Taratura.Visible =true;
            }
            else
            {
                groupBox_MultiTaratura.Visible = false;     //Pannello Taratura non visibile
                ToolStripMenu_Aggiorn_FW.Enabled = false;
                groupB_timeout.Visible = false;
                serialLOGToolStripMenuItem.Visible = false;
                ToolStripMenu_Taratura.Visible = false;
            }

            //Visualizza Versione Software
            this.Text = "MCE-Link" + " " + Application.ProductVersion;

            // The sensor coupling entry is always visible. Modula_FORM enables it only while the
            // MODBUS port is open.
            toolStripMenuItem_Acoppiamento_sensore.Visible = true;

            //cerco pendrive Collaudo
            Global.RecuperaRootPenDrive(Global.PenDriveCollaudoName);
            // RecuperaRootPenDrive leaves its result in Global.RootPenDrive, and an empty string
            // means the test pen drive was not found. The collaudo flag set here is checked again
            // after a failed ID read, where it keeps firmware update enabled. This block also
            // overrides the firmware update state chosen by the calibration check above.
            if (Global.RootPenDrive == String.Empty)
            {
                ToolStripMenu_Aggiorn_FW.Enabled = false;
                toolStripMenuItem_Collaudo.Visible = false;
                Impostazioni.collaudo = false;
            }
            else
            {
                ToolStripMenu_Aggiorn_FW.Enabled = true;
                toolStripMenuItem_Collaudo.Visible = true;
                Impostazioni.collaudo = true;
            }

            //cerco pendrive Verificator
            Global.RecuperaRootPenDrive(Global.PenDriveVerificatorName);
            // The report entry is shown only when the file at Global.report_GarvavanServer_Path
            // exists at this moment. It is not checked again later.
            if (File.Exists(Global.report_GarvavanServer_Path))
            {
                rEPORTToolStripMenuItem.Visible = true;
            }
            else
            {
                rEPORTToolStripMenuItem.Visible = false;
            }

            //Selezione bus IrDA--
            if (Impostazioni.BaudRate_COM == 76800)
            {
                // 76800 is the same rate that changed_connessione forces for rb_IrCOM, so a saved
                // 76800 reselects IR through COM. Any other saved rate, such as 9600, is written
                // to the baud combo text.
                rb_IrCOM.Checked = true;
            }
            else
            {
                CB_START_BaudRate.Text = Impostazioni.BaudRate_COM.ToString();
            }

            // The constructor has not opened the port itself. So unless the port is already open
            // or an IrDA connection is recorded, Modula_FORM takes its disconnected branch, which
            // resets FlowMeter and MODBUS and disables the device groups.
            Modula_FORM();

            //Pagine DataLog
            check_datalog();

            // The software update check runs only when fetching server data for the running
            // assembly version succeeds. It downloads only after the user presses OK, and Cancel
            // simply continues startup.
            if(WebUpdateService.Instance.GetServerData(AssemblyVersion))
            {
                if (WebUpdateService.Instance.CheckSoftwareUpdate() == WebUpdateService.UpdateState.NewVerisonAvaiable)
                {
                    DialogResult updateDialogResult =
                        MessageBox.Show(@"Download Version " +
                                        WebUpdateService.Instance.ServerSWVersion + "." + WebUpdateService.Instance.ServerSWRevisionH +
                                        " now?", "MCE-Link: New Version Avaiable", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (updateDialogResult == DialogResult.OK)
                    {
                        WebUpdateService.Instance.DownloadSoftware();
                    }
                }
            }

            // Repaints the form once more after all the visibility changes above.
            this.Refresh();
        } /// FINE FORM MAIN

        /// <summary>
        /// Get current assembly version
        /// </summary>
        public String AssemblyVersion { get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); } }

        /// <summary>
        /// Bottone connetti, se non connesso invia comandi di lettura ad  ID slave
        /// </summary>
        //SLAVE ID  1..32 -- MAX 19200 bps
        private void bt_Connessione_button_Click(object sender, EventArgs e)
        {
            // Any FormatException, such as non-numeric slave ID or baud text, gets a red LED and a
            // message box. Any other exception is only logged. The finally block runs on every
            // path, including the early return after a failed ID read, and redraws the form from
            // FlowMeter.Tipo_Connessione.
            try
            { 
                //Visualizza TX
                led_TX.Active = true;
                // Refresh paints the TX LED right away, because the serial work below blocks the
                // UI thread until the handler returns.
                led_TX.Refresh();

                //Imposta numero strumenti in taratura uno alla volta(vedi manuale MC608)
                FlowMeter.N_Strum_in_taratura = (byte)numericUpDown_tarat.Value;

                //CONNESIONE IrDA --------------------------------------------------------------------------------
                if (rb_IrDA.Checked)//Verifico se IrDA è slezionato
                {
                    // Whatever Aggiorna_COM(true) does, the link counts as connected only if
                    // Seriale_IrDA reports IsOpen afterwards.
                    Seriale_IrDA.BaudRate = Convert.ToInt16(FlowMeter.BaudRate_IrDA);
                    Aggiorna_COM(true);

                    if (Seriale_IrDA.IsOpen)
                    {
                        // The connection type is set before the ID download, so the finally block
                        // keeps the parameter buttons enabled even if Scarico_ID_dispositivo
                        // returns false.
                        FlowMeter.Tipo_Connessione = FlowMeter.Comunicazione.Connesso_IrDA;
                        ToolStripMenu_Aggiorn_FW.Visible = false; //Aggiornamento FW in USB
                        Thread.Sleep(100);                        //Aspetto solo per il timer
                        // recupero parametri da MC608

                        //Leggi registri
                        if (Scarico_ID_dispositivo())
                        {
                            // The groups are enabled here only when the ID download succeeds. On
                            // failure, the finally block still decides group_PulsParaEE from the
                            // connection type.
                            Thread.Sleep(200);                      //Aspetto solo per il timer
                            //Reset barra trasferimento
                            toolStripProgressBar1.Value = 0;

                            //qui
                            group_PulsParaEE.Enabled = true;
                            gB_convertitore.Enabled = true;
                            gB_sensore.Enabled = true;
                        }
                    }
                    else
                    {
                        // Reached when the IrDA port did not open. The connection type stays
                        // unchanged and the finally block updates the form.
                        MessageBox.Show(Vocabolario.GetString("msg_Irda_No_disp"),
                                        Vocabolario.GetString("msg_Irda_No_disp_title"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                //CONNESIONE MODBUS...USB... IrDA PASSANTE ------------------------------------------------------
                if (rb_485.Checked || rb_IrCOM.Checked)
                {
                    // Convert.ToByte throws FormatException on text like "abc" and
                    // OverflowException on "300". Only the first goes to the FormatException
                    // handler; the second is just logged by the general catch.
                    FlowMeter.Slave_ID = Convert.ToByte(tB_SlaveID.Text);
                    FlowMeter.BaudRate_seriale = Convert.ToInt32(CB_START_BaudRate.Text);
                    FlowMeter.COM_connesso = (string)Convert.ToString(CB_START_com.Text);

                    //Prova a connettere bus
                    MODBUS.Read_Timeout = (int)2000;
                    // The ID copied here is used by MODBUS for the reads below, which run under
                    // the 2000 ms timeout set just before.
                    MODBUS.Slave_ID = FlowMeter.Slave_ID;

                    // With the port already open, this click disconnects: the port closes, the
                    // state becomes Non_Connesso, and the finally block's Modula_FORM call then
                    // takes the disconnected branch and resets all device data.
                    if (MODBUS.COM_modbus.sp.IsOpen)
                    {
                        MODBUS.Close();
                        FlowMeter.Tipo_Connessione = FlowMeter.Comunicazione.Non_Connesso;
                        groupBox_filtri.Enabled = false;

                    }
                    else
                    {
                        // Open reports success as a bool. A false result leads to the red LED and
                        // the error message in the else branch.
                        if (MODBUS.Open(FlowMeter.COM_connesso, FlowMeter.BaudRate_seriale))
                        {
                            //Visualizza RX
                            led_TX.Active = false;
                            led_TX.Refresh();

                            // Lime marks a successful open. The finally block turns both LEDs off
                            // again when the handler ends.
                            led_RX.ColorOn = Color.Lime;
                            led_RX.Active = true;
                            led_RX.Refresh();

                            //Comunica sulla USB tramite MODBUS
                            FlowMeter.Tipo_Connessione = FlowMeter.Comunicazione.Connesso_ModBus;

                            //Aggiornamento FW in USB solo se non collegato tramite IrDA
                            if (rb_IrCOM.Checked)
                                ToolStripMenu_Aggiorn_FW.Visible = false;
                            else
                                ToolStripMenu_Aggiorn_FW.Visible = true;

                            //Memorizza COMx e boudrate utilizzati
                            Impostazioni.BaudRate_COM = MODBUS.COM_modbus.sp.BaudRate;
                            // The port name and baud rate are read back from the opened port and
                            // saved right away, so the next start fills in the COM and baud fields
                            // with them.
                            Impostazioni.Last_COM = MODBUS.COM_modbus.sp.PortName;
                            Impostazioni.Salva_impostazioni();

                            //abilita aggiorna FW
                            ToolStripMenu_Aggiorn_FW.Enabled = true; 

                            //Aggiona pulsanti
                            Modula_FORM();

                            //leggi ID
                            if (MODBUS.Read(3, 1000, 1111, 3))
                            {
                                // When the read succeeds, a reverse register value of exactly 1
                                // sets Reverse_mdb, and any other value clears it. The flag is set
                                // from each new connection's reading.
                                if (MODBUS.Registri_CMD3_16.Reverse_Modbus.Reg_value == 1)
                                    MODBUS.Reverse_mdb = true;
                                else
                                    MODBUS.Reverse_mdb = false;

                                // The IrDA radio buttons are disabled so the link type cannot
                                // change while connected. The disconnected branch of Modula_FORM
                                // enables them again.
                                toolStripStatusLabel_ver_BUS.Text = FlowMeter.Release_MDB.Release_name;
                                rb_IrDA.Enabled = false;
                                rb_IrCOM.Enabled = false;
                                //
                                group_PulsParaEE.Enabled = true;
                                bt_par_write.Enabled = true;
                                groupBox_filtri.Enabled = true;
                            }
                            else //ERRORE DI COMUNICAZIONE 
                            {
                                // After a failed ID read, firmware update stays enabled only in
                                // test mode. The port is then closed, and the return still passes
                                // through finally, so the form ends up disconnected and reset.
                                if (!Impostazioni.collaudo)           //disabilita aggiorna FW
                                    ToolStripMenu_Aggiorn_FW.Enabled = false; 

                                //Chiudo seriale
                                MODBUS.Close();

                                return; //esco
                            }

                            //abilita taratura
                            ToolStripMenu_Taratura.Enabled = true;

                            //Aggiorna pulsanti
                            Modula_FORM();
                        }
                        else//NON COLLEGATO
                        {
                            // The LED shows red while the modal error message is open, and the
                            // finally block switches it off after the user closes the message.
                            led_RX.ColorOn = Color.Red;
                            led_RX.Active = true;

                            MessageBox.Show(Vocabolario.GetString("msg_com_error"),
                                            Vocabolario.GetString("Err_Conn_Seriale_title"),
                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
            }
            catch (System.FormatException ex)
            {
                // Red LED and a localized error cover bad text in the slave ID or baud fields. The
                // exception details go only to the debug output.
                led_RX.ColorOn = Color.Red;
                led_RX.Active = true;
                MessageBox.Show(Vocabolario.GetString("Err_Conn_Seriale"),
                                Vocabolario.GetString("Err_Conn_Seriale_title"),
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                LogEventi.DEBUG_show(ex.ToString());
            }
            catch (Exception ex)
            {
                // Other failures are written to the debug output and the event file, with no
                // message for the user.
                LogEventi.DEBUG_show(ex.ToString());
                LogEventi.LogEventFile(ex.ToString());
            }
            finally
            {
                led_TX.Active = false;
                led_RX.Active = false;
                led_TX.Refresh();
                led_RX.Refresh();

                // group_PulsParaEE ends up enabled only for a MODBUS or IrDA connection, whatever
                // the try block set along the way.
                if (FlowMeter.Tipo_Connessione == FlowMeter.Comunicazione.Connesso_ModBus ||
                    FlowMeter.Tipo_Connessione == FlowMeter.Comunicazione.Connesso_IrDA)
                {
                    group_PulsParaEE.Enabled = true;
                }
                else
                {
                    group_PulsParaEE.Enabled = false;
                }

                // Modula_FORM runs first so that a disconnect has already reset FlowMeter. The
                // label updates then show either the newly read values or the reset ones.
                Modula_FORM();
                aggiorna_label_ID();
                aggiorna_label_Para();
                Aggiorna_Controlli_filtri();
            }
        }

        private bool check_datalog()
        {
            // A Pagina_FlashInUso of 9999 means no datalog page is in use. Any other value enables
            // the datalog timer group, and the method returns true even if the track bar setup
            // below fails.
            if (FlowMeter.DATALOGGER.Pagina_FlashInUso != 9999)
            {
                groupBox_DataloggerTimer.Enabled = true;

                try
                {
                    // Firmware below version 3 keeps the interval in seconds on a 4..960 range
                    // with steps of 4; later firmware uses minutes on 1..120. Minimum and Maximum
                    // are set before Value, so TrackBar checks the value against the new range. An
                    // out-of-range interval, such as 0 minutes, throws
                    // ArgumentOutOfRangeException, which is caught and logged, and the labels
                    // after that line are then left unchanged.
                    if (FlowMeter.Release_FW.Versione < 3)
                    {
                        lb_datalogger.Text = FlowMeter.DATALOGGER.Intervallo_sec.ToString();
                        trackBar_datalogger.Minimum = 4;
                        trackBar_datalogger.Maximum = 960;
                        trackBar_datalogger.Value = FlowMeter.DATALOGGER.Intervallo_sec;
                        trackBar_datalogger.TickFrequency = 4;
                        label_datalog_tb.Text = "sec";
                        label_datalog_min.Text = trackBar_datalogger.Minimum.ToString() + "sec";
                        label_datalog_max.Text = trackBar_datalogger.Maximum.ToString() + "min";
                    }
                    else
                    {
                        lb_datalogger.Text = FlowMeter.DATALOGGER.Intervallo_min.ToString();
                        trackBar_datalogger.Minimum = 1;
                        trackBar_datalogger.Maximum = 120;
                        trackBar_datalogger.Value = (int)FlowMeter.DATALOGGER.Intervallo_min;
                        trackBar_datalogger.TickFrequency = 1;
                        label_datalog_tb.Text = "min";
                        label_datalog_min.Text = trackBar_datalogger.Minimum.ToString() + "min";
                        label_datalog_max.Text = trackBar_datalogger.Maximum.ToString() + "min";
                    }
                }
                catch (Exception e)
                {
                    LogEventi.LogEventFile("trackBar_datalogger.Value = FlowMeter.DATALOGGER.Intervallo;" + e.ToString());
                }
                
                // Returns true whenever a flash page is in use, even when the track bar could not
                // take the device value.
                return true;
            }

            // Without a datalog page, the group is disabled, the labels show placeholders, and the
            // track bar gets the minute range of 1..120.
            groupBox_DataloggerTimer.Enabled = false;
            lb_datalogger.Text = "NO";
            label_datalog_tb.Text = "---";

            trackBar_datalogger.Minimum = 1;
            trackBar_datalogger.Maximum = 120;

            label_datalog_min.Text = trackBar_datalogger.Minimum.ToString();
            label_datalog_max.Text = trackBar_datalogger.Maximum.ToString();

            return false;
        }

        /// <summary>
        /// Abilita o disabilita controlli form principale
        /// </summary>
        public void Modula_FORM()
        {
            // The open MODBUS port is what decides the connected layout. An IrDA connection alone
            // never reaches this branch.
            if (MODBUS.COM_modbus.sp.IsOpen)
            {
                bt_CONNETTI.Text = Vocabolario.GetString("bt_DISCONNETTI"); //tasto COMe
                // After a MODBUS error, the status label turns red and shows the port object's own
                // status text instead of the localized "connected" text.
                if (MODBUS.error_mdb)
                {
                    COM_StatusLabel.BackColor = Color.Red;
                    COM_StatusLabel.Text = MODBUS.COM_modbus.modbusStatus;
                }
                else
                {
                    COM_StatusLabel.BackColor = Color.LimeGreen;
                    COM_StatusLabel.Text = Vocabolario.GetString("msg_CONNESSO");
                }
                COM_PORT_Label.Text = CB_START_com.Text;
                COM_PORT_Label.BackColor = Color.LimeGreen;
                Com_BaudRate_label.Text = MODBUS.COM_modbus.sp.BaudRate.ToString();

                

                //TEST
                gB_LCD.Enabled = true;
                // All device parameter groups open together while the port is open, and the COM
                // settings are locked so the port cannot be changed mid-session.
                gB_UnitàTecniche.Enabled = true;
                gB_IO.Enabled = true;
                gB_Varie.Enabled = true;
                gB_Allarmi.Enabled = true;
                gB_convertitore.Enabled = true;
                gB_sensore.Enabled = true;

                //OPERAZIONI SEMPRE IN
                gb_setting_COM.Enabled = false;

                //OPERAZIONI TERCNICHE
                ToolStripMenu_Taratura.Enabled = true;

                //setup acoppiamento sensore
                toolStripMenuItem_Acoppiamento_sensore.Enabled = true;

                // File load and save and sending the configuration are allowed only in this
                // branch. Clock sync is enabled only when Release_FW.Almeno(3, 38) returns true.
                toolStripVerificator.Enabled = true;
                
                //Orologio
                groupBoxClock.Enabled = true;

                //Decimale 12345678.123 kg
                gB_Totalizzatori.Enabled = true;
                gB_Parziali.Enabled = true;

                //Reset Parziali attivo
                bt_AzziaZerCal.Enabled = true;
                bt_FS.Enabled = true;

                //allineamento con parametri del dispositivo start up
                inviaConfigurazioneAConvertitoreToolStripMenuItem.Enabled = true;
                ToolStripMenu_Salva_con.Enabled = true;
                ToolStripMenu_Apri_conf.Enabled = true;

                //set clock enable secondo versione fw
                if (FlowMeter.Release_FW.Almeno(3, 38))
                    bt_SyncClock.Enabled = true;
                else
                    bt_SyncClock.Enabled = false;
            }
            else
            {
                // An IrDA link keeps the verificator, converter and sensor groups enabled and
                // returns before the reset, so data downloaded over IrDA is not cleared.
                if (FlowMeter.Tipo_Connessione == FlowMeter.Comunicazione.Connesso_IrDA)
                {
                    toolStripVerificator.Enabled = true;

                    //qui
                    gB_convertitore.Enabled = true;
                    gB_sensore.Enabled = true;
                    return;
                }

                // Disconnected state: the connection type is cleared and the firmware reminder is
                // set again for the next connection. FlowMeter and MODBUS are then reset before
                // the parameter labels are redrawn from the reset values.
                FlowMeter.Tipo_Connessione = FlowMeter.Comunicazione.Non_Connesso;
                FWUpdateReminder = true;

                FlowMeter.Reset();
                MODBUS.Reset();
                aggiorna_label_Para();

                bt_CONNETTI.Text = Vocabolario.GetString("bt_CONNETTI"); //tasto COM
                COM_PORT_Label.BackColor = Color.LightGray;
                COM_StatusLabel.BackColor = Color.LightGray;
                COM_StatusLabel.Text = Vocabolario.GetString("msg_DISCONNESSO"); 
                // The port and status labels return to grey placeholders until the next successful
                // open.
                COM_PORT_Label.Text = "COM??";

                //QUI
                gB_LCD.Enabled = false;
                gB_UnitàTecniche.Enabled = false;
                gB_IO.Enabled = false;
                gB_Varie.Enabled = false;
                gB_Allarmi.Enabled = false;
                gB_convertitore.Enabled = false;
                gB_sensore.Enabled = false;
                //
                gb_setting_COM.Enabled = true;
                ToolStripMenu_Taratura.Enabled = false;
                toolStripMenuItem_Acoppiamento_sensore.Enabled = false;
                //
                rb_IrDA.Visible = true;
                rb_IrDA.Enabled = true;
                rb_IrCOM.Enabled = true;
                groupBox_DataloggerTimer.Enabled = false;
                lb_datalogger.Text = "---";
                toolStripVerificator.Enabled = false;
                bt_AzziaZerCal.Enabled = false;
                bt_FS.Enabled = false;
                groupBoxClock.Enabled = false;
                gB_Totalizzatori.Enabled = false;
                gB_Parziali.Enabled = false;
                // The datalog grid is unbound so rows from the previous device are not shown.
                dataGrid_datalog.DataSource = null;
                inviaConfigurazioneAConvertitoreToolStripMenuItem.Enabled = false;
                ToolStripMenu_Salva_con.Enabled = false;
                ToolStripMenu_Apri_conf.Enabled = false;
                

               

            }
        }

        /// <summary>
        /// Salva file da edit configurazione
        /// </summary>
        private void main_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The port is closed on exit. The settings are then saved, including the last COM and
            // baud rate, and reloaded.
            if (MODBUS.COM_modbus.sp.IsOpen)
                MODBUS.COM_modbus.sp.Close();
            Impostazioni.Salva_impostazioni();
            Impostazioni.Reload_impostazioni();
        }

        //AGGIORNA LINGUA COMBO BOX UNITA tecniche
        #region CAMBIO LINGUA
        ///<summary>
        ///Aggiorna vocabolario file xml
        /// </summary>
        public void Aggiorna_lingua()
        {
            //Menu principle e sotto
            toolStripMenu_File.Text = Vocabolario.GetString("menu_File");
            // Each caption is looked up by key in the Vocabolario loaded in the constructor.
            // Captions change only when this method runs again after Vocabolario has been
            // replaced. The two partial-reset buttons share one key.
            ToolStripMenu_Apri_conf.Text = Vocabolario.GetString("menu_Apri_conf");
            ToolStripMenu_Salva_con.Text = Vocabolario.GetString("menu_Salva_conf");
            inviaConfigurazioneAConvertitoreToolStripMenuItem.Text = Vocabolario.GetString("menu_Invia_conf");
            toolStripMenu_Impostazioni.Text = Vocabolario.GetString("menu_Impostazioni");
            ToolStripMenu_Taratura.Text = Vocabolario.GetString("menu_Taratura");
            ToolStripMenu_Aggiorn_FW.Text = Vocabolario.GetString("menu_Aggiorna_FW");
            ToolStripMenu_Lingua.Text = Vocabolario.GetString("menu_Lingua");
            toolStripMenu_Info.Text = Vocabolario.GetString("menu_Info");
            ToolStripMenu_About.Text = Vocabolario.GetString("menu_About");
            ToolStripMenu_WebSite.Text = Vocabolario.GetString("menu_WebSite");

            ///Aggiorna itemusando file
            //riquadri
            tab_MAIN.Text = Vocabolario.GetString("tab_MAIN");
            gB_Connessione.Text = Vocabolario.GetString("gB_Connessione");
            bt_CONNETTI.Text = Vocabolario.GetString("bt_CONNETTI");
            gb_setting_COM.Text = Vocabolario.GetString("gb_setting_COM");
            lb_slaveID.Text = Vocabolario.GetString("lb_slaveID");
            lb_protocollo.Text = Vocabolario.GetString("lb_protocollo");
            lb_Porta_com.Text = Vocabolario.GetString("lb_Porta_com");
            lb_BaudRate.Text = Vocabolario.GetString("lb_BaudRate");
            gB_UnitàTecniche.Text = Vocabolario.GetString("gb_UnitàTecniche");
            lb_tempo_portata.Text = Vocabolario.GetString("lb_tempo_portata");
            lb_volume_portata.Text = Vocabolario.GetString("lb_volume_portata");
            lb_volume_totalizz.Text = Vocabolario.GetString("lb_volume_totalizz");
            gB_IO.Text = Vocabolario.GetString("gb_IO");
            lb_Volume_impulsi_UT.Text = Vocabolario.GetString("lb_Volume_impulsi_UT");
            lb_Volume_impulsi.Text = Vocabolario.GetString("lb_Volume_impulsi");
            lb_Durata_impulso.Text = Vocabolario.GetString("lb_Durata_impulso");
            lb_frequenzaFS.Text = Vocabolario.GetString("lb_frequenzaFS");
            lb_ModoAUX3.Text = Vocabolario.GetString("lb_ModoAUX3");
            gB_Varie.Text = Vocabolario.GetString("lb_Varie");
            lb_Lingua.Text = Vocabolario.GetString("lb_Lingua");
            lb_AutoPowerOFF.Text = Vocabolario.GetString("lb_AutoPowerOFF");
            gB_Allarmi.Text = Vocabolario.GetString("gB_Allarmi");
            lb_AllMinPort.Text = Vocabolario.GetString("lb_AllMinPort");
            lb_AllMaxPort.Text = Vocabolario.GetString("lb_AllMaxPort");
            gB_LCD.Text = Vocabolario.GetString("gB_LCD");
            lb_LCD_contrasto.Text = Vocabolario.GetString("lb_LCD_contrasto");
            lb_LCD_light.Text = Vocabolario.GetString("lb_LCD_light");
            lb_LCD_timeout.Text = Vocabolario.GetString("lb_LCD_timeout");
            bt_par_read.Text = Vocabolario.GetString("bt_par_read");
            bt_par_write.Text = Vocabolario.GetString("bt_par_write");
            gB_convertitore.Text = Vocabolario.GetString("gB_convertitore");
            lb_Conv_Firmware.Text = Vocabolario.GetString("lb_Conv_Firmware");
            lb_Conv_matricola.Text = Vocabolario.GetString("lb_Conv_matricola");
            lb_Conv_serialNum.Text = Vocabolario.GetString("lb_Conv_serialNum");
            gB_sensore.Text = Vocabolario.GetString("gB_sensore");
            lb_SENS_Matricola.Text = Vocabolario.GetString("lb_SENS_Matricola");
            lb_SENS_Diametro.Text = Vocabolario.GetString("lb_SENS_Diametro");
            lb_SENS_Note.Text = Vocabolario.GetString("lb_SENS_Note");
            lb_SENS_TuboVuoto.Text = Vocabolario.GetString("lb_SENS_TuboVuoto");
            tab_LETTURA.Text = Vocabolario.GetString("tab_LETTURA");
            gB_Totalizzatori.Text = Vocabolario.GetString("gB_Totalizzatori");
            gB_Parziali.Text = Vocabolario.GetString("gB_Parziali");
            BT_Azzera_PP.Text = Vocabolario.GetString("BT_Azzera_Parziali");
            BT_Azzera_PN.Text = Vocabolario.GetString("BT_Azzera_Parziali");
            tab_FILTRI.Text = Vocabolario.GetString("tab_FILTRI");
            bt_Filtri_Leggi.Text = Vocabolario.GetString("bt_Filtri_Leggi");
            bt_Filtri_Scrivi.Text = Vocabolario.GetString("bt_Filtri_Scrivi");
            tab_DataLog.Text = Vocabolario.GetString("tab_Datalog");
            lb_LOG_start.Text = Vocabolario.GetString("lb_LOG_start");
            lb_LOG_stop.Text = Vocabolario.GetString("lb_LOG_stop");
            bt_LOG_Salva.Text = Vocabolario.GetString("bt_LOG_Salva");
            bt_LOG_Scarica.Text = Vocabolario.GetString("bt_LOG_Scarica");
            bt_LOG_ultimo.Text = Vocabolario.GetString("bt_LOG_ultimo");
            bt_ResetDataLog.Text = Vocabolario.GetString("bt_ResetDataLog");
            tab_Grafico.Text = Vocabolario.GetString("tab_GRAFICO");
        }
        #endregion CAMBIO LINGUA

        private void cB_TuboVuoto_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// aggiorna valori sotto gruppo convertitore e sensore
        /// </summary>
        private void aggiorna_label_ID()
        {
            //Convertitore
            label_MODEL.Text = FlowMeter.Convertitore.Modello;
            // Labels come straight from FlowMeter, so after a disconnect reset they show whatever
            // the reset values are.
            label_FW.Text = FlowMeter.Release_FW.Release_name;
            label_HW.Text = FlowMeter.Release_HW.Release_name;
            label_matricola_CONV.Text = FlowMeter.Convertitore.Matricola;
            label_SN_CONV.Text = FlowMeter.Convertitore.SN_Converitore.ToString();

            //Sensore
            lb_sens_model.Text = FlowMeter.Sensore.Modello;
            label_diametro_SENS.Text = FlowMeter.Sensore.Diametro.ToString();
            label_NOTE_SENS.Text = FlowMeter.Sensore.Note;
            label_Matricola_SENS.Text = FlowMeter.Sensore.Matricola;
            // The tube checkbox mirrors Sensore.Tubo_vuoto every time the labels are refreshed.
            if (FlowMeter.Sensore.Tubo_vuoto) //checkbox
                cB_TuboVuoto.Checked = true;
            else
                cB_TuboVuoto.Checked = false;

            // Check for updates
            if (FWUpdateReminder && WebUpdateService.Instance.CheckFirmwareUpdate() == WebUpdateService.UpdateState.NewVerisonAvaiable)
            {
                // Disable further reminders and prompt the user.
                DialogResult updateDialogResult =
                    MessageBox.Show(@"Download version " + 
                                    WebUpdateService.Instance.ServerFWVersion + "." + WebUpdateService.Instance.ServerFWRevision + " now ?",
                                    "MC608 FW - New Version Avaiable", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                // The firmware download starts only after OK. Either answer clears
                // FWUpdateReminder, so the prompt returns only after a disconnect sets the flag
                // again.
                if (updateDialogResult == DialogResult.OK)
                {
                    WebUpdateService.Instance.DownloadFirmware();
                }
                FWUpdateReminder = false;
            }
        }

        /// <summary>
        /// Apri finestra suseriale LOG
        //
        /// </summary>
        private void serialLOGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Abilita form principale true /disabilita false
            this.Enabled = false;
            // The main form is disabled and hidden while the serial log dialog is open. ShowDialog
            // blocks until that dialog closes, and the form is then shown and enabled again.
            this.Focus();
            this.Hide();

            Serial_LOG Copy_com = new Serial_LOG();
            Copy_com.ShowDialog();
            base.Show();

            //abilita form principale true /disabilita false
            this.Focus();
            this.Enabled = true;
        }

        private void CB_START_BaudRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps FlowMeter.BaudRate_seriale in step with the combo. The connect handler also
            // reads the same text again before opening the port.
            FlowMeter.BaudRate_seriale = Convert.ToInt32(CB_START_BaudRate.Text);
        }

        private void CB_START_com_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void bt_sim0_Click(object sender, EventArgs e)
        {
            // Button for 0%. The 50% and 100% buttons differ only in the value sent; each sends
            // with 3 repetitions and a 1000 ms timeout.
            ComandoMC608("Simulazione Portata 0%", MODBUS.Comandi.ENABLE_SIMUL, 0,3, 1000);
        }

        private void bt_sim50_Click(object sender, EventArgs e)
        {
            ComandoMC608("Simulazione Portata 50%", MODBUS.Comandi.ENABLE_SIMUL, 50, 3, 1000);
        }

        private void bt_sim100_Click(object sender, EventArgs e)
        {
            ComandoMC608("Simulazione Portata 100%", MODBUS.Comandi.ENABLE_SIMUL, 100, 3, 1000);
        }

        /// <summary>
        /// The shared MODBUS read timeout is changed just for this command and then restored. For
        /// example, 2000 ms set at connect becomes 1000 ms during SendCMD and goes back to 2000 ms
        /// afterwards.
        /// </summary>
        private void ComandoMC608(string msg, MODBUS.Command_mdb _Objcomando, byte _valore,byte _ripetizioni, int timeout)
        {
            
            //attivo simulazione
            int tmp_timeout = MODBUS.Read_Timeout;
            MODBUS.Read_Timeout = timeout;
            // The value is written into the command object before sending, so SendCMD carries, for
            // example, 50 for the 50% button.
            _Objcomando.Valore = _valore;
            MODBUS.SendCMD(_Objcomando, _ripetizioni);
            MODBUS.Read_Timeout = tmp_timeout;
         }

        private void bt_info_Click(object sender, EventArgs e)
        {
            // Shows the localized IrDA help text.
            MessageBox.Show(Vocabolario.GetString("bt_infoIRDA"), "?", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void changed_connessione(object sender, EventArgs e)
        {
            // RS485 allows any listed baud rate and starts from 9600. IR through COM locks the
            // rate at 76800, the same value the constructor checks to reselect this mode. The IrDA
            // choice only changes the button caption and disables the COM settings, without
            // calling Modula_FORM.
            if (rb_485.Checked)
            {
                gb_setting_COM.Enabled = true;
                bt_CONNETTI.Text = Vocabolario.GetString("bt_CONNETTI");
                CB_START_BaudRate.Enabled = true;
                CB_START_BaudRate.Text = "9600";
                Modula_FORM();
            }
            else if (rb_IrCOM.Checked)
            {
                gb_setting_COM.Enabled = true;
                bt_CONNETTI.Text = Vocabolario.GetString("bt_CONNETTI");
                CB_START_BaudRate.Text = "76800";
                CB_START_BaudRate.Enabled = false;
                Modula_FORM();
            }
            else //Scarica
            {
                bt_CONNETTI.Text = Vocabolario.GetString("bt_SCARICA_ID");
                gb_setting_COM.Enabled = false;
            }
        }

        private void Selezione_COM_Click(object sender, MouseEventArgs e)
        {
            // The port list is rebuilt from the operating system's current names on every click,
            // replacing the previous entries. With no ports, the combo ends up empty.
            string[] ports = SerialPort.GetPortNames();
            CB_START_com.Items.Clear();
            foreach (string port in ports)
                    CB_START_com.Items.Add(port);
        }

        /// <summary>
        /// Unità tecniche FORM_start combo_box volume impulsi scelto
        /// </summary>
        private void cB_VolumeImpulsi_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected index is stored in FlowMeter and read back, so the combo shows the
            // index FlowMeter.Impulsi keeps. The volume text and unit label then follow that unit.
            FlowMeter.Impulsi.UT_Indice = (byte)cB_Impulsi_UT.SelectedIndex;
            cB_Impulsi_UT.SelectedIndex = (int)FlowMeter.Impulsi.UT_Indice;
            text_Impulsi_Volume.Text = FlowMeter.Impulsi.Volume_UT_corrente.ToString();
            lb_ut_VolImp.Text = FlowMeter.Impulsi.UT_Name;
        }

        /// <summary>
        /// Scrittura FORM seziona parametri
        /// </summary>
        public void bt_par_write_Click(object sender, EventArgs e)
        {
            // The parameters are written to the device only when the user confirms with OK. Cancel
            // changes nothing.
            dr = MessageBox.Show(Vocabolario.GetString("msg_Conferma_wr_EEPROM"),
                           Vocabolario.GetString("msg_Conferma_wr_EEPROM_title"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.OK)
            {
                ////Scrivi parametri INSERISCI
                writeparametriForm();
            }
        }

        /// <summary>
        /// Imposta timer, abilita disabilita bottonkey
        /// </summary>
        private void writeparametriForm()
        {
            // The parameter buttons are disabled during the write so a second click cannot start
            // another one; any exception is logged and shown, and the buttons are enabled again below.
            group_PulsParaEE.Enabled = false; //no clicked buttonkey
            //Task riconnessione device
            try
            {
                //Recupera paramentri
                ParametriRecuperaDaForm();

                //Scrivi in convertitore
                ParametriWrite();
                //Aggiorna FORM
                Modula_FORM();
                

            }
            catch (Exception ex)
            {
                // If reading the form values throws, ParametriWrite is not reached. On any
                // failure, Modula_FORM is skipped and the error is logged to debug and file and
                // shown in a message box.
                LogEventi.DEBUG_show(ex.ToString());
                LogEventi.LogEventFile(ex.ToString());
                MessageBox.Show(ex.Message, "MCE-Link", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            // Enables the parameter buttons again after both a successful and a failed write.
            group_PulsParaEE.Enabled = true; //abilita buttonkey
        }

    }
}
