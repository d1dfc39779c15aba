namespace MC608
{
    partial class FormVerificator
    {
        private System.ComponentModel.IContainer components = null;
        private TH.WinComponents.Led led_12mA;
        private TH.WinComponents.Led led_20mA;
        private TH.WinComponents.Led led_4mA;
        private TH.WinComponents.Led led_608_Freq;
        private TH.WinComponents.Led led_608_GP_IN;
        private TH.WinComponents.Led led_608_GP_OUT;
        private TH.WinComponents.Led led_608_REED;
        private TH.WinComponents.Led led_608_RX;
        private TH.WinComponents.Led led_608_TX;
        private TH.WinComponents.Led led_608_pulse;
        private TH.WinComponents.Led led_ConnVerif;
        private TH.WinComponents.Led led_ConnessaMC608;
        private TH.WinComponents.Led led_EmptyPype;
        private TH.WinComponents.Led led_GPIN;
        private TH.WinComponents.Led led_GPOUT;
        private TH.WinComponents.Led led_HWSensore;
        private TH.WinComponents.Led led_Isol_AC;
        private TH.WinComponents.Led led_Isol_DC;
        private TH.WinComponents.Led led_Isol_EC;
        private TH.WinComponents.Led led_Isol_TC;
        private TH.WinComponents.Led led_OFF_Coil;
        private TH.WinComponents.Led led_Orologio;
        private TH.WinComponents.Led led_S1;
        private TH.WinComponents.Led led_S2;
        private TH.WinComponents.Led led_S3;
        private TH.WinComponents.Led led_S4;
        private TH.WinComponents.Led led_dbOK;
        private TH.WinComponents.Led led_freqOut;
        private TH.WinComponents.Led led_neg;
        private TH.WinComponents.Led led_pos;
        private TH.WinComponents.Led led_pulseOut;
        private TH.WinComponents.Led led_sim_hi;
        private TH.WinComponents.Led led_sim_mid;
        private TH.WinComponents.Led led_sim_zero;
        private TH.WinComponents.Led led_timer1;
        private TH.WinComponents.Led led_timer2;
        private TH.WinComponents.Led led_timer3;
        private System.Windows.Forms.Label label_Data;
        private System.Windows.Forms.Label label_T_PCB;
        private System.Windows.Forms.Label label_V_DCDC;
        private System.Windows.Forms.Label label_V_PCB;
        private System.Windows.Forms.Label label_ora;
        private System.Windows.Forms.Label lb_ICoil;
        private System.Windows.Forms.Label lb_Kref;
        private System.Windows.Forms.Label lb_ResTestSensore;
        private System.Windows.Forms.Label lb_SN_Verificator;
        private System.Windows.Forms.Label lb_Simulazione;
        private System.Windows.Forms.Label lb_Speed;
        private System.Windows.Forms.Label lb_Test4_20mA;
        private System.Windows.Forms.Label lb_TestIO;
        private System.Windows.Forms.Label lb_DatiConvertitore;
        private System.Windows.Forms.Label lb_DatiSensore;
        private System.Windows.Forms.TextBox tB_ImpedCoil;
        private System.Windows.Forms.TextBox tB_NoteImmagine;
        private System.Windows.Forms.TextBox tB_Operatore;
        private System.Windows.Forms.TextBox tB_RL_AB;
        private System.Windows.Forms.TextBox tB_tempAmb;
        private System.Windows.Forms.Button bt_SalvaImmagine;
        private System.Windows.Forms.Button bt_SalvaTest;
        private System.Windows.Forms.Button bt_StampaTest;
        private System.Windows.Forms.Button bt_StartAllTest;
        private System.Windows.Forms.Button bt_newTest;
        private System.Windows.Forms.Button bt_ConnettiVerificator;
        private System.Windows.Forms.Button bt_Connetti_MC608;
        private System.Windows.Forms.Button bt_ESCI;
        private System.Windows.Forms.Button bt_SensorTestDry;
        private System.Windows.Forms.Button bt_SensorTestWet;
        private System.Windows.Forms.Button bt_StartTest_4_20mA;
        private System.Windows.Forms.Button bt_TEST_IO;
        private System.Windows.Forms.Button bt_TestIcoil;
        private System.Windows.Forms.Button bt_simulazione;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox checkBox_debug;
        private System.Windows.Forms.RadioButton rB_ALL;
        private System.Windows.Forms.RadioButton rB_Connected;
        private System.Windows.Forms.GroupBox gB_Converter;
        private System.Windows.Forms.GroupBox gB_Sensor;
        private System.Windows.Forms.GroupBox gB_taratura;
        private System.Windows.Forms.GroupBox gB_Verificator;
        private System.Windows.Forms.GroupBox gB_Report;
        private System.Windows.Forms.Panel panel_DB_OK;
        private System.Windows.Forms.Panel panel_IMG;
        private System.Windows.Forms.RichTextBox LogTxt;
        private System.Windows.Forms.DataGridView dataGridView_Report;
        private USB4702Control.USB4702_ usB4702_1;
        private System.Windows.Forms.BindingSource eFVReportBindingSource;
        private MC608.DataBase.EFV_ReportDataSet efV_ReportDataSet1;
        private MC608.DataBase.EFV_ReportDataSetTableAdapters.EFV_ReportTableAdapter efV_ReportTableAdapter1;
        private MC608.DataBase.MC608_ReportDataSet mC608_ReportDataSet1;
        private MC608.DataBase.MC608_ReportDataSetTableAdapters.ReportTaraturaTableAdapter reportTaraturaTableAdapter1;
        private MC608.DataBase.EFVdatabaseDataSetTableAdapters.TaraturaFromGarvavanTableAdapter taraturaFromGarvavanTableAdapter1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_Parametri;
        private System.IO.Ports.SerialPort serialPort_TestSensore;
        private System.Windows.Forms.Timer timer_CheckStatus;
        private System.ComponentModel.BackgroundWorker backgroundWorker_MC608_Read;
        private System.Windows.Forms.DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataTESTDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNConveritoreDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn modelloSensoreDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn testSensoreEsitoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn testSimulazioneesitoDataGridViewTextBoxColumn;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Crea i controlli del verificatore e collega i loro eventi
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.led_12mA = new TH.WinComponents.Led();
            this.led_20mA = new TH.WinComponents.Led();
            this.led_4mA = new TH.WinComponents.Led();
            this.led_608_Freq = new TH.WinComponents.Led();
            this.led_608_GP_IN = new TH.WinComponents.Led();
            this.led_608_GP_OUT = new TH.WinComponents.Led();
            this.led_608_REED = new TH.WinComponents.Led();
            this.led_608_RX = new TH.WinComponents.Led();
            this.led_608_TX = new TH.WinComponents.Led();
            this.led_608_pulse = new TH.WinComponents.Led();
            this.led_ConnVerif = new TH.WinComponents.Led();
            this.led_ConnessaMC608 = new TH.WinComponents.Led();
            this.led_EmptyPype = new TH.WinComponents.Led();
            this.led_GPIN = new TH.WinComponents.Led();
            this.led_GPOUT = new TH.WinComponents.Led();
            this.led_HWSensore = new TH.WinComponents.Led();
            this.led_Isol_AC = new TH.WinComponents.Led();
            this.led_Isol_DC = new TH.WinComponents.Led();
            this.led_Isol_EC = new TH.WinComponents.Led();
            this.led_Isol_TC = new TH.WinComponents.Led();
            this.led_OFF_Coil = new TH.WinComponents.Led();
            this.led_Orologio = new TH.WinComponents.Led();
            this.led_S1 = new TH.WinComponents.Led();
            this.led_S2 = new TH.WinComponents.Led();
            this.led_S3 = new TH.WinComponents.Led();
            this.led_S4 = new TH.WinComponents.Led();
            this.led_dbOK = new TH.WinComponents.Led();
            this.led_freqOut = new TH.WinComponents.Led();
            this.led_neg = new TH.WinComponents.Led();
            this.led_pos = new TH.WinComponents.Led();
            this.led_pulseOut = new TH.WinComponents.Led();
            this.led_sim_hi = new TH.WinComponents.Led();
            this.led_sim_mid = new TH.WinComponents.Led();
            this.led_sim_zero = new TH.WinComponents.Led();
            this.led_timer1 = new TH.WinComponents.Led();
            this.led_timer2 = new TH.WinComponents.Led();
            this.led_timer3 = new TH.WinComponents.Led();
            this.label_Data = new System.Windows.Forms.Label();
            this.label_T_PCB = new System.Windows.Forms.Label();
            this.label_V_DCDC = new System.Windows.Forms.Label();
            this.label_V_PCB = new System.Windows.Forms.Label();
            this.label_ora = new System.Windows.Forms.Label();
            this.lb_ICoil = new System.Windows.Forms.Label();
            this.lb_Kref = new System.Windows.Forms.Label();
            this.lb_ResTestSensore = new System.Windows.Forms.Label();
            this.lb_SN_Verificator = new System.Windows.Forms.Label();
            this.lb_Simulazione = new System.Windows.Forms.Label();
            this.lb_Speed = new System.Windows.Forms.Label();
            this.lb_Test4_20mA = new System.Windows.Forms.Label();
            this.lb_TestIO = new System.Windows.Forms.Label();
            this.lb_DatiConvertitore = new System.Windows.Forms.Label();
            this.lb_DatiSensore = new System.Windows.Forms.Label();
            this.tB_ImpedCoil = new System.Windows.Forms.TextBox();
            this.tB_NoteImmagine = new System.Windows.Forms.TextBox();
            this.tB_Operatore = new System.Windows.Forms.TextBox();
            this.tB_RL_AB = new System.Windows.Forms.TextBox();
            this.tB_tempAmb = new System.Windows.Forms.TextBox();
            this.bt_SalvaImmagine = new System.Windows.Forms.Button();
            this.bt_SalvaTest = new System.Windows.Forms.Button();
            this.bt_StampaTest = new System.Windows.Forms.Button();
            this.bt_StartAllTest = new System.Windows.Forms.Button();
            this.bt_newTest = new System.Windows.Forms.Button();
            this.bt_ConnettiVerificator = new System.Windows.Forms.Button();
            this.bt_Connetti_MC608 = new System.Windows.Forms.Button();
            this.bt_ESCI = new System.Windows.Forms.Button();
            this.bt_SensorTestDry = new System.Windows.Forms.Button();
            this.bt_SensorTestWet = new System.Windows.Forms.Button();
            this.bt_StartTest_4_20mA = new System.Windows.Forms.Button();
            this.bt_TEST_IO = new System.Windows.Forms.Button();
            this.bt_TestIcoil = new System.Windows.Forms.Button();
            this.bt_simulazione = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.checkBox_debug = new System.Windows.Forms.CheckBox();
            this.rB_ALL = new System.Windows.Forms.RadioButton();
            this.rB_Connected = new System.Windows.Forms.RadioButton();
            this.gB_Converter = new System.Windows.Forms.GroupBox();
            this.gB_Sensor = new System.Windows.Forms.GroupBox();
            this.gB_taratura = new System.Windows.Forms.GroupBox();
            this.gB_Verificator = new System.Windows.Forms.GroupBox();
            this.gB_Report = new System.Windows.Forms.GroupBox();
            this.panel_DB_OK = new System.Windows.Forms.Panel();
            this.panel_IMG = new System.Windows.Forms.Panel();
            this.LogTxt = new System.Windows.Forms.RichTextBox();
            this.dataGridView_Report = new System.Windows.Forms.DataGridView();
            this.usB4702_1 = new USB4702Control.USB4702_();
            this.eFVReportBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.efV_ReportDataSet1 = new MC608.DataBase.EFV_ReportDataSet();
            this.efV_ReportTableAdapter1 = new MC608.DataBase.EFV_ReportDataSetTableAdapters.EFV_ReportTableAdapter();
            this.mC608_ReportDataSet1 = new MC608.DataBase.MC608_ReportDataSet();
            this.reportTaraturaTableAdapter1 = new MC608.DataBase.MC608_ReportDataSetTableAdapters.ReportTaraturaTableAdapter();
            this.taraturaFromGarvavanTableAdapter1 = new MC608.DataBase.EFVdatabaseDataSetTableAdapters.TaraturaFromGarvavanTableAdapter();
            this.saveFileDialog_Parametri = new System.Windows.Forms.SaveFileDialog();
            this.serialPort_TestSensore = new System.IO.Ports.SerialPort(this.components);
            this.timer_CheckStatus = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker_MC608_Read = new System.ComponentModel.BackgroundWorker();
            this.iDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataTESTDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNConveritoreDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modelloSensoreDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.testSensoreEsitoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.testSimulazioneesitoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Report)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eFVReportBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.efV_ReportDataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mC608_ReportDataSet1)).BeginInit();
            this.SuspendLayout();
            // 
            // gB_Verificator
            // 
            this.gB_Verificator.Location = new System.Drawing.Point(6, 6);
            this.gB_Verificator.Name = "gB_Verificator";
            this.gB_Verificator.Size = new System.Drawing.Size(330, 150);
            this.gB_Verificator.Text = "VERIFICATOR";
            // 
            // gB_Converter
            // 
            this.gB_Converter.Location = new System.Drawing.Point(342, 6);
            this.gB_Converter.Name = "gB_Converter";
            this.gB_Converter.Size = new System.Drawing.Size(460, 330);
            this.gB_Converter.Text = "Convertitore";
            // 
            // gB_Sensor
            // 
            this.gB_Sensor.Location = new System.Drawing.Point(808, 6);
            this.gB_Sensor.Name = "gB_Sensor";
            this.gB_Sensor.Size = new System.Drawing.Size(300, 330);
            this.gB_Sensor.Text = "Sensore";
            // 
            // gB_taratura
            // 
            this.gB_taratura.Location = new System.Drawing.Point(6, 162);
            this.gB_taratura.Name = "gB_taratura";
            this.gB_taratura.Size = new System.Drawing.Size(330, 174);
            this.gB_taratura.Text = "Immagine di taratura";
            // 
            // gB_Report
            // 
            this.gB_Report.Location = new System.Drawing.Point(6, 342);
            this.gB_Report.Name = "gB_Report";
            this.gB_Report.Size = new System.Drawing.Size(560, 300);
            this.gB_Report.Text = "Report";
            // 
            // LogTxt
            // 
            this.LogTxt.Location = new System.Drawing.Point(572, 342);
            this.LogTxt.Name = "LogTxt";
            this.LogTxt.Size = new System.Drawing.Size(536, 260);
            // 
            // bt_newTest
            // 
            this.bt_newTest.Location = new System.Drawing.Point(572, 608);
            this.bt_newTest.Name = "bt_newTest";
            this.bt_newTest.Size = new System.Drawing.Size(100, 34);
            this.bt_newTest.Text = "NUOVO TEST";
            // 
            // bt_StartAllTest
            // 
            this.bt_StartAllTest.Location = new System.Drawing.Point(678, 608);
            this.bt_StartAllTest.Name = "bt_StartAllTest";
            this.bt_StartAllTest.Size = new System.Drawing.Size(100, 34);
            this.bt_StartAllTest.Text = "TUTTI I TEST";
            // 
            // bt_SalvaTest
            // 
            this.bt_SalvaTest.Location = new System.Drawing.Point(784, 608);
            this.bt_SalvaTest.Name = "bt_SalvaTest";
            this.bt_SalvaTest.Size = new System.Drawing.Size(100, 34);
            this.bt_SalvaTest.Text = "SALVA";
            // 
            // bt_StampaTest
            // 
            this.bt_StampaTest.Location = new System.Drawing.Point(890, 608);
            this.bt_StampaTest.Name = "bt_StampaTest";
            this.bt_StampaTest.Size = new System.Drawing.Size(100, 34);
            this.bt_StampaTest.Text = "STAMPA";
            // 
            // bt_ESCI
            // 
            this.bt_ESCI.Location = new System.Drawing.Point(996, 608);
            this.bt_ESCI.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bt_ESCI.Name = "bt_ESCI";
            this.bt_ESCI.Size = new System.Drawing.Size(112, 34);
            this.bt_ESCI.Text = "ESCI";
            // 
            // usB4702_1
            // 
            this.usB4702_1.Location = new System.Drawing.Point(1114, 6);
            this.usB4702_1.Name = "usB4702_1";
            this.usB4702_1.Size = new System.Drawing.Size(210, 500);
            this.Controls.Add(this.usB4702_1);
            this.Controls.Add(this.bt_ESCI);
            this.Controls.Add(this.bt_StampaTest);
            this.Controls.Add(this.bt_SalvaTest);
            this.Controls.Add(this.bt_StartAllTest);
            this.Controls.Add(this.bt_newTest);
            this.Controls.Add(this.LogTxt);
            this.Controls.Add(this.gB_Report);
            this.Controls.Add(this.gB_taratura);
            this.Controls.Add(this.gB_Sensor);
            this.Controls.Add(this.gB_Converter);
            this.Controls.Add(this.gB_Verificator);
            // 
            // led_ConnVerif
            // 
            this.led_ConnVerif.Location = new System.Drawing.Point(10, 26);
            this.led_ConnVerif.Name = "led_ConnVerif";
            this.led_ConnVerif.Size = new System.Drawing.Size(15, 15);
            this.led_ConnVerif.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_ConnVerif.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // bt_ConnettiVerificator
            // 
            this.bt_ConnettiVerificator.Location = new System.Drawing.Point(30, 18);
            this.bt_ConnettiVerificator.Name = "bt_ConnettiVerificator";
            this.bt_ConnettiVerificator.Size = new System.Drawing.Size(140, 30);
            this.bt_ConnettiVerificator.Text = "VERIFICATOR";
            // 
            // led_HWSensore
            // 
            this.led_HWSensore.Location = new System.Drawing.Point(180, 26);
            this.led_HWSensore.Name = "led_HWSensore";
            this.led_HWSensore.Size = new System.Drawing.Size(15, 15);
            this.led_HWSensore.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_HWSensore.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // lb_SN_Verificator
            // 
            this.lb_SN_Verificator.Location = new System.Drawing.Point(200, 24);
            this.lb_SN_Verificator.Name = "lb_SN_Verificator";
            this.lb_SN_Verificator.Size = new System.Drawing.Size(120, 18);
            this.lb_SN_Verificator.Text = "---";
            // 
            // led_ConnessaMC608
            // 
            this.led_ConnessaMC608.Location = new System.Drawing.Point(10, 62);
            this.led_ConnessaMC608.Name = "led_ConnessaMC608";
            this.led_ConnessaMC608.Size = new System.Drawing.Size(15, 15);
            this.led_ConnessaMC608.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_ConnessaMC608.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // bt_Connetti_MC608
            // 
            this.bt_Connetti_MC608.Location = new System.Drawing.Point(30, 54);
            this.bt_Connetti_MC608.Name = "bt_Connetti_MC608";
            this.bt_Connetti_MC608.Size = new System.Drawing.Size(140, 30);
            this.bt_Connetti_MC608.Text = "CONNETTI MC608";
            // 
            // led_608_TX
            // 
            this.led_608_TX.Location = new System.Drawing.Point(180, 62);
            this.led_608_TX.Name = "led_608_TX";
            this.led_608_TX.Size = new System.Drawing.Size(15, 15);
            this.led_608_TX.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_608_TX.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // led_608_RX
            // 
            this.led_608_RX.Location = new System.Drawing.Point(200, 62);
            this.led_608_RX.Name = "led_608_RX";
            this.led_608_RX.Size = new System.Drawing.Size(15, 15);
            this.led_608_RX.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_608_RX.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // panel_DB_OK
            // 
            this.panel_DB_OK.Location = new System.Drawing.Point(230, 56);
            this.panel_DB_OK.Name = "panel_DB_OK";
            this.panel_DB_OK.Size = new System.Drawing.Size(90, 26);
            // 
            // led_dbOK
            // 
            this.led_dbOK.Location = new System.Drawing.Point(10, 98);
            this.led_dbOK.Name = "led_dbOK";
            this.led_dbOK.Size = new System.Drawing.Size(15, 15);
            this.led_dbOK.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_dbOK.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(30, 92);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(140, 30);
            this.button1.Text = "Esporta parametri";
            // 
            // checkBox_debug
            // 
            this.checkBox_debug.Location = new System.Drawing.Point(180, 96);
            this.checkBox_debug.Name = "checkBox_debug";
            this.checkBox_debug.Size = new System.Drawing.Size(140, 22);
            this.checkBox_debug.Text = "debug";
            this.gB_Verificator.Controls.Add(this.checkBox_debug);
            this.gB_Verificator.Controls.Add(this.button1);
            this.gB_Verificator.Controls.Add(this.led_dbOK);
            this.gB_Verificator.Controls.Add(this.panel_DB_OK);
            this.gB_Verificator.Controls.Add(this.led_608_RX);
            this.gB_Verificator.Controls.Add(this.led_608_TX);
            this.gB_Verificator.Controls.Add(this.bt_Connetti_MC608);
            this.gB_Verificator.Controls.Add(this.led_ConnessaMC608);
            this.gB_Verificator.Controls.Add(this.lb_SN_Verificator);
            this.gB_Verificator.Controls.Add(this.led_HWSensore);
            this.gB_Verificator.Controls.Add(this.bt_ConnettiVerificator);
            this.gB_Verificator.Controls.Add(this.led_ConnVerif);
            // 
            // panel_IMG
            // 
            this.panel_IMG.Location = new System.Drawing.Point(4, 4);
            this.panel_IMG.Name = "panel_IMG";
            this.panel_IMG.Size = new System.Drawing.Size(20, 18);
            this.panel_DB_OK.Controls.Add(this.panel_IMG);
            // 
            // lb_DatiConvertitore
            // 
            this.lb_DatiConvertitore.Location = new System.Drawing.Point(10, 20);
            this.lb_DatiConvertitore.Name = "lb_DatiConvertitore";
            this.lb_DatiConvertitore.Size = new System.Drawing.Size(440, 18);
            this.lb_DatiConvertitore.Text = "---";
            // 
            // lb_Kref
            // 
            this.lb_Kref.Location = new System.Drawing.Point(10, 40);
            this.lb_Kref.Name = "lb_Kref";
            this.lb_Kref.Size = new System.Drawing.Size(200, 18);
            this.lb_Kref.Text = "K ref: ---";
            // 
            // lb_Speed
            // 
            this.lb_Speed.Location = new System.Drawing.Point(220, 40);
            this.lb_Speed.Name = "lb_Speed";
            this.lb_Speed.Size = new System.Drawing.Size(230, 18);
            this.lb_Speed.Text = "--- m/s";
            // 
            // bt_TEST_IO
            // 
            this.bt_TEST_IO.Location = new System.Drawing.Point(10, 62);
            this.bt_TEST_IO.Name = "bt_TEST_IO";
            this.bt_TEST_IO.Size = new System.Drawing.Size(130, 30);
            this.bt_TEST_IO.Text = "TEST I/O";
            // 
            // lb_TestIO
            // 
            this.lb_TestIO.Location = new System.Drawing.Point(146, 68);
            this.lb_TestIO.Name = "lb_TestIO";
            this.lb_TestIO.Size = new System.Drawing.Size(90, 18);
            this.lb_TestIO.Text = "---";
            // 
            // led_GPIN
            // 
            this.led_GPIN.Location = new System.Drawing.Point(250, 70);
            this.led_GPIN.Name = "led_GPIN";
            this.led_GPIN.Size = new System.Drawing.Size(15, 15);
            this.led_GPIN.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_GPIN.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // led_GPOUT
            // 
            this.led_GPOUT.Location = new System.Drawing.Point(270, 70);
            this.led_GPOUT.Name = "led_GPOUT";
            this.led_GPOUT.Size = new System.Drawing.Size(15, 15);
            this.led_GPOUT.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_GPOUT.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // led_freqOut
            // 
            this.led_freqOut.Location = new System.Drawing.Point(290, 70);
            this.led_freqOut.Name = "led_freqOut";
            this.led_freqOut.Size = new System.Drawing.Size(15, 15);
            this.led_freqOut.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_freqOut.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // led_pulseOut
            // 
            this.led_pulseOut.Location = new System.Drawing.Point(310, 70);
            this.led_pulseOut.Name = "led_pulseOut";
            this.led_pulseOut.Size = new System.Drawing.Size(15, 15);
            this.led_pulseOut.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_pulseOut.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // bt_StartTest_4_20mA
            // 
            this.bt_StartTest_4_20mA.Location = new System.Drawing.Point(10, 98);
            this.bt_StartTest_4_20mA.Name = "bt_StartTest_4_20mA";
            this.bt_StartTest_4_20mA.Size = new System.Drawing.Size(130, 30);
            this.bt_StartTest_4_20mA.Text = "TEST 4-20 mA";
            // 
            // lb_Test4_20mA
            // 
            this.lb_Test4_20mA.Location = new System.Drawing.Point(146, 104);
            this.lb_Test4_20mA.Name = "lb_Test4_20mA";
            this.lb_Test4_20mA.Size = new System.Drawing.Size(90, 18);
            this.lb_Test4_20mA.Text = "---";
            // 
            // led_4mA
            // 
            this.led_4mA.Location = new System.Drawing.Point(250, 106);
            this.led_4mA.Name = "led_4mA";
            this.led_4mA.Size = new System.Drawing.Size(15, 15);
            this.led_4mA.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_4mA.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // led_12mA
            // 
            this.led_12mA.Location = new System.Drawing.Point(270, 106);
            this.led_12mA.Name = "led_12mA";
            this.led_12mA.Size = new System.Drawing.Size(15, 15);
            this.led_12mA.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_12mA.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // led_20mA
            // 
            this.led_20mA.Location = new System.Drawing.Point(290, 106);
            this.led_20mA.Name = "led_20mA";
            this.led_20mA.Size = new System.Drawing.Size(15, 15);
            this.led_20mA.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_20mA.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // bt_TestIcoil
            // 
            this.bt_TestIcoil.Location = new System.Drawing.Point(10, 134);
            this.bt_TestIcoil.Name = "bt_TestIcoil";
            this.bt_TestIcoil.Size = new System.Drawing.Size(130, 30);
            this.bt_TestIcoil.Text = "TEST I COIL";
            // 
            // lb_ICoil
            // 
            this.lb_ICoil.Location = new System.Drawing.Point(146, 140);
            this.lb_ICoil.Name = "lb_ICoil";
            this.lb_ICoil.Size = new System.Drawing.Size(90, 18);
            this.lb_ICoil.Text = "---";
            // 
            // led_OFF_Coil
            // 
            this.led_OFF_Coil.Location = new System.Drawing.Point(250, 142);
            this.led_OFF_Coil.Name = "led_OFF_Coil";
            this.led_OFF_Coil.Size = new System.Drawing.Size(15, 15);
            this.led_OFF_Coil.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_OFF_Coil.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // led_pos
            // 
            this.led_pos.Location = new System.Drawing.Point(270, 142);
            this.led_pos.Name = "led_pos";
            this.led_pos.Size = new System.Drawing.Size(15, 15);
            this.led_pos.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_pos.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // led_neg
            // 
            this.led_neg.Location = new System.Drawing.Point(290, 142);
            this.led_neg.Name = "led_neg";
            this.led_neg.Size = new System.Drawing.Size(15, 15);
            this.led_neg.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_neg.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // bt_simulazione
            // 
            this.bt_simulazione.Location = new System.Drawing.Point(10, 170);
            this.bt_simulazione.Name = "bt_simulazione";
            this.bt_simulazione.Size = new System.Drawing.Size(130, 30);
            this.bt_simulazione.Text = "SIMULAZIONE";
            // 
            // lb_Simulazione
            // 
            this.lb_Simulazione.Location = new System.Drawing.Point(146, 176);
            this.lb_Simulazione.Name = "lb_Simulazione";
            this.lb_Simulazione.Size = new System.Drawing.Size(90, 18);
            this.lb_Simulazione.Text = "---";
            // 
            // led_sim_zero
            // 
            this.led_sim_zero.Location = new System.Drawing.Point(250, 178);
            this.led_sim_zero.Name = "led_sim_zero";
            this.led_sim_zero.Size = new System.Drawing.Size(15, 15);
            this.led_sim_zero.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_sim_zero.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // led_sim_mid
            // 
            this.led_sim_mid.Location = new System.Drawing.Point(270, 178);
            this.led_sim_mid.Name = "led_sim_mid";
            this.led_sim_mid.Size = new System.Drawing.Size(15, 15);
            this.led_sim_mid.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_sim_mid.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // led_sim_hi
            // 
            this.led_sim_hi.Location = new System.Drawing.Point(290, 178);
            this.led_sim_hi.Name = "led_sim_hi";
            this.led_sim_hi.Size = new System.Drawing.Size(15, 15);
            this.led_sim_hi.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_sim_hi.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // led_EmptyPype
            // 
            this.led_EmptyPype.Location = new System.Drawing.Point(310, 178);
            this.led_EmptyPype.Name = "led_EmptyPype";
            this.led_EmptyPype.Size = new System.Drawing.Size(15, 15);
            this.led_EmptyPype.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_EmptyPype.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // label_Data
            // 
            this.label_Data.Location = new System.Drawing.Point(10, 210);
            this.label_Data.Name = "label_Data";
            this.label_Data.Size = new System.Drawing.Size(120, 18);
            this.label_Data.Text = "---";
            // 
            // label_ora
            // 
            this.label_ora.Location = new System.Drawing.Point(140, 210);
            this.label_ora.Name = "label_ora";
            this.label_ora.Size = new System.Drawing.Size(100, 18);
            this.label_ora.Text = "---";
            // 
            // label_T_PCB
            // 
            this.label_T_PCB.Location = new System.Drawing.Point(250, 210);
            this.label_T_PCB.Name = "label_T_PCB";
            this.label_T_PCB.Size = new System.Drawing.Size(60, 18);
            this.label_T_PCB.Text = "---";
            // 
            // label_V_PCB
            // 
            this.label_V_PCB.Location = new System.Drawing.Point(320, 210);
            this.label_V_PCB.Name = "label_V_PCB";
            this.label_V_PCB.Size = new System.Drawing.Size(60, 18);
            this.label_V_PCB.Text = "---";
            // 
            // label_V_DCDC
            // 
            this.label_V_DCDC.Location = new System.Drawing.Point(390, 210);
            this.label_V_DCDC.Name = "label_V_DCDC";
            this.label_V_DCDC.Size = new System.Drawing.Size(60, 18);
            this.label_V_DCDC.Text = "---";
            // 
            // led_S1
            // 
            this.led_S1.Location = new System.Drawing.Point(10, 240);
            this.led_S1.Name = "led_S1";
            this.led_S1.Size = new System.Drawing.Size(15, 15);
            this.led_S1.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_S1.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // led_S2
            // 
            this.led_S2.Location = new System.Drawing.Point(30, 240);
            this.led_S2.Name = "led_S2";
            this.led_S2.Size = new System.Drawing.Size(15, 15);
            this.led_S2.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_S2.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // led_S3
            // 
            this.led_S3.Location = new System.Drawing.Point(50, 240);
            this.led_S3.Name = "led_S3";
            this.led_S3.Size = new System.Drawing.Size(15, 15);
            this.led_S3.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_S3.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // led_S4
            // 
            this.led_S4.Location = new System.Drawing.Point(70, 240);
            this.led_S4.Name = "led_S4";
            this.led_S4.Size = new System.Drawing.Size(15, 15);
            this.led_S4.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_S4.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // led_608_REED
            // 
            this.led_608_REED.Location = new System.Drawing.Point(100, 240);
            this.led_608_REED.Name = "led_608_REED";
            this.led_608_REED.Size = new System.Drawing.Size(15, 15);
            this.led_608_REED.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_608_REED.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // led_608_GP_IN
            // 
            this.led_608_GP_IN.Location = new System.Drawing.Point(130, 240);
            this.led_608_GP_IN.Name = "led_608_GP_IN";
            this.led_608_GP_IN.Size = new System.Drawing.Size(15, 15);
            this.led_608_GP_IN.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_608_GP_IN.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // led_608_GP_OUT
            // 
            this.led_608_GP_OUT.Location = new System.Drawing.Point(150, 240);
            this.led_608_GP_OUT.Name = "led_608_GP_OUT";
            this.led_608_GP_OUT.Size = new System.Drawing.Size(15, 15);
            this.led_608_GP_OUT.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_608_GP_OUT.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // led_608_pulse
            // 
            this.led_608_pulse.Location = new System.Drawing.Point(170, 240);
            this.led_608_pulse.Name = "led_608_pulse";
            this.led_608_pulse.Size = new System.Drawing.Size(15, 15);
            this.led_608_pulse.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_608_pulse.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // led_608_Freq
            // 
            this.led_608_Freq.Location = new System.Drawing.Point(190, 240);
            this.led_608_Freq.Name = "led_608_Freq";
            this.led_608_Freq.Size = new System.Drawing.Size(15, 15);
            this.led_608_Freq.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_608_Freq.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // led_Orologio
            // 
            this.led_Orologio.Location = new System.Drawing.Point(220, 240);
            this.led_Orologio.Name = "led_Orologio";
            this.led_Orologio.Size = new System.Drawing.Size(15, 15);
            this.led_Orologio.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_Orologio.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // led_timer1
            // 
            this.led_timer1.Location = new System.Drawing.Point(250, 240);
            this.led_timer1.Name = "led_timer1";
            this.led_timer1.Size = new System.Drawing.Size(15, 15);
            this.led_timer1.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_timer1.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // led_timer2
            // 
            this.led_timer2.Location = new System.Drawing.Point(270, 240);
            this.led_timer2.Name = "led_timer2";
            this.led_timer2.Size = new System.Drawing.Size(15, 15);
            this.led_timer2.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_timer2.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // led_timer3
            // 
            this.led_timer3.Location = new System.Drawing.Point(290, 240);
            this.led_timer3.Name = "led_timer3";
            this.led_timer3.Size = new System.Drawing.Size(15, 15);
            this.led_timer3.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_timer3.ColorOff = System.Drawing.SystemColors.Control;
            this.gB_Converter.Controls.Add(this.led_timer3);
            this.gB_Converter.Controls.Add(this.led_timer2);
            this.gB_Converter.Controls.Add(this.led_timer1);
            this.gB_Converter.Controls.Add(this.led_Orologio);
            this.gB_Converter.Controls.Add(this.led_608_Freq);
            this.gB_Converter.Controls.Add(this.led_608_pulse);
            this.gB_Converter.Controls.Add(this.led_608_GP_OUT);
            this.gB_Converter.Controls.Add(this.led_608_GP_IN);
            this.gB_Converter.Controls.Add(this.led_608_REED);
            this.gB_Converter.Controls.Add(this.led_S4);
            this.gB_Converter.Controls.Add(this.led_S3);
            this.gB_Converter.Controls.Add(this.led_S2);
            this.gB_Converter.Controls.Add(this.led_S1);
            this.gB_Converter.Controls.Add(this.label_V_DCDC);
            this.gB_Converter.Controls.Add(this.label_V_PCB);
            this.gB_Converter.Controls.Add(this.label_T_PCB);
            this.gB_Converter.Controls.Add(this.label_ora);
            this.gB_Converter.Controls.Add(this.label_Data);
            this.gB_Converter.Controls.Add(this.led_EmptyPype);
            this.gB_Converter.Controls.Add(this.led_sim_hi);
            this.gB_Converter.Controls.Add(this.led_sim_mid);
            this.gB_Converter.Controls.Add(this.led_sim_zero);
            this.gB_Converter.Controls.Add(this.lb_Simulazione);
            this.gB_Converter.Controls.Add(this.bt_simulazione);
            this.gB_Converter.Controls.Add(this.led_neg);
            this.gB_Converter.Controls.Add(this.led_pos);
            this.gB_Converter.Controls.Add(this.led_OFF_Coil);
            this.gB_Converter.Controls.Add(this.lb_ICoil);
            this.gB_Converter.Controls.Add(this.bt_TestIcoil);
            this.gB_Converter.Controls.Add(this.led_20mA);
            this.gB_Converter.Controls.Add(this.led_12mA);
            this.gB_Converter.Controls.Add(this.led_4mA);
            this.gB_Converter.Controls.Add(this.lb_Test4_20mA);
            this.gB_Converter.Controls.Add(this.bt_StartTest_4_20mA);
            this.gB_Converter.Controls.Add(this.led_pulseOut);
            this.gB_Converter.Controls.Add(this.led_freqOut);
            this.gB_Converter.Controls.Add(this.led_GPOUT);
            this.gB_Converter.Controls.Add(this.led_GPIN);
            this.gB_Converter.Controls.Add(this.lb_TestIO);
            this.gB_Converter.Controls.Add(this.bt_TEST_IO);
            this.gB_Converter.Controls.Add(this.lb_Speed);
            this.gB_Converter.Controls.Add(this.lb_Kref);
            this.gB_Converter.Controls.Add(this.lb_DatiConvertitore);
            // 
            // lb_DatiSensore
            // 
            this.lb_DatiSensore.Location = new System.Drawing.Point(10, 20);
            this.lb_DatiSensore.Name = "lb_DatiSensore";
            this.lb_DatiSensore.Size = new System.Drawing.Size(280, 18);
            this.lb_DatiSensore.Text = "---";
            // 
            // bt_SensorTestDry
            // 
            this.bt_SensorTestDry.Location = new System.Drawing.Point(10, 44);
            this.bt_SensorTestDry.Name = "bt_SensorTestDry";
            this.bt_SensorTestDry.Size = new System.Drawing.Size(135, 30);
            this.bt_SensorTestDry.Text = "TEST SECCO";
            // 
            // bt_SensorTestWet
            // 
            this.bt_SensorTestWet.Location = new System.Drawing.Point(155, 44);
            this.bt_SensorTestWet.Name = "bt_SensorTestWet";
            this.bt_SensorTestWet.Size = new System.Drawing.Size(135, 30);
            this.bt_SensorTestWet.Text = "TEST BAGNATO";
            // 
            // lb_ResTestSensore
            // 
            this.lb_ResTestSensore.Location = new System.Drawing.Point(10, 82);
            this.lb_ResTestSensore.Name = "lb_ResTestSensore";
            this.lb_ResTestSensore.Size = new System.Drawing.Size(280, 22);
            this.lb_ResTestSensore.Text = "---";
            // 
            // tB_RL_AB
            // 
            this.tB_RL_AB.Location = new System.Drawing.Point(10, 112);
            this.tB_RL_AB.Name = "tB_RL_AB";
            this.tB_RL_AB.Size = new System.Drawing.Size(120, 22);
            this.tB_RL_AB.Text = "";
            // 
            // tB_ImpedCoil
            // 
            this.tB_ImpedCoil.Location = new System.Drawing.Point(150, 112);
            this.tB_ImpedCoil.Name = "tB_ImpedCoil";
            this.tB_ImpedCoil.Size = new System.Drawing.Size(120, 22);
            this.tB_ImpedCoil.Text = "";
            // 
            // led_Isol_AC
            // 
            this.led_Isol_AC.Location = new System.Drawing.Point(10, 146);
            this.led_Isol_AC.Name = "led_Isol_AC";
            this.led_Isol_AC.Size = new System.Drawing.Size(15, 15);
            this.led_Isol_AC.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_Isol_AC.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // led_Isol_TC
            // 
            this.led_Isol_TC.Location = new System.Drawing.Point(30, 146);
            this.led_Isol_TC.Name = "led_Isol_TC";
            this.led_Isol_TC.Size = new System.Drawing.Size(15, 15);
            this.led_Isol_TC.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_Isol_TC.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // led_Isol_DC
            // 
            this.led_Isol_DC.Location = new System.Drawing.Point(50, 146);
            this.led_Isol_DC.Name = "led_Isol_DC";
            this.led_Isol_DC.Size = new System.Drawing.Size(15, 15);
            this.led_Isol_DC.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_Isol_DC.ColorOff = System.Drawing.SystemColors.Control;
            // 
            // led_Isol_EC
            // 
            this.led_Isol_EC.Location = new System.Drawing.Point(70, 146);
            this.led_Isol_EC.Name = "led_Isol_EC";
            this.led_Isol_EC.Size = new System.Drawing.Size(15, 15);
            this.led_Isol_EC.ColorOn = System.Drawing.Color.LimeGreen;
            this.led_Isol_EC.ColorOff = System.Drawing.SystemColors.Control;
            this.gB_Sensor.Controls.Add(this.led_Isol_EC);
            this.gB_Sensor.Controls.Add(this.led_Isol_DC);
            this.gB_Sensor.Controls.Add(this.led_Isol_TC);
            this.gB_Sensor.Controls.Add(this.led_Isol_AC);
            this.gB_Sensor.Controls.Add(this.tB_ImpedCoil);
            this.gB_Sensor.Controls.Add(this.tB_RL_AB);
            this.gB_Sensor.Controls.Add(this.lb_ResTestSensore);
            this.gB_Sensor.Controls.Add(this.bt_SensorTestWet);
            this.gB_Sensor.Controls.Add(this.bt_SensorTestDry);
            this.gB_Sensor.Controls.Add(this.lb_DatiSensore);
            // 
            // tB_Operatore
            // 
            this.tB_Operatore.Location = new System.Drawing.Point(10, 24);
            this.tB_Operatore.Name = "tB_Operatore";
            this.tB_Operatore.Size = new System.Drawing.Size(150, 22);
            this.tB_Operatore.Text = "";
            // 
            // tB_tempAmb
            // 
            this.tB_tempAmb.Location = new System.Drawing.Point(170, 24);
            this.tB_tempAmb.Name = "tB_tempAmb";
            this.tB_tempAmb.Size = new System.Drawing.Size(150, 22);
            this.tB_tempAmb.Text = "";
            // 
            // tB_NoteImmagine
            // 
            this.tB_NoteImmagine.Location = new System.Drawing.Point(10, 54);
            this.tB_NoteImmagine.Name = "tB_NoteImmagine";
            this.tB_NoteImmagine.Size = new System.Drawing.Size(310, 60);
            this.tB_NoteImmagine.Text = "";
            this.tB_NoteImmagine.Multiline = true;
            // 
            // bt_SalvaImmagine
            // 
            this.bt_SalvaImmagine.Location = new System.Drawing.Point(10, 124);
            this.bt_SalvaImmagine.Name = "bt_SalvaImmagine";
            this.bt_SalvaImmagine.Size = new System.Drawing.Size(310, 34);
            this.bt_SalvaImmagine.Text = "SALVA IMMAGINE";
            this.gB_taratura.Controls.Add(this.bt_SalvaImmagine);
            this.gB_taratura.Controls.Add(this.tB_NoteImmagine);
            this.gB_taratura.Controls.Add(this.tB_tempAmb);
            this.gB_taratura.Controls.Add(this.tB_Operatore);
            // 
            // rB_ALL
            // 
            this.rB_ALL.Location = new System.Drawing.Point(10, 20);
            this.rB_ALL.Name = "rB_ALL";
            this.rB_ALL.Size = new System.Drawing.Size(120, 22);
            this.rB_ALL.Text = "Tutti";
            // 
            // rB_Connected
            // 
            this.rB_Connected.Location = new System.Drawing.Point(140, 20);
            this.rB_Connected.Name = "rB_Connected";
            this.rB_Connected.Size = new System.Drawing.Size(160, 22);
            this.rB_Connected.Text = "Convertitore connesso";
            // 
            // dataGridView_Report
            // 
            this.dataGridView_Report.Location = new System.Drawing.Point(10, 48);
            this.dataGridView_Report.Name = "dataGridView_Report";
            this.dataGridView_Report.Size = new System.Drawing.Size(540, 242);
            this.gB_Report.Controls.Add(this.dataGridView_Report);
            this.gB_Report.Controls.Add(this.rB_Connected);
            this.gB_Report.Controls.Add(this.rB_ALL);
            this.LogTxt.ReadOnly = true;
            this.rB_ALL.Checked = true;
            this.usB4702_1.ID_Device = 0;
            this.usB4702_1.XML_name = "USB4702_Verificator";
            this.usB4702_1.DirectoryName = Global.FolderVerificator;
            this.dataGridView_Report.AllowUserToAddRows = false;
            this.dataGridView_Report.AllowUserToDeleteRows = false;
            this.dataGridView_Report.ReadOnly = true;
            this.dataGridView_Report.AutoGenerateColumns = false;
            this.dataGridView_Report.RowHeadersVisible = false;
            this.dataGridView_Report.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Report.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.iDDataGridViewTextBoxColumn, this.dataTESTDataGridViewTextBoxColumn, this.sNConveritoreDataGridViewTextBoxColumn, this.modelloSensoreDataGridViewTextBoxColumn, this.testSensoreEsitoDataGridViewTextBoxColumn, this.testSimulazioneesitoDataGridViewTextBoxColumn});
            this.iDDataGridViewTextBoxColumn.DataPropertyName = "ID";
            this.iDDataGridViewTextBoxColumn.HeaderText = "ID";
            this.iDDataGridViewTextBoxColumn.Name = "iDDataGridViewTextBoxColumn";
            this.iDDataGridViewTextBoxColumn.Visible = false;
            this.dataTESTDataGridViewTextBoxColumn.DataPropertyName = "Data_TEST";
            this.dataTESTDataGridViewTextBoxColumn.HeaderText = "Data test";
            this.dataTESTDataGridViewTextBoxColumn.Name = "dataTESTDataGridViewTextBoxColumn";
            this.dataTESTDataGridViewTextBoxColumn.Visible = true;
            this.sNConveritoreDataGridViewTextBoxColumn.DataPropertyName = "SN_Converitore";
            this.sNConveritoreDataGridViewTextBoxColumn.HeaderText = "SN conv.";
            this.sNConveritoreDataGridViewTextBoxColumn.Name = "sNConveritoreDataGridViewTextBoxColumn";
            this.sNConveritoreDataGridViewTextBoxColumn.Visible = true;
            this.modelloSensoreDataGridViewTextBoxColumn.DataPropertyName = "Modello_Sensore";
            this.modelloSensoreDataGridViewTextBoxColumn.HeaderText = "Sensore";
            this.modelloSensoreDataGridViewTextBoxColumn.Name = "modelloSensoreDataGridViewTextBoxColumn";
            this.modelloSensoreDataGridViewTextBoxColumn.Visible = true;
            this.testSensoreEsitoDataGridViewTextBoxColumn.DataPropertyName = "Test_Sensore_Esito";
            this.testSensoreEsitoDataGridViewTextBoxColumn.HeaderText = "Sensore";
            this.testSensoreEsitoDataGridViewTextBoxColumn.Name = "testSensoreEsitoDataGridViewTextBoxColumn";
            this.testSensoreEsitoDataGridViewTextBoxColumn.Visible = true;
            this.testSimulazioneesitoDataGridViewTextBoxColumn.DataPropertyName = "Test_Simulazione_esito";
            this.testSimulazioneesitoDataGridViewTextBoxColumn.HeaderText = "Simulazione";
            this.testSimulazioneesitoDataGridViewTextBoxColumn.Name = "testSimulazioneesitoDataGridViewTextBoxColumn";
            this.testSimulazioneesitoDataGridViewTextBoxColumn.Visible = true;
            this.dataGridView_Report.DataSource = this.eFVReportBindingSource;
            this.eFVReportBindingSource.DataMember = "EFV_Report";
            this.eFVReportBindingSource.DataSource = this.efV_ReportDataSet1;
            this.efV_ReportDataSet1.DataSetName = "EFV_ReportDataSet";
            this.mC608_ReportDataSet1.DataSetName = "MC608_ReportDataSet";
            this.saveFileDialog_Parametri.Filter = "xml|*.xml";
            this.saveFileDialog_Parametri.FileName = "ParametriVerificator.xml";
            this.serialPort_TestSensore.BaudRate = 9600;
            this.serialPort_TestSensore.ReadTimeout = 1000;
            this.timer_CheckStatus.Interval = 500;
            this.backgroundWorker_MC608_Read.WorkerSupportsCancellation = true;
            this.bt_ConnettiVerificator.Click += new System.EventHandler(this.bt_ConnettiVerificator_Click);
            this.bt_Connetti_MC608.Click += new System.EventHandler(this.bt_Connetti_MC608_Click);
            this.bt_ESCI.Click += new System.EventHandler(this.bt_ESCI_Click);
            this.bt_SalvaImmagine.Click += new System.EventHandler(this.bt_SalvaImmagine_Click);
            this.bt_SalvaTest.Click += new System.EventHandler(this.bt_SalvaTest_Click);
            this.bt_SensorTestDry.Click += new System.EventHandler(this.bt_SensorTestDry_Click);
            this.bt_SensorTestWet.Click += new System.EventHandler(this.bt_SensorTestWet_Click);
            this.bt_StampaTest.Click += new System.EventHandler(this.bt_StampaTest_Click);
            this.bt_StartTest_4_20mA.Click += new System.EventHandler(this.bt_StartTest_4_20mA_Click);
            this.bt_TEST_IO.Click += new System.EventHandler(this.bt_TEST_IO_Click);
            this.bt_TestIcoil.Click += new System.EventHandler(this.bt_TestIcoil_Click);
            this.bt_newTest.Click += new System.EventHandler(this.bt_newTest_Click);
            this.bt_simulazione.Click += new System.EventHandler(this.bt_simulazione_Click);
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.dataGridView_Report.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Report_CellClick);
            this.dataGridView_Report.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Report_CellDoubleClick);
            this.led_12mA.Click += new System.EventHandler(this.led_12mA_Click);
            this.led_20mA.Click += new System.EventHandler(this.led_20mA_Click);
            this.led_4mA.Click += new System.EventHandler(this.led_4mA_Click);
            this.led_neg.Click += new System.EventHandler(this.led_NEG_Coil_Click);
            this.led_OFF_Coil.Click += new System.EventHandler(this.led_OFF_Coil_Click);
            this.led_pos.Click += new System.EventHandler(this.led_POS_Coil_Click);
            this.rB_Connected.CheckedChanged += new System.EventHandler(this.rB_Connected_CheckedChanged);
            this.timer_CheckStatus.Tick += new System.EventHandler(this.timer_CheckStatus_Tick);
            this.backgroundWorker_MC608_Read.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_MC608_Read_DoWork);
            this.backgroundWorker_MC608_Read.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_MC608_Read_RunWorkerCompleted);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1330, 650);
            this.Name = "FormVerificator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VERIFICATOR MC608";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormVerificator_FormClosing);
            this.Shown += new System.EventHandler(this.FormVerificator_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Report)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eFVReportBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.efV_ReportDataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mC608_ReportDataSet1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
