/*
 * Drives the serial link to a flow converter through one SerialPort, framing each request as the
 * byte 187, a command byte, the two-byte address (high byte first) and a length or command byte.
 * EEPROM writes append the data and a one-byte additive checksum. EEPROM and RAM reads wait for a
 * reply of data length plus 6 header bytes plus 1 checksum byte, take the data from offset 6 and
 * verify it with CeckSum. Aggiorna_COM scans port names through IsPortAvailable and Ping_COM, and
 * Connessione opens a chosen port. The EEPROM routines open the port when needed and close it when
 * done, while Read_RAM_IrDA and Write_RAM neither open nor close it, so they need it already open.
 * Every transfer reports on the shared status strip and progress bar, and most failures are logged
 * through LogEventi and bump the counter kept as text in label_TimeOut.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using System.Resources;
using System.Drawing.Drawing2D;
using System.Data.SqlClient;
using System.Xml.Schema;
using System.Threading;


namespace MC608
{
    public partial class main : Form
    {
        private const byte Header_dati_TX = 6;
        /// <summary>
        /// Number of header bytes before the data in every read reply; the read routines use it
        /// both to size the expected reply and as the offset where data copying starts.
        /// </summary>
        private const byte Header_dati_RX = 6;
        /// <summary>
        /// Length of the single trailing checksum byte, added to every frame and reply size; for
        /// example a 4-byte read expects 4 + 6 + 1 = 11 bytes.
        /// </summary>
        private const byte Cecksum = 1;

        private DialogResult dr;                        
        private System.Resources.ResourceManager Vocabolario;       //per l'internazionalizzazione delle lingue
        private bool CalibrazioneZero = false;  //vale true quando si esegue la calibrazione                
        private bool SaveBackup = false;        //vale true quando si salva il file EEProm

        #region //*********************************** CONTROLLI ***************************//
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The one serial port used by every routine here; its PortName, ReadTimeout and open state
        /// carry over from call to call, so the order of calls decides which port a transfer uses
        /// and whether it is already open.
        /// </summary>
        private System.IO.Ports.SerialPort Seriale_IrDA;
        private System.Windows.Forms.StatusStrip statusStrip1;
        /// <summary>
        /// Progress bar reused by every transfer; each routine sets Maximum to its frame or reply
        /// size before writing Value and puts Value back to 0 at the end.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStripStatusLabel Com_BaudRate_label;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenu_File;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenu_Apri_conf;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenu_Salva_con;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenu_Info;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenu_Impostazioni;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenu_About;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.Label label_MODEL;
        private System.Windows.Forms.Label lb_Conv_Firmware;
        private System.Windows.Forms.Label label_FW;
        private System.Windows.Forms.Label lb_sens_model;
        private System.Windows.Forms.Label label_diametro_SENS;
        private System.Windows.Forms.Label lb_SENS_Diametro;
        private System.Windows.Forms.Label label_NOTE_SENS;
        private System.Windows.Forms.Label lb_SENS_Note;
        private System.Windows.Forms.Label lb_SENS_TuboVuoto;
        private System.Windows.Forms.Label lb_Conv_matricola;
        private System.Windows.Forms.Label label_matricola_CONV;
        private System.Windows.Forms.Label label_SN_CONV;
        private System.Windows.Forms.Label lb_Conv_serialNum;
        private System.Windows.Forms.GroupBox gB_sensore;
        private System.Windows.Forms.Label lb_SENS_Matricola;
        private System.Windows.Forms.Label label_Matricola_SENS;
        private System.Windows.Forms.GroupBox gB_convertitore;
        private System.Windows.Forms.CheckBox cB_TuboVuoto;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Timer timer_LETTURA;
        /// <summary>
        /// Its text serves as an error counter: catch blocks parse it with Convert.ToInt32 and
        /// write back the value plus one, so it must always hold a whole number.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel label_TimeOut;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenu_WebSite;
        /// <summary>
        /// Shows the current step of a transfer; after each change statusStrip1.Refresh() is called
        /// so the text and colour appear while the UI thread is blocked in Sleep calls.
        /// </summary>
        public System.Windows.Forms.ToolStripStatusLabel COM_StatusLabel;
        public System.Windows.Forms.ToolStripStatusLabel COM_PORT_Label;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenu_Lingua;
        private System.Windows.Forms.ToolStripComboBox CB_Setting_Lingua;
        private System.Windows.Forms.TabPage tab_Grafico;
        private NPlot.Windows.PlotSurface2D GraficoLog;
        private System.Windows.Forms.TabPage tab_DataLog;
        private System.Windows.Forms.GroupBox gB_scarica_datalog;
        private System.Windows.Forms.Button bt_LOG_ultimo;
        private System.Windows.Forms.Label lb_LOG_stop;
        private System.Windows.Forms.Label lb_LOG_start;
        private System.Windows.Forms.TextBox text_stop_log;
        private System.Windows.Forms.TextBox text_start_log;
        private System.Windows.Forms.Button bt_LOG_Scarica;
        private System.Windows.Forms.Button bt_LOG_Salva;
        private System.Windows.Forms.DataGridView dataGrid_datalog;
        private System.Windows.Forms.TabPage tab_FILTRI;
        private System.Windows.Forms.GroupBox group_RWfiltri;
        private System.Windows.Forms.Button bt_Filtri_Scrivi;
        private System.Windows.Forms.Button bt_Filtri_Leggi;
        private System.Windows.Forms.GroupBox groupBox_filtri;
        private System.Windows.Forms.Label lb_PeakOut_value;
        private System.Windows.Forms.Label lb_PeakCut_max;
        private System.Windows.Forms.Label lb_PeakCut_min;
        private System.Windows.Forms.TrackBar trackBar_PeakCut;
        private System.Windows.Forms.Label lb_ByPass_value;
        private System.Windows.Forms.Label lb_ByPass_max;
        private System.Windows.Forms.Label lb_byPass_min;
        private System.Windows.Forms.TrackBar trackBar_ByPass;
        private System.Windows.Forms.Label lb_CutOff_value;
        private System.Windows.Forms.Label lb_CutOff_max;
        private System.Windows.Forms.Label lb_CutOff_min;
        private System.Windows.Forms.TrackBar trackBar_CutOff;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.TabPage tab_LETTURA;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label FS_label;
        private System.Windows.Forms.Label Portata_text;
        private System.Windows.Forms.ProgressBar Portata_Bar;
        private System.Windows.Forms.Label Portata_unit_label;
        private System.Windows.Forms.GroupBox gB_Parziali;
        private System.Windows.Forms.Label ParzP_unit_label;
        private System.Windows.Forms.Button BT_Azzera_PP;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label ParzP_label;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label ParzN_unit_label;
        private System.Windows.Forms.Label ParzN_label;
        private System.Windows.Forms.GroupBox gB_Totalizzatori;
        private System.Windows.Forms.Label TOTN_label;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label TOTN_unit_label;
        private System.Windows.Forms.Label TOTP_label;
        private System.Windows.Forms.Label TOTP_unit_label;
        private System.Windows.Forms.TabControl tab_MENU;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button BT_Azzera_PN;
        private System.Windows.Forms.TextBox tB_Damping;
        private TH.WinComponents.Led led_RX;
        private TH.WinComponents.Led led_TX;
        private System.Windows.Forms.Label lb_perc_bar;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label_HW;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button bt_ResetDataLog;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_debug;
        private System.Windows.Forms.TabPage tab_MAIN;
        private System.Windows.Forms.GroupBox groupBox_MultiTaratura;
        private System.Windows.Forms.NumericUpDown numericUpDown_tarat;
        private System.Windows.Forms.GroupBox group_PulsParaEE;
        private System.Windows.Forms.Button bt_par_write;
        private System.Windows.Forms.Button bt_par_read;
        private System.Windows.Forms.GroupBox gB_Allarmi;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox text_AllPort_Max;
        private System.Windows.Forms.TextBox text_AllPort_min;
        private System.Windows.Forms.Label lb_AllMinPort;
        private System.Windows.Forms.Label lb_AllMaxPort;
        private System.Windows.Forms.GroupBox gB_LCD;
        private System.Windows.Forms.Label lb_LCD_contrasto;
        private System.Windows.Forms.TrackBar trackBar_contrasto;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TrackBar trackBar_light;
        private System.Windows.Forms.TextBox text_timeout_lcd;
        private System.Windows.Forms.Label lb_LCD_light;
        private System.Windows.Forms.Label lb_LCD_timeout;
        private System.Windows.Forms.GroupBox gB_Varie;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox comboBox_Lingua;
        private System.Windows.Forms.TextBox text_autoPow_Off;
        private System.Windows.Forms.Label lb_Lingua;
        private System.Windows.Forms.Label lb_AutoPowerOFF;
        private System.Windows.Forms.GroupBox gB_IO;
        private System.Windows.Forms.Label lb_DINsetup;
        private System.Windows.Forms.ComboBox cb_DINsetup;
        private System.Windows.Forms.Label lb_ut_VolImp;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox text_Freq_FS;
        private System.Windows.Forms.TextBox text_Impulsi_Durata;
        private System.Windows.Forms.Label lb_ModoAUX3;
        private System.Windows.Forms.ComboBox comboBox_ModoAux3;
        private System.Windows.Forms.TextBox text_Impulsi_Volume;
        private System.Windows.Forms.Label lb_frequenzaFS;
        private System.Windows.Forms.ComboBox cB_Impulsi_UT;
        private System.Windows.Forms.Label lb_Durata_impulso;
        private System.Windows.Forms.Label lb_Volume_impulsi;
        private System.Windows.Forms.Label lb_Volume_impulsi_UT;
        private System.Windows.Forms.GroupBox gB_UnitàTecniche;
        private System.Windows.Forms.ComboBox comboBox_VolumeTotaliz;
        private System.Windows.Forms.ComboBox comboBox_VolumePortata;
        private System.Windows.Forms.ComboBox comboBox_TempoPortata;
        private System.Windows.Forms.Label lb_volume_totalizz;
        private System.Windows.Forms.Label lb_volume_portata;
        private System.Windows.Forms.Label lb_tempo_portata;
        private System.Windows.Forms.GroupBox gB_Connessione;
        private System.Windows.Forms.RadioButton rb_IrDA;
        private System.Windows.Forms.RadioButton rb_485;
        private System.Windows.Forms.GroupBox gb_setting_COM;
        private System.Windows.Forms.TextBox tB_SlaveID;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label lb_protocollo;
        private System.Windows.Forms.Label lb_slaveID;
        private System.Windows.Forms.Label lb_BaudRate;
        private System.Windows.Forms.Label lb_Porta_com;
        /// <summary>
        /// Filled by Aggiorna_COM with each port name that could be opened before the scan stops.
        /// </summary>
        private System.Windows.Forms.ComboBox CB_START_com;
        private System.Windows.Forms.ComboBox CB_START_BaudRate;
        private System.Windows.Forms.Button bt_CONNETTI;
        private System.Windows.Forms.ToolStripStatusLabel toolStripLabel_FW_Vers;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_ver_BUS;
        private System.Windows.Forms.Panel panel_datalogTimer;
        private System.Windows.Forms.Button button_write_datalog;
        private System.Windows.Forms.Button button_read_datalog;
        private System.Windows.Forms.GroupBox groupBox_DataloggerTimer;
        private System.Windows.Forms.Label label_datalog_tb;
        private System.Windows.Forms.Label label_datalog_max;
        private System.Windows.Forms.Label label_datalog_min;
        private System.Windows.Forms.Label lb_datalogger;
        private System.Windows.Forms.TrackBar trackBar_datalogger;
        private System.Windows.Forms.Label label_average;
        private System.Windows.Forms.Label label_max_average;
        private System.Windows.Forms.Label label_min_average;
        private System.Windows.Forms.TrackBar trackBar_average;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label_temp_pcb;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label_date;
        private System.Windows.Forms.Label label_time;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ToolStripMenuItem toolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Acoppiamento_sensore;
        private System.Windows.Forms.ToolStripMenuItem serialLOGToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Collaudo;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label_temp_ext;
        private System.Windows.Forms.Button bt_sim100;
        private System.Windows.Forms.Button bt_sim0;
        private System.Windows.Forms.Button bt_sim50;
        private System.Windows.Forms.GroupBox groupB_timeout;
        private System.Windows.Forms.ToolStripMenuItem toolStripVerificator;
        private System.Windows.Forms.RadioButton rb_IrCOM;
        private System.Windows.Forms.Button bt_info;
        private System.Windows.Forms.ToolStripMenuItem rEPORTToolStripMenuItem;
        private System.Windows.Forms.TabPage HART;
        private System.Windows.Forms.GroupBox gB_taratura;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Button bt_ReadModifiche;
        private System.Windows.Forms.Button bt_ResN;
        private System.Windows.Forms.Button bt_ResP;
        private System.Windows.Forms.Button bt_Reset;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Button bt_Error;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Button bT_Damping;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Button bt_Fixed_mA;
        private System.Windows.Forms.Button bt_Cal_mA;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox tB_SendmA;
        private System.Windows.Forms.Button bt_Send_mA;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox tB_SetmA;
        private System.Windows.Forms.Button bt_SET_mA;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button bt_SyncClock;
        private System.Windows.Forms.PictureBox pictureBox_Lettura;
        private System.Windows.Forms.GroupBox groupBoxClock;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label_Press_ext;
        private System.Windows.Forms.Button bt_FS;
        private System.Windows.Forms.Button bt_AzziaZerCal;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label lb_PortataVelocità;
        private System.Windows.Forms.SaveFileDialog saveFileDialog2;
        private System.Windows.Forms.PictureBox pictureBox_logo;
        private System.Windows.Forms.RichTextBox richTextBoxInfo;
        private System.Windows.Forms.ToolStripMenuItem inviaConfigurazioneAConvertitoreToolStripMenuItem;
        private System.Windows.Forms.GroupBox gB_lineFreq;
        private System.Windows.Forms.RadioButton radioB_60;
        private System.Windows.Forms.RadioButton radioB_50;
        private MC608.DataBase.MC608_ReportDataSet mC608_ReportDataSet1;
        private MC608.DataBase.MC608_ReportDataSet mC608_ReportDataSet;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenu_Aggiorn_FW;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenu_Taratura;
        #endregion

        private const byte CMD3 = 3;
        private const byte CMD4 = 4;
        private const byte CMD16 = 16;
        private System.Data.DataTable DataLog_Table;

        #region //*********************************** FUNZIONI COMUNICAZIONE SERIALE IrDA ***************************//

        /// <summary>
        /// Scrive sulla EEPROM e conferma ricezione su COM1 del PC
        /// </summary>
        /// <param name="address">indirizzo modbus del parametro</param>
        /// <param name="lenght">numero di bytes di scrittura</param>
        /// <param name="buffer_tx">{cmd+11+address+lenght} (DATI)</param>

        private void Write_EEPROM_IrDA(short address, byte lenght, byte[] buffer_tx , byte repeat)
        {
            // Sends one framed write to the converter's EEPROM and waits only for the bytes to
            // leave the PC, reading no reply. The frame is lenght + 6 bytes: 187, 119, address
            // high, address low, lenght, the data, then the checksum. For address 300 and 4 data
            // bytes this gives 187, 1, 44, 4 around the command byte, then d0..d3 and the sum, 10
            // bytes in all. The port is opened here if closed and closed in finally, so a later
            // Read_RAM_IrDA or Write_RAM needs it reopened.
            try
            {
                // Only the first lenght bytes of buffer_tx are sent, so a longer array is
                // accepted; a shorter one ends the call before the port is touched, though finally
                // still resets the bar and closes the port.
                if (buffer_tx.Length < (lenght ))
                {
                    LogEventi.DEBUG_show("Array inferiore al parametro lunghezza dato");
                    return;
                }
                statusStrip1.Refresh();
                if (!Seriale_IrDA.IsOpen)
                {
                    COM_StatusLabel.Text = Vocabolario.GetString("msg_Irda_Connessione");
                    statusStrip1.Refresh();
                    try
                    {
                        // If the port cannot be opened the user is told and the call returns; the
                        // finally block then runs as on any other exit.
                        Seriale_IrDA.Open();
                    }
                    catch
                    {
                        COM_StatusLabel.Text = "";
                        statusStrip1.Refresh();
                        MessageBox.Show(Vocabolario.GetString("msg_Irda_no_rilevata"),
                            "IrDA", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                COM_StatusLabel.Text = Vocabolario.GetString("msg_Irda_InvioCDM");
                statusStrip1.Refresh();
                // Five header bytes, then the data at offset 5, then the checksum at index lenght
                // + 5.
                byte[] buffer_finale = new byte[lenght + 5 + Cecksum];     //byte invio dato (+5+cecksum)  
                byte checksum = 0, i;

                // The checksum is the byte sum of the data alone, wrapping modulo 256, the same
                // rule CeckSum applies to replies; for data bytes 200 and 100 it is 300 - 256 =
                // 44.
                for (int j = 0; j < (lenght); j++)  //checksum
                {
                    checksum += buffer_tx[j];
                }
                buffer_finale[0] = 187;                                  //(INIT) 
                buffer_finale[1] = 119;                                  //(WREE) 
                // The short address goes out high byte first: address 300 gives 1 here and 44 on
                // the next line.
                buffer_finale[2] = (byte)(address / 256);                               
                buffer_finale[3] = (byte)(address);
                buffer_finale[4] = lenght;
                buffer_finale[(lenght + 5)] = checksum;                                 //cecksum (aggiornato per ogni invio)
                System.Array.Copy(buffer_tx, 0, buffer_finale, 5, lenght);      //carica array

                //progress bar
                toolStripProgressBar1.Maximum = buffer_finale.Length;
                toolStripProgressBar1.Minimum = 0;
                // Clearing both buffers drops stale bytes from an earlier exchange before the new
                // frame is queued.
                Seriale_IrDA.DiscardInBuffer();                                     //puliza buffer trasmissione e ricezione
                Seriale_IrDA.DiscardOutBuffer();
                Seriale_IrDA.Write(buffer_finale, 0, buffer_finale.Length);        //INVIO Dati

                // Polls every 100 ms until the output buffer drains or the counter passes
                // Impostazioni.TimeOut_TXDATI_Irda, so the wait lasts at most about (limit + 1) ×
                // 100 ms; the bar shows the bytes still to write, counting down, and the success
                // message follows either way.
                for (i = 0; (Seriale_IrDA.BytesToWrite > 0) && ((i) <= (Impostazioni.TimeOut_TXDATI_Irda)); i++)     // carica e fai progress bar aspetta finchè non ha trasmesso tutti i byte
                {
                    toolStripProgressBar1.Value = Seriale_IrDA.BytesToWrite;
                    COM_StatusLabel.Text = Vocabolario.GetString("msg_Irda_invio_dati") + Seriale_IrDA.BytesToWrite;
                    statusStrip1.Refresh();
                    System.Threading.Thread.Sleep(100);
                }
                COM_StatusLabel.Text = Vocabolario.GetString("msg_Irda_Invio_OK");
                COM_StatusLabel.BackColor = Color.LimeGreen;
                statusStrip1.Refresh();
                // The green success state stays for half a second before the label goes back to
                // blank and grey.
                System.Threading.Thread.Sleep(500);
                COM_StatusLabel.Text = "";
                COM_StatusLabel.BackColor = Color.LightGray;
                statusStrip1.Refresh();
            }
            catch (TimeoutException exc)
            {
                // Only TimeoutException is handled here; any other exception leaves the method
                // once the finally block has run.
                label_TimeOut.Text = (Convert.ToInt32(label_TimeOut.Text) + 1).ToString();
                LogEventi.LogEventFile(exc.ToString());
                LogEventi.DEBUG_show(exc.ToString());
                COM_StatusLabel.Text = "Error TX EE";
                statusStrip1.Refresh();
            }
            finally
            {
                // Runs on every exit path, including the early returns, so each call ends with the
                // port closed and the bar at 0.
                toolStripProgressBar1.Value = 0;
                System.Threading.Thread.Sleep(100);
                Seriale_IrDA.Close();
            }

        }

        /// <summary>
        /// rispetta il protocollo di comunicazione della memoria RAM
        /// </summary>
        /// <param name="address"> da 0 in poi</param>
        /// <param name="lenght">quanti bytes si vogliono leggere 1(min) 16(max)</param>
        /// <returns>ritorna un array con x = lunghezza (x<=16)</returns>
        public byte[] Read_RAM_IrDA(short address, byte lenght)
        {
            // Reads lenght bytes of converter RAM starting at address and returns them in a new
            // array of exactly lenght bytes. It neither opens nor closes the port, so it relies on
            // an earlier Connessione or a successful Aggiorna_COM scan having left the port open.
            // A failed checksum or a caught exception yields an array whose first byte is set to
            // 0; that is the only failure mark the caller receives.
            byte[] buffer_rx;
            byte[] buffer_RAM_rx = new byte[lenght];
            byte[] buffer_RAM_tx = new byte[6 + Cecksum]; //6+cecksum
            try
            {
                Seriale_IrDA.DiscardInBuffer();
                Seriale_IrDA.DiscardOutBuffer();
                // Expected reply size is data plus 6 header bytes plus 1 checksum byte: reading 4
                // bytes waits for 4 + 6 + 1 = 11 bytes.
                int buffer_lenght = (lenght + Header_dati_RX + Cecksum );
                buffer_rx = new byte[buffer_lenght];
                // The request array takes the reply length, but only its first 6 bytes are written
                // to the port.
                buffer_RAM_tx = new byte[buffer_lenght];
                //progress bar
                toolStripProgressBar1.Minimum = 0;
                toolStripProgressBar1.Maximum = buffer_lenght;

                buffer_RAM_tx[0] = 187;                                 //(INIT)
                buffer_RAM_tx[1] = 17;                                  //(READ RAM)
                buffer_RAM_tx[2] = (byte)(address / 256);               
                buffer_RAM_tx[3] = (byte)(address);                    //
                buffer_RAM_tx[4] = lenght;                             //
                // The sixth request byte is 0 here, while Read_EEPROM_IrDA sends 1 in the same
                // position.
                buffer_RAM_tx[5] = 0;
                Seriale_IrDA.Write(buffer_RAM_tx, 0, 6);
                toolStripProgressBar1.Value = 6;
                //wait RX
                byte volte = 0;
                // This ReadTimeout applies to the Read below and stays set on the shared port for
                // later calls.
                Seriale_IrDA.ReadTimeout = Impostazioni.TimeOut_ms_Irda;
                // Polls every 100 ms while fewer than the expected bytes have arrived, up to
                // Impostazioni.TimeOut_RXDATI_Irda + 1 times; when the limit is reached the code
                // goes on and reads whatever has come.
                while ((Seriale_IrDA.BytesToRead < buffer_lenght) && (volte <= Impostazioni.TimeOut_RXDATI_Irda))
                {
                    toolStripProgressBar1.Value = Seriale_IrDA.BytesToRead;
                    System.Threading.Thread.Sleep(100);
                    ++volte;
                }
                //lettura dati ricevuti
                Seriale_IrDA.Read(buffer_rx, 0, Seriale_IrDA.BytesToRead);
                byte checksum = buffer_rx[(buffer_rx.Length - 1)];                   // l'ultimo byte non lo considero perchè è il gruppo di cks
                //segmento dati
                System.Array.Copy(buffer_rx, Header_dati_RX, buffer_RAM_rx, 0, (int)(lenght));
                System.Threading.Thread.Sleep(10);
                toolStripProgressBar1.Value = 0;
                // buffer_RAM_rx is exactly lenght bytes long, so the sum in CeckSum covers
                // precisely the data bytes.
                if (CeckSum(buffer_RAM_rx, checksum)) //conteggio del checksum
                {
                    return buffer_RAM_rx;
                }
                else
                {
                    buffer_RAM_rx[0] = 0;   //empty buffer
                    return buffer_RAM_rx;   //empty buffer
                }
            }
            catch (Exception exc)
            {
                // Same outcome as a bad checksum: the counter goes up, the error is logged and the
                // returned array has its first byte cleared.
                label_TimeOut.Text = (Convert.ToInt32(label_TimeOut.Text) + 1).ToString();
                LogEventi.LogEventFile(exc.ToString());
                LogEventi.DEBUG_show(exc.ToString());
                toolStripProgressBar1.Value = 0;
                buffer_RAM_rx[0] = 0;
                return buffer_RAM_rx;
            }
        }

        /// <summary>
        /// Legge contenuti Parametri EEPROM
        /// </summary>
        /// <param name="address">indirizzo modbus del parametro</param>
        /// <param name="rx_lenght">numero di bytes di lettura</param>
        /// <returns>Array[dimensione_bytes]</returns>
        public bool Read_EEPROM_IrDA(short address, byte rx_lenght)
        {
            // Reads rx_lenght bytes of converter EEPROM at address and, only when the checksum
            // matches, copies them into FlowMeter.Parametri_EE_byte at the same offset, so that
            // array mirrors device memory by address; the return value says whether the copy
            // happened. Unlike Read_RAM_IrDA it opens the port if needed, closes it in finally and
            // waits a fixed 2 seconds before polling.
            byte[] buffer_rx, rxburr;
            // Sized address + rx_lenght, though only its first rx_lenght bytes are filled; for
            // address 300 and 4 bytes it has 304 elements.
            byte[] buffer_finale_seriale_RX = new byte[(int)(address + rx_lenght)];
            byte[] buffer_tx = new byte[6];              //6 byte di comando
            try
            {
                COM_StatusLabel.Text = Vocabolario.GetString("msg_Irda_ScaricoParametri");
                statusStrip1.Refresh();
                //invio
                if (!Seriale_IrDA.IsOpen)
                {
                    COM_StatusLabel.Text = Vocabolario.GetString("msg_Irda_Connessione");
                    statusStrip1.Refresh();
                    Seriale_IrDA.Open();
                }
                Seriale_IrDA.DiscardInBuffer();
                Seriale_IrDA.DiscardOutBuffer();
                // Reply length as in Read_RAM_IrDA: data, 6 header bytes and 1 checksum byte.
                int buffer_lenght = (rx_lenght + Header_dati_RX + Cecksum );
                buffer_rx = new byte[buffer_lenght];
                // rxburr has the full reply length but receives only the data; its remaining bytes
                // stay 0 and so add nothing to the sum in CeckSum.
                rxburr = new byte[buffer_lenght];
                //progress bar
                toolStripProgressBar1.Minimum = 0;
                toolStripProgressBar1.Maximum = buffer_lenght;

                COM_StatusLabel.Text = Vocabolario.GetString("msg_Irda_RDEE");
                buffer_tx[0] = (byte) 187;                      //(InIT)
                buffer_tx[1] = (byte) (51);                     //(RDEE)
                buffer_tx[2] = (byte) (address / 256);          
                buffer_tx[3] = (byte) (address);                //
                buffer_tx[4] = rx_lenght;                       
                buffer_tx[5] = (byte) 1;                        
                Seriale_IrDA.Write(buffer_tx, 0, 6);
                // A fixed 800 ms read timeout, independent of Impostazioni, which stays on the
                // port object until another routine changes it.
                Seriale_IrDA.ReadTimeout = 800;

                //RX
                byte volte = 0, limit = 100;
                // Time allowed for the reply: this 2 s pause, then up to 101 polls of 100 ms,
                // about 12 s in all before the timeout test.
                System.Threading.Thread.Sleep(2000);
                while ((Seriale_IrDA.BytesToRead < ( buffer_lenght)) && (volte <= limit))
                {
                    toolStripProgressBar1.Value = Seriale_IrDA.BytesToRead;
                    System.Threading.Thread.Sleep(100);
                    // The label turns yellow-green once any reply byte arrives, and its text shows
                    // the byte count and the poll counter.
                    if (Seriale_IrDA.BytesToRead > 0) COM_StatusLabel.BackColor = Color.GreenYellow;
                    COM_StatusLabel.Text = "Download ID : RX " + Seriale_IrDA.BytesToRead + " ." + volte;
                    statusStrip1.Refresh();
                    ++volte;
                }
                // A full timeout leaves the counter at 101, which this test catches; the method
                // returns false and finally closes the port.
                if (volte >= limit)
                {
                    COM_StatusLabel.Text = "Time out RX Irda";
                    COM_StatusLabel.BackColor = Color.Red;
                    return false;
                }
                // If more bytes are waiting than buffer_rx can hold, this Read throws and the
                // catch block returns false.
                Seriale_IrDA.Read(buffer_rx, 0, Seriale_IrDA.BytesToRead);
                // Index buffer_lenght - 1 equals rx_lenght + 6, the byte right after the data.
                byte checksum = buffer_rx[(buffer_lenght - 1)];                   // l'ultimo byte non lo considero perchè è il gruppo di cks
                System.Array.Copy(buffer_rx, Header_dati_RX, buffer_finale_seriale_RX, 0, rx_lenght);
                System.Array.Copy(buffer_rx, Header_dati_RX, rxburr, 0, rx_lenght);
                System.Threading.Thread.Sleep(10);
                toolStripProgressBar1.Value = 0;
                // A mismatch returns false and leaves FlowMeter.Parametri_EE_byte untouched.
                if (CeckSum(  rxburr, checksum))
                {
                    System.Threading.Thread.Sleep(100);
                    COM_StatusLabel.Text = "CKS OK";
                    // Reading 4 bytes at address 300 fills elements 300 to 303 of the shared
                    // array.
                    System.Array.Copy(buffer_finale_seriale_RX, 0, FlowMeter.Parametri_EE_byte, address, rx_lenght);
                    return true;
                }
                else return false;
            }
            catch (Exception exc)
            {
                label_TimeOut.Text = (Convert.ToInt32(label_TimeOut.Text) + 1).ToString();
                toolStripProgressBar1.Value = 0;
                // cks_OK on the FlowMeter instance is cleared only on this exception path; the
                // checksum-mismatch path returns false without changing it.
                FlowMeter.Inst.cks_OK = false;
                LogEventi.LogEventFile(exc.ToString());
                LogEventi.DEBUG_show(exc.ToString());
                return false;
            }
            finally
            {
                // Runs after every return, so the status label is blanked and the port closed on
                // success as well.
                COM_StatusLabel.Text = "                ";
                COM_StatusLabel.BackColor = Color.LightGray;
                Seriale_IrDA.Close();
            }
        }

        /// <summary>
        /// Scrive Memoria RAM e ritorna 
        /// </summary>
        /// <param name="address">indirizzo modbus del parametro</param>
        /// <param name="command">Command comprensiva delle seguenti funzioni:
        /// // XX = (1) rst part.pos e totale
        ///      (2) restet parziale neg
        ///      (3) aria live
        ///      (4) rampa
        ///      (5) send mA
        ///      (6) set mA
        ///      (7) IDfullscale impulsi
        ///      (13) conferma ricezione dal conv.
        ///      (20) azzera ZEROCAL
        ///      (21) set pressione esterna
        ///      (22) Auto ZEROCAL
        /// </param>
        public void Write_RAM(short address, byte command)
        {
            // Sends a 5-byte command to converter RAM, namely 187, 85, address high, address low
            // and one of the command codes listed above, then waits for a 6-byte answer. Like
            // Read_RAM_IrDA it expects the port to be open already and leaves it open. It returns
            // nothing, so failures show only in the log and, for timeouts, in the label_TimeOut
            // counter.
            byte[] buffer_rx = new byte[6];
            byte[] buffer_RAM_tx = new byte[6];
            try
            {
                Seriale_IrDA.DiscardInBuffer();
                Seriale_IrDA.DiscardOutBuffer();
                int buffer_lenght = 6;
                toolStripProgressBar1.Minimum = 0;
                toolStripProgressBar1.Maximum = buffer_lenght;
                buffer_RAM_tx[0] = 187;
                buffer_RAM_tx[1] = 85;
                buffer_RAM_tx[2] = (byte)(address / 256);
                buffer_RAM_tx[3] = (byte)(address);
                buffer_RAM_tx[4] = command;

                // Bytes go out one at a time with a 1 ms pause between them; the sixth array
                // element is never sent.
                for (byte j = 0; j < 5; j++)
                {
                    Seriale_IrDA.Write(buffer_RAM_tx, j, 1);
                    System.Threading.Thread.Sleep(1);
                }
                System.Threading.Thread.Sleep(100);
                toolStripProgressBar1.Value = 1;
                byte volte = 0;
                // Polls every 100 ms until 6 reply bytes are waiting or
                // Impostazioni.TimeOut_RXDATI_Irda + 1 polls have passed.
                while ((Seriale_IrDA.BytesToRead < (buffer_lenght)) && (volte <= Impostazioni.TimeOut_RXDATI_Irda))
                {
                    toolStripProgressBar1.Value = Seriale_IrDA.BytesToRead;
                    System.Threading.Thread.Sleep(100);
                    ++volte;
                }
                // The timeout is set only after the wait loop, just before the single Read of the
                // answer.
                Seriale_IrDA.ReadTimeout = Impostazioni.TimeOut_ms_Irda;
                Seriale_IrDA.Read(buffer_rx, 0, Seriale_IrDA.BytesToRead);
            }
            catch (TimeoutException exc)
            {
                label_TimeOut.Text = (Convert.ToInt32(label_TimeOut.Text) + 1).ToString();
                LogEventi.LogEventFile(exc.ToString());
                LogEventi.DEBUG_show(exc.ToString());
                toolStripProgressBar1.Value = 0;
            }
            catch (Exception exc)
            {
                LogEventi.LogEventFile(exc.ToString());
                LogEventi.DEBUG_show(exc.ToString());
                toolStripProgressBar1.Value = 0;
            }
        }

        /// <summary>
        /// Controlla il checksum ricevuto
        /// </summary>
        /// <param name="buffer_rx">Dati</param>
        /// <param name="Checksum">cks somma byte di dati</param>
        /// <returns>bool</returns>

       private bool CeckSum(byte[] buffer_rx, byte Checksum)    // CICLO MESSAGGIO  
        {
            // Adds every byte of the array with byte wraparound and compares the result with
            // Checksum; an empty array sums to 0, so it passes only when Checksum is 0. Callers
            // must pass just the data, or data padded with zeros, because any other byte would
            // change the sum.
            try
            {
                byte cks = 0;
                for (int i = 0; i < buffer_rx.Length; i++)
                {
                    cks += buffer_rx[i];
                }
                if (cks == Checksum) 
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception exc)
            {
                LogEventi.LogEventFile(exc.ToString());
                LogEventi.DEBUG_show(exc.ToString());
                return false;
            }
        }
        #endregion

        #region //*************************  FUNZIONI AUSILIARIE PER COMUNICAZIONE IRDA **************************//
        /// <summary>
        /// Scansiona tutte le COM e ritorna le connesse
        /// </summary>
        private void Aggiorna_COM(bool connection_request)
        {
            // Scans COM0 up to COM(Impostazioni.N_Max_COM - 1), listing each port that opens in
            // CB_START_com and pinging it. With connection_request true the scan stops at the
            // first port whose ping succeeds and leaves that port open. Otherwise each port is
            // closed after its ping, so the scan only fills the list.
            CB_START_com.Items.Clear();
            toolStripProgressBar1.Minimum = 0;
            toolStripProgressBar1.Maximum = Impostazioni.N_Max_COM;
            // Closed first because IsPortAvailable changes PortName, which SerialPort refuses
            // while the port is open.
            Seriale_IrDA.Close();
            for (byte i = 0; i < Impostazioni.N_Max_COM; i++)
            {
                toolStripProgressBar1.Value = i;
                try
                {
                    Seriale_IrDA.PortName = ("COM" + i);
                    COM_PORT_Label.Text = "COM" + i;
                    if (connection_request)
                    {
                        COM_StatusLabel.Text = "Find...";
                        COM_StatusLabel.BackColor = Color.Orange; statusStrip1.Refresh();
                    }
                    if (IsPortAvailable(Seriale_IrDA.PortName))
                    {
                        CB_START_com.Items.Add(Seriale_IrDA.PortName);
                        // Ping_COM is evaluated first, so the device is pinged even when
                        // connection_request is false; only the break depends on the flag.
                        if (Ping_COM() && connection_request)
                        {
                            COM_StatusLabel.Text = "Recognized";                            
                            COM_StatusLabel.BackColor = Color.LimeGreen;
                            statusStrip1.Refresh();
                            // Leaving the loop here skips the Close, so the recognized port stays
                            // open and its name stays in COM_PORT_Label.
                            break;                            
                        }
                        else
                            Seriale_IrDA.Close();

                    }
                    else
                    {
                        if (connection_request)
                        {
                            COM_StatusLabel.Text = "ERROR";
                            COM_StatusLabel.BackColor = Color.Red;
                            statusStrip1.Refresh();
                        }   
                    }
                }
                catch(Exception exc)
                {
                    // A failure on one port name is logged and the scan goes on with the next.
                    COM_StatusLabel.Text = "Er Agg.COM";
                    LogEventi.LogEventFile(exc.ToString());
                    LogEventi.DEBUG_show(exc.ToString());
                }
            }
            toolStripProgressBar1.Value = 0;
            // When no port was left open the label falls back to the plain text COM.
            if(!Seriale_IrDA.IsOpen)
            COM_PORT_Label.Text = "COM";
        }


        /// <summary>
        /// Connette Porta Seriale
        /// </summary>
        /// <param name="COM_port">"COMxxxx"</param>
        public bool Connessione(string COM_port)
        {

            // Reopens the shared port on the given name and clears both buffers, returning true
            // once it reports open; on any exception it shows the full error text in a message
            // box, logs it and returns false.
            try
            {
                if (Seriale_IrDA.IsOpen) Seriale_IrDA.Close();
                // Busy-waits with no timeout until the port reports closed, since PortName cannot
                // change while it is open.
                while (Seriale_IrDA.IsOpen) { }
                Seriale_IrDA.PortName = COM_port;
                Seriale_IrDA.Open();
                Seriale_IrDA.DiscardInBuffer();
                Seriale_IrDA.DiscardOutBuffer();
                while (!Seriale_IrDA.IsOpen) { }
                return (true);
            }
            catch (IOException exc)
            {
                MessageBox.Show(exc.ToString());
                LogEventi.LogEventFile(exc.ToString());
                return (false);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
                LogEventi.LogEventFile(exc.ToString());
                return (false);
            }
        }
        








        /// <summary>
        /// Ritorna lo stato della connessione IrDA
        /// </summary>
        /// <returns>Connesso (true) Non Connesso (false)</returns>
        public bool Ping_COM()
        {
            // Sends the 6-byte probe 187, 153, 3, 4, 5, 6 and judges the link by the first reply
            // byte alone, where 221 means connected. The result goes into
            // FlowMeter.Tipo_Connessione: Connesso_IrDA on a match, Connessione_persa when a
            // different byte comes back, or Non_Connesso on an exception such as a read timeout.
            // Only that last case closes the port.
            byte[] buffer_ping_tx = new byte[10];
            byte[] buffer_ping_rx = new byte[10];
            try
            {
                COM_PORT_Label.Text = Seriale_IrDA.PortName;
                COM_StatusLabel.Text = "Ping...";
                statusStrip1.Refresh();
                Seriale_IrDA.DiscardInBuffer();
                Seriale_IrDA.DiscardOutBuffer();
                buffer_ping_tx[0] = 187;
                buffer_ping_tx[1] = 153;
                buffer_ping_tx[2] = 3;
                buffer_ping_tx[3] = 4;
                buffer_ping_tx[4] = 5;
                buffer_ping_tx[5] = 6;
                Seriale_IrDA.Write(buffer_ping_tx, 0, 6);
                // Read blocks up to 3 s for the first byte and may return fewer than 6; bytes not
                // received stay 0 in buffer_ping_rx, and this timeout stays on the port
                // afterwards.
                Seriale_IrDA.ReadTimeout = 3000;
                System.Threading.Thread.Sleep(100);
                Seriale_IrDA.Read(buffer_ping_rx, 0, 6);
                if (buffer_ping_rx[0] == 221)
                {                    
                    COM_StatusLabel.BackColor = Color.GreenYellow;
                    statusStrip1.Refresh();
                    FlowMeter.Tipo_Connessione = FlowMeter.Comunicazione.Connesso_IrDA; //connesso
                    return true;
                }
                else
                {
                    COM_StatusLabel.BackColor = Color.Purple;
                    statusStrip1.Refresh();
                    FlowMeter.Tipo_Connessione = FlowMeter.Comunicazione.Connessione_persa;
                    System.Threading.Thread.Sleep(100);
                    return false;
                }
            }
            catch (Exception )
            {
                COM_StatusLabel.Text = "Err. Ping";
                Seriale_IrDA.Close();
                FlowMeter.Tipo_Connessione = FlowMeter.Comunicazione.Non_Connesso;//non connesso
                return (false);
            }
            finally
            {
                // A short pause and a refresh on every exit path so the final colour or text
                // becomes visible.
                System.Threading.Thread.Sleep(40);
                statusStrip1.Refresh();
            }
        }

        /// <summary>
        /// verifica se la porta è disponibile
        /// </summary>
        /// <param name="COM_name"></param>
        /// <returns></returns>
        public bool IsPortAvailable(string COM_name)
        {
            // Treats a port as available when Open succeeds and leaves it open in that case, so
            // the caller must close it before trying another name. ReadTimeout is lowered to 10 ms
            // for the attempt and restored in finally whatever the outcome.
            COM_StatusLabel.BackColor = Color.LightGray;
            int temp = Seriale_IrDA.ReadTimeout;
            Seriale_IrDA.ReadTimeout = 10;
            try
            {
                // If the port is already open, setting PortName throws and the method reports
                // false even for a usable port.
                Seriale_IrDA.PortName = COM_name;
                COM_StatusLabel.Text = "Opening...";
                statusStrip1.Refresh();
                Seriale_IrDA.Open();
                while (!Seriale_IrDA.IsOpen) { }
                return (true);
            }
            catch (Exception )
            {
                return (false);
            }
            finally
            {
                COM_StatusLabel.Text = "         ";
                Seriale_IrDA.ReadTimeout = temp;
                statusStrip1.Refresh();
            }
        }
        #endregion



    }

}
