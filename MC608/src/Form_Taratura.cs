/*
 * Part of a Windows Forms class that loads file paths from an XML settings file, reads instrument
 * values over MODBUS to fill its labels and combo boxes, and picks per-instrument CSV file names
 * before starting two timers. The constructor runs in a fixed order: paths are loaded before the
 * report connection is set, and the register read that fills FlowMeter.Bobine.I_Coil and
 * FlowMeter.N_Strum_in_taratura comes before the coil label and the file-name branch that use
 * them. The order-loading button pauses both timers, opens the chosen CSV into the shared
 * file_read field, then calls Leggi_file_BDL and Leggi_KA. The timers are started last so their
 * handlers see the file names already built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using USB4702Control;

namespace MC608
{
    public partial class Form_Taratura : Form
    {

        /// <summary>
        /// Command bytes passed as the first argument of MODBUS.Read; the constructor uses CMD3 for
        /// the instrument block and CMD4 for the PCB temperature.
        /// </summary>
        public const byte CMD3 = 3;
        public const byte CMD4 = 4;
        public const byte CMD16 = 16;
        int RepeatReadMultiKA = 0;
        const int TimeoutMultiKA = 8;
        bool MultiKa;
        bool TimerKA_stop;
        const float KAAllMin = (0.3f);
        const float KAAllMax = (1.7f);
        const UInt16 KASogliaMin = (0);       
        const UInt16 KASogliaMax = (100);
        /* variabili taratura MC608 */
        private DialogResult dr;
        /// <summary>
        /// Items for cB_logo in this exact order; the constructor selects index 1 as the default,
        /// so inserting an entry before it changes which logo is preselected.
        /// </summary>
        string[] LOGO = { "NEUTRO", "Garvavan", "Renritia", "Zallarix", "BM", "Draleza & Quanetro", "CMS", "Dalmeza" , "Flow Tech" ,"WelnoTix", "Galvolin"};
        StreamReader file_read;

        Form_Taratura.Dati_File_Tar_SYEC file_Tar_SYEK;
        Form_Taratura.Dati_File_MultiKA_SYEC file_MultiKa_SYEK;
        Form_Taratura.FileAggiornFW FileAggiornamentoFW;
        const byte FLOAT = 4;
        automatismo Taratura;
        /// <summary>
        /// Evaluated at field initialization, before the constructor forces it-IT, so it keeps the
        /// culture that was active when the form was created.
        /// </summary>
        string CurrentCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture.ToString();
        string ClienteDaBDL = "00000";
        string file_BDL_da_caricare;
        string file_BDL_in_taratura;
        /// <summary>
        /// Base names only; the constructor rebuilds file_taratura_IN and file_taratura_OUT from
        /// scratch, but only appends to file_MultiKA, so that one relies on this initializer still
        /// holding the bare base name.
        /// </summary>
        string file_taratura_IN = Cartella_Dati_Loc + "Tar";
        string file_taratura_OUT = Cartella_Dati_Loc + "Interface";
        string file_MultiKA = Cartella_Dati_Loc + "MultiKA";
        /// <summary>
        /// Initial values only; the constructor overwrites these six paths with the ones read by
        /// CaricaPercorsi.
        /// </summary>
        string Cartella_BDL = @"\\fileserver.example\app\PRS\BDL";
        string file_SN = @"\\fileserver.example\app\PRS\Report_MC608\MC608_Serial.txt";
        string file_FW = @"\\fileserver.example\app\MC608Firmware\FW_MC608_Version.txt";
        string file_FW_ByCliente = @"\\fileserver.example\app\MC608Firmware\FW_MC608_ByCliente.txt";
        string file_report = @"\\fileserver.example\app\PRS\Report_MC608\MC608_Report.csv";
        string file_predisp = @"\\fileserver.example\dati\Certificati_Conv_Sens\Cert_Conv.txt";
        int sec_zero_alimentata = 60;
        int sec_zero_batterie = 54;
        /// <summary>
        /// Character code 9, the tab character, used as a field separator.
        /// </summary>
        char delimiterChars = Convert.ToChar(9);
        /// <summary>
        /// flow_mis is reset to 0 again in the constructor.
        /// </summary>
        float flow_mis = 0, flow_zero_MAX = 10000, flow_zero_MIN = -10000;
        string line_debug = "Empty";

        private System.ComponentModel.IContainer components;
        private GroupBox gB_Sensore;
        private Label lb_MOD_Sensore;
        private Label label49;
        private Label label56;
        private Label label9;
        private Label label5;
        private Label label16;
        private Label lb_Offset;
        private Label lb_KA1_plc;
        private Button bt_caricaCommessa;
        private OpenFileDialog openFile_Commessa;
        private SaveFileDialog saveFile_ReportTarat;
        private Label label7;
        private Label label23;
        private Label label27;
        private GroupBox gB_ImpostaTaratura;
        private Label label_eseg_misura_bil;
        private Label label_Att_fineCiclo;
        private Button bt_imposta_parametri;
        private TextBox tb_MOD_Sensore;
        private Label label12;
        private GroupBox gB_fine_taratura;
        private Button bt_AutoZero;
        private TextBox txtB_VolImp;
        private TextBox tB_KA1_PLC;
        private TextBox tB_Note;
        private Label label15;
        private TextBox txtB_Operatore;
        private Label label_BDL;
        private Button bt_LeggiOffset;
        private Button bt_Scrivi_KA1_PLC;
        private Label KA_attuale;
        private Button bt_imposta_default;
        private TextBox tB_volume_imp_finale;
        private Label lb_ICoil;
        private Label label17;
        private ComboBox cB_Lingua;
        private GroupBox gB_Default;
        private ComboBox comboBox_VolumeTotaliz;
        private ComboBox comboBox_VolumePortata;
        private ComboBox comboBox_TempoPortata;
        private Label lb_volume_totalizz;
        private Label lb_volume_portata;
        private Label lb_tempo_portata;
        private ComboBox cB_VolumeImpulsi;
        private Label lb_Volume_impulsi;
        private TextBox tb_KA_Scheda;
        private TextBox tb_cliente;
        private Label lb_cliente;
        private GroupBox gB_Manuale;
        private CheckBox checkBox_MANUALE;
        private ComboBox cB_logo;
        private Label label2;
        private GroupBox groupBox1;
        private Label lb_Note_Cliente;
        private Label lb_OK_Offset;
        private Label label3;
        private Button bt_gen_report;
        private Button bt_Azzera_Cont;
        private Button bt_azzera_log;
        private Button bt_copia_ute_fabbr;
        private Label lb_flow;
        private Timer timer_flow;
        private Label label19;
        private Button bt_scrivi_seriale;
        private TextBox tB_SERIALE;
        private Button bt_EEinit;
        private TextBox tB_EE_Page;
        private Button button_WR_MODEL;
        private Timer timer_ck_file_Tar;
        private Button button_Taratura_auto;
        private TH.WinComponents.Led led_taratura_auto;
        private Button bt_Imposta_LOGO;
        private TextBox tB_diametro;
        private TextBox tB_pressione;
        private TextBox tB_Matricola_SENS;
        private CheckBox checkBox_AUTO;
        private TH.WinComponents.Led led_ck_file;
        private Label label24;
        private Label label_NameHost;
        private Label lb_portata_syek;
        private Label label31;
        private Label label30;
        private ProgressBar progressBar_zerocal;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel_modbu_status;
        private ToolStripStatusLabel toolStripStatusLabel_MenuPos;
        private Button button_Azz_Datalog;
        private Label lb_FW;
        private Label label4;
        private Label lb_MOD_Convertitore;
        private Label lb_matricola_CONV;
        private Label label52;
        private Label label54;
        private Label label8;
        private Label lb_data_calib;
        private Label label11;
        private Label label13;
        private Label lb_tempTarat;
        private Label label18;
        private Label lb_VoltTarat;
        private Label label20;
        private Label label14;
        private TextBox tb_MOD_Convertitore;
        private Label label44;
        private Label lb_ora_calibr;
        private Label label25;
        private TextBox tB_SN_CONV;
        private TextBox tB_FondoScala;
        private Label label1;
        private Label lb_HW;
        private Label label22;
        private Label lb_temp_H2O;
        private Label label28;
        private Label lb_temp_PCB;
        private GroupBox gB_Convertitore;
        private RadioButton radioButton_60Hz;
        private RadioButton radioButton_50Hz;
        private Label label26;
        private Button button_WR_SN_manuale;
        private CheckBox checkBox_inserzione;
        private Label label29;
        private Label label21;
        private CheckBox checkBox_TuboVuoto;
        private Label label50;
        private RichTextBox richTextBox_debug_tar;
        private GroupBox groupBox_KA_Align;
        private TextBox textBox_KA_Align;
        private Button button_RD_KA_Align;
        private Button button_WR_KA_Align;
        private GroupBox groupBox2;
        private RadioButton radioButton_50mA;
        private RadioButton radioButton_62mA;
        private Label lb_nStrum;
        private Label label32;
        private TextBox textBox_FS;
        private Button button_RD_FS;
        private Button button_WR_FS;
        private Timer timer_read_MultiKA;
        private TH.WinComponents.Led led_MultiKA;
        private Label label33;
        private ComboBox cB_Espansione;
        private MC608.DataBase.MC608_ReportDataSetTableAdapters.ReportTaraturaTableAdapter reportTaraturaTableAdapter1;
        private MC608.DataBase.MC608_ReportDataSet mC608_ReportDataSet1;
        private RadioButton rB_Separato;
        private RadioButton rB_Compatto;
        private TextBox tB_MaterialeElettrodi;
        private Label label35;
        private TextBox tB_MaterialeRivestimento;
        private Label label34;
        private TextBox tB_MaterialeCorpo;
        private Label label6;
        private Label lb_Ricetta;
        private CheckBox checkBox_AggFW;
        private GroupBox groupBox3;
        private RadioButton radioButton_Ricaricabile;
        private RadioButton radioButton_Batterie;
        private RadioButton radioButton_Alimentata;
        private TextBox tB_CodiceCliente;
        private Label label10;
        private Button bt_TestAggFW;


        public Form_Taratura(main form_padre)
        {
            // Must run first: it creates every control that the rest of the constructor writes to.
            InitializeComponent();

            /* Carica Percorsi Cartelle e File*/
            ConfigApplication Parametri_SoftWare = CaricaPercorsi();
            // Copies each configured path over the field defaults; if the settings file failed to
            // load, these are the values of a freshly constructed ConfigApplication.
            Global.report_GarvavanServer_Path = Parametri_SoftWare.PercorsiFile.report_GarvavanServer_Path;
            Cartella_BDL = Parametri_SoftWare.PercorsiFile.Cartella_BDL;
            file_SN = Parametri_SoftWare.PercorsiFile.file_SN;
            file_FW = Parametri_SoftWare.PercorsiFile.file_FW;
            file_FW_ByCliente = Parametri_SoftWare.PercorsiFile.file_FW_ByCliente;
            file_report = Parametri_SoftWare.PercorsiFile.file_report;
            file_predisp = Parametri_SoftWare.PercorsiFile.file_predisp;
            // Needs report_GarvavanServer_Path set on the line above, so it must stay after the
            // paths are copied.
            Global.SetMC608ReportConnection(Global.report_GarvavanServer_Path, ref this.reportTaraturaTableAdapter1);


            /* Impostazioni utente*/
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("it-IT");
            lb_FW.Text = FlowMeter.Release_FW.Release_name;
            lb_HW.Text = FlowMeter.Release_HW.Release_name;
            Leggi_numero_seriale();
            lb_matricola_CONV.Text = FlowMeter.Convertitore.Matricola;
            tb_KA_Scheda.Text = "1";
            // Fills FlowMeter.Bobine.I_Coil and FlowMeter.N_Strum_in_taratura, which the coil
            // label and the file-name branch below depend on.
            MODBUS.Read(CMD3, 1153, 1153, 3); /*leggo Strum in lavorazione: I_Coil e N_Strum_in_taratura*/
            // Maps the coil code to a display text; any code other than 2, 4, 5, 8 or 10 leaves
            // lb_ICoil with its designer text.
            if (FlowMeter.Bobine.I_Coil == 2)
            {
                lb_ICoil.Text = "125 mA";
            }
            if (FlowMeter.Bobine.I_Coil == 4)
            {
                lb_ICoil.Text = "62,5 mA";
            }
            if (FlowMeter.Bobine.I_Coil == 5)
            {
                lb_ICoil.Text = "50.0 mA";
            }
            if (FlowMeter.Bobine.I_Coil == 8)
            {
                lb_ICoil.Text = "31.0 mA";
            }
            if (FlowMeter.Bobine.I_Coil == 10)
            {
                lb_ICoil.Text = "25.0 mA";
            }
            // A false return means no reply, and the label shows "0"; with "#.0" a value below 1
            // has no leading digit, so 0.5 shows as ",5".
            if (MODBUS.Read(CMD4, MODBUS.Registri_CMD4.TempPcbScaled.address /*TempPcb*/, MODBUS.Registri_CMD4.TempPcbScaled.address_end, (byte)FirstEndEnumerator.end_only) == true) // se risposta
            {
                lb_temp_PCB.Text = MODBUS.Registri_CMD4.TempPcbScaled.Float_Modbus.ToString("#.0");
            }
            else
            {
                lb_temp_PCB.Text = "0";
            }
            lb_nStrum.Text = FlowMeter.N_Strum_in_taratura.ToString();
            // Only counts above 1 get a numbered file; 0 and 1 both take the single-instrument
            // names.
            if (FlowMeter.N_Strum_in_taratura > 1) /*se sensore multistrumento*/
            {
                // Example: with 3 instruments the files become Tar3.csv, Interface3.csv and
                // MultiKA3.csv under Cartella_Dati_Loc.
                file_taratura_IN = Cartella_Dati_Loc + "Tar" + FlowMeter.N_Strum_in_taratura.ToString() + ".csv";     /* bisogna allineare il nome del file all'UTE sul quale si sta lavorando*/
                file_taratura_OUT = Cartella_Dati_Loc + "Interface" + FlowMeter.N_Strum_in_taratura.ToString() + ".csv";     /* bisogna allineare il nome del file all'UTE sul quale si sta lavorando*/
                file_MultiKA = file_MultiKA + FlowMeter.N_Strum_in_taratura.ToString() + ".csv";     /* bisogna allineare il nome del file all'UTE sul quale si sta lavorando*/
            }
            else /*sensore monostrumento*/
            {
                // Here "Tar" and "Interface" are rebuilt with the extension, while file_MultiKA
                // just gets ".csv" appended to its base name.
                file_taratura_IN = Cartella_Dati_Loc + "Tar.csv";       /*qui non serve allineare nulla */
                file_taratura_OUT = Cartella_Dati_Loc + "Interface.csv";       /*qui non serve allineare nulla */
                file_MultiKA = file_MultiKA + ".csv";
            }
            // Set after the startup reads, so those reads ran with whatever timeout was in effect
            // before this form.
            MODBUS.Read_Timeout = 5000;
            this.Width = 970;
            this.Refresh();
            // Logs the chosen file names in the debug box so the per-instrument naming can be
            // checked on screen.
            richTextBox_debug_tar.AppendText("\nfile_taratura_IN\n" + file_taratura_IN);
            richTextBox_debug_tar.AppendText("\nfile_taratura_OUT\n" + file_taratura_OUT);

            /*click Lingua*/
            cB_Lingua.Items.Clear();
            cB_Lingua.Items.AddRange(FlowMeter.Lingue);
            comboBox_VolumePortata.Items.Clear();
            comboBox_VolumePortata.Items.AddRange(FlowMeter.Inst.UT_Disponibili);
            comboBox_VolumeTotaliz.Items.Clear();
            comboBox_VolumeTotaliz.Items.AddRange(FlowMeter.Inst.UT_Disponibili);
            cB_VolumeImpulsi.Items.Clear();
            cB_VolumeImpulsi.Items.AddRange(FlowMeter.Inst.UT_Disponibili);
            comboBox_TempoPortata.Items.Clear();
            comboBox_TempoPortata.Items.AddRange(FlowMeter.Inst.TB_Disponibili);
            cB_logo.Items.Clear();
            cB_logo.Items.AddRange(LOGO);
            // Default selection; relies on the order of LOGO.
            cB_logo.SelectedIndex = 1; // logo GARVAVAN
            flow_mis = 0;
            // Resets the automatic calibration flags for this session before any timer can act on
            // them.
            Taratura.skip_autocalibrazione = false;
            Taratura.init_calibrazione_OK = false;
            MODBUS.CMD_MC608(1666, 133, 214, 3);  /*scrivo flag che mi memorizza che il PLC è aggiornato senza codice nero nel report */
            // Applies the current state of checkBox_AUTO at startup; the text is a label for the
            // call.
            Abilita_Automatico(checkBox_AUTO.Checked, " Disabilito Avvio Form");
            // Started last so the first ticks find the file names and flags already set.
            timer_ck_file_Tar.Enabled = true;
            timer_ck_file_Tar.Start();
            timer_flow.Enabled = true;
            timer_flow.Start();
            // Picks the first expansion option so the combo never starts empty.
            cB_Espansione.SelectedIndex = 0;
        }

        #region ConfigParser
        /// <summary>
        /// Returns a ConfigApplication in all three cases: read from the XML file, or a default
        /// instance when the file is missing (after writing it) or when deserialization throws.
        /// </summary>
        public ConfigApplication CaricaPercorsi()
        {
            ConfigApplication Parametri_SoftWare = new ConfigApplication();
            // When the file is missing, the defaults are written out and those same defaults are
            // returned without being read back.
            if (!System.IO.File.Exists(Directory_SoftWare_Collaudo + "\\" + ConfigSerial_Path))  // se non esiste lo creo
            {
                WriteParametri_Applicazione(Parametri_SoftWare);
            }
            else
            {
                // The reader is disposed by the using block even when deserialization fails.
                using (TextReader reader = new StreamReader(Directory_SoftWare_Collaudo + "\\" + ConfigSerial_Path))
                {
                    try
                    {
                        #region Carico Config
                        var serializer = new System.Xml.Serialization.XmlSerializer(typeof(ConfigApplication));
                        Parametri_SoftWare = (ConfigApplication)serializer.Deserialize(reader);
                        #endregion

                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Errore Caricamento impostazione applicazione " + ConfigSerial_Path + "");
                    }

                }
            }
            return Parametri_SoftWare;
        }
        /// <summary>
        /// Writes only when the file does not exist yet; an existing settings file is never
        /// overwritten by this method.
        /// </summary>
        public void WriteParametri_Applicazione(ConfigApplication ParametriWrite)
        {
            if (!System.IO.File.Exists(Directory_SoftWare_Collaudo + "\\" + ConfigSerial_Path))  // se non esiste lo creo
            {
                MessageBox.Show("Nessun file percorsi trovato, verrà creato quello di default nella directory dell'eseguibile");
                // Creates the folder first, since the StreamWriter below cannot create missing
                // directories.
                System.IO.Directory.CreateDirectory(Directory_SoftWare_Collaudo);
                using (TextWriter writer = new StreamWriter(Directory_SoftWare_Collaudo + "\\" + ConfigSerial_Path))
                {
                    var serializer = new System.Xml.Serialization.XmlSerializer(typeof(ConfigApplication));
                    serializer.Serialize(writer, ParametriWrite);
                }
            }
        }
        #endregion
        /// <summary>
        /// Both timers are stopped before the dialog so their handlers cannot run while the order
        /// file is loaded and the buttons are being changed.
        /// </summary>
        private void bt_caricaCommessa_Click(object sender, EventArgs e)
        {
            timer_flow.Stop();
            timer_ck_file_Tar.Stop();
            // The buttons stay in this state after the method returns; only bt_LeggiOffset is left
            // enabled here.
            gB_ImpostaTaratura.Enabled = false;
            bt_imposta_parametri.Enabled = false;
            bt_AutoZero.Enabled = false;
            bt_LeggiOffset.Enabled = true;
            bt_Scrivi_KA1_PLC.Enabled = false;
            bt_imposta_default.Enabled = false;

            System.Threading.Thread.CurrentThread.CurrentCulture.ToString();
            // Forces it-IT so decimal commas in the CSV are parsed with the same culture as the
            // constructor.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("it-IT");
            openFile_Commessa.Filter = "CSV Files (*.csv)|*.csv";
            openFile_Commessa.InitialDirectory = Cartella_BDL;
            if (openFile_Commessa.ShowDialog().Equals(DialogResult.OK))
            {
                // Kept in the file_read field for the calls that follow; a new reader is created
                // on each successful pick.
                file_read = new StreamReader(openFile_Commessa.FileName);
                label_BDL.BackColor = Color.White;
                label_BDL.Text = System.IO.Path.GetFileName(openFile_Commessa.FileName);
                label_BDL.Refresh();
            }
            else
            {
                // On cancel only timer_ck_file_Tar is restarted; timer_flow stays stopped and the
                // buttons stay disabled.
                timer_ck_file_Tar.Start();
                return;
            }

            // Reads the order file first, then Leggi_KA; on this path timer_ck_file_Tar is not
            // restarted, only timer_flow.
            Leggi_file_BDL();
            Leggi_KA();
            timer_flow.Start();
        }
        private void bt_imposta_parametri_Click(object sender, EventArgs e)
        {
            // All the work is in ImpostaParametri; the handler adds nothing around it.
            ImpostaParametri();              /* anche striscia seriale */
        }

    }
}
