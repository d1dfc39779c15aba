namespace MC608
{
    partial class main
    {
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenu_Esci;

        /// <summary>
        /// Crea i controlli della finestra principale e collega i loro eventi
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Seriale_IrDA = new System.IO.Ports.SerialPort(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.Com_BaudRate_label = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenu_File = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenu_Apri_conf = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenu_Salva_con = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenu_Info = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenu_Impostazioni = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenu_About = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.label_MODEL = new System.Windows.Forms.Label();
            this.lb_Conv_Firmware = new System.Windows.Forms.Label();
            this.label_FW = new System.Windows.Forms.Label();
            this.lb_sens_model = new System.Windows.Forms.Label();
            this.label_diametro_SENS = new System.Windows.Forms.Label();
            this.lb_SENS_Diametro = new System.Windows.Forms.Label();
            this.label_NOTE_SENS = new System.Windows.Forms.Label();
            this.lb_SENS_Note = new System.Windows.Forms.Label();
            this.lb_SENS_TuboVuoto = new System.Windows.Forms.Label();
            this.lb_Conv_matricola = new System.Windows.Forms.Label();
            this.label_matricola_CONV = new System.Windows.Forms.Label();
            this.label_SN_CONV = new System.Windows.Forms.Label();
            this.lb_Conv_serialNum = new System.Windows.Forms.Label();
            this.gB_sensore = new System.Windows.Forms.GroupBox();
            this.lb_SENS_Matricola = new System.Windows.Forms.Label();
            this.label_Matricola_SENS = new System.Windows.Forms.Label();
            this.gB_convertitore = new System.Windows.Forms.GroupBox();
            this.cB_TuboVuoto = new System.Windows.Forms.CheckBox();
            this.label49 = new System.Windows.Forms.Label();
            this.timer_LETTURA = new System.Windows.Forms.Timer(this.components);
            this.label_TimeOut = new System.Windows.Forms.ToolStripStatusLabel();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.ToolStripMenu_WebSite = new System.Windows.Forms.ToolStripMenuItem();
            this.COM_StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.COM_PORT_Label = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripMenu_Lingua = new System.Windows.Forms.ToolStripMenuItem();
            this.CB_Setting_Lingua = new System.Windows.Forms.ToolStripComboBox();
            this.tab_Grafico = new System.Windows.Forms.TabPage();
            this.GraficoLog = new NPlot.Windows.PlotSurface2D();
            this.tab_DataLog = new System.Windows.Forms.TabPage();
            this.gB_scarica_datalog = new System.Windows.Forms.GroupBox();
            this.bt_LOG_ultimo = new System.Windows.Forms.Button();
            this.lb_LOG_stop = new System.Windows.Forms.Label();
            this.lb_LOG_start = new System.Windows.Forms.Label();
            this.text_stop_log = new System.Windows.Forms.TextBox();
            this.text_start_log = new System.Windows.Forms.TextBox();
            this.bt_LOG_Scarica = new System.Windows.Forms.Button();
            this.bt_LOG_Salva = new System.Windows.Forms.Button();
            this.dataGrid_datalog = new System.Windows.Forms.DataGridView();
            this.tab_FILTRI = new System.Windows.Forms.TabPage();
            this.group_RWfiltri = new System.Windows.Forms.GroupBox();
            this.bt_Filtri_Scrivi = new System.Windows.Forms.Button();
            this.bt_Filtri_Leggi = new System.Windows.Forms.Button();
            this.groupBox_filtri = new System.Windows.Forms.GroupBox();
            this.lb_PeakOut_value = new System.Windows.Forms.Label();
            this.lb_PeakCut_max = new System.Windows.Forms.Label();
            this.lb_PeakCut_min = new System.Windows.Forms.Label();
            this.trackBar_PeakCut = new System.Windows.Forms.TrackBar();
            this.lb_ByPass_value = new System.Windows.Forms.Label();
            this.lb_ByPass_max = new System.Windows.Forms.Label();
            this.lb_byPass_min = new System.Windows.Forms.Label();
            this.trackBar_ByPass = new System.Windows.Forms.TrackBar();
            this.lb_CutOff_value = new System.Windows.Forms.Label();
            this.lb_CutOff_max = new System.Windows.Forms.Label();
            this.lb_CutOff_min = new System.Windows.Forms.Label();
            this.trackBar_CutOff = new System.Windows.Forms.TrackBar();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.tab_LETTURA = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.FS_label = new System.Windows.Forms.Label();
            this.Portata_text = new System.Windows.Forms.Label();
            this.Portata_Bar = new System.Windows.Forms.ProgressBar();
            this.Portata_unit_label = new System.Windows.Forms.Label();
            this.gB_Parziali = new System.Windows.Forms.GroupBox();
            this.ParzP_unit_label = new System.Windows.Forms.Label();
            this.BT_Azzera_PP = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.ParzP_label = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.ParzN_unit_label = new System.Windows.Forms.Label();
            this.ParzN_label = new System.Windows.Forms.Label();
            this.gB_Totalizzatori = new System.Windows.Forms.GroupBox();
            this.TOTN_label = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.TOTN_unit_label = new System.Windows.Forms.Label();
            this.TOTP_label = new System.Windows.Forms.Label();
            this.TOTP_unit_label = new System.Windows.Forms.Label();
            this.tab_MENU = new System.Windows.Forms.TabControl();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.BT_Azzera_PN = new System.Windows.Forms.Button();
            this.tB_Damping = new System.Windows.Forms.TextBox();
            this.led_RX = new TH.WinComponents.Led();
            this.led_TX = new TH.WinComponents.Led();
            this.lb_perc_bar = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label_HW = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.bt_ResetDataLog = new System.Windows.Forms.Button();
            this.toolStripStatusLabel_debug = new System.Windows.Forms.ToolStripStatusLabel();
            this.tab_MAIN = new System.Windows.Forms.TabPage();
            this.groupBox_MultiTaratura = new System.Windows.Forms.GroupBox();
            this.numericUpDown_tarat = new System.Windows.Forms.NumericUpDown();
            this.group_PulsParaEE = new System.Windows.Forms.GroupBox();
            this.bt_par_write = new System.Windows.Forms.Button();
            this.bt_par_read = new System.Windows.Forms.Button();
            this.gB_Allarmi = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.text_AllPort_Max = new System.Windows.Forms.TextBox();
            this.text_AllPort_min = new System.Windows.Forms.TextBox();
            this.lb_AllMinPort = new System.Windows.Forms.Label();
            this.lb_AllMaxPort = new System.Windows.Forms.Label();
            this.gB_LCD = new System.Windows.Forms.GroupBox();
            this.lb_LCD_contrasto = new System.Windows.Forms.Label();
            this.trackBar_contrasto = new System.Windows.Forms.TrackBar();
            this.label20 = new System.Windows.Forms.Label();
            this.trackBar_light = new System.Windows.Forms.TrackBar();
            this.text_timeout_lcd = new System.Windows.Forms.TextBox();
            this.lb_LCD_light = new System.Windows.Forms.Label();
            this.lb_LCD_timeout = new System.Windows.Forms.Label();
            this.gB_Varie = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.comboBox_Lingua = new System.Windows.Forms.ComboBox();
            this.text_autoPow_Off = new System.Windows.Forms.TextBox();
            this.lb_Lingua = new System.Windows.Forms.Label();
            this.lb_AutoPowerOFF = new System.Windows.Forms.Label();
            this.gB_IO = new System.Windows.Forms.GroupBox();
            this.lb_DINsetup = new System.Windows.Forms.Label();
            this.cb_DINsetup = new System.Windows.Forms.ComboBox();
            this.lb_ut_VolImp = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.text_Freq_FS = new System.Windows.Forms.TextBox();
            this.text_Impulsi_Durata = new System.Windows.Forms.TextBox();
            this.lb_ModoAUX3 = new System.Windows.Forms.Label();
            this.comboBox_ModoAux3 = new System.Windows.Forms.ComboBox();
            this.text_Impulsi_Volume = new System.Windows.Forms.TextBox();
            this.lb_frequenzaFS = new System.Windows.Forms.Label();
            this.cB_Impulsi_UT = new System.Windows.Forms.ComboBox();
            this.lb_Durata_impulso = new System.Windows.Forms.Label();
            this.lb_Volume_impulsi = new System.Windows.Forms.Label();
            this.lb_Volume_impulsi_UT = new System.Windows.Forms.Label();
            this.gB_UnitàTecniche = new System.Windows.Forms.GroupBox();
            this.comboBox_VolumeTotaliz = new System.Windows.Forms.ComboBox();
            this.comboBox_VolumePortata = new System.Windows.Forms.ComboBox();
            this.comboBox_TempoPortata = new System.Windows.Forms.ComboBox();
            this.lb_volume_totalizz = new System.Windows.Forms.Label();
            this.lb_volume_portata = new System.Windows.Forms.Label();
            this.lb_tempo_portata = new System.Windows.Forms.Label();
            this.gB_Connessione = new System.Windows.Forms.GroupBox();
            this.rb_IrDA = new System.Windows.Forms.RadioButton();
            this.rb_485 = new System.Windows.Forms.RadioButton();
            this.gb_setting_COM = new System.Windows.Forms.GroupBox();
            this.tB_SlaveID = new System.Windows.Forms.TextBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.lb_protocollo = new System.Windows.Forms.Label();
            this.lb_slaveID = new System.Windows.Forms.Label();
            this.lb_BaudRate = new System.Windows.Forms.Label();
            this.lb_Porta_com = new System.Windows.Forms.Label();
            this.CB_START_com = new System.Windows.Forms.ComboBox();
            this.CB_START_BaudRate = new System.Windows.Forms.ComboBox();
            this.bt_CONNETTI = new System.Windows.Forms.Button();
            this.toolStripLabel_FW_Vers = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripStatusLabel_ver_BUS = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel_datalogTimer = new System.Windows.Forms.Panel();
            this.button_write_datalog = new System.Windows.Forms.Button();
            this.button_read_datalog = new System.Windows.Forms.Button();
            this.groupBox_DataloggerTimer = new System.Windows.Forms.GroupBox();
            this.label_datalog_tb = new System.Windows.Forms.Label();
            this.label_datalog_max = new System.Windows.Forms.Label();
            this.label_datalog_min = new System.Windows.Forms.Label();
            this.lb_datalogger = new System.Windows.Forms.Label();
            this.trackBar_datalogger = new System.Windows.Forms.TrackBar();
            this.label_average = new System.Windows.Forms.Label();
            this.label_max_average = new System.Windows.Forms.Label();
            this.label_min_average = new System.Windows.Forms.Label();
            this.trackBar_average = new System.Windows.Forms.TrackBar();
            this.label17 = new System.Windows.Forms.Label();
            this.label_temp_pcb = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label_date = new System.Windows.Forms.Label();
            this.label_time = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.toolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Acoppiamento_sensore = new System.Windows.Forms.ToolStripMenuItem();
            this.serialLOGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Collaudo = new System.Windows.Forms.ToolStripMenuItem();
            this.label16 = new System.Windows.Forms.Label();
            this.label_temp_ext = new System.Windows.Forms.Label();
            this.bt_sim100 = new System.Windows.Forms.Button();
            this.bt_sim0 = new System.Windows.Forms.Button();
            this.bt_sim50 = new System.Windows.Forms.Button();
            this.groupB_timeout = new System.Windows.Forms.GroupBox();
            this.toolStripVerificator = new System.Windows.Forms.ToolStripMenuItem();
            this.rb_IrCOM = new System.Windows.Forms.RadioButton();
            this.bt_info = new System.Windows.Forms.Button();
            this.rEPORTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HART = new System.Windows.Forms.TabPage();
            this.gB_taratura = new System.Windows.Forms.GroupBox();
            this.label46 = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.bt_ReadModifiche = new System.Windows.Forms.Button();
            this.bt_ResN = new System.Windows.Forms.Button();
            this.bt_ResP = new System.Windows.Forms.Button();
            this.bt_Reset = new System.Windows.Forms.Button();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.bt_Error = new System.Windows.Forms.Button();
            this.label45 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.bT_Damping = new System.Windows.Forms.Button();
            this.label44 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.bt_Fixed_mA = new System.Windows.Forms.Button();
            this.bt_Cal_mA = new System.Windows.Forms.Button();
            this.label43 = new System.Windows.Forms.Label();
            this.tB_SendmA = new System.Windows.Forms.TextBox();
            this.bt_Send_mA = new System.Windows.Forms.Button();
            this.label42 = new System.Windows.Forms.Label();
            this.tB_SetmA = new System.Windows.Forms.TextBox();
            this.bt_SET_mA = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.bt_SyncClock = new System.Windows.Forms.Button();
            this.pictureBox_Lettura = new System.Windows.Forms.PictureBox();
            this.groupBoxClock = new System.Windows.Forms.GroupBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label_Press_ext = new System.Windows.Forms.Label();
            this.bt_FS = new System.Windows.Forms.Button();
            this.bt_AzziaZerCal = new System.Windows.Forms.Button();
            this.label31 = new System.Windows.Forms.Label();
            this.lb_PortataVelocità = new System.Windows.Forms.Label();
            this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
            this.pictureBox_logo = new System.Windows.Forms.PictureBox();
            this.richTextBoxInfo = new System.Windows.Forms.RichTextBox();
            this.inviaConfigurazioneAConvertitoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gB_lineFreq = new System.Windows.Forms.GroupBox();
            this.radioB_60 = new System.Windows.Forms.RadioButton();
            this.radioB_50 = new System.Windows.Forms.RadioButton();
            this.mC608_ReportDataSet1 = new MC608.DataBase.MC608_ReportDataSet();
            this.mC608_ReportDataSet = new MC608.DataBase.MC608_ReportDataSet();
            this.button2 = new System.Windows.Forms.Button();
            this.ToolStripMenu_Aggiorn_FW = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenu_Taratura = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenu_Esci = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.gB_sensore.SuspendLayout();
            this.gB_convertitore.SuspendLayout();
            this.tab_Grafico.SuspendLayout();
            this.tab_DataLog.SuspendLayout();
            this.gB_scarica_datalog.SuspendLayout();
            this.tab_FILTRI.SuspendLayout();
            this.group_RWfiltri.SuspendLayout();
            this.groupBox_filtri.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.tab_LETTURA.SuspendLayout();
            this.gB_Parziali.SuspendLayout();
            this.gB_Totalizzatori.SuspendLayout();
            this.tab_MENU.SuspendLayout();
            this.tab_MAIN.SuspendLayout();
            this.groupBox_MultiTaratura.SuspendLayout();
            this.group_PulsParaEE.SuspendLayout();
            this.gB_Allarmi.SuspendLayout();
            this.gB_LCD.SuspendLayout();
            this.gB_Varie.SuspendLayout();
            this.gB_IO.SuspendLayout();
            this.gB_UnitàTecniche.SuspendLayout();
            this.gB_Connessione.SuspendLayout();
            this.gb_setting_COM.SuspendLayout();
            this.panel_datalogTimer.SuspendLayout();
            this.groupBox_DataloggerTimer.SuspendLayout();
            this.groupB_timeout.SuspendLayout();
            this.HART.SuspendLayout();
            this.gB_taratura.SuspendLayout();
            this.groupBoxClock.SuspendLayout();
            this.gB_lineFreq.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_datalog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_PeakCut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_ByPass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_CutOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tarat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_contrasto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_light)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_datalogger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_average)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Lettura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mC608_ReportDataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mC608_ReportDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.toolStripMenu_File, this.toolStripMenu_Impostazioni, this.toolToolStripMenuItem, this.toolStripMenu_Info});
            this.toolStripMenu_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenu_Apri_conf, this.ToolStripMenu_Salva_con, this.inviaConfigurazioneAConvertitoreToolStripMenuItem, this.ToolStripMenu_Esci});
            this.toolStripMenu_Impostazioni.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenu_Lingua, this.ToolStripMenu_Taratura});
            this.ToolStripMenu_Lingua.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.CB_Setting_Lingua});
            this.toolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.toolStripMenuItem_Acoppiamento_sensore, this.serialLOGToolStripMenuItem, this.toolStripMenuItem_Collaudo, this.toolStripVerificator, this.rEPORTToolStripMenuItem, this.ToolStripMenu_Aggiorn_FW});
            this.toolStripMenu_Info.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.ToolStripMenu_WebSite, this.ToolStripMenu_About});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(776, 24);
            this.toolStripMenu_File.Name = "toolStripMenu_File";
            this.toolStripMenu_File.Text = "File";
            this.toolStripMenu_Impostazioni.Name = "toolStripMenu_Impostazioni";
            this.toolStripMenu_Impostazioni.Text = "Impostazioni";
            this.toolToolStripMenuItem.Name = "toolToolStripMenuItem";
            this.toolToolStripMenuItem.Text = "Tool";
            this.toolStripMenu_Info.Name = "toolStripMenu_Info";
            this.toolStripMenu_Info.Text = "?";
            this.ToolStripMenu_Apri_conf.Name = "ToolStripMenu_Apri_conf";
            this.ToolStripMenu_Apri_conf.Text = "Apri configurazione";
            this.ToolStripMenu_Salva_con.Name = "ToolStripMenu_Salva_con";
            this.ToolStripMenu_Salva_con.Text = "Salva configurazione";
            this.inviaConfigurazioneAConvertitoreToolStripMenuItem.Name = "inviaConfigurazioneAConvertitoreToolStripMenuItem";
            this.inviaConfigurazioneAConvertitoreToolStripMenuItem.Text = "Invia configurazione";
            this.ToolStripMenu_Esci.Name = "ToolStripMenu_Esci";
            this.ToolStripMenu_Esci.Text = "Esci";
            this.ToolStripMenu_Lingua.Name = "ToolStripMenu_Lingua";
            this.ToolStripMenu_Lingua.Text = "Lingua";
            this.ToolStripMenu_Taratura.Name = "ToolStripMenu_Taratura";
            this.ToolStripMenu_Taratura.Text = "Taratura";
            this.ToolStripMenu_Aggiorn_FW.Name = "ToolStripMenu_Aggiorn_FW";
            this.ToolStripMenu_Aggiorn_FW.Text = "Aggiorna FW";
            this.toolStripMenuItem_Acoppiamento_sensore.Name = "toolStripMenuItem_Acoppiamento_sensore";
            this.toolStripMenuItem_Acoppiamento_sensore.Text = "Accoppiamento sensore";
            this.serialLOGToolStripMenuItem.Name = "serialLOGToolStripMenuItem";
            this.serialLOGToolStripMenuItem.Text = "Serial LOG";
            this.toolStripMenuItem_Collaudo.Name = "toolStripMenuItem_Collaudo";
            this.toolStripMenuItem_Collaudo.Text = "COLLAUDO";
            this.toolStripVerificator.Name = "toolStripVerificator";
            this.toolStripVerificator.Text = "VERIFICATOR";
            this.rEPORTToolStripMenuItem.Name = "rEPORTToolStripMenuItem";
            this.rEPORTToolStripMenuItem.Text = "REPORT";
            this.ToolStripMenu_WebSite.Name = "ToolStripMenu_WebSite";
            this.ToolStripMenu_WebSite.Text = "Web site";
            this.ToolStripMenu_About.Name = "ToolStripMenu_About";
            this.ToolStripMenu_About.Text = "About";
            this.CB_Setting_Lingua.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_Setting_Lingua.Name = "CB_Setting_Lingua";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.COM_PORT_Label, this.Com_BaudRate_label, this.COM_StatusLabel, this.toolStripProgressBar1, this.label_TimeOut, this.toolStripLabel_FW_Vers, this.toolStripSeparator1, this.toolStripStatusLabel_ver_BUS, this.toolStripStatusLabel_debug});
            this.statusStrip1.Location = new System.Drawing.Point(0, 700);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(776, 24);
            this.label_TimeOut.Name = "label_TimeOut";
            this.label_TimeOut.Text = "0";
            this.COM_PORT_Label.Name = "COM_PORT_Label";
            this.COM_PORT_Label.Text = "COM";
            this.Com_BaudRate_label.Name = "Com_BaudRate_label";
            this.Com_BaudRate_label.Text = "";
            this.COM_StatusLabel.Name = "COM_StatusLabel";
            this.COM_StatusLabel.Text = "";
            this.toolStripLabel_FW_Vers.Name = "toolStripLabel_FW_Vers";
            this.toolStripLabel_FW_Vers.Text = "";
            this.toolStripStatusLabel_ver_BUS.Name = "toolStripStatusLabel_ver_BUS";
            this.toolStripStatusLabel_ver_BUS.Text = "";
            this.toolStripStatusLabel_debug.Name = "toolStripStatusLabel_debug";
            this.toolStripStatusLabel_debug.Text = "";
            this.COM_StatusLabel.BackColor = System.Drawing.Color.LightGray;
            this.COM_StatusLabel.Spring = true;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 18);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // Seriale_IrDA
            // 
            this.Seriale_IrDA.BaudRate = 9600;
            this.Seriale_IrDA.ReadTimeout = 1000;
            // 
            // timer_LETTURA
            // 
            this.timer_LETTURA.Interval = 1000;
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // pictureBox_logo
            // 
            this.pictureBox_logo.Location = new System.Drawing.Point(8, 30);
            this.pictureBox_logo.Name = "pictureBox_logo";
            this.pictureBox_logo.Size = new System.Drawing.Size(120, 60);
            this.pictureBox_logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // richTextBoxInfo
            // 
            this.richTextBoxInfo.Location = new System.Drawing.Point(136, 30);
            this.richTextBoxInfo.Name = "richTextBoxInfo";
            this.richTextBoxInfo.Size = new System.Drawing.Size(330, 60);
            // 
            // gB_convertitore
            // 
            this.gB_convertitore.Location = new System.Drawing.Point(8, 96);
            this.gB_convertitore.Name = "gB_convertitore";
            this.gB_convertitore.Size = new System.Drawing.Size(300, 120);
            this.gB_convertitore.Text = "gB_convertitore";
            // 
            // gB_sensore
            // 
            this.gB_sensore.Location = new System.Drawing.Point(316, 96);
            this.gB_sensore.Name = "gB_sensore";
            this.gB_sensore.Size = new System.Drawing.Size(300, 120);
            this.gB_sensore.Text = "gB_sensore";
            // 
            // led_TX
            // 
            this.led_TX.Location = new System.Drawing.Point(630, 34);
            this.led_TX.Name = "led_TX";
            this.led_TX.Size = new System.Drawing.Size(15, 15);
            this.led_TX.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_TX.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // led_RX
            // 
            this.led_RX.Location = new System.Drawing.Point(650, 34);
            this.led_RX.Name = "led_RX";
            this.led_RX.Size = new System.Drawing.Size(15, 15);
            this.led_RX.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_RX.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // bt_info
            // 
            this.bt_info.Location = new System.Drawing.Point(675, 30);
            this.bt_info.Name = "bt_info";
            this.bt_info.Size = new System.Drawing.Size(24, 24);
            this.bt_info.Text = "?";
            // 
            // tab_MENU
            // 
            this.tab_MENU.Location = new System.Drawing.Point(8, 222);
            this.tab_MENU.Name = "tab_MENU";
            this.tab_MENU.Size = new System.Drawing.Size(760, 470);
            // 
            // lb_Conv_serialNum
            // 
            this.lb_Conv_serialNum.Location = new System.Drawing.Point(8, 22);
            this.lb_Conv_serialNum.Name = "lb_Conv_serialNum";
            this.lb_Conv_serialNum.Size = new System.Drawing.Size(120, 18);
            this.lb_Conv_serialNum.Text = "S/N";
            // 
            // label_SN_CONV
            // 
            this.label_SN_CONV.Location = new System.Drawing.Point(130, 22);
            this.label_SN_CONV.Name = "label_SN_CONV";
            this.label_SN_CONV.Size = new System.Drawing.Size(160, 18);
            this.label_SN_CONV.Text = "---";
            // 
            // lb_Conv_matricola
            // 
            this.lb_Conv_matricola.Location = new System.Drawing.Point(8, 42);
            this.lb_Conv_matricola.Name = "lb_Conv_matricola";
            this.lb_Conv_matricola.Size = new System.Drawing.Size(120, 18);
            this.lb_Conv_matricola.Text = "Matricola";
            // 
            // label_matricola_CONV
            // 
            this.label_matricola_CONV.Location = new System.Drawing.Point(130, 42);
            this.label_matricola_CONV.Name = "label_matricola_CONV";
            this.label_matricola_CONV.Size = new System.Drawing.Size(160, 18);
            this.label_matricola_CONV.Text = "---";
            // 
            // lb_Conv_Firmware
            // 
            this.lb_Conv_Firmware.Location = new System.Drawing.Point(8, 62);
            this.lb_Conv_Firmware.Name = "lb_Conv_Firmware";
            this.lb_Conv_Firmware.Size = new System.Drawing.Size(120, 18);
            this.lb_Conv_Firmware.Text = "Firmware";
            // 
            // label_FW
            // 
            this.label_FW.Location = new System.Drawing.Point(130, 62);
            this.label_FW.Name = "label_FW";
            this.label_FW.Size = new System.Drawing.Size(160, 18);
            this.label_FW.Text = "---";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(8, 82);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(120, 18);
            this.label12.Text = "Hardware";
            // 
            // label_HW
            // 
            this.label_HW.Location = new System.Drawing.Point(130, 82);
            this.label_HW.Name = "label_HW";
            this.label_HW.Size = new System.Drawing.Size(160, 18);
            this.label_HW.Text = "---";
            // 
            // label_MODEL
            // 
            this.label_MODEL.Location = new System.Drawing.Point(8, 100);
            this.label_MODEL.Name = "label_MODEL";
            this.label_MODEL.Size = new System.Drawing.Size(280, 16);
            this.label_MODEL.Text = "MC608";
            // 
            // lb_SENS_Matricola
            // 
            this.lb_SENS_Matricola.Location = new System.Drawing.Point(8, 22);
            this.lb_SENS_Matricola.Name = "lb_SENS_Matricola";
            this.lb_SENS_Matricola.Size = new System.Drawing.Size(110, 18);
            this.lb_SENS_Matricola.Text = "Matricola";
            // 
            // label_Matricola_SENS
            // 
            this.label_Matricola_SENS.Location = new System.Drawing.Point(120, 22);
            this.label_Matricola_SENS.Name = "label_Matricola_SENS";
            this.label_Matricola_SENS.Size = new System.Drawing.Size(170, 18);
            this.label_Matricola_SENS.Text = "---";
            // 
            // lb_SENS_Diametro
            // 
            this.lb_SENS_Diametro.Location = new System.Drawing.Point(8, 42);
            this.lb_SENS_Diametro.Name = "lb_SENS_Diametro";
            this.lb_SENS_Diametro.Size = new System.Drawing.Size(110, 18);
            this.lb_SENS_Diametro.Text = "DN";
            // 
            // label_diametro_SENS
            // 
            this.label_diametro_SENS.Location = new System.Drawing.Point(120, 42);
            this.label_diametro_SENS.Name = "label_diametro_SENS";
            this.label_diametro_SENS.Size = new System.Drawing.Size(170, 18);
            this.label_diametro_SENS.Text = "---";
            // 
            // lb_SENS_Note
            // 
            this.lb_SENS_Note.Location = new System.Drawing.Point(8, 62);
            this.lb_SENS_Note.Name = "lb_SENS_Note";
            this.lb_SENS_Note.Size = new System.Drawing.Size(110, 18);
            this.lb_SENS_Note.Text = "Note";
            // 
            // label_NOTE_SENS
            // 
            this.label_NOTE_SENS.Location = new System.Drawing.Point(120, 62);
            this.label_NOTE_SENS.Name = "label_NOTE_SENS";
            this.label_NOTE_SENS.Size = new System.Drawing.Size(170, 18);
            this.label_NOTE_SENS.Text = "---";
            // 
            // lb_SENS_TuboVuoto
            // 
            this.lb_SENS_TuboVuoto.Location = new System.Drawing.Point(8, 82);
            this.lb_SENS_TuboVuoto.Name = "lb_SENS_TuboVuoto";
            this.lb_SENS_TuboVuoto.Size = new System.Drawing.Size(110, 18);
            this.lb_SENS_TuboVuoto.Text = "Tubo vuoto";
            // 
            // cB_TuboVuoto
            // 
            this.cB_TuboVuoto.Location = new System.Drawing.Point(120, 80);
            this.cB_TuboVuoto.Name = "cB_TuboVuoto";
            this.cB_TuboVuoto.Size = new System.Drawing.Size(20, 20);
            this.cB_TuboVuoto.Text = "";
            // 
            // lb_sens_model
            // 
            this.lb_sens_model.Location = new System.Drawing.Point(150, 82);
            this.lb_sens_model.Name = "lb_sens_model";
            this.lb_sens_model.Size = new System.Drawing.Size(140, 18);
            this.lb_sens_model.Text = "---";
            // 
            // label49
            // 
            this.label49.Location = new System.Drawing.Point(8, 100);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(280, 16);
            this.label49.Text = "";
            // 
            // tab_MAIN
            // 
            this.tab_MAIN.Name = "tab_MAIN";
            this.tab_MAIN.Text = "MAIN";
            this.tab_MAIN.UseVisualStyleBackColor = true;
            // 
            // tab_LETTURA
            // 
            this.tab_LETTURA.Name = "tab_LETTURA";
            this.tab_LETTURA.Text = "LETTURA";
            this.tab_LETTURA.UseVisualStyleBackColor = true;
            // 
            // tab_FILTRI
            // 
            this.tab_FILTRI.Name = "tab_FILTRI";
            this.tab_FILTRI.Text = "FILTRI";
            this.tab_FILTRI.UseVisualStyleBackColor = true;
            // 
            // tab_DataLog
            // 
            this.tab_DataLog.Name = "tab_DataLog";
            this.tab_DataLog.Text = "DATALOG";
            this.tab_DataLog.UseVisualStyleBackColor = true;
            // 
            // tab_Grafico
            // 
            this.tab_Grafico.Name = "tab_Grafico";
            this.tab_Grafico.Text = "GRAFICO";
            this.tab_Grafico.UseVisualStyleBackColor = true;
            // 
            // HART
            // 
            this.HART.Name = "HART";
            this.HART.Text = "HART 4-20mA";
            this.HART.UseVisualStyleBackColor = true;
            // 
            // gB_Connessione
            // 
            this.gB_Connessione.Location = new System.Drawing.Point(6, 6);
            this.gB_Connessione.Name = "gB_Connessione";
            this.gB_Connessione.Size = new System.Drawing.Size(150, 100);
            this.gB_Connessione.Text = "gB_Connessione";
            // 
            // gb_setting_COM
            // 
            this.gb_setting_COM.Location = new System.Drawing.Point(162, 6);
            this.gb_setting_COM.Name = "gb_setting_COM";
            this.gb_setting_COM.Size = new System.Drawing.Size(260, 100);
            this.gb_setting_COM.Text = "gb_setting_COM";
            // 
            // bt_CONNETTI
            // 
            this.bt_CONNETTI.Location = new System.Drawing.Point(428, 14);
            this.bt_CONNETTI.Name = "bt_CONNETTI";
            this.bt_CONNETTI.Size = new System.Drawing.Size(124, 88);
            this.bt_CONNETTI.Text = "CONNETTI";
            // 
            // group_PulsParaEE
            // 
            this.group_PulsParaEE.Location = new System.Drawing.Point(558, 6);
            this.group_PulsParaEE.Name = "group_PulsParaEE";
            this.group_PulsParaEE.Size = new System.Drawing.Size(185, 100);
            this.group_PulsParaEE.Text = "Parametri";
            // 
            // gB_UnitàTecniche
            // 
            this.gB_UnitàTecniche.Location = new System.Drawing.Point(6, 112);
            this.gB_UnitàTecniche.Name = "gB_UnitàTecniche";
            this.gB_UnitàTecniche.Size = new System.Drawing.Size(270, 110);
            this.gB_UnitàTecniche.Text = "Unità tecniche";
            // 
            // gB_IO
            // 
            this.gB_IO.Location = new System.Drawing.Point(282, 112);
            this.gB_IO.Name = "gB_IO";
            this.gB_IO.Size = new System.Drawing.Size(461, 110);
            this.gB_IO.Text = "gB_IO";
            // 
            // gB_LCD
            // 
            this.gB_LCD.Location = new System.Drawing.Point(6, 228);
            this.gB_LCD.Name = "gB_LCD";
            this.gB_LCD.Size = new System.Drawing.Size(270, 120);
            this.gB_LCD.Text = "gB_LCD";
            // 
            // gB_Allarmi
            // 
            this.gB_Allarmi.Location = new System.Drawing.Point(282, 228);
            this.gB_Allarmi.Name = "gB_Allarmi";
            this.gB_Allarmi.Size = new System.Drawing.Size(220, 120);
            this.gB_Allarmi.Text = "gB_Allarmi";
            // 
            // gB_Varie
            // 
            this.gB_Varie.Location = new System.Drawing.Point(508, 228);
            this.gB_Varie.Name = "gB_Varie";
            this.gB_Varie.Size = new System.Drawing.Size(235, 120);
            this.gB_Varie.Text = "gB_Varie";
            // 
            // groupBox_MultiTaratura
            // 
            this.groupBox_MultiTaratura.Location = new System.Drawing.Point(6, 354);
            this.groupBox_MultiTaratura.Name = "groupBox_MultiTaratura";
            this.groupBox_MultiTaratura.Size = new System.Drawing.Size(270, 80);
            this.groupBox_MultiTaratura.Text = "Strumenti in taratura";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(282, 370);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(150, 40);
            this.button2.Text = "Taratura";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(440, 370);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(150, 40);
            this.button1.Text = "Leggi Offset";
            // 
            // rb_485
            // 
            this.rb_485.Location = new System.Drawing.Point(10, 20);
            this.rb_485.Name = "rb_485";
            this.rb_485.Size = new System.Drawing.Size(150, 22);
            this.rb_485.Text = "RS485";
            this.rb_485.Checked = true;
            // 
            // rb_IrCOM
            // 
            this.rb_IrCOM.Location = new System.Drawing.Point(10, 44);
            this.rb_IrCOM.Name = "rb_IrCOM";
            this.rb_IrCOM.Size = new System.Drawing.Size(150, 22);
            this.rb_IrCOM.Text = "IrCOM";
            // 
            // rb_IrDA
            // 
            this.rb_IrDA.Location = new System.Drawing.Point(10, 68);
            this.rb_IrDA.Name = "rb_IrDA";
            this.rb_IrDA.Size = new System.Drawing.Size(150, 22);
            this.rb_IrDA.Text = "IrDA";
            // 
            // lb_Porta_com
            // 
            this.lb_Porta_com.Location = new System.Drawing.Point(8, 22);
            this.lb_Porta_com.Name = "lb_Porta_com";
            this.lb_Porta_com.Size = new System.Drawing.Size(80, 18);
            this.lb_Porta_com.Text = "COM";
            // 
            // CB_START_com
            // 
            this.CB_START_com.Location = new System.Drawing.Point(90, 18);
            this.CB_START_com.Name = "CB_START_com";
            this.CB_START_com.Size = new System.Drawing.Size(130, 24);
            // 
            // lb_BaudRate
            // 
            this.lb_BaudRate.Location = new System.Drawing.Point(8, 48);
            this.lb_BaudRate.Name = "lb_BaudRate";
            this.lb_BaudRate.Size = new System.Drawing.Size(80, 18);
            this.lb_BaudRate.Text = "Baud";
            // 
            // CB_START_BaudRate
            // 
            this.CB_START_BaudRate.Location = new System.Drawing.Point(90, 44);
            this.CB_START_BaudRate.Name = "CB_START_BaudRate";
            this.CB_START_BaudRate.Size = new System.Drawing.Size(130, 24);
            this.CB_START_BaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lb_slaveID
            // 
            this.lb_slaveID.Location = new System.Drawing.Point(8, 74);
            this.lb_slaveID.Name = "lb_slaveID";
            this.lb_slaveID.Size = new System.Drawing.Size(80, 18);
            this.lb_slaveID.Text = "Slave ID";
            // 
            // tB_SlaveID
            // 
            this.tB_SlaveID.Location = new System.Drawing.Point(90, 70);
            this.tB_SlaveID.Name = "tB_SlaveID";
            this.tB_SlaveID.Size = new System.Drawing.Size(50, 22);
            this.tB_SlaveID.Text = "1";
            // 
            // lb_protocollo
            // 
            this.lb_protocollo.Location = new System.Drawing.Point(150, 74);
            this.lb_protocollo.Name = "lb_protocollo";
            this.lb_protocollo.Size = new System.Drawing.Size(60, 18);
            this.lb_protocollo.Text = "Modbus";
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(214, 70);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(36, 24);
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // bt_par_read
            // 
            this.bt_par_read.Location = new System.Drawing.Point(10, 20);
            this.bt_par_read.Name = "bt_par_read";
            this.bt_par_read.Size = new System.Drawing.Size(165, 34);
            this.bt_par_read.Text = "LEGGI";
            // 
            // bt_par_write
            // 
            this.bt_par_write.Location = new System.Drawing.Point(10, 58);
            this.bt_par_write.Name = "bt_par_write";
            this.bt_par_write.Size = new System.Drawing.Size(165, 34);
            this.bt_par_write.Text = "SCRIVI";
            // 
            // lb_volume_portata
            // 
            this.lb_volume_portata.Location = new System.Drawing.Point(8, 22);
            this.lb_volume_portata.Name = "lb_volume_portata";
            this.lb_volume_portata.Size = new System.Drawing.Size(120, 18);
            this.lb_volume_portata.Text = "Volume portata";
            // 
            // comboBox_VolumePortata
            // 
            this.comboBox_VolumePortata.Location = new System.Drawing.Point(140, 18);
            this.comboBox_VolumePortata.Name = "comboBox_VolumePortata";
            this.comboBox_VolumePortata.Size = new System.Drawing.Size(120, 24);
            this.comboBox_VolumePortata.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lb_tempo_portata
            // 
            this.lb_tempo_portata.Location = new System.Drawing.Point(8, 50);
            this.lb_tempo_portata.Name = "lb_tempo_portata";
            this.lb_tempo_portata.Size = new System.Drawing.Size(120, 18);
            this.lb_tempo_portata.Text = "Tempo portata";
            // 
            // comboBox_TempoPortata
            // 
            this.comboBox_TempoPortata.Location = new System.Drawing.Point(140, 46);
            this.comboBox_TempoPortata.Name = "comboBox_TempoPortata";
            this.comboBox_TempoPortata.Size = new System.Drawing.Size(120, 24);
            this.comboBox_TempoPortata.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lb_volume_totalizz
            // 
            this.lb_volume_totalizz.Location = new System.Drawing.Point(8, 78);
            this.lb_volume_totalizz.Name = "lb_volume_totalizz";
            this.lb_volume_totalizz.Size = new System.Drawing.Size(120, 18);
            this.lb_volume_totalizz.Text = "Volume totalizz.";
            // 
            // comboBox_VolumeTotaliz
            // 
            this.comboBox_VolumeTotaliz.Location = new System.Drawing.Point(140, 74);
            this.comboBox_VolumeTotaliz.Name = "comboBox_VolumeTotaliz";
            this.comboBox_VolumeTotaliz.Size = new System.Drawing.Size(120, 24);
            this.comboBox_VolumeTotaliz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lb_Volume_impulsi
            // 
            this.lb_Volume_impulsi.Location = new System.Drawing.Point(8, 22);
            this.lb_Volume_impulsi.Name = "lb_Volume_impulsi";
            this.lb_Volume_impulsi.Size = new System.Drawing.Size(110, 18);
            this.lb_Volume_impulsi.Text = "Volume impulso";
            // 
            // text_Impulsi_Volume
            // 
            this.text_Impulsi_Volume.Location = new System.Drawing.Point(120, 18);
            this.text_Impulsi_Volume.Name = "text_Impulsi_Volume";
            this.text_Impulsi_Volume.Size = new System.Drawing.Size(70, 22);
            // 
            // lb_Volume_impulsi_UT
            // 
            this.lb_Volume_impulsi_UT.Location = new System.Drawing.Point(196, 22);
            this.lb_Volume_impulsi_UT.Name = "lb_Volume_impulsi_UT";
            this.lb_Volume_impulsi_UT.Size = new System.Drawing.Size(40, 18);
            this.lb_Volume_impulsi_UT.Text = "UT";
            // 
            // cB_Impulsi_UT
            // 
            this.cB_Impulsi_UT.Location = new System.Drawing.Point(236, 18);
            this.cB_Impulsi_UT.Name = "cB_Impulsi_UT";
            this.cB_Impulsi_UT.Size = new System.Drawing.Size(70, 24);
            this.cB_Impulsi_UT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lb_ut_VolImp
            // 
            this.lb_ut_VolImp.Location = new System.Drawing.Point(310, 22);
            this.lb_ut_VolImp.Name = "lb_ut_VolImp";
            this.lb_ut_VolImp.Size = new System.Drawing.Size(40, 18);
            this.lb_ut_VolImp.Text = "";
            // 
            // lb_Durata_impulso
            // 
            this.lb_Durata_impulso.Location = new System.Drawing.Point(8, 50);
            this.lb_Durata_impulso.Name = "lb_Durata_impulso";
            this.lb_Durata_impulso.Size = new System.Drawing.Size(110, 18);
            this.lb_Durata_impulso.Text = "Durata impulso";
            // 
            // text_Impulsi_Durata
            // 
            this.text_Impulsi_Durata.Location = new System.Drawing.Point(120, 46);
            this.text_Impulsi_Durata.Name = "text_Impulsi_Durata";
            this.text_Impulsi_Durata.Size = new System.Drawing.Size(70, 22);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(196, 50);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(40, 18);
            this.label28.Text = "ms";
            // 
            // lb_frequenzaFS
            // 
            this.lb_frequenzaFS.Location = new System.Drawing.Point(8, 78);
            this.lb_frequenzaFS.Name = "lb_frequenzaFS";
            this.lb_frequenzaFS.Size = new System.Drawing.Size(110, 18);
            this.lb_frequenzaFS.Text = "Frequenza FS";
            // 
            // text_Freq_FS
            // 
            this.text_Freq_FS.Location = new System.Drawing.Point(120, 74);
            this.text_Freq_FS.Name = "text_Freq_FS";
            this.text_Freq_FS.Size = new System.Drawing.Size(70, 22);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(196, 78);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(40, 18);
            this.label24.Text = "Hz";
            // 
            // lb_ModoAUX3
            // 
            this.lb_ModoAUX3.Location = new System.Drawing.Point(250, 50);
            this.lb_ModoAUX3.Name = "lb_ModoAUX3";
            this.lb_ModoAUX3.Size = new System.Drawing.Size(80, 18);
            this.lb_ModoAUX3.Text = "AUX3";
            // 
            // comboBox_ModoAux3
            // 
            this.comboBox_ModoAux3.Location = new System.Drawing.Point(330, 46);
            this.comboBox_ModoAux3.Name = "comboBox_ModoAux3";
            this.comboBox_ModoAux3.Size = new System.Drawing.Size(125, 24);
            this.comboBox_ModoAux3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lb_DINsetup
            // 
            this.lb_DINsetup.Location = new System.Drawing.Point(250, 78);
            this.lb_DINsetup.Name = "lb_DINsetup";
            this.lb_DINsetup.Size = new System.Drawing.Size(80, 18);
            this.lb_DINsetup.Text = "DIN";
            // 
            // cb_DINsetup
            // 
            this.cb_DINsetup.Location = new System.Drawing.Point(330, 74);
            this.cb_DINsetup.Name = "cb_DINsetup";
            this.cb_DINsetup.Size = new System.Drawing.Size(125, 24);
            this.cb_DINsetup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lb_LCD_contrasto
            // 
            this.lb_LCD_contrasto.Location = new System.Drawing.Point(8, 22);
            this.lb_LCD_contrasto.Name = "lb_LCD_contrasto";
            this.lb_LCD_contrasto.Size = new System.Drawing.Size(90, 18);
            this.lb_LCD_contrasto.Text = "Contrasto";
            // 
            // trackBar_contrasto
            // 
            this.trackBar_contrasto.Location = new System.Drawing.Point(100, 16);
            this.trackBar_contrasto.Name = "trackBar_contrasto";
            this.trackBar_contrasto.Size = new System.Drawing.Size(160, 30);
            this.trackBar_contrasto.Minimum = 0;
            this.trackBar_contrasto.Maximum = 100;
            this.trackBar_contrasto.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // lb_LCD_light
            // 
            this.lb_LCD_light.Location = new System.Drawing.Point(8, 54);
            this.lb_LCD_light.Name = "lb_LCD_light";
            this.lb_LCD_light.Size = new System.Drawing.Size(90, 18);
            this.lb_LCD_light.Text = "Luce";
            // 
            // trackBar_light
            // 
            this.trackBar_light.Location = new System.Drawing.Point(100, 48);
            this.trackBar_light.Name = "trackBar_light";
            this.trackBar_light.Size = new System.Drawing.Size(160, 30);
            this.trackBar_light.Minimum = 0;
            this.trackBar_light.Maximum = 100;
            this.trackBar_light.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // lb_LCD_timeout
            // 
            this.lb_LCD_timeout.Location = new System.Drawing.Point(8, 88);
            this.lb_LCD_timeout.Name = "lb_LCD_timeout";
            this.lb_LCD_timeout.Size = new System.Drawing.Size(90, 18);
            this.lb_LCD_timeout.Text = "Timeout";
            // 
            // text_timeout_lcd
            // 
            this.text_timeout_lcd.Location = new System.Drawing.Point(100, 84);
            this.text_timeout_lcd.Name = "text_timeout_lcd";
            this.text_timeout_lcd.Size = new System.Drawing.Size(50, 22);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(156, 88);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(60, 18);
            this.label20.Text = "min";
            // 
            // lb_AllMinPort
            // 
            this.lb_AllMinPort.Location = new System.Drawing.Point(8, 22);
            this.lb_AllMinPort.Name = "lb_AllMinPort";
            this.lb_AllMinPort.Size = new System.Drawing.Size(110, 18);
            this.lb_AllMinPort.Text = "All. min";
            // 
            // text_AllPort_min
            // 
            this.text_AllPort_min.Location = new System.Drawing.Point(120, 18);
            this.text_AllPort_min.Name = "text_AllPort_min";
            this.text_AllPort_min.Size = new System.Drawing.Size(50, 22);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(176, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 18);
            this.label3.Text = "%";
            // 
            // lb_AllMaxPort
            // 
            this.lb_AllMaxPort.Location = new System.Drawing.Point(8, 52);
            this.lb_AllMaxPort.Name = "lb_AllMaxPort";
            this.lb_AllMaxPort.Size = new System.Drawing.Size(110, 18);
            this.lb_AllMaxPort.Text = "All. max";
            // 
            // text_AllPort_Max
            // 
            this.text_AllPort_Max.Location = new System.Drawing.Point(120, 48);
            this.text_AllPort_Max.Name = "text_AllPort_Max";
            this.text_AllPort_Max.Size = new System.Drawing.Size(50, 22);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(176, 52);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(30, 18);
            this.label22.Text = "%";
            // 
            // lb_Lingua
            // 
            this.lb_Lingua.Location = new System.Drawing.Point(8, 22);
            this.lb_Lingua.Name = "lb_Lingua";
            this.lb_Lingua.Size = new System.Drawing.Size(80, 18);
            this.lb_Lingua.Text = "Lingua";
            // 
            // comboBox_Lingua
            // 
            this.comboBox_Lingua.Location = new System.Drawing.Point(90, 18);
            this.comboBox_Lingua.Name = "comboBox_Lingua";
            this.comboBox_Lingua.Size = new System.Drawing.Size(135, 24);
            this.comboBox_Lingua.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lb_AutoPowerOFF
            // 
            this.lb_AutoPowerOFF.Location = new System.Drawing.Point(8, 52);
            this.lb_AutoPowerOFF.Name = "lb_AutoPowerOFF";
            this.lb_AutoPowerOFF.Size = new System.Drawing.Size(80, 18);
            this.lb_AutoPowerOFF.Text = "Auto OFF";
            // 
            // text_autoPow_Off
            // 
            this.text_autoPow_Off.Location = new System.Drawing.Point(90, 48);
            this.text_autoPow_Off.Name = "text_autoPow_Off";
            this.text_autoPow_Off.Size = new System.Drawing.Size(60, 22);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(156, 52);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(40, 18);
            this.label18.Text = "s";
            // 
            // numericUpDown_tarat
            // 
            this.numericUpDown_tarat.Location = new System.Drawing.Point(10, 30);
            this.numericUpDown_tarat.Name = "numericUpDown_tarat";
            this.numericUpDown_tarat.Size = new System.Drawing.Size(80, 22);
            this.numericUpDown_tarat.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.numericUpDown_tarat.Maximum = new decimal(new int[] {10, 0, 0, 0});
            this.numericUpDown_tarat.Value = new decimal(new int[] {1, 0, 0, 0});
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 22);
            this.label1.Text = "Portata";
            // 
            // Portata_text
            // 
            this.Portata_text.Location = new System.Drawing.Point(130, 6);
            this.Portata_text.Name = "Portata_text";
            this.Portata_text.Size = new System.Drawing.Size(220, 32);
            this.Portata_text.Text = "0";
            this.Portata_text.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.Portata_text.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Portata_unit_label
            // 
            this.Portata_unit_label.Location = new System.Drawing.Point(356, 10);
            this.Portata_unit_label.Name = "Portata_unit_label";
            this.Portata_unit_label.Size = new System.Drawing.Size(100, 22);
            this.Portata_unit_label.Text = "m3/h";
            // 
            // Portata_Bar
            // 
            this.Portata_Bar.Location = new System.Drawing.Point(10, 44);
            this.Portata_Bar.Name = "Portata_Bar";
            this.Portata_Bar.Size = new System.Drawing.Size(440, 22);
            this.Portata_Bar.Maximum = 100;
            // 
            // lb_perc_bar
            // 
            this.lb_perc_bar.Location = new System.Drawing.Point(456, 46);
            this.lb_perc_bar.Name = "lb_perc_bar";
            this.lb_perc_bar.Size = new System.Drawing.Size(60, 18);
            this.lb_perc_bar.Text = "0 %";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 18);
            this.label2.Text = "F.S.";
            // 
            // FS_label
            // 
            this.FS_label.Location = new System.Drawing.Point(90, 72);
            this.FS_label.Name = "FS_label";
            this.FS_label.Size = new System.Drawing.Size(200, 18);
            this.FS_label.Text = "---";
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(10, 94);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(80, 18);
            this.label31.Text = "m/s";
            // 
            // lb_PortataVelocità
            // 
            this.lb_PortataVelocità.Location = new System.Drawing.Point(90, 94);
            this.lb_PortataVelocità.Name = "lb_PortataVelocità";
            this.lb_PortataVelocità.Size = new System.Drawing.Size(200, 18);
            this.lb_PortataVelocità.Text = "---";
            // 
            // gB_Totalizzatori
            // 
            this.gB_Totalizzatori.Location = new System.Drawing.Point(10, 118);
            this.gB_Totalizzatori.Name = "gB_Totalizzatori";
            this.gB_Totalizzatori.Size = new System.Drawing.Size(360, 90);
            this.gB_Totalizzatori.Text = "Totalizzatori";
            // 
            // gB_Parziali
            // 
            this.gB_Parziali.Location = new System.Drawing.Point(376, 118);
            this.gB_Parziali.Name = "gB_Parziali";
            this.gB_Parziali.Size = new System.Drawing.Size(366, 90);
            this.gB_Parziali.Text = "Parziali";
            // 
            // groupBoxClock
            // 
            this.groupBoxClock.Location = new System.Drawing.Point(10, 214);
            this.groupBoxClock.Name = "groupBoxClock";
            this.groupBoxClock.Size = new System.Drawing.Size(360, 110);
            this.groupBoxClock.Text = "Orologio";
            // 
            // groupB_timeout
            // 
            this.groupB_timeout.Location = new System.Drawing.Point(376, 214);
            this.groupB_timeout.Name = "groupB_timeout";
            this.groupB_timeout.Size = new System.Drawing.Size(366, 110);
            this.groupB_timeout.Text = "Misure";
            // 
            // bt_sim0
            // 
            this.bt_sim0.Location = new System.Drawing.Point(10, 334);
            this.bt_sim0.Name = "bt_sim0";
            this.bt_sim0.Size = new System.Drawing.Size(110, 34);
            this.bt_sim0.Text = "SIM 0%";
            // 
            // bt_sim50
            // 
            this.bt_sim50.Location = new System.Drawing.Point(126, 334);
            this.bt_sim50.Name = "bt_sim50";
            this.bt_sim50.Size = new System.Drawing.Size(110, 34);
            this.bt_sim50.Text = "SIM 50%";
            // 
            // bt_sim100
            // 
            this.bt_sim100.Location = new System.Drawing.Point(242, 334);
            this.bt_sim100.Name = "bt_sim100";
            this.bt_sim100.Size = new System.Drawing.Size(110, 34);
            this.bt_sim100.Text = "SIM 100%";
            // 
            // bt_AzziaZerCal
            // 
            this.bt_AzziaZerCal.Location = new System.Drawing.Point(376, 334);
            this.bt_AzziaZerCal.Name = "bt_AzziaZerCal";
            this.bt_AzziaZerCal.Size = new System.Drawing.Size(180, 34);
            this.bt_AzziaZerCal.Text = "ZERO CAL";
            // 
            // bt_FS
            // 
            this.bt_FS.Location = new System.Drawing.Point(562, 334);
            this.bt_FS.Name = "bt_FS";
            this.bt_FS.Size = new System.Drawing.Size(180, 34);
            this.bt_FS.Text = "F.S.";
            // 
            // pictureBox_Lettura
            // 
            this.pictureBox_Lettura.Location = new System.Drawing.Point(560, 6);
            this.pictureBox_Lettura.Name = "pictureBox_Lettura";
            this.pictureBox_Lettura.Size = new System.Drawing.Size(180, 100);
            this.pictureBox_Lettura.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 380);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(700, 18);
            this.label4.Text = "";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 18);
            this.label5.Text = "TOT+";
            // 
            // TOTP_label
            // 
            this.TOTP_label.Location = new System.Drawing.Point(70, 24);
            this.TOTP_label.Name = "TOTP_label";
            this.TOTP_label.Size = new System.Drawing.Size(200, 18);
            this.TOTP_label.Text = "0";
            // 
            // TOTP_unit_label
            // 
            this.TOTP_unit_label.Location = new System.Drawing.Point(280, 24);
            this.TOTP_unit_label.Name = "TOTP_unit_label";
            this.TOTP_unit_label.Size = new System.Drawing.Size(70, 18);
            this.TOTP_unit_label.Text = "";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 54);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 18);
            this.label6.Text = "TOT-";
            // 
            // TOTN_label
            // 
            this.TOTN_label.Location = new System.Drawing.Point(70, 54);
            this.TOTN_label.Name = "TOTN_label";
            this.TOTN_label.Size = new System.Drawing.Size(200, 18);
            this.TOTN_label.Text = "0";
            // 
            // TOTN_unit_label
            // 
            this.TOTN_unit_label.Location = new System.Drawing.Point(280, 54);
            this.TOTN_unit_label.Name = "TOTN_unit_label";
            this.TOTN_unit_label.Size = new System.Drawing.Size(70, 18);
            this.TOTN_unit_label.Text = "";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 18);
            this.label7.Text = "P+";
            // 
            // ParzP_label
            // 
            this.ParzP_label.Location = new System.Drawing.Point(70, 24);
            this.ParzP_label.Name = "ParzP_label";
            this.ParzP_label.Size = new System.Drawing.Size(160, 18);
            this.ParzP_label.Text = "0";
            // 
            // ParzP_unit_label
            // 
            this.ParzP_unit_label.Location = new System.Drawing.Point(232, 24);
            this.ParzP_unit_label.Name = "ParzP_unit_label";
            this.ParzP_unit_label.Size = new System.Drawing.Size(50, 18);
            this.ParzP_unit_label.Text = "";
            // 
            // BT_Azzera_PP
            // 
            this.BT_Azzera_PP.Location = new System.Drawing.Point(286, 18);
            this.BT_Azzera_PP.Name = "BT_Azzera_PP";
            this.BT_Azzera_PP.Size = new System.Drawing.Size(74, 28);
            this.BT_Azzera_PP.Text = "RESET";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 58);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 18);
            this.label8.Text = "P-";
            // 
            // ParzN_label
            // 
            this.ParzN_label.Location = new System.Drawing.Point(70, 58);
            this.ParzN_label.Name = "ParzN_label";
            this.ParzN_label.Size = new System.Drawing.Size(160, 18);
            this.ParzN_label.Text = "0";
            // 
            // ParzN_unit_label
            // 
            this.ParzN_unit_label.Location = new System.Drawing.Point(232, 58);
            this.ParzN_unit_label.Name = "ParzN_unit_label";
            this.ParzN_unit_label.Size = new System.Drawing.Size(50, 18);
            this.ParzN_unit_label.Text = "";
            // 
            // BT_Azzera_PN
            // 
            this.BT_Azzera_PN.Location = new System.Drawing.Point(286, 52);
            this.BT_Azzera_PN.Name = "BT_Azzera_PN";
            this.BT_Azzera_PN.Size = new System.Drawing.Size(74, 28);
            this.BT_Azzera_PN.Text = "RESET";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 22);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(80, 18);
            this.label13.Text = "Data";
            // 
            // label_date
            // 
            this.label_date.Location = new System.Drawing.Point(90, 22);
            this.label_date.Name = "label_date";
            this.label_date.Size = new System.Drawing.Size(120, 18);
            this.label_date.Text = "---";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 44);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 18);
            this.label14.Text = "Ora";
            // 
            // label_time
            // 
            this.label_time.Location = new System.Drawing.Point(90, 44);
            this.label_time.Name = "label_time";
            this.label_time.Size = new System.Drawing.Size(120, 18);
            this.label_time.Text = "---";
            // 
            // bt_SyncClock
            // 
            this.bt_SyncClock.Location = new System.Drawing.Point(220, 20);
            this.bt_SyncClock.Name = "bt_SyncClock";
            this.bt_SyncClock.Size = new System.Drawing.Size(130, 44);
            this.bt_SyncClock.Text = "SYNC";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 70);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(340, 18);
            this.label9.Text = "";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 88);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(340, 18);
            this.label10.Text = "";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(8, 22);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(140, 18);
            this.label15.Text = "Temp. PCB";
            // 
            // label_temp_pcb
            // 
            this.label_temp_pcb.Location = new System.Drawing.Point(150, 22);
            this.label_temp_pcb.Name = "label_temp_pcb";
            this.label_temp_pcb.Size = new System.Drawing.Size(100, 18);
            this.label_temp_pcb.Text = "---";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(8, 44);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(140, 18);
            this.label16.Text = "Temp. esterna";
            // 
            // label_temp_ext
            // 
            this.label_temp_ext.Location = new System.Drawing.Point(150, 44);
            this.label_temp_ext.Name = "label_temp_ext";
            this.label_temp_ext.Size = new System.Drawing.Size(100, 18);
            this.label_temp_ext.Text = "---";
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(8, 66);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(140, 18);
            this.label27.Text = "Pressione";
            // 
            // label_Press_ext
            // 
            this.label_Press_ext.Location = new System.Drawing.Point(150, 66);
            this.label_Press_ext.Name = "label_Press_ext";
            this.label_Press_ext.Size = new System.Drawing.Size(100, 18);
            this.label_Press_ext.Text = "---";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(260, 22);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 18);
            this.label11.Text = "";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(260, 44);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(100, 18);
            this.label17.Text = "";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(260, 66);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(100, 18);
            this.label19.Text = "";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(8, 88);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(340, 18);
            this.label21.Text = "";
            // 
            // groupBox_filtri
            // 
            this.groupBox_filtri.Location = new System.Drawing.Point(6, 6);
            this.groupBox_filtri.Name = "groupBox_filtri";
            this.groupBox_filtri.Size = new System.Drawing.Size(520, 250);
            this.groupBox_filtri.Text = "Filtri";
            // 
            // group_RWfiltri
            // 
            this.group_RWfiltri.Location = new System.Drawing.Point(532, 6);
            this.group_RWfiltri.Name = "group_RWfiltri";
            this.group_RWfiltri.Size = new System.Drawing.Size(210, 110);
            this.group_RWfiltri.Text = "";
            // 
            // groupBox11
            // 
            this.groupBox11.Location = new System.Drawing.Point(532, 122);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(210, 80);
            this.groupBox11.Text = "Damping";
            // 
            // gB_lineFreq
            // 
            this.gB_lineFreq.Location = new System.Drawing.Point(532, 208);
            this.gB_lineFreq.Name = "gB_lineFreq";
            this.gB_lineFreq.Size = new System.Drawing.Size(210, 60);
            this.gB_lineFreq.Text = "Frequenza di rete";
            // 
            // label_average
            // 
            this.label_average.Location = new System.Drawing.Point(8, 22);
            this.label_average.Name = "label_average";
            this.label_average.Size = new System.Drawing.Size(100, 18);
            this.label_average.Text = "Average";
            // 
            // label_min_average
            // 
            this.label_min_average.Location = new System.Drawing.Point(110, 22);
            this.label_min_average.Name = "label_min_average";
            this.label_min_average.Size = new System.Drawing.Size(30, 18);
            this.label_min_average.Text = "1";
            // 
            // trackBar_average
            // 
            this.trackBar_average.Location = new System.Drawing.Point(140, 16);
            this.trackBar_average.Name = "trackBar_average";
            this.trackBar_average.Size = new System.Drawing.Size(300, 30);
            this.trackBar_average.Minimum = 1;
            this.trackBar_average.Maximum = 100;
            this.trackBar_average.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // label_max_average
            // 
            this.label_max_average.Location = new System.Drawing.Point(444, 22);
            this.label_max_average.Name = "label_max_average";
            this.label_max_average.Size = new System.Drawing.Size(40, 18);
            this.label_max_average.Text = "100";
            // 
            // lb_CutOff_value
            // 
            this.lb_CutOff_value.Location = new System.Drawing.Point(8, 74);
            this.lb_CutOff_value.Name = "lb_CutOff_value";
            this.lb_CutOff_value.Size = new System.Drawing.Size(100, 18);
            this.lb_CutOff_value.Text = "Cut off";
            // 
            // lb_CutOff_min
            // 
            this.lb_CutOff_min.Location = new System.Drawing.Point(110, 74);
            this.lb_CutOff_min.Name = "lb_CutOff_min";
            this.lb_CutOff_min.Size = new System.Drawing.Size(30, 18);
            this.lb_CutOff_min.Text = "0";
            // 
            // trackBar_CutOff
            // 
            this.trackBar_CutOff.Location = new System.Drawing.Point(140, 68);
            this.trackBar_CutOff.Name = "trackBar_CutOff";
            this.trackBar_CutOff.Size = new System.Drawing.Size(300, 30);
            this.trackBar_CutOff.Minimum = 0;
            this.trackBar_CutOff.Maximum = 25;
            this.trackBar_CutOff.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // lb_CutOff_max
            // 
            this.lb_CutOff_max.Location = new System.Drawing.Point(444, 74);
            this.lb_CutOff_max.Name = "lb_CutOff_max";
            this.lb_CutOff_max.Size = new System.Drawing.Size(40, 18);
            this.lb_CutOff_max.Text = "25";
            // 
            // lb_ByPass_value
            // 
            this.lb_ByPass_value.Location = new System.Drawing.Point(8, 126);
            this.lb_ByPass_value.Name = "lb_ByPass_value";
            this.lb_ByPass_value.Size = new System.Drawing.Size(100, 18);
            this.lb_ByPass_value.Text = "By pass";
            // 
            // lb_byPass_min
            // 
            this.lb_byPass_min.Location = new System.Drawing.Point(110, 126);
            this.lb_byPass_min.Name = "lb_byPass_min";
            this.lb_byPass_min.Size = new System.Drawing.Size(30, 18);
            this.lb_byPass_min.Text = "0";
            // 
            // trackBar_ByPass
            // 
            this.trackBar_ByPass.Location = new System.Drawing.Point(140, 120);
            this.trackBar_ByPass.Name = "trackBar_ByPass";
            this.trackBar_ByPass.Size = new System.Drawing.Size(300, 30);
            this.trackBar_ByPass.Minimum = 0;
            this.trackBar_ByPass.Maximum = 100;
            this.trackBar_ByPass.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // lb_ByPass_max
            // 
            this.lb_ByPass_max.Location = new System.Drawing.Point(444, 126);
            this.lb_ByPass_max.Name = "lb_ByPass_max";
            this.lb_ByPass_max.Size = new System.Drawing.Size(40, 18);
            this.lb_ByPass_max.Text = "100";
            // 
            // lb_PeakOut_value
            // 
            this.lb_PeakOut_value.Location = new System.Drawing.Point(8, 178);
            this.lb_PeakOut_value.Name = "lb_PeakOut_value";
            this.lb_PeakOut_value.Size = new System.Drawing.Size(100, 18);
            this.lb_PeakOut_value.Text = "Peak cut";
            // 
            // lb_PeakCut_min
            // 
            this.lb_PeakCut_min.Location = new System.Drawing.Point(110, 178);
            this.lb_PeakCut_min.Name = "lb_PeakCut_min";
            this.lb_PeakCut_min.Size = new System.Drawing.Size(30, 18);
            this.lb_PeakCut_min.Text = "0";
            // 
            // trackBar_PeakCut
            // 
            this.trackBar_PeakCut.Location = new System.Drawing.Point(140, 172);
            this.trackBar_PeakCut.Name = "trackBar_PeakCut";
            this.trackBar_PeakCut.Size = new System.Drawing.Size(300, 30);
            this.trackBar_PeakCut.Minimum = 0;
            this.trackBar_PeakCut.Maximum = 100;
            this.trackBar_PeakCut.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // lb_PeakCut_max
            // 
            this.lb_PeakCut_max.Location = new System.Drawing.Point(444, 178);
            this.lb_PeakCut_max.Name = "lb_PeakCut_max";
            this.lb_PeakCut_max.Size = new System.Drawing.Size(40, 18);
            this.lb_PeakCut_max.Text = "100";
            // 
            // bt_Filtri_Leggi
            // 
            this.bt_Filtri_Leggi.Location = new System.Drawing.Point(10, 20);
            this.bt_Filtri_Leggi.Name = "bt_Filtri_Leggi";
            this.bt_Filtri_Leggi.Size = new System.Drawing.Size(190, 36);
            this.bt_Filtri_Leggi.Text = "LEGGI";
            // 
            // bt_Filtri_Scrivi
            // 
            this.bt_Filtri_Scrivi.Location = new System.Drawing.Point(10, 62);
            this.bt_Filtri_Scrivi.Name = "bt_Filtri_Scrivi";
            this.bt_Filtri_Scrivi.Size = new System.Drawing.Size(190, 36);
            this.bt_Filtri_Scrivi.Text = "SCRIVI";
            // 
            // tB_Damping
            // 
            this.tB_Damping.Location = new System.Drawing.Point(10, 30);
            this.tB_Damping.Name = "tB_Damping";
            this.tB_Damping.Size = new System.Drawing.Size(80, 22);
            // 
            // radioB_50
            // 
            this.radioB_50.Location = new System.Drawing.Point(10, 24);
            this.radioB_50.Name = "radioB_50";
            this.radioB_50.Size = new System.Drawing.Size(80, 22);
            this.radioB_50.Text = "50 Hz";
            // 
            // radioB_60
            // 
            this.radioB_60.Location = new System.Drawing.Point(100, 24);
            this.radioB_60.Name = "radioB_60";
            this.radioB_60.Size = new System.Drawing.Size(80, 22);
            this.radioB_60.Text = "60 Hz";
            // 
            // gB_scarica_datalog
            // 
            this.gB_scarica_datalog.Location = new System.Drawing.Point(6, 6);
            this.gB_scarica_datalog.Name = "gB_scarica_datalog";
            this.gB_scarica_datalog.Size = new System.Drawing.Size(420, 110);
            this.gB_scarica_datalog.Text = "Scarica datalog";
            // 
            // panel_datalogTimer
            // 
            this.panel_datalogTimer.Location = new System.Drawing.Point(432, 6);
            this.panel_datalogTimer.Name = "panel_datalogTimer";
            this.panel_datalogTimer.Size = new System.Drawing.Size(310, 110);
            // 
            // dataGrid_datalog
            // 
            this.dataGrid_datalog.Location = new System.Drawing.Point(6, 122);
            this.dataGrid_datalog.Name = "dataGrid_datalog";
            this.dataGrid_datalog.Size = new System.Drawing.Size(736, 290);
            this.dataGrid_datalog.AllowUserToAddRows = false;
            this.dataGrid_datalog.ReadOnly = true;
            this.dataGrid_datalog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // 
            // bt_ResetDataLog
            // 
            this.bt_ResetDataLog.Location = new System.Drawing.Point(6, 416);
            this.bt_ResetDataLog.Name = "bt_ResetDataLog";
            this.bt_ResetDataLog.Size = new System.Drawing.Size(200, 28);
            this.bt_ResetDataLog.Text = "RESET DATALOG";
            // 
            // lb_LOG_start
            // 
            this.lb_LOG_start.Location = new System.Drawing.Point(8, 22);
            this.lb_LOG_start.Name = "lb_LOG_start";
            this.lb_LOG_start.Size = new System.Drawing.Size(60, 18);
            this.lb_LOG_start.Text = "Start";
            // 
            // text_start_log
            // 
            this.text_start_log.Location = new System.Drawing.Point(70, 18);
            this.text_start_log.Name = "text_start_log";
            this.text_start_log.Size = new System.Drawing.Size(80, 22);
            this.text_start_log.Text = "0";
            // 
            // lb_LOG_stop
            // 
            this.lb_LOG_stop.Location = new System.Drawing.Point(8, 52);
            this.lb_LOG_stop.Name = "lb_LOG_stop";
            this.lb_LOG_stop.Size = new System.Drawing.Size(60, 18);
            this.lb_LOG_stop.Text = "Stop";
            // 
            // text_stop_log
            // 
            this.text_stop_log.Location = new System.Drawing.Point(70, 48);
            this.text_stop_log.Name = "text_stop_log";
            this.text_stop_log.Size = new System.Drawing.Size(80, 22);
            this.text_stop_log.Text = "0";
            // 
            // bt_LOG_ultimo
            // 
            this.bt_LOG_ultimo.Location = new System.Drawing.Point(156, 46);
            this.bt_LOG_ultimo.Name = "bt_LOG_ultimo";
            this.bt_LOG_ultimo.Size = new System.Drawing.Size(80, 26);
            this.bt_LOG_ultimo.Text = "Ultimo";
            // 
            // bt_LOG_Scarica
            // 
            this.bt_LOG_Scarica.Location = new System.Drawing.Point(250, 16);
            this.bt_LOG_Scarica.Name = "bt_LOG_Scarica";
            this.bt_LOG_Scarica.Size = new System.Drawing.Size(160, 36);
            this.bt_LOG_Scarica.Text = "SCARICA";
            // 
            // bt_LOG_Salva
            // 
            this.bt_LOG_Salva.Location = new System.Drawing.Point(250, 58);
            this.bt_LOG_Salva.Name = "bt_LOG_Salva";
            this.bt_LOG_Salva.Size = new System.Drawing.Size(160, 36);
            this.bt_LOG_Salva.Text = "SALVA";
            // 
            // groupBox_DataloggerTimer
            // 
            this.groupBox_DataloggerTimer.Location = new System.Drawing.Point(0, 0);
            this.groupBox_DataloggerTimer.Name = "groupBox_DataloggerTimer";
            this.groupBox_DataloggerTimer.Size = new System.Drawing.Size(310, 70);
            this.groupBox_DataloggerTimer.Text = "Intervallo datalog";
            // 
            // button_read_datalog
            // 
            this.button_read_datalog.Location = new System.Drawing.Point(0, 76);
            this.button_read_datalog.Name = "button_read_datalog";
            this.button_read_datalog.Size = new System.Drawing.Size(150, 30);
            this.button_read_datalog.Text = "Leggi";
            // 
            // button_write_datalog
            // 
            this.button_write_datalog.Location = new System.Drawing.Point(160, 76);
            this.button_write_datalog.Name = "button_write_datalog";
            this.button_write_datalog.Size = new System.Drawing.Size(150, 30);
            this.button_write_datalog.Text = "Scrivi";
            // 
            // label_datalog_min
            // 
            this.label_datalog_min.Location = new System.Drawing.Point(6, 22);
            this.label_datalog_min.Name = "label_datalog_min";
            this.label_datalog_min.Size = new System.Drawing.Size(50, 18);
            this.label_datalog_min.Text = "";
            // 
            // trackBar_datalogger
            // 
            this.trackBar_datalogger.Location = new System.Drawing.Point(56, 16);
            this.trackBar_datalogger.Name = "trackBar_datalogger";
            this.trackBar_datalogger.Size = new System.Drawing.Size(180, 30);
            this.trackBar_datalogger.Minimum = 1;
            this.trackBar_datalogger.Maximum = 120;
            this.trackBar_datalogger.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // label_datalog_max
            // 
            this.label_datalog_max.Location = new System.Drawing.Point(236, 22);
            this.label_datalog_max.Name = "label_datalog_max";
            this.label_datalog_max.Size = new System.Drawing.Size(60, 18);
            this.label_datalog_max.Text = "";
            // 
            // lb_datalogger
            // 
            this.lb_datalogger.Location = new System.Drawing.Point(100, 48);
            this.lb_datalogger.Name = "lb_datalogger";
            this.lb_datalogger.Size = new System.Drawing.Size(60, 18);
            this.lb_datalogger.Text = "---";
            // 
            // label_datalog_tb
            // 
            this.label_datalog_tb.Location = new System.Drawing.Point(160, 48);
            this.label_datalog_tb.Name = "label_datalog_tb";
            this.label_datalog_tb.Size = new System.Drawing.Size(60, 18);
            this.label_datalog_tb.Text = "min";
            // 
            // GraficoLog
            // 
            this.GraficoLog.Location = new System.Drawing.Point(0, 0);
            this.GraficoLog.Name = "GraficoLog";
            this.GraficoLog.Size = new System.Drawing.Size(748, 440);
            // 
            // gB_taratura
            // 
            this.gB_taratura.Location = new System.Drawing.Point(6, 6);
            this.gB_taratura.Name = "gB_taratura";
            this.gB_taratura.Size = new System.Drawing.Size(736, 300);
            this.gB_taratura.Text = "4-20 mA / HART";
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(8, 24);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(120, 18);
            this.label42.Text = "Set mA";
            // 
            // tB_SetmA
            // 
            this.tB_SetmA.Location = new System.Drawing.Point(130, 20);
            this.tB_SetmA.Name = "tB_SetmA";
            this.tB_SetmA.Size = new System.Drawing.Size(80, 22);
            this.tB_SetmA.Text = "4";
            // 
            // bt_SET_mA
            // 
            this.bt_SET_mA.Location = new System.Drawing.Point(216, 18);
            this.bt_SET_mA.Name = "bt_SET_mA";
            this.bt_SET_mA.Size = new System.Drawing.Size(100, 28);
            this.bt_SET_mA.Text = "SET";
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(8, 58);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(120, 18);
            this.label43.Text = "Send mA";
            // 
            // tB_SendmA
            // 
            this.tB_SendmA.Location = new System.Drawing.Point(130, 54);
            this.tB_SendmA.Name = "tB_SendmA";
            this.tB_SendmA.Size = new System.Drawing.Size(80, 22);
            this.tB_SendmA.Text = "4";
            // 
            // bt_Send_mA
            // 
            this.bt_Send_mA.Location = new System.Drawing.Point(216, 52);
            this.bt_Send_mA.Name = "bt_Send_mA";
            this.bt_Send_mA.Size = new System.Drawing.Size(100, 28);
            this.bt_Send_mA.Text = "SEND";
            // 
            // bt_Cal_mA
            // 
            this.bt_Cal_mA.Location = new System.Drawing.Point(322, 52);
            this.bt_Cal_mA.Name = "bt_Cal_mA";
            this.bt_Cal_mA.Size = new System.Drawing.Size(100, 28);
            this.bt_Cal_mA.Text = "CAL";
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(8, 92);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(120, 18);
            this.label44.Text = "Fixed mode";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(130, 88);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(80, 22);
            this.textBox4.Text = "0";
            // 
            // bt_Fixed_mA
            // 
            this.bt_Fixed_mA.Location = new System.Drawing.Point(216, 86);
            this.bt_Fixed_mA.Name = "bt_Fixed_mA";
            this.bt_Fixed_mA.Size = new System.Drawing.Size(100, 28);
            this.bt_Fixed_mA.Text = "FIXED";
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(8, 126);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(120, 18);
            this.label45.Text = "Damping";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(130, 122);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(80, 22);
            this.textBox5.Text = "0";
            // 
            // bT_Damping
            // 
            this.bT_Damping.Location = new System.Drawing.Point(216, 120);
            this.bT_Damping.Name = "bT_Damping";
            this.bT_Damping.Size = new System.Drawing.Size(100, 28);
            this.bT_Damping.Text = "DAMPING";
            // 
            // bt_Error
            // 
            this.bt_Error.Location = new System.Drawing.Point(216, 154);
            this.bt_Error.Name = "bt_Error";
            this.bt_Error.Size = new System.Drawing.Size(100, 28);
            this.bt_Error.Text = "ERROR";
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(130, 156);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(80, 22);
            this.textBox6.Text = "";
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(8, 192);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(120, 18);
            this.label46.Text = "Modifiche";
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(130, 188);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(80, 22);
            this.textBox7.Text = "";
            // 
            // bt_ReadModifiche
            // 
            this.bt_ReadModifiche.Location = new System.Drawing.Point(216, 186);
            this.bt_ReadModifiche.Name = "bt_ReadModifiche";
            this.bt_ReadModifiche.Size = new System.Drawing.Size(100, 28);
            this.bt_ReadModifiche.Text = "READ";
            // 
            // bt_Reset
            // 
            this.bt_Reset.Location = new System.Drawing.Point(8, 240);
            this.bt_Reset.Name = "bt_Reset";
            this.bt_Reset.Size = new System.Drawing.Size(100, 30);
            this.bt_Reset.Text = "RESET";
            // 
            // bt_ResP
            // 
            this.bt_ResP.Location = new System.Drawing.Point(114, 240);
            this.bt_ResP.Name = "bt_ResP";
            this.bt_ResP.Size = new System.Drawing.Size(100, 30);
            this.bt_ResP.Text = "RES TOT+";
            // 
            // bt_ResN
            // 
            this.bt_ResN.Location = new System.Drawing.Point(220, 240);
            this.bt_ResN.Name = "bt_ResN";
            this.bt_ResN.Size = new System.Drawing.Size(100, 30);
            this.bt_ResN.Text = "RES TOT-";
            this.Controls.Add(this.tab_MENU);
            this.Controls.Add(this.bt_info);
            this.Controls.Add(this.led_RX);
            this.Controls.Add(this.led_TX);
            this.Controls.Add(this.gB_sensore);
            this.Controls.Add(this.gB_convertitore);
            this.Controls.Add(this.richTextBoxInfo);
            this.Controls.Add(this.pictureBox_logo);
            this.gB_convertitore.Controls.Add(this.label_MODEL);
            this.gB_convertitore.Controls.Add(this.label_HW);
            this.gB_convertitore.Controls.Add(this.label12);
            this.gB_convertitore.Controls.Add(this.label_FW);
            this.gB_convertitore.Controls.Add(this.lb_Conv_Firmware);
            this.gB_convertitore.Controls.Add(this.label_matricola_CONV);
            this.gB_convertitore.Controls.Add(this.lb_Conv_matricola);
            this.gB_convertitore.Controls.Add(this.label_SN_CONV);
            this.gB_convertitore.Controls.Add(this.lb_Conv_serialNum);
            this.gB_sensore.Controls.Add(this.label49);
            this.gB_sensore.Controls.Add(this.lb_sens_model);
            this.gB_sensore.Controls.Add(this.cB_TuboVuoto);
            this.gB_sensore.Controls.Add(this.lb_SENS_TuboVuoto);
            this.gB_sensore.Controls.Add(this.label_NOTE_SENS);
            this.gB_sensore.Controls.Add(this.lb_SENS_Note);
            this.gB_sensore.Controls.Add(this.label_diametro_SENS);
            this.gB_sensore.Controls.Add(this.lb_SENS_Diametro);
            this.gB_sensore.Controls.Add(this.label_Matricola_SENS);
            this.gB_sensore.Controls.Add(this.lb_SENS_Matricola);
            this.tab_MENU.Controls.Add(this.tab_MAIN);
            this.tab_MENU.Controls.Add(this.tab_LETTURA);
            this.tab_MENU.Controls.Add(this.tab_FILTRI);
            this.tab_MENU.Controls.Add(this.tab_DataLog);
            this.tab_MENU.Controls.Add(this.tab_Grafico);
            this.tab_MENU.Controls.Add(this.HART);
            this.tab_MENU.SelectedIndex = 0;
            this.tab_MAIN.Controls.Add(this.button1);
            this.tab_MAIN.Controls.Add(this.button2);
            this.tab_MAIN.Controls.Add(this.groupBox_MultiTaratura);
            this.tab_MAIN.Controls.Add(this.gB_Varie);
            this.tab_MAIN.Controls.Add(this.gB_Allarmi);
            this.tab_MAIN.Controls.Add(this.gB_LCD);
            this.tab_MAIN.Controls.Add(this.gB_IO);
            this.tab_MAIN.Controls.Add(this.gB_UnitàTecniche);
            this.tab_MAIN.Controls.Add(this.group_PulsParaEE);
            this.tab_MAIN.Controls.Add(this.bt_CONNETTI);
            this.tab_MAIN.Controls.Add(this.gb_setting_COM);
            this.tab_MAIN.Controls.Add(this.gB_Connessione);
            this.gB_Connessione.Controls.Add(this.rb_IrDA);
            this.gB_Connessione.Controls.Add(this.rb_IrCOM);
            this.gB_Connessione.Controls.Add(this.rb_485);
            this.gb_setting_COM.Controls.Add(this.comboBox1);
            this.gb_setting_COM.Controls.Add(this.lb_protocollo);
            this.gb_setting_COM.Controls.Add(this.tB_SlaveID);
            this.gb_setting_COM.Controls.Add(this.lb_slaveID);
            this.gb_setting_COM.Controls.Add(this.CB_START_BaudRate);
            this.gb_setting_COM.Controls.Add(this.lb_BaudRate);
            this.gb_setting_COM.Controls.Add(this.CB_START_com);
            this.gb_setting_COM.Controls.Add(this.lb_Porta_com);
            this.group_PulsParaEE.Controls.Add(this.bt_par_write);
            this.group_PulsParaEE.Controls.Add(this.bt_par_read);
            this.gB_UnitàTecniche.Controls.Add(this.comboBox_VolumeTotaliz);
            this.gB_UnitàTecniche.Controls.Add(this.lb_volume_totalizz);
            this.gB_UnitàTecniche.Controls.Add(this.comboBox_TempoPortata);
            this.gB_UnitàTecniche.Controls.Add(this.lb_tempo_portata);
            this.gB_UnitàTecniche.Controls.Add(this.comboBox_VolumePortata);
            this.gB_UnitàTecniche.Controls.Add(this.lb_volume_portata);
            this.gB_IO.Controls.Add(this.cb_DINsetup);
            this.gB_IO.Controls.Add(this.lb_DINsetup);
            this.gB_IO.Controls.Add(this.comboBox_ModoAux3);
            this.gB_IO.Controls.Add(this.lb_ModoAUX3);
            this.gB_IO.Controls.Add(this.label24);
            this.gB_IO.Controls.Add(this.text_Freq_FS);
            this.gB_IO.Controls.Add(this.lb_frequenzaFS);
            this.gB_IO.Controls.Add(this.label28);
            this.gB_IO.Controls.Add(this.text_Impulsi_Durata);
            this.gB_IO.Controls.Add(this.lb_Durata_impulso);
            this.gB_IO.Controls.Add(this.lb_ut_VolImp);
            this.gB_IO.Controls.Add(this.cB_Impulsi_UT);
            this.gB_IO.Controls.Add(this.lb_Volume_impulsi_UT);
            this.gB_IO.Controls.Add(this.text_Impulsi_Volume);
            this.gB_IO.Controls.Add(this.lb_Volume_impulsi);
            this.gB_LCD.Controls.Add(this.label20);
            this.gB_LCD.Controls.Add(this.text_timeout_lcd);
            this.gB_LCD.Controls.Add(this.lb_LCD_timeout);
            this.gB_LCD.Controls.Add(this.trackBar_light);
            this.gB_LCD.Controls.Add(this.lb_LCD_light);
            this.gB_LCD.Controls.Add(this.trackBar_contrasto);
            this.gB_LCD.Controls.Add(this.lb_LCD_contrasto);
            this.gB_Allarmi.Controls.Add(this.label22);
            this.gB_Allarmi.Controls.Add(this.text_AllPort_Max);
            this.gB_Allarmi.Controls.Add(this.lb_AllMaxPort);
            this.gB_Allarmi.Controls.Add(this.label3);
            this.gB_Allarmi.Controls.Add(this.text_AllPort_min);
            this.gB_Allarmi.Controls.Add(this.lb_AllMinPort);
            this.gB_Varie.Controls.Add(this.label18);
            this.gB_Varie.Controls.Add(this.text_autoPow_Off);
            this.gB_Varie.Controls.Add(this.lb_AutoPowerOFF);
            this.gB_Varie.Controls.Add(this.comboBox_Lingua);
            this.gB_Varie.Controls.Add(this.lb_Lingua);
            this.groupBox_MultiTaratura.Controls.Add(this.numericUpDown_tarat);
            this.tab_LETTURA.Controls.Add(this.label4);
            this.tab_LETTURA.Controls.Add(this.pictureBox_Lettura);
            this.tab_LETTURA.Controls.Add(this.bt_FS);
            this.tab_LETTURA.Controls.Add(this.bt_AzziaZerCal);
            this.tab_LETTURA.Controls.Add(this.bt_sim100);
            this.tab_LETTURA.Controls.Add(this.bt_sim50);
            this.tab_LETTURA.Controls.Add(this.bt_sim0);
            this.tab_LETTURA.Controls.Add(this.groupB_timeout);
            this.tab_LETTURA.Controls.Add(this.groupBoxClock);
            this.tab_LETTURA.Controls.Add(this.gB_Parziali);
            this.tab_LETTURA.Controls.Add(this.gB_Totalizzatori);
            this.tab_LETTURA.Controls.Add(this.lb_PortataVelocità);
            this.tab_LETTURA.Controls.Add(this.label31);
            this.tab_LETTURA.Controls.Add(this.FS_label);
            this.tab_LETTURA.Controls.Add(this.label2);
            this.tab_LETTURA.Controls.Add(this.lb_perc_bar);
            this.tab_LETTURA.Controls.Add(this.Portata_Bar);
            this.tab_LETTURA.Controls.Add(this.Portata_unit_label);
            this.tab_LETTURA.Controls.Add(this.Portata_text);
            this.tab_LETTURA.Controls.Add(this.label1);
            this.gB_Totalizzatori.Controls.Add(this.TOTN_unit_label);
            this.gB_Totalizzatori.Controls.Add(this.TOTN_label);
            this.gB_Totalizzatori.Controls.Add(this.label6);
            this.gB_Totalizzatori.Controls.Add(this.TOTP_unit_label);
            this.gB_Totalizzatori.Controls.Add(this.TOTP_label);
            this.gB_Totalizzatori.Controls.Add(this.label5);
            this.gB_Parziali.Controls.Add(this.BT_Azzera_PN);
            this.gB_Parziali.Controls.Add(this.ParzN_unit_label);
            this.gB_Parziali.Controls.Add(this.ParzN_label);
            this.gB_Parziali.Controls.Add(this.label8);
            this.gB_Parziali.Controls.Add(this.BT_Azzera_PP);
            this.gB_Parziali.Controls.Add(this.ParzP_unit_label);
            this.gB_Parziali.Controls.Add(this.ParzP_label);
            this.gB_Parziali.Controls.Add(this.label7);
            this.groupBoxClock.Controls.Add(this.label10);
            this.groupBoxClock.Controls.Add(this.label9);
            this.groupBoxClock.Controls.Add(this.bt_SyncClock);
            this.groupBoxClock.Controls.Add(this.label_time);
            this.groupBoxClock.Controls.Add(this.label14);
            this.groupBoxClock.Controls.Add(this.label_date);
            this.groupBoxClock.Controls.Add(this.label13);
            this.groupB_timeout.Controls.Add(this.label21);
            this.groupB_timeout.Controls.Add(this.label19);
            this.groupB_timeout.Controls.Add(this.label17);
            this.groupB_timeout.Controls.Add(this.label11);
            this.groupB_timeout.Controls.Add(this.label_Press_ext);
            this.groupB_timeout.Controls.Add(this.label27);
            this.groupB_timeout.Controls.Add(this.label_temp_ext);
            this.groupB_timeout.Controls.Add(this.label16);
            this.groupB_timeout.Controls.Add(this.label_temp_pcb);
            this.groupB_timeout.Controls.Add(this.label15);
            this.tab_FILTRI.Controls.Add(this.gB_lineFreq);
            this.tab_FILTRI.Controls.Add(this.groupBox11);
            this.tab_FILTRI.Controls.Add(this.group_RWfiltri);
            this.tab_FILTRI.Controls.Add(this.groupBox_filtri);
            this.groupBox_filtri.Controls.Add(this.lb_PeakCut_max);
            this.groupBox_filtri.Controls.Add(this.trackBar_PeakCut);
            this.groupBox_filtri.Controls.Add(this.lb_PeakCut_min);
            this.groupBox_filtri.Controls.Add(this.lb_PeakOut_value);
            this.groupBox_filtri.Controls.Add(this.lb_ByPass_max);
            this.groupBox_filtri.Controls.Add(this.trackBar_ByPass);
            this.groupBox_filtri.Controls.Add(this.lb_byPass_min);
            this.groupBox_filtri.Controls.Add(this.lb_ByPass_value);
            this.groupBox_filtri.Controls.Add(this.lb_CutOff_max);
            this.groupBox_filtri.Controls.Add(this.trackBar_CutOff);
            this.groupBox_filtri.Controls.Add(this.lb_CutOff_min);
            this.groupBox_filtri.Controls.Add(this.lb_CutOff_value);
            this.groupBox_filtri.Controls.Add(this.label_max_average);
            this.groupBox_filtri.Controls.Add(this.trackBar_average);
            this.groupBox_filtri.Controls.Add(this.label_min_average);
            this.groupBox_filtri.Controls.Add(this.label_average);
            this.group_RWfiltri.Controls.Add(this.bt_Filtri_Scrivi);
            this.group_RWfiltri.Controls.Add(this.bt_Filtri_Leggi);
            this.groupBox11.Controls.Add(this.tB_Damping);
            this.gB_lineFreq.Controls.Add(this.radioB_60);
            this.gB_lineFreq.Controls.Add(this.radioB_50);
            this.tab_DataLog.Controls.Add(this.bt_ResetDataLog);
            this.tab_DataLog.Controls.Add(this.dataGrid_datalog);
            this.tab_DataLog.Controls.Add(this.panel_datalogTimer);
            this.tab_DataLog.Controls.Add(this.gB_scarica_datalog);
            this.gB_scarica_datalog.Controls.Add(this.bt_LOG_Salva);
            this.gB_scarica_datalog.Controls.Add(this.bt_LOG_Scarica);
            this.gB_scarica_datalog.Controls.Add(this.bt_LOG_ultimo);
            this.gB_scarica_datalog.Controls.Add(this.text_stop_log);
            this.gB_scarica_datalog.Controls.Add(this.lb_LOG_stop);
            this.gB_scarica_datalog.Controls.Add(this.text_start_log);
            this.gB_scarica_datalog.Controls.Add(this.lb_LOG_start);
            this.panel_datalogTimer.Controls.Add(this.button_write_datalog);
            this.panel_datalogTimer.Controls.Add(this.button_read_datalog);
            this.panel_datalogTimer.Controls.Add(this.groupBox_DataloggerTimer);
            this.groupBox_DataloggerTimer.Controls.Add(this.label_datalog_tb);
            this.groupBox_DataloggerTimer.Controls.Add(this.lb_datalogger);
            this.groupBox_DataloggerTimer.Controls.Add(this.label_datalog_max);
            this.groupBox_DataloggerTimer.Controls.Add(this.trackBar_datalogger);
            this.groupBox_DataloggerTimer.Controls.Add(this.label_datalog_min);
            this.tab_Grafico.Controls.Add(this.GraficoLog);
            this.HART.Controls.Add(this.gB_taratura);
            this.gB_taratura.Controls.Add(this.bt_ResN);
            this.gB_taratura.Controls.Add(this.bt_ResP);
            this.gB_taratura.Controls.Add(this.bt_Reset);
            this.gB_taratura.Controls.Add(this.bt_ReadModifiche);
            this.gB_taratura.Controls.Add(this.textBox7);
            this.gB_taratura.Controls.Add(this.label46);
            this.gB_taratura.Controls.Add(this.textBox6);
            this.gB_taratura.Controls.Add(this.bt_Error);
            this.gB_taratura.Controls.Add(this.bT_Damping);
            this.gB_taratura.Controls.Add(this.textBox5);
            this.gB_taratura.Controls.Add(this.label45);
            this.gB_taratura.Controls.Add(this.bt_Fixed_mA);
            this.gB_taratura.Controls.Add(this.textBox4);
            this.gB_taratura.Controls.Add(this.label44);
            this.gB_taratura.Controls.Add(this.bt_Cal_mA);
            this.gB_taratura.Controls.Add(this.bt_Send_mA);
            this.gB_taratura.Controls.Add(this.tB_SendmA);
            this.gB_taratura.Controls.Add(this.label43);
            this.gB_taratura.Controls.Add(this.bt_SET_mA);
            this.gB_taratura.Controls.Add(this.tB_SetmA);
            this.gB_taratura.Controls.Add(this.label42);
            this.BT_Azzera_PN.Click += new System.EventHandler(this.BT_Azzera_PN_Click);
            this.BT_Azzera_PP.Click += new System.EventHandler(this.BT_Azzera_PP_Click);
            this.CB_START_BaudRate.SelectedIndexChanged += new System.EventHandler(this.CB_START_BaudRate_SelectedIndexChanged);
            this.CB_START_com.SelectedIndexChanged += new System.EventHandler(this.CB_START_com_SelectedIndexChanged);
            // MouseDown: il ComboBox di Mono non solleva MouseClick
            this.CB_START_com.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Selezione_COM_Click);
            this.CB_Setting_Lingua.SelectedIndexChanged += new System.EventHandler(this.CB_Setting_Lingua_SelectedIndexChanged);
            this.tab_LETTURA.Enter += new System.EventHandler(this.LETTURA_tab_Enter);
            this.tab_LETTURA.Leave += new System.EventHandler(this.tab_LETTURA_Leave);
            this.ToolStripMenu_Apri_conf.Click += new System.EventHandler(this.ToolStripMenu_Apri_conf_Click);
            this.ToolStripMenu_Esci.Click += new System.EventHandler(this.ToolStripMenu_Esci_Click);
            this.ToolStripMenu_Salva_con.Click += new System.EventHandler(this.ToolStripMenu_Salva_con_Click);
            this.ToolStripMenu_Taratura.Click += new System.EventHandler(this.ToolStripMenu_Taratura_Click);
            this.ToolStripMenu_Aggiorn_FW.Click += new System.EventHandler(this.aggiornamentoFWToolStripMenuItem_Click);
            this.bT_Damping.Click += new System.EventHandler(this.bT_Damping_Click);
            this.bt_AzziaZerCal.Click += new System.EventHandler(this.bt_AzziaZerCal_Click);
            this.bt_Cal_mA.Click += new System.EventHandler(this.bt_Cal_mA_Click);
            this.bt_CONNETTI.Click += new System.EventHandler(this.bt_Connessione_button_Click);
            this.bt_Error.Click += new System.EventHandler(this.bt_Error_Click);
            this.bt_FS.Click += new System.EventHandler(this.bt_FS_Click);
            this.bt_Filtri_Leggi.Click += new System.EventHandler(this.bt_Filtri_Leggi_Click);
            this.bt_Filtri_Scrivi.Click += new System.EventHandler(this.bt_Filtri_Scrivi_Click);
            this.bt_Fixed_mA.Click += new System.EventHandler(this.bt_Fixed_mA_Click);
            this.button1.Click += new System.EventHandler(this.bt_LeggiOffset_Click);
            this.bt_ReadModifiche.Click += new System.EventHandler(this.bt_ReadModifiche_Click);
            this.bt_ResN.Click += new System.EventHandler(this.bt_ResN_Click);
            this.bt_ResP.Click += new System.EventHandler(this.bt_ResP_Click);
            this.bt_ResetDataLog.Click += new System.EventHandler(this.bt_ResetDataLog_Click);
            this.bt_Reset.Click += new System.EventHandler(this.bt_Reset_Click);
            this.bt_SET_mA.Click += new System.EventHandler(this.bt_SET_mA_Click);
            this.bt_LOG_Salva.Click += new System.EventHandler(this.bt_SalvaLog_Click);
            this.bt_Send_mA.Click += new System.EventHandler(this.bt_Send_mA_Click);
            this.bt_SyncClock.Click += new System.EventHandler(this.bt_SyncClock_Click);
            this.bt_info.Click += new System.EventHandler(this.bt_info_Click);
            this.bt_par_read.Click += new System.EventHandler(this.bt_par_read_Click);
            this.bt_par_write.Click += new System.EventHandler(this.bt_par_write_Click);
            this.bt_LOG_Scarica.Click += new System.EventHandler(this.bt_scaricaLOG_Click);
            this.bt_sim0.Click += new System.EventHandler(this.bt_sim0_Click);
            this.bt_sim100.Click += new System.EventHandler(this.bt_sim100_Click);
            this.bt_sim50.Click += new System.EventHandler(this.bt_sim50_Click);
            this.bt_LOG_ultimo.Click += new System.EventHandler(this.bt_ultimo_log_Click);
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button_read_datalog.Click += new System.EventHandler(this.button_read_datalog_Click);
            this.button_write_datalog.Click += new System.EventHandler(this.button_write_datalog_Click);
            this.cB_TuboVuoto.CheckedChanged += new System.EventHandler(this.cB_TuboVuoto_CheckedChanged);
            this.cB_Impulsi_UT.SelectedIndexChanged += new System.EventHandler(this.cB_VolumeImpulsi_SelectedIndexChanged);
            this.rb_485.CheckedChanged += new System.EventHandler(this.changed_connessione);
            this.rb_IrCOM.CheckedChanged += new System.EventHandler(this.changed_connessione);
            this.rb_IrDA.CheckedChanged += new System.EventHandler(this.changed_connessione);
            this.comboBox_Lingua.SelectedIndexChanged += new System.EventHandler(this.comboBox_Lingua_SelectedIndexChanged);
            this.comboBox_TempoPortata.SelectedIndexChanged += new System.EventHandler(this.comboBox_TempoPortata_SelectedIndexChanged);
            this.comboBox_VolumePortata.SelectedIndexChanged += new System.EventHandler(this.comboBox_VolumePortata_SelectedIndexChanged);
            this.comboBox_VolumeTotaliz.SelectedIndexChanged += new System.EventHandler(this.comboBox_VolumeTotaliz_SelectedIndexChanged);
            this.groupBox_MultiTaratura.Enter += new System.EventHandler(this.groupBox_MultiTaratura_Enter);
            this.ToolStripMenu_About.Click += new System.EventHandler(this.infoToolStripMenuItem_Click);
            this.inviaConfigurazioneAConvertitoreToolStripMenuItem.Click += new System.EventHandler(this.inviaConfigurazioneAConvertitoreToolStripMenuItem_Click);
            this.rEPORTToolStripMenuItem.Click += new System.EventHandler(this.rEPORTToolStripMenuItem_Click);
            this.serialLOGToolStripMenuItem.Click += new System.EventHandler(this.serialLOGToolStripMenuItem_Click);
            this.tB_Damping.TextChanged += new System.EventHandler(this.tB_Damping_TextChanged);
            this.tab_DataLog.Enter += new System.EventHandler(this.tab_DataLog_Enter);
            this.tab_FILTRI.Enter += new System.EventHandler(this.tab_FILTRI_Enter);
            this.tab_FILTRI.Layout += new System.Windows.Forms.LayoutEventHandler(this.tab_FILTRI_Layout);
            this.tab_Grafico.Enter += new System.EventHandler(this.tab_Grafico_Enter);
            this.tab_MAIN.Enter += new System.EventHandler(this.tab_MAIN_Enter);
            this.text_Freq_FS.TextChanged += new System.EventHandler(this.text_Freq_FS_TextChanged);
            this.text_autoPow_Off.TextChanged += new System.EventHandler(this.text_autoPow_Off_TextChanged);
            this.text_Impulsi_Durata.TextChanged += new System.EventHandler(this.text_durata_impulso_TextChanged);
            this.text_Impulsi_Volume.TextChanged += new System.EventHandler(this.text_volume_impulsi_TextChanged);
            this.timer_LETTURA.Tick += new System.EventHandler(this.timer_LETTURA_Tick);
            this.toolStripMenuItem_Acoppiamento_sensore.Click += new System.EventHandler(this.toolStripMenuItem_Acoppiamento_sensore_Click);
            this.toolStripMenuItem_Collaudo.Click += new System.EventHandler(this.toolStripMenuItem_Collaudo_Click);
            this.toolStripVerificator.Click += new System.EventHandler(this.toolStripVerificator_Click);
            this.trackBar_ByPass.ValueChanged += new System.EventHandler(this.trackBar_ByPass_ValueChanged);
            this.trackBar_CutOff.ValueChanged += new System.EventHandler(this.trackBar_CutOff_ValueChanged);
            this.trackBar_PeakCut.ValueChanged += new System.EventHandler(this.trackBar_PeakCut_ValueChanged);
            this.trackBar_average.ValueChanged += new System.EventHandler(this.trackBar_average_ValueChanged);
            this.trackBar_datalogger.Scroll += new System.EventHandler(this.trackBar_datalogger_Scroll);
            this.ToolStripMenu_WebSite.Click += new System.EventHandler(this.webSiteToolStripMenuItem_Click);
            // 
            // main
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(776, 724);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.statusStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MCE-Link";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.main_FormClosed);
            this.Load += new System.EventHandler(this.main_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_datalog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_PeakCut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_ByPass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_CutOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_tarat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_contrasto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_light)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_datalogger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_average)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Lettura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mC608_ReportDataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mC608_ReportDataSet)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.gB_sensore.ResumeLayout(false);
            this.gB_convertitore.ResumeLayout(false);
            this.tab_Grafico.ResumeLayout(false);
            this.tab_DataLog.ResumeLayout(false);
            this.gB_scarica_datalog.ResumeLayout(false);
            this.tab_FILTRI.ResumeLayout(false);
            this.group_RWfiltri.ResumeLayout(false);
            this.groupBox_filtri.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.tab_LETTURA.ResumeLayout(false);
            this.gB_Parziali.ResumeLayout(false);
            this.gB_Totalizzatori.ResumeLayout(false);
            this.tab_MENU.ResumeLayout(false);
            this.tab_MAIN.ResumeLayout(false);
            this.groupBox_MultiTaratura.ResumeLayout(false);
            this.group_PulsParaEE.ResumeLayout(false);
            this.gB_Allarmi.ResumeLayout(false);
            this.gB_LCD.ResumeLayout(false);
            this.gB_Varie.ResumeLayout(false);
            this.gB_IO.ResumeLayout(false);
            this.gB_UnitàTecniche.ResumeLayout(false);
            this.gB_Connessione.ResumeLayout(false);
            this.gb_setting_COM.ResumeLayout(false);
            this.panel_datalogTimer.ResumeLayout(false);
            this.groupBox_DataloggerTimer.ResumeLayout(false);
            this.groupB_timeout.ResumeLayout(false);
            this.HART.ResumeLayout(false);
            this.gB_taratura.ResumeLayout(false);
            this.groupBoxClock.ResumeLayout(false);
            this.gB_lineFreq.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
