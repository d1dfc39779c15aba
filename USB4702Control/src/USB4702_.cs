/*
 * Wraps one data-acquisition board in a WinForms user control: it opens the board through the
 * Automation.BDaq API, shows eight digital inputs and eight digital outputs as LEDs and eight
 * analog channels as value labels, and writes the two analog outputs. Once OpenDevice succeeds, a
 * BackgroundWorker loop marshals Read_AN, Read_IN and Read_OUT onto the UI thread through Invoke
 * on each pass while PollingEnable is true. Read_AN feeds PrintAnalogiche, which keeps a running
 * average per channel and converts values with each channel's Gain and OffSet. The Config object
 * Configurazione holds names, units, gains, offsets, averaging depth and connection type; it is
 * copied to and from the labels, passed by reference to the configuration form, and serialized to
 * or from XML. Changing the connection type goes through Set_Differential, which pauses polling,
 * writes the channel properties to the board and reads them back to decide which labels are
 * visible.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Automation.BDaq;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;
using TH.WinComponents;


namespace USB4702Control 
{
    /// <summary>
    /// The Control is conceived to be inserted in a control panel designer and grants to porogammer the total control over 
    /// analogic and digital inputs and analogic and digital outputs on USB-4702 DAQ
    /// </summary>
    public partial class USB4702_ : UserControl
    {
        private byte DataIN;
        /// <summary>
        /// Static helper shared by every instance; Read_INbit and SetOUTBit hand it a port byte and
        /// a bit index and use what it returns.
        /// </summary>
        private static BitFunction BitClass = new BitFunction();       
        
        /// <summary>
        /// Board handle assigned by BDaqDevice.Open in OpenDevice; CloseDevice closes it only when
        /// it is non-null.
        /// </summary>
        private BDaqDevice device = null;
        /// <summary>
        /// Module handles taken from the opened device: DaqAi reads analog inputs and carries the
        /// channel property calls, DaqAo writes the analog outputs, DaqDio reads and writes the
        /// digital port. They stay null until OpenDevice runs, so every method that uses them needs
        /// the board open first.
        /// </summary>
        private BDaqAi DaqAi = null;
        private BDaqAo DaqAo = null;
        private BDaqDio DaqDio = null;
        private BDaqCntr DaqCnt = null;
        /// <summary>
        /// Configuration form built once in the constructor and reused on every click of
        /// bt_CFG_Analogiche; its FormInChiusura event brings the edited names and connection type
        /// back through frmConfig_FormClosed.
        /// </summary>
        ConfiguraAnalogiche frmConfig = null;
        /// <summary>
        /// Passed as the mess argument of HandleError so a failure raises the alarm LED without
        /// opening a message box.
        /// </summary>
        private const bool Non_visibile = false;

        /// <summary>
        /// Becomes true only after the board opens in OpenDevice; LED_OUTX_MouseClick ignores
        /// clicks while it is false.
        /// </summary>
        public bool Connessa = false;       // stato Device Aperto/chiuso
        /// <summary>
        /// Sample buffers for the one-shot buffered acquisition, sized to BufferCapacity in
        /// StartBuffer; m_data_Conv holds each raw sample after scaling with channel 6's Gain and
        /// OffSet.
        /// </summary>
        public double[] m_data_raw = null;
        public double[] m_data_Conv = null;
        /// <summary>
        /// Buffered acquisition control created in the constructor with its Stopped handler
        /// attached; StartBuffer configures and starts it.
        /// </summary>
        BufferedAiCtrl bufferedAiCtrl1;
        /// <summary>
        /// True from StartBuffer until the Stopped handler has converted the data.
        /// </summary>
        public bool inAcquisizione = false;

        /// <summary>
        /// Maps bit index 0..7 to the output LED; SetLedOUT writes through it and the click handler
        /// searches it to find which bit was clicked.
        /// </summary>
        private SortedList<byte, Led> LED_Out = new SortedList<byte, Led>();
        /// <summary>
        /// Input states decoded by SetLedIN on each read, one element per bit.
        /// </summary>
        public bool[] IN = new bool[8];
        /// <summary>
        /// Maps bit index 0..7 to the input LED driven by SetLedIN.
        /// </summary>
        private SortedList<byte, Led> LED_In = new SortedList<byte, Led>();
        /// <summary>
        /// Output states decoded by SetLedOUT from the last port readback.
        /// </summary>
        public bool[] OUT = new bool[8]; // Array di stato uscite
        /// <summary>
        /// Value label per analog channel keyed 0..7; PrintAnalogiche writes their text and
        /// Read_CFG_ConnectionTypeOfChannels hides or shows the odd ones.
        /// </summary>
        private SortedList<int, Label> Label_TensioniValori = new SortedList<int, Label>();
        /// <summary>
        /// Display modes for the combo box; the key is the number PrintAnalogiche switches on: 0
        /// raw, 1 raw average, 2 converted instantaneous, 3 converted average.
        /// </summary>
        private SortedList<int, string> ModReadIngressi =  new SortedList<int, string>();
        
        //Imput stati connessioni:
        AiSignalType _Type_Analogic; // Tipo connessione : differenziale o SingleEnded
        /// <summary>
        /// Property grid category and description shared by the IN0..IN7 name properties.
        /// </summary>
        private const string Category_IN = "IN Digitali";
        private const string Descrizione_IN = "Nome Ingresso";

        //Output stati connessioni:
        private const string Category_OUT = "Digital OUT";
        /// <summary>
        /// Description shared by the OUT0..OUT7 name properties.
        /// </summary>
        private const string Descrizione_OUT = "Nome Uscita";

        /// <summary>
        /// Milliseconds per polling pass, replaced by Configurazione.Polling_ms in OpenDevice. The
        /// worker sleeps 20 ms before the reads and this value minus 20 after them, so the value
        /// must be at least 20; 100 gives 20 + reads + 80 ms per pass.
        /// </summary>
        int _intervalloPolling = 100;

        /// <summary>
        /// One settings object per channel, constructed with 0..7 and added in that order by the
        /// constructor, so the list index in Configurazione.Analogiche equals the channel number
        /// that every indexer in this class relies on.
        /// </summary>
        Analogiche _An0 = new Analogiche(0);
        Analogiche _An1 = new Analogiche(1);
        Analogiche _An2 = new Analogiche(2);
        Analogiche _An3 = new Analogiche(3);
        Analogiche _An4 = new Analogiche(4);
        Analogiche _An5 = new Analogiche(5);
        Analogiche _An6 = new Analogiche(6);
        Analogiche _An7 = new Analogiche(7);
        /// <summary>
        /// Configuration shared with the form and the XML files: per-channel settings plus names,
        /// units, description and device data. A file load replaces the whole object.
        /// </summary>
        private Config Configurazione = new Config();
        
        /// <summary>
        /// Holds the arrays Raw, RawMedia, CovertIst and CovertMedia and the two-dimensional
        /// averaging window MedieRawArray that PrintAnalogiche and CalcolaMedia fill.
        /// </summary>
        public ANALOGICHE ANALOGICHE_R = new ANALOGICHE();
        /// <summary>
        /// Next write slot in each channel's averaging window.
        /// </summary>
        byte[] PuntatoreMedia = new byte[8];
        /// <summary>
        /// Set once a channel's window has wrapped; from then on CalcolaMedia divides by Media_Camp
        /// instead of by the number of samples seen.
        /// </summary>
        bool[] BufferCompleto = new bool[8];


        /// <summary>
        /// Builds the control without opening the board: registers the eight channel settings in
        /// index order, fills the label and LED lookups, fills the display-mode combo and selects
        /// mode 3, creates the configuration form and the buffered acquisition control.
        /// </summary>
        public USB4702_()
        {
            // Must run first, because the lookups below store references to the controls the
            // designer creates here.
            InitializeComponent();
            // Added in channel order so that Analogiche[i] is channel i.
            Configurazione.Analogiche.Add(_An0);
            Configurazione.Analogiche.Add(_An1);
            Configurazione.Analogiche.Add(_An2);
            Configurazione.Analogiche.Add(_An3);
            Configurazione.Analogiche.Add(_An4);
            Configurazione.Analogiche.Add(_An5);
            Configurazione.Analogiche.Add(_An6);
            Configurazione.Analogiche.Add(_An7);

            // Aggiungo in List<> gli analogici per Aggiornamento :
            Label_TensioniValori.Add(0, lb_AN0);
            Label_TensioniValori.Add(1, lb_AN1);
            Label_TensioniValori.Add(2, lb_AN2);
            Label_TensioniValori.Add(3, lb_AN3);
            Label_TensioniValori.Add(4, lb_AN4);
            Label_TensioniValori.Add(5, lb_AN5);
            Label_TensioniValori.Add(6, lb_AN6);
            Label_TensioniValori.Add(7, lb_AN7);
            // The LED tables below let SetLedIN and SetLedOUT index by bit number instead of
            // naming each control.
            LED_In.Add(0, LED_IN0);
            LED_In.Add(1, LED_IN1);
            LED_In.Add(2, LED_IN2);
            LED_In.Add(3, LED_IN3);
            LED_In.Add(4, LED_IN4);
            LED_In.Add(5, LED_IN5);
            LED_In.Add(6, LED_IN6);
            LED_In.Add(7, LED_IN7);

            LED_Out.Add(0, LED_OUT0);
            LED_Out.Add(1, LED_OUT1);
            LED_Out.Add(2, LED_OUT2);
            LED_Out.Add(3, LED_OUT3);
            LED_Out.Add(4, LED_OUT4);
            LED_Out.Add(5, LED_OUT5);
            LED_Out.Add(6, LED_OUT6);
            LED_Out.Add(7, LED_OUT7);
            
            // ComoBox selezione visualizzazione ingressi
            ModReadIngressi.Add(0, "Raw");
            // Keys 0..3 become the combo's values; PrintAnalogiche compares SelectedValue against
            // them.
            ModReadIngressi.Add(1, "Raw Avg");
            ModReadIngressi.Add(2, "Value Inst");
            ModReadIngressi.Add(3, "Value Avg");
            // Binds the combo to the sorted list so SelectedValue returns the integer key.
            PopolaComboBox(ref cB_visualizzazioneAN, ModReadIngressi);
            // Index 3 is "Value Avg", since the sorted list orders its entries by key.
            cB_visualizzazioneAN.SelectedIndex = 3;

            // The form receives the configuration by reference together with this control.
            frmConfig = new ConfiguraAnalogiche(ref Configurazione, this);
            frmConfig.FormInChiusura += new EventHandler(frmConfig_FormClosed);

            bufferedAiCtrl1 = new BufferedAiCtrl();
            // Stopped fires when the one-shot acquisition finishes and delivers the sample count.
            bufferedAiCtrl1.Stopped += new EventHandler<BfdAiEventArgs>(bufferedAiCtrl1_Stopped);
        } // Fine Metodo()

        #region Proprieta
        /// <summary>
        /// Hidden from the property grid. Each ANx_name property reads and writes the text of its
        /// name label directly and holds no state of its own.
        /// </summary>
        [Browsable(false)]
        public string AN0_name { get { return lb_name_AN0.Text; } set { lb_name_AN0.Text = value; } }

        [Browsable(false)]
        public string AN1_name { get { return lb_name_AN1.Text; } set { lb_name_AN1.Text = value; } }

        [Browsable(false)]
        public string AN2_name { get { return lb_name_AN2.Text; } set { lb_name_AN2.Text = value; } }

        [Browsable(false)]
        public string AN3_name { get { return lb_name_AN3.Text; } set { lb_name_AN3.Text = value; } }

        [Browsable(false)]
        public string AN4_name { get { return lb_name_AN4.Text; } set { lb_name_AN4.Text = value; } }

        [Browsable(false)]
        public string AN5_name { get { return lb_name_AN5.Text; } set { lb_name_AN5.Text = value; } }

        [Browsable(false)]
        public string AN6_name { get { return lb_name_AN6.Text; } set { lb_name_AN6.Text = value; } }

        [Browsable(false)]
        public string AN7_name { get { return lb_name_AN7.Text; } set { lb_name_AN7.Text = value; } }

        /// <summary>
        /// UTx_name properties read and write the unit labels shown next to each value.
        /// </summary>
        [Browsable(false)]
        public string UT0_name { get { return lb_UT0.Text; } set { lb_UT0.Text = value; } }

        [Browsable(false)]
        public string UT1_name { get { return lb_UT1.Text; } set { lb_UT1.Text = value; } }

        [Browsable(false)]
        public string UT2_name { get { return lb_UT2.Text; } set { lb_UT2.Text = value; } }

        [Browsable(false)]
        public string UT3_name { get { return lb_UT3.Text; } set { lb_UT3.Text = value; } }

        [Browsable(false)]
        public string UT4_name { get { return lb_UT4.Text; } set { lb_UT4.Text = value; } }

        [Browsable(false)]
        public string UT5_name { get { return lb_UT5.Text; } set { lb_UT5.Text = value; } }

        [Browsable(false)]
        public string UT6_name { get { return lb_UT6.Text; } set { lb_UT6.Text = value; } }

        [Browsable(false)]
        public string UT7_name { get { return lb_UT7.Text; } set { lb_UT7.Text = value; } }

        /// <summary>
        /// Gain_x, Qx and Medie0..7 index Configurazione on every access, so after a file load
        /// replaces Configurazione they read and write the new object.
        /// </summary>
        [Browsable(false)]
        public float Gain_0 { get { return Configurazione.Analogiche[0].Gain; } set { Configurazione.Analogiche[0].Gain = value; } }

        [Browsable(false)]
        public float Gain_1 { get { return Configurazione.Analogiche[1].Gain; } set { Configurazione.Analogiche[1].Gain = value; } }

        [Browsable(false)]
        public float Gain_2 { get { return Configurazione.Analogiche[2].Gain; } set { Configurazione.Analogiche[2].Gain = value; } }

        [Browsable(false)]
        public float Gain_3 { get { return Configurazione.Analogiche[3].Gain; } set { Configurazione.Analogiche[3].Gain = value; } }

        [Browsable(false)]
        public float Gain_4 { get { return Configurazione.Analogiche[4].Gain; } set { Configurazione.Analogiche[4].Gain = value; } }

        [Browsable(false)]
        public float Gain_5 { get { return Configurazione.Analogiche[5].Gain; } set { Configurazione.Analogiche[5].Gain = value; } }

        [Browsable(false)]
        public float Gain_6 { get { return Configurazione.Analogiche[6].Gain; } set { Configurazione.Analogiche[6].Gain = value; } }

        [Browsable(false)]
        public float Gain_7 { get { return Configurazione.Analogiche[7].Gain; } set { Configurazione.Analogiche[7].Gain = value; } }

        /// <summary>
        /// Offset added after the gain in PrintAnalogiche: raw 2.0 with Gain 1.5 and OffSet 0.25
        /// converts to 3.25.
        /// </summary>
        [Browsable(false)]
        public float Q0 { get { return Configurazione.Analogiche[0].OffSet; } set { Configurazione.Analogiche[0].OffSet = value; } }

        [Browsable(false)]
        public float Q1 { get { return Configurazione.Analogiche[1].OffSet; } set { Configurazione.Analogiche[1].OffSet = value; } }

        [Browsable(false)]
        public float Q2 { get { return Configurazione.Analogiche[2].OffSet; } set { Configurazione.Analogiche[2].OffSet = value; } }

        [Browsable(false)]
        public float Q3 { get { return Configurazione.Analogiche[3].OffSet; } set { Configurazione.Analogiche[3].OffSet = value; } }

        [Browsable(false)]
        public float Q4 { get { return Configurazione.Analogiche[4].OffSet; } set { Configurazione.Analogiche[4].OffSet = value; } }

        [Browsable(false)]
        public float Q5 { get { return Configurazione.Analogiche[5].OffSet; } set { Configurazione.Analogiche[5].OffSet = value; } }

        [Browsable(false)]
        public float Q6 { get { return Configurazione.Analogiche[6].OffSet; } set { Configurazione.Analogiche[6].OffSet = value; } }

        [Browsable(false)]
        public float Q7 { get { return Configurazione.Analogiche[7].OffSet; } set { Configurazione.Analogiche[7].OffSet = value; } }

        /// <summary>
        /// Number of samples CalcolaMedia averages for the channel; its write pointer wraps at this
        /// value.
        /// </summary>
        [Browsable(false)]
        public byte Medie0 { get { return Configurazione.Analogiche[0].Media_Camp; } set { Configurazione.Analogiche[0].Media_Camp = value; } }

        [Browsable(false)]
        public byte Medie1 { get { return Configurazione.Analogiche[1].Media_Camp; } set { Configurazione.Analogiche[1].Media_Camp = value; } }

        [Browsable(false)]
        public byte Medie2 { get { return Configurazione.Analogiche[2].Media_Camp; } set { Configurazione.Analogiche[2].Media_Camp = value; } }

        [Browsable(false)]
        public byte Medie3 { get { return Configurazione.Analogiche[3].Media_Camp; } set { Configurazione.Analogiche[3].Media_Camp = value; } }

        [Browsable(false)]
        public byte Medie4 { get { return Configurazione.Analogiche[4].Media_Camp; } set { Configurazione.Analogiche[4].Media_Camp = value; } }

        [Browsable(false)]
        public byte Medie5 { get { return Configurazione.Analogiche[5].Media_Camp; } set { Configurazione.Analogiche[5].Media_Camp = value; } }

        [Browsable(false)]
        public byte Medie6 { get { return Configurazione.Analogiche[6].Media_Camp; } set { Configurazione.Analogiche[6].Media_Camp = value; } }

        [Browsable(false)]
        public byte Medie7 { get { return Configurazione.Analogiche[7].Media_Camp; } set { Configurazione.Analogiche[7].Media_Camp = value; } }

        /// <summary>
        /// Shown in the property grid through the custom AnalogicCollectionConverter.
        /// </summary>
        [Category("Analogiche"), Description("Dati Ingressi")]
        [TypeConverter(typeof(AnalogicCollectionConverter))]
        public AnalogicCollection AnalogicheColl
        {
            // Reading the collection also copies each channel's NomeIngresso and UT into the name
            // and unit labels, so a property grid refresh updates what the control shows.
            get
            {
                //  Refresh Nomi
                AN0_name = Configurazione.Analogiche[0].NomeIngresso;
                AN1_name = Configurazione.Analogiche[1].NomeIngresso;
                AN2_name = Configurazione.Analogiche[2].NomeIngresso;
                AN3_name = Configurazione.Analogiche[3].NomeIngresso;
                AN4_name = Configurazione.Analogiche[4].NomeIngresso;
                AN5_name = Configurazione.Analogiche[5].NomeIngresso;
                AN6_name = Configurazione.Analogiche[6].NomeIngresso;
                AN7_name = Configurazione.Analogiche[7].NomeIngresso;

                UT0_name = Configurazione.Analogiche[0].UT;
                UT1_name = Configurazione.Analogiche[1].UT;
                UT2_name = Configurazione.Analogiche[2].UT;
                UT3_name = Configurazione.Analogiche[3].UT;
                UT4_name = Configurazione.Analogiche[4].UT;
                UT5_name = Configurazione.Analogiche[5].UT;
                UT6_name = Configurazione.Analogiche[6].UT;
                UT7_name = Configurazione.Analogiche[7].UT;

                return Configurazione.Analogiche;
            }
            // Assignments do nothing; edits reach Configurazione only through the items of the
            // list the getter returns.
            set
            {

            }
        }
        #endregion

        #region Open_Close
        /// <summary>
        /// Opens the board, fetches its modules, clears both LED rows and starts the polling
        /// worker. Returns the final Connessa value: true on success, false when Open reports an
        /// error or any step throws.
        /// </summary>
        public bool OpenDevice()
        {
            try
            {

                // The name is the fixed prefix followed by ID_Device, so ID_Device 3 gives a name
                // ending in "BID#3"; it is also stored in Configurazione.DeviceName.
                Configurazione.DeviceName = "USB-4702,BID#" + ID_Device.ToString(); ;
                // device is used below only when Open returns Success.
                ErrorCode err = BDaqDevice.Open(Configurazione.DeviceName, AccessMode.ModeWrite, out device);

                if (err == ErrorCode.Success)
                {// Connect 
                    led_connessione.Active = true;
                    // Each module handle is requested at index 0. A failure only raises the alarm
                    // LED through HandleError; it does not stop the connection from being marked
                    // open.
                    err = device.GetModule(0, out DaqAi); HandleError(err, Non_visibile);
                    err = device.GetModule(0, out DaqAo); HandleError(err, Non_visibile);
                    err = device.GetModule(0, out DaqDio); HandleError(err, Non_visibile);
                    err = device.GetModule(0, out DaqCnt); HandleError(err, Non_visibile);
                    // Shows the driver's device number next to the ID_Device used to open it.
                    lb_info.Text = device.DeviceNumber.ToString() + " : " + ID_Device.ToString();

                    // Clears the IN and OUT arrays and turns every LED off; the real states appear
                    // on the first polling pass.
                    SetLedOUT(0); SetLedIN(0);


                    

                    // Set before the worker starts, so output LED clicks are accepted from now on.
                    Connessa = true;
                    // Attivazione output polling
                    _intervalloPolling = Configurazione.Polling_ms;
                    // The worker is started only when it is not already running, so calling
                    // OpenDevice again, for example from the link LED, does not start a second
                    // loop.
                    if (!backgroundWorker_read.IsBusy)
                    {
                        backgroundWorker_read.RunWorkerAsync();
                    }
                    // Checking the box makes PollingEnable true, which the worker loop tests on
                    // every pass.
                    cB_polling.Checked = true;


                }
                else
                {
                    // Open failed: shows the error prefix with the ID and returns false; the
                    // finally block still runs and turns the link LED off.
                    lb_info.Text = "Err " + ID_Device.ToString();
                    Connessa = false; return Connessa;
                }
            }
            catch (Exception)
            {
                // Any exception during opening ends here, with Connessa false.
                MessageBox.Show("Nessun Dispos. Rilevato");
                lb_info.Text = "Exc " + ID_Device.ToString();
                Connessa = false;
            }
            finally
            {
                // Runs on every exit path, so the link LED matches Connessa whether opening
                // succeeded, failed or threw.
                led_connessione.Active = Connessa;
            }

            return Connessa;
        } // Fine apertura device
        //=============================================================================
        //=============================================================================
        public void CloseDevice()
        {
            // Does nothing when no device was opened. CancelAsync only sets CancellationPending,
            // which the DoWork loop checks at the top of each pass.
            if (device != null)
            {
                device.Close();
                backgroundWorker_read.CancelAsync();
                backgroundWorker_read.Dispose();
            }
        } // fine Close()
        #endregion

        #region Analogiche

        #region Conversioni e Refresh Uscita
        /// <summary>
        /// The four properties below expose ANALOGICHE_R's arrays directly: getters return the live
        /// arrays that the next polling pass overwrites, setters replace them. AN_Raw holds the
        /// values Read_AN copies from the board.
        /// </summary>
        [Browsable(false)]
        public double[] AN_Raw
        {

            get { return ANALOGICHE_R.Raw; }
            set { ANALOGICHE_R.Raw = value; }
        }

        /// <summary>
        /// Averaged raw values produced by CalcolaMedia.
        /// </summary>
        [Browsable(false)]
        public double[] AN_RawMedia
        {

            get { return ANALOGICHE_R.RawMedia; }
            set { ANALOGICHE_R.RawMedia = value; }
        }

        /// <summary>
        /// Averaged values after gain and offset.
        /// </summary>
        [Browsable(false)]
        public double[] AN_ConvMedia
        {

            get { return ANALOGICHE_R.CovertMedia; }
            set { ANALOGICHE_R.CovertMedia = value; }
        }

        /// <summary>
        /// Instantaneous values after gain and offset.
        /// </summary>
        [Browsable(false)]
        public double[] AN_Convert
        {

            get { return ANALOGICHE_R.CovertIst; }
            set { ANALOGICHE_R.CovertIst = value; }
        }
        #endregion

        //=============================================================================
        //=============================================================================
        #region MetodiPublic Designer
        public static void PopolaComboBox(ref ComboBox cB, SortedList<int, string> Elenco)
        {
            // Suspends drawing while the items are replaced by a binding over the sorted list.
            // Each item is a KeyValuePair, so DisplayMember "Value" shows the text and ValueMember
            // "Key" makes SelectedValue the int key. Selecting index 0 needs at least one entry.
            cB.BeginUpdate();
            cB.Items.Clear();
            cB.DataSource = new System.Windows.Forms.BindingSource(Elenco, null);
            cB.DisplayMember = "Value";
            cB.ValueMember = "Key";
            cB.SelectedIndex = 0;
            cB.EndUpdate();
        } // Fine Metodo()
        #endregion
        //=============================================================================
        //=============================================================================
        #region Metodi Allarmi Dialog
        // Gestione Allarmi Errori
        private bool HandleError(ErrorCode err, bool mess)
        {
            // Returns true on Success. Otherwise it shows a message only when mess is true and the
            // alarm LED is not yet active, so repeated failures give one dialog until the alarm
            // clears, then calls Allarmi(true), which also stops timer_read, and returns false.
            if (err != ErrorCode.Success)
            {
                if (mess == true)
                {
                    if (led_error.Active == false) { MessageBox.Show("Errore interrogazione : " + err.ToString()); }
                }
                Allarmi(true);

                return false;
            }

            return true;

        }
        #endregion

        //=============================================================================
        //=============================================================================
        #region Buffered
        private void button_Buffered_Click(object sender, EventArgs e)
        {
            // Disabled until the Stopped handler enables it again, so a second acquisition cannot
            // start while one runs.
            button_Buffered.Enabled = false;
            StartBuffer();


        }

        /// <summary>
        /// Sets up a one-shot, non-streaming acquisition of two channels starting at channel 6,
        /// that is channels 6 and 7, with 1024 samples, allocates the buffers and starts it. The
        /// method returns without waiting; the data arrives in bufferedAiCtrl1_Stopped.
        /// </summary>
        public void StartBuffer()
        {
            // Select a device
            inAcquisizione = true;

            // Selects the board by the same name format OpenDevice uses.
            bufferedAiCtrl1.SelectedDevice = new DeviceInformation("USB-4702,BID#" + ID_Device.ToString());
            

            bufferedAiCtrl1.Streaming = false;
            bufferedAiCtrl1.ScanChannel.ChannelCount = 2; 
            bufferedAiCtrl1.ScanChannel.ChannelStart = 6;
            bufferedAiCtrl1.ScanChannel.IntervalCount = 1024;
            bufferedAiCtrl1.ScanChannel.Samples =1024;
            // Buffers are sized from BufferCapacity after the scan settings above are applied.
            m_data_raw = new double[bufferedAiCtrl1.BufferCapacity];
            m_data_Conv = new double[bufferedAiCtrl1.BufferCapacity];
            this.Text = "Asynchronous One Buffered AI(" + bufferedAiCtrl1.SelectedDevice.Description + ")";

            bufferedAiCtrl1.Prepare();
            // Starts the acquisition; completion is reported through the Stopped event.
            bufferedAiCtrl1.Start();

        }
        
        /// <summary>
        /// Handles the end of the buffered acquisition. It fetches args.Count samples, scales every
        /// element of m_data_raw with channel 6's settings into m_data_Conv, clears inAcquisizione
        /// and enables the BUFFER button again through Invoke. Exceptions are swallowed.
        /// </summary>
        private void bufferedAiCtrl1_Stopped(object sender, BfdAiEventArgs args)
        {
            try
            {

                // No data is fetched when the control reports Idle.
                if (bufferedAiCtrl1.State == ControlState.Idle) return;
                // Copies args.Count samples into the start of m_data_raw.
                ErrorCode err = bufferedAiCtrl1.GetData(args.Count, m_data_raw);

                if (err != ErrorCode.Success)
                {
                    // Uses the one-argument overload, which shows the error code in a message box
                    // and leaves the alarm LED alone.
                    HandleError(err);
                    return;
                }


                for (int i = 0; i < m_data_raw.Length; i++)
                {
                    // Every sample uses channel 6's Gain and OffSet: raw 1.0 with Gain 2 and
                    // OffSet 0.5 gives 2.5.
                    m_data_Conv[i] = m_data_raw[i] * Configurazione.Analogiche[6].Gain + Configurazione.Analogiche[6].OffSet;
                
                
                }


                inAcquisizione = false;
                // The button belongs to the UI thread, so the change is marshalled with Invoke.
                this.Invoke(new UpdateUIDelegate(() => { button_Buffered.Enabled = true; }));

               
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Overload for the buffered path: only a message box, no alarm LED and no timer stop.
        /// </summary>
        private void HandleError(Automation.BDaq.ErrorCode err)
        {
            if (err != Automation.BDaq.ErrorCode.Success)
            {
                MessageBox.Show("Sorry ! There are some errors happened, the error code is: " + err.ToString(), "AsynchronousOneBufferedAI");
            }
        }

        #endregion
        //=============================================================================
        //=============================================================================
        public double ReadAN(byte ch)
        {
            // Reads one channel into Raw[ch] and reruns PrintAnalogiche, which in single-ended
            // mode advances every channel's average, not only ch. Needs an open board, and ch must
            // be 0..7 to index the arrays.
            double valore_raw = 0;
            DaqAi.Read(ch, out valore_raw);
            ANALOGICHE_R.Raw[ch] = valore_raw;
            PrintAnalogiche();

            return valore_raw;
        }
        //=============================================================================
        //=============================================================================
        public double[] Read_AN()
        {
            // Reads channels 0..7 in one call, copies them into Raw, then recomputes averages and
            // labels. The polling loop calls it on the UI thread through Invoke.
            double[] value = new double[8];

            try
            {
                DaqAi.Read(0, 8, value);
                for (byte i = 0; i < 8; i++)
                {
                    ANALOGICHE_R.Raw[i] = value[i];
                }

                PrintAnalogiche();
            }
            catch (Exception)
            {
                // funzioni sempre eseguite nel thread separato read_AN()
                PollingEnable = false;
                // On any failure both lines clear the same polling check box; the worker loop
                // keeps running but skips the reads until PollingEnable is set again.
                cB_polling.Checked = false;
            }

            return value;
        }
        //=============================================================================
        //=============================================================================
        public void AzzeraBuffer_AN(int channel)
        {
            // Restarts a channel's average: the next CalcolaMedia writes slot 0 and divides by the
            // samples seen since this reset, ignoring older window contents until the window fills
            // again.
            PuntatoreMedia[channel] = 0;
            BufferCompleto[channel] = false;
        } // Fine Metodo()
        //=============================================================================
        //=============================================================================
        private void PrintAnalogiche() // Filtro Ingresso Analogici
        {
            // Recomputes derived values and rewrites the labels for the current connection type,
            // picking the shown value from the combo's SelectedValue. Writes label text, so it
            // must run on the UI thread. In single-ended mode channel i averages Raw[i] and
            // converts both values as value * Gain + OffSet with its own settings.
            if (TipoIngresso == AiSignalType.SingleEnded)
            {
                for (byte i = 0; i < 8; i++)
                {
                    ANALOGICHE_R.RawMedia[i] = CalcolaMedia(ANALOGICHE_R.Raw[i], i);
                    ANALOGICHE_R.CovertIst[i] = ANALOGICHE_R.Raw[i] * Configurazione.Analogiche[i].Gain + Configurazione.Analogiche[i].OffSet;
                    ANALOGICHE_R.CovertMedia[i] = ANALOGICHE_R.RawMedia[i] * Configurazione.Analogiche[i].Gain + Configurazione.Analogiche[i].OffSet;

                    // Only one of these four tests matches, so each label gets one text. Format
                    // "#.000" drops a leading zero: 0.5 shows as ".500" and 0 as ".000".
                    if ((int)cB_visualizzazioneAN.SelectedValue == 0) { Label_TensioniValori[i].Text = ANALOGICHE_R.Raw[i].ToString("#.000"); }
                    if ((int)cB_visualizzazioneAN.SelectedValue == 1) { Label_TensioniValori[i].Text = ANALOGICHE_R.RawMedia[i].ToString("#.000"); }
                    if ((int)cB_visualizzazioneAN.SelectedValue == 2) { Label_TensioniValori[i].Text = ANALOGICHE_R.CovertIst[i].ToString("#.000"); }
                    if ((int)cB_visualizzazioneAN.SelectedValue == 3) { Label_TensioniValori[i].Text = ANALOGICHE_R.CovertMedia[i].ToString("#.000"); }
                    // Repaints the label at once instead of waiting for the message loop.
                    Label_TensioniValori[i].Refresh();
                }

                // Difference of the averaged converted values of channels 6 and 7; 3.200 and 1.150
                // show as 2.050. Updated only in single-ended mode.
                label_Diff.Text = (ANALOGICHE_R.CovertMedia[6] - ANALOGICHE_R.CovertMedia[7]).ToString("#.000");

            }
            // Differential: only the even channels 0, 2, 4 and 6 are computed and shown; the odd
            // labels are hidden by Read_CFG_ConnectionTypeOfChannels.
            if (TipoIngresso == AiSignalType.Differential)
            {
                for (int i = 0; i < 8; i += 2)
                {
                    // For i = 0, 2, 4, 6 the raw value comes from Raw[i / 2], that is Raw[0..3],
                    // and the average is stored in RawMedia[i / 2] while using channel i's window.
                    // Conversion uses channel i's Gain and OffSet and is stored at index i.
                    ANALOGICHE_R.RawMedia[i / 2] = CalcolaMedia(ANALOGICHE_R.Raw[i / 2], i);
                    ANALOGICHE_R.CovertIst[i] = ANALOGICHE_R.Raw[i / 2] * Configurazione.Analogiche[i].Gain + Configurazione.Analogiche[i].OffSet;
                    ANALOGICHE_R.CovertMedia[i] = ANALOGICHE_R.RawMedia[i / 2] * Configurazione.Analogiche[i].Gain + Configurazione.Analogiche[i].OffSet;

                    // Same four display modes as single-ended, written to the label of even
                    // channel i.
                    switch ((int)cB_visualizzazioneAN.SelectedValue)
                    {
                        case 0:
                            {
                                Label_TensioniValori[i].Text = ANALOGICHE_R.Raw[i / 2].ToString("#.000");
                                break;
                            }
                        case 1:
                            {
                                Label_TensioniValori[i].Text = ANALOGICHE_R.RawMedia[i / 2].ToString("#.000");
                                break;
                            }
                        case 2:
                            {
                                Label_TensioniValori[i].Text = ANALOGICHE_R.CovertIst[i].ToString("#.000");
                                break;
                            }
                        case 3:
                            {
                                Label_TensioniValori[i].Text = ANALOGICHE_R.CovertMedia[i].ToString("#.000");
                                break;
                            }
                    }

                }
            }

        } // Fine Metodo
        //=============================================================================
        //=============================================================================
        public void AzzeraMedia(int ch)
        {
            // Same reset as AzzeraBuffer_AN.
            BufferCompleto[ch] = false;
            PuntatoreMedia[ch] = 0;
        }
        //=============================================================================
        //=============================================================================
        private double CalcolaMedia(double valore, int ch)
        {
            // Ring-buffer average. The pointer wraps to 0 on reaching Media_Camp and marks the
            // window full; the new value goes in the pointer's slot, then all Media_Camp slots are
            // summed when full, otherwise slots 0..pointer. With Media_Camp 4 and samples 2, 4, 6,
            // 8, 10 the results are 2, 3, 4, 5, then (10+4+6+8)/4 = 7. Media_Camp 0 gives 0/0,
            // which is NaN, and Media_Camp must not exceed the window's second dimension.
            if (PuntatoreMedia[ch] >= Configurazione.Analogiche[ch].Media_Camp) { PuntatoreMedia[ch] = 0; BufferCompleto[ch] = true; }
            ANALOGICHE_R.MedieRawArray[ch, PuntatoreMedia[ch]] = valore;
            double Ris = 0;
            for (int i = 0; i < Configurazione.Analogiche[ch].Media_Camp; i++)
            {
                if (!BufferCompleto[ch])
                {
                    if (i > PuntatoreMedia[ch]) { break; }
                }
                Ris += ANALOGICHE_R.MedieRawArray[ch, i];
            }

            PuntatoreMedia[ch]++;
            if (BufferCompleto[ch]) { return Ris / Configurazione.Analogiche[ch].Media_Camp; }
            else { return Ris / PuntatoreMedia[ch]; }
        }


        /// <summary>
        /// Setting it copies the type into each channel's Differenziale flag; switching to
        /// single-ended also sets each FSIngresso to ValueRange.V_Neg10To10. It changes only
        /// Configurazione, never the board.
        /// </summary>
        [Category("Analogiche"), Description("Tipo Ingresso")]
        public AiSignalType TipoIngresso
        {
            get { return _Type_Analogic; }
            set
            {
                _Type_Analogic = value;
                for (int i = 0; i < 8; i++)
                {
                    if (_Type_Analogic == AiSignalType.Differential)
                    {
                        Configurazione.Analogiche[i].Differenziale = true;
                        
                    }
                    else
                    {
                        Configurazione.Analogiche[i].Differenziale = false;
                        Configurazione.Analogiche[i].FSIngresso = Analogiche.ValueRange.V_Neg10To10;
                    }
                }
            }
        }

        //=============================================================================
        //=============================================================================
        private void GET_CFG_ValueRange()
        {
            // Copies each channel's range code from the board into FSIngresso. The property gives
            // the highest channel index, so one is added: a maximum of 7 gives 8 channels. The
            // count must not exceed the eight entries in Configurazione.Analogiche. Without an
            // open board DaqAi is null and this throws.
            int channelCount = 0;
            DaqAi.Property.Get(PropertyId.CFG_FeatureChannelNumberMax, out channelCount);
            channelCount = channelCount + 1;
            int[] ValueArray = new int[channelCount];
            DaqAi.Property.Get(PropertyId.CFG_VrgTypeOfChannels, channelCount, ValueArray);

            for (int i = 0; i < channelCount; i++)
            {
                // The board's integer codes are cast straight to Analogiche.ValueRange, so the
                // enum values must match the driver's codes.
                Configurazione.Analogiche[i].FSIngresso = (Analogiche.ValueRange)ValueArray[i];
            }
        }

        //=============================================================================
        //=============================================================================
        private void SET_CFG_ValueRange()
        {
            // Writes range codes to the board. It first rereads the connection type, which also
            // updates TipoIngresso and label visibility. In differential mode each odd channel
            // takes its even partner's range, channel 1 from 0, 3 from 2 and so on, and every
            // FSIngresso is sent; in single-ended mode every entry is code 1.
            int channelCount = 0;
            DaqAi.Property.Get(PropertyId.CFG_FeatureChannelNumberMax, out channelCount);
            channelCount = channelCount + 1;
            int[] ValueArray = new int[channelCount];
            Read_CFG_ConnectionTypeOfChannels();

            if (TipoIngresso == AiSignalType.Differential)
            {
                Configurazione.Analogiche[1].FSIngresso = Configurazione.Analogiche[0].FSIngresso;
                Configurazione.Analogiche[3].FSIngresso = Configurazione.Analogiche[2].FSIngresso;
                Configurazione.Analogiche[5].FSIngresso = Configurazione.Analogiche[4].FSIngresso;
                Configurazione.Analogiche[7].FSIngresso = Configurazione.Analogiche[6].FSIngresso;
            }

            for (int i = 0; i < channelCount; i++)
            {
                if (TipoIngresso == AiSignalType.Differential)
                {
                    ValueArray[i] = (int)Configurazione.Analogiche[i].FSIngresso;
                }
                else
                {
                    ValueArray[i] = 1;
                }
                
            }

            // One call sets the range code of all channelCount channels.
            DaqAi.Property.Set(PropertyId.CFG_VrgTypeOfChannels, channelCount, ValueArray);
        }

        //=============================================================================
        //=============================================================================
        private void RESET_CFG_ValueRange()
        {
            // Writes code 1 into all eight channels' range property and shows a message when the
            // board rejects it. Set_Differential calls it before the connection-type write when
            // switching to single-ended.
            int[] ValueArray = new int[8];
            for (int i = 0; i < 8; i++)
            {
                ValueArray[i] = 1;
            }
            if (DaqAi.Property.Set(PropertyId.CFG_VrgTypeOfChannels, ValueArray.Length, ValueArray) != ErrorCode.Success)
            {
                MessageBox.Show("Reset CFGValueRange non riuscito");
            }
        }
        //=============================================================================
        //=============================================================================
        public void Set_Differential(bool diff)
        {
            // Writes one connection-type entry per channel, 1 for differential and 0 for
            // single-ended, then rereads the type so TipoIngresso and label visibility follow the
            // board. Unlike the parameterless overload it leaves ranges and polling alone.
            Read_CFG_ConnectionTypeOfChannels();
            int[] Val_array = new int[8];
            for (int i = 0; i < Val_array.Length; i++) { if (diff == true) { Val_array[i] = 1; } else { Val_array[i] = 0; }; }
            ErrorCode err = DaqAi.Property.Set(PropertyId.CFG_ConnectionTypeOfChannels, Val_array.Length, Val_array);
            if (err == ErrorCode.Success)
            {
                Read_CFG_ConnectionTypeOfChannels();
            }
            else { MessageBox.Show("Errore Impostazione TypeChannel" + err.ToString()); }
        }

        //=============================================================================
        //=============================================================================
        public void Set_Differential()
        {
            // Applies the configured mode to the board: pauses polling, sets TipoIngresso, resets
            // ranges when going single-ended, writes the connection type, reads it back and writes
            // the ranges. Polling resumes only when nothing throws; the catch returns with polling
            // still off.
            PollingEnable = false;
            try
            {
                // Channel 0's flag decides the mode for all eight channels.
                if (Configurazione.Analogiche[0].Differenziale)
                {
                    TipoIngresso = AiSignalType.Differential;
                }
                else { TipoIngresso = AiSignalType.SingleEnded; }


                int[] Val_array = new int[8];
                for (int i = 0; i < Val_array.Length; i++) { if (TipoIngresso == AiSignalType.Differential) { Val_array[i] = 1; } else { Val_array[i] = 0; }; }
                if (TipoIngresso == AiSignalType.SingleEnded)
                {
                    RESET_CFG_ValueRange();
                }
               
                if (DaqAi.Property.Set(PropertyId.CFG_ConnectionTypeOfChannels, Val_array.Length, Val_array) == ErrorCode.Success)
                {
                    // The readback runs before the range write, and a rejected write shows a
                    // message but still turns polling back on.
                    Read_CFG_ConnectionTypeOfChannels(); SET_CFG_ValueRange();
                    
                }
                else { MessageBox.Show("Errore Impostazione TypeChannel"); }
            }
            catch (Exception) { return; }

            PollingEnable = true;
        }
        //=============================================================================
        //=============================================================================
        private AiSignalType Read_CFG_ConnectionTypeOfChannels()
        {
            // Reads the connection type as one integer: 1 selects differential and hides the odd
            // channels' value, unit and name labels; 0 selects single-ended and shows them. Any
            // other value leaves TipoIngresso and the labels as they were. The Differenziale flags
            // are then aligned with TipoIngresso, which is returned.
            int bitValue = 0;
            DaqAi.Property.Get(PropertyId.CFG_ConnectionTypeOfChannels, out bitValue);
            if (bitValue == 1) // 1 = Differenziale / 0 = Single Ended
            {
                TipoIngresso = AiSignalType.Differential;
                Label_TensioniValori[1].Visible = false;
                Label_TensioniValori[3].Visible = false;
                Label_TensioniValori[5].Visible = false;
                Label_TensioniValori[7].Visible = false;
                lb_UT1.Visible = false;
                lb_UT3.Visible = false;
                lb_UT5.Visible = false;
                lb_UT7.Visible = false;
                lb_name_AN1.Visible = false;
                lb_name_AN3.Visible = false;
                lb_name_AN5.Visible = false;
                lb_name_AN7.Visible = false;
            }
            if (bitValue == 0)
            {
                TipoIngresso = AiSignalType.SingleEnded;
                Label_TensioniValori[1].Visible = true;
                Label_TensioniValori[3].Visible = true;
                Label_TensioniValori[5].Visible = true;
                Label_TensioniValori[7].Visible = true;
                lb_UT1.Visible = true;
                lb_UT3.Visible = true;
                lb_UT5.Visible = true;
                lb_UT7.Visible = true;
                lb_name_AN1.Visible = true;
                lb_name_AN3.Visible = true;
                lb_name_AN5.Visible = true;
                lb_name_AN7.Visible = true;
            }

            for (int i = 0; i < 8; i++)
            {
                if (TipoIngresso == AiSignalType.Differential)
                {
                    Configurazione.Analogiche[i].Differenziale = true;
                }
                if (TipoIngresso == AiSignalType.SingleEnded)
                {
                    Configurazione.Analogiche[i].Differenziale = false;
                }
            }

            return TipoIngresso;
        } // Fine ReadTypeChannel
        #endregion

        #region DAC
        //---------------------------------------------------   
        //               ANALOGIC  DAC   METHOD
        //---------------------------------------------------
        [Category("DAC"), Description("Nome DAC0")]
        public string DAC0_name { get { return lb_name_DAC0.Text; } set { lb_name_DAC0.Text = value; } }
        //---------------------------------------------------
        [Category("DAC"), Description("Nome DAC1")]
        public string DAC1_name { get { return lb_name_DAC1.Text; } set { lb_name_DAC1.Text = value; } }


        #endregion

        #region Nomi variabili e indentificazione Device
        //=============================================================================
        //=============================================================================
        [Category("Device"), Description("Identificatoco DAQ")]
        public string Descrizione { get { return lb_Descrizione.Text; } set { lb_Descrizione.Text = value; } }
        /// <summary>
        /// Board index used in every device name this control builds: OpenDevice, StartBuffer and
        /// bt_CFG_DAQ_Click.
        /// </summary>
        [Category("Device"), Description("ID Device")]
        public int ID_Device { get; set; }
        [Category("Device"), Description("Flash Name")]
        public string FlashName { get; set; }
        /// <summary>
        /// Folder of the XML file for PathXML, and the fallback in PathXMLFlash.
        /// </summary>
        [Category("Device"), Description("Directory Name")]
        public string DirectoryName { get; set; }
        /// <summary>
        /// File name without extension; both path builders append ".xml".
        /// </summary>
        [Category("Device"), Description("Nome XML")]
        public string XML_name { get; set; }
        #endregion


        #region Metodi Controllo Digitali
        //---------------------------------------------------   
        //               DIGITAL IN METHOD
        //---------------------------------------------------
        #region DIGITAL INPUT
        [Category(Category_IN),
        Description(Descrizione_IN)]
        public string IN0_name { get { return lb_IN0.Text; } set { lb_IN0.Text = value; } }
        //---------------------------------------------------    
        [Category(Category_IN),
        Description(Descrizione_IN)]
        public string IN1_name { get { return lb_IN1.Text; } set { lb_IN1.Text = value; } }
        //---------------------------------------------------   
        [Category(Category_IN),
        Description(Descrizione_IN)]
        public string IN2_name { get { return lb_IN2.Text; } set { lb_IN2.Text = value; } }
        //---------------------------------------------------   
        [Category(Category_IN),
        Description(Descrizione_IN)]
        public string IN3_name { get { return lb_IN3.Text; } set { lb_IN3.Text = value; } }
        //---------------------------------------------------  
        [Category(Category_IN),
        Description(Descrizione_IN)]
        public string IN4_name { get { return lb_IN4.Text; } set { lb_IN4.Text = value; } }
        //---------------------------------------------------   
        [Category(Category_IN),
        Description(Descrizione_IN)]
        public string IN5_name { get { return lb_IN5.Text; } set { lb_IN5.Text = value; } }
        //---------------------------------------------------   
        [Category(Category_IN),
        Description(Descrizione_IN)]
        public string IN6_name { get { return lb_IN6.Text; } set { lb_IN6.Text = value; } }
        //---------------------------------------------------  
        [Category(Category_IN),
        Description(Descrizione_IN)]
        public string IN7_name { get { return lb_IN7.Text; } set { lb_IN7.Text = value; } }

        //---------------------------------------------------  
        //---------------------------------------------------  
        // METODO LETTURA INGRESSI
        //---------------------------------------------------  
        //---------------------------------------------------  
        #endregion
        //---------------------------------------------------  
        /// <summary>
        /// Interroga il valore digitale degli ingressi e visualizza il corretto stato
        /// </summary>
        public byte Read_IN()
        {
            // Reads digital input port 0, reports a failure through HandleError with a message,
            // updates IN and the input LEDs, and returns the byte. The polling loop calls it on
            // the UI thread.
            ErrorCode err = ErrorCode.Success;
            byte Val_Ret = 0;
            err = DaqDio.DiRead(0, out Val_Ret);
            HandleError(err, true);
            SetLedIN(Val_Ret);
            return Val_Ret;
        }
        //---------------------------------------------------  
        /// <summary>
        /// Legge singolo bit di un ingresso digitale
        /// </summary>
        /// <param name="bit">quale bit si vuole leggere</param>
        public bool Read_INbit(int bit)
        {
            // Reads the whole port as Read_IN does, refreshing all input LEDs, then returns
            // BitClass.GetBitFlag for the requested bit.
            ErrorCode err = ErrorCode.Success;
            byte Val_Ret = 0;
            err = DaqDio.DiRead(0, out Val_Ret);
            HandleError(err, true);
            SetLedIN(Val_Ret);
            return BitClass.GetBitFlag(Val_Ret, bit);
        }
        //---------------------------------------------------  
        private void SetLedIN(byte DataIN)
        {
            // Decodes bit i into IN[i] and LED i: 0x05, binary 00000101, turns inputs 0 and 2 on
            // and the rest off.
            for (byte i = 0; i < IN.Length; i++)
            {
                IN[i] = (DataIN & (1 << i)) > 0;
                LED_In[i].Active = IN[i];
            }

        }


        //---------------------------------------------------   
        //---------------------------------------------------  
        //---------------------------------------------------  
        #region DIGITAL OUTPUT
        //---------------------------------------------------  

        [Category(Category_OUT),
        Description(Descrizione_OUT)]
        public string OUT0_name { get { return lb_OUT0.Text; } set { lb_OUT0.Text = value; } }
        //---------------------------------------------------  
        [Category(Category_OUT),
        Description(Descrizione_OUT)]
        public string OUT1_name { get { return lb_OUT1.Text; } set { lb_OUT1.Text = value; } }
        //---------------------------------------------------  
        [Category(Category_OUT),
        Description(Descrizione_OUT)]
        public string OUT2_name { get { return lb_OUT2.Text; } set { lb_OUT2.Text = value; } }
        //---------------------------------------------------  
        [Category(Category_OUT),
        Description(Descrizione_OUT)]
        public string OUT3_name { get { return lb_OUT3.Text; } set { lb_OUT3.Text = value; } }
        //---------------------------------------------------  
        [Category(Category_OUT),
        Description(Descrizione_OUT)]
        public string OUT4_name { get { return lb_OUT4.Text; } set { lb_OUT4.Text = value; } }
        //---------------------------------------------------  
        [Category(Category_OUT),
        Description(Descrizione_OUT)]
        public string OUT5_name { get { return lb_OUT5.Text; } set { lb_OUT5.Text = value; } }
        //---------------------------------------------------  
        [Category(Category_OUT),
        Description(Descrizione_OUT)]
        public string OUT6_name { get { return lb_OUT6.Text; } set { lb_OUT6.Text = value; } }
        //---------------------------------------------------  
        [Category(Category_OUT),
        Description(Descrizione_OUT)]
        public string OUT7_name { get { return lb_OUT7.Text; } set { lb_OUT7.Text = value; } }
        #endregion
        //=============================================================================
        //=============================================================================
        // METODO SCRITTURA SINGOLO BYTE OUT
        //=============================================================================
        //=============================================================================

        /// <summary>
        /// Scrive 8 uscite digitali attraverso byte
        /// </summary>
        public bool SetOUT(byte byteOut)
        {
            // Writes the byte to output port 0 and checks it by reading the port back through
            // Read_OUT, which also updates the output LEDs. A mismatch shows a message, raises the
            // alarm and returns false; a match clears the alarm and returns true. An exception,
            // such as with no board open, shows a message and returns false.
            ErrorCode err = ErrorCode.Success;
            try
            {

                err = DaqDio.DoWrite(0, byteOut);
                // A failed write only raises the alarm; the readback decides the result.
                HandleError(err, Non_visibile);
                if (Read_OUT() != byteOut)
                {
                    MessageBox.Show("Errore Abilitazione Uscite");
                    Allarmi(true);
                    return false;
                }

                Allarmi(false);
                return true;
            }
            catch
            {
                MessageBox.Show(" Errore DAQ: SetOUT() ");
                return false;
            }

        } // Fine Metodo
        //=============================================================================
        //=============================================================================
        private void SetLedOUT(byte byteOut)
        {
            // Same decoding as SetLedIN, for OUT and the output LEDs.
            for (byte i = 0; i < OUT.Length; i++)
            {
                OUT[i] = (byteOut & (1 << i)) > 0;
                LED_Out[i].Active = OUT[i];
            }

        } // Fine Metodo()
        //=============================================================================
        //=============================================================================
        /// <summary>
        /// Interroga la scheda USB_4702 e interpreta lo stato valido delle uscite digitali
        /// </summary>
        public byte Read_OUT()
        {
            // Reads back the state of output port 0, mirrors it on the output LEDs and returns it;
            // on an exception it shows a message and returns 0.
            ErrorCode err = ErrorCode.Success;
            try
            {

                byte Val_Ret = 0;
                err = DaqDio.DoRead(0, out Val_Ret);
                HandleError(err, Non_visibile);
                SetLedOUT(Val_Ret);
                return Val_Ret;
            }
            catch
            {
                MessageBox.Show(" Errore DAQ: Read_OUT() ");
                return 0;
            }
        }
        //=============================================================================
        //=============================================================================
        /// <summary>
        /// Imposta una singola uscita digitale su USB-4702
        /// </summary>
        /// <param name="nBit">Selezione del bit(0-7)</param>
        /// <param name="abilita"> Imposta lo stato On/Off</param>
        public bool SetOUTBit(object nBit, bool abilita)
        {
            // Read-modify-write of one output: reads the port, gives it with the bit index and new
            // state to BitClass.SetBitFlag, and writes the result through SetOUT. nBit must hold a
            // boxed byte, because unboxing to byte needs the exact type; the LED click handler
            // passes LED_Out's byte key.
            byte Uscita = (byte)nBit;
            byte OUT_Read = Read_OUT();

            byte ByteOut = BitClass.SetBitFlag(OUT_Read, Uscita, abilita);

            return SetOUT(ByteOut);
        } // Fine Metodo()
        //=============================================================================
        //=============================================================================
        private void LED_OUTX_MouseClick(object sender, MouseEventArgs e)
        {
            // Shared by the eight output LEDs. Finds the clicked LED in LED_Out, flips its state
            // and writes that bit; SetOUT's readback then sets the LEDs to what the port reports.
            // Ignored until the board is connected.
            Led LED = (Led)sender;
            if (Connessa == false) { return; }
            foreach (KeyValuePair<Byte, Led> kvp in LED_Out)
            {
                if (kvp.Value == LED)
                {
                    LED.Active = !kvp.Value.Active;
                    SetOUTBit(kvp.Key, LED.Active);
                }

            }

        }
        #endregion
        //=============================================================================
        //=============================================================================
        #region Polling Timer

        private void Allarmi(bool abilita)
        {
            // Sets both Flash and Active of the alarm LED to the given state. Raising the alarm
            // also stops timer_read; clearing it does not restart the timer.
            led_error.Flash = abilita;
            led_error.Active = abilita;
            if (abilita == true)
            {
                // Disattivazione Lettura
                timer_read.Stop();
            }
        } // Fine Metodo()
        //=============================================================================
        //=============================================================================
        private void timer_read_Tick(object sender, EventArgs e)
        {
        }
        #endregion
        //=============================================================================
        //=============================================================================
        #region Selezione Polling Lettura Analogici/Digitali
        [Browsable(false)]
        public bool PollingEnable { 
            // The check box serves as the polling flag: the worker loop reads it on each pass,
            // Read_AN clears it on failure and Set_Differential turns it off and on.
            get { return cB_polling.Checked; }
            set { cB_polling.Checked = value; } 
        }

        #endregion
        //=============================================================================
        #region Config Form
        private void cB_polling_CheckedChanged(object sender, EventArgs e)
        {
        }
        #endregion
        //=============================================================================
        private void bt_CFG_Analogiche_Click(object sender, EventArgs e)
        {
            // Before the form opens, copies every name and unit label plus the digital and DAC
            // names into Configurazione, so the form edits the current text.
            Configurazione.Analogiche[0].NomeIngresso = AN0_name;
            Configurazione.Analogiche[1].NomeIngresso = AN1_name;
            Configurazione.Analogiche[2].NomeIngresso = AN2_name;
            Configurazione.Analogiche[3].NomeIngresso = AN3_name;
            Configurazione.Analogiche[4].NomeIngresso = AN4_name;
            Configurazione.Analogiche[5].NomeIngresso = AN5_name;
            Configurazione.Analogiche[6].NomeIngresso = AN6_name;
            Configurazione.Analogiche[7].NomeIngresso = AN7_name;

            Configurazione.Analogiche[0].UT = UT0_name;
            Configurazione.Analogiche[1].UT = UT1_name;
            Configurazione.Analogiche[2].UT = UT2_name;
            Configurazione.Analogiche[3].UT = UT3_name;
            Configurazione.Analogiche[4].UT = UT4_name;
            Configurazione.Analogiche[5].UT = UT5_name;
            Configurazione.Analogiche[6].UT = UT6_name;
            Configurazione.Analogiche[7].UT = UT7_name;

            Configurazione.IN0_Name = IN0_name;
            Configurazione.IN1_Name = IN1_name;
            Configurazione.IN2_Name = IN2_name;
            Configurazione.IN3_Name = IN3_name;
            Configurazione.IN4_Name = IN4_name;
            Configurazione.IN5_Name = IN5_name;
            Configurazione.IN6_Name = IN6_name;
            Configurazione.IN7_Name = IN7_name;

            Configurazione.OUT0_Name = OUT0_name;
            Configurazione.OUT1_Name = OUT1_name;
            Configurazione.OUT2_Name = OUT2_name;
            Configurazione.OUT3_Name = OUT3_name;
            Configurazione.OUT4_Name = OUT4_name;
            Configurazione.OUT5_Name = OUT5_name;
            Configurazione.OUT6_Name = OUT6_name;
            Configurazione.OUT7_Name = OUT7_name;

            Configurazione.DAC0_name = DAC0_name;
            Configurazione.DAC1_name = DAC1_name;

            try
            {
                // Without an open board the range read throws; the empty catch lets the form open
                // anyway.
                GET_CFG_ValueRange();
            }
            catch (Exception)
            { }


            // Hands the form the current Configurazione reference, which differs from the
            // constructor's once a file load has replaced the object.
            frmConfig.RefAnalogiche(ref Configurazione, this);
            // Show is modeless and returns at once; edits come back through frmConfig_FormClosed.
            frmConfig.Show();
        } // Fine Button

        //=============================================================================
        //=============================================================================
        private void frmConfig_FormClosed(object sender, EventArgs e)
        {
            // Runs on the form's FormInChiusura event: copies edited names and units back into the
            // labels, then applies the connection type to the board through Set_Differential.
            AN0_name = Configurazione.Analogiche[0].NomeIngresso;
            AN1_name = Configurazione.Analogiche[1].NomeIngresso;
            AN2_name = Configurazione.Analogiche[2].NomeIngresso;
            AN3_name = Configurazione.Analogiche[3].NomeIngresso;
            AN4_name = Configurazione.Analogiche[4].NomeIngresso;
            AN5_name = Configurazione.Analogiche[5].NomeIngresso;
            AN6_name = Configurazione.Analogiche[6].NomeIngresso;
            AN7_name = Configurazione.Analogiche[7].NomeIngresso;

            UT0_name = Configurazione.Analogiche[0].UT;
            UT1_name = Configurazione.Analogiche[1].UT;
            UT2_name = Configurazione.Analogiche[2].UT;
            UT3_name = Configurazione.Analogiche[3].UT;
            UT4_name = Configurazione.Analogiche[4].UT;
            UT5_name = Configurazione.Analogiche[5].UT;
            UT6_name = Configurazione.Analogiche[6].UT;
            UT7_name = Configurazione.Analogiche[7].UT;

            Set_Differential();
        }
        //=============================================================================
        //=============================================================================
        private void bt_CFG_DAQ_Click(object sender, EventArgs e)
        {
            BDaqDevice device = null;
            // Opens a separate handle only for the vendor configuration dialog, then closes it.
            // The connection type is read back afterwards because the dialog can change it.
            // Without the board nothing is opened and nothing happens.
            if (BDaqDevice.Open("USB-4702,BID#" + ID_Device.ToString(), AccessMode.ModeWrite, out device) != ErrorCode.Success) return;
            // The dialog is modal, and finally closes this separate handle even when the dialog
            // throws.
            try { device.ShowModalDialog(IntPtr.Zero, ID_Device); }
            finally { device.Close(); }
            Read_CFG_ConnectionTypeOfChannels();
        } // Fine Metodo
        //=============================================================================
        /// <summary>
        /// Restituisce il percorso completo di salvataggio se settato il nome Device corretto
        /// Se erroneo oppure errore ritorna stringa vuota
        /// </summary>
        public string PathXML()
        {
            // Joins DirectoryName, a backslash and XML_name plus ".xml": "cfg" and "dev1" give
            // cfg\dev1.xml. String concatenation treats null as empty, so null names give "\.xml"
            // rather than an empty string.
            try
            {
                string Ret_name = DirectoryName + "\\" + XML_name + ".xml";
                return Ret_name;
            }
            catch (Exception) { return string.Empty; }
        }
        public string PathXMLFlash(string PenName)
        {
            // Returns empty when XML_name is empty or null. Otherwise the file sits at the root of
            // the drive found by label or name: root E:\ and XML_name dev1 give E:\dev1.xml. When
            // no drive matches, the lookup throws and the catch returns the empty string.
            try
            {
                if (XML_name == string.Empty || XML_name == null) { return string.Empty; }
                DirectoryInfo rootDirInfo = GetRootDirectoryOfDriver(PenName);
                  if (rootDirInfo == null)
                  {
                     return DirectoryName + "\\" + XML_name + ".xml";
                  } 
                return Path.Combine(rootDirInfo.FullName, XML_name + ".xml");
            }
            catch (Exception) { return string.Empty; }
        }
        //=============================================================================
        //=============================================================================
        public bool CaricaImpostazioniDaFile()
        {
            // Loads Configurazione from the XML file at PathXML, replacing the object, then pushes
            // names, units, averaging depths and description into the control and applies the
            // connection type with Set_Differential. A missing drive or any other failure shows a
            // message and returns false.
            try
            {
                string PathFile = PathXML();
                if (PathFile == string.Empty) { MessageBox.Show("Nessun Percorso Config impostato"); return false; }
                using (TextReader textReader = new StreamReader(PathFile))
                {
                    XmlSerializer sr = new XmlSerializer(Configurazione.GetType());
                    // The deserialized object replaces the field; the form gets the new reference
                    // only when bt_CFG_Analogiche_Click passes it.
                    Configurazione = (Config)sr.Deserialize(textReader);
                }

                //Caricamento Descrittivi
                #region Descrittivi IN/OUT
                IN0_name = Configurazione.IN0_Name;
                IN1_name = Configurazione.IN1_Name;
                IN2_name = Configurazione.IN2_Name;
                IN3_name = Configurazione.IN3_Name;
                IN4_name = Configurazione.IN4_Name;
                IN5_name = Configurazione.IN5_Name;
                IN6_name = Configurazione.IN6_Name;
                IN7_name = Configurazione.IN7_Name;

                OUT0_name = Configurazione.OUT0_Name;
                OUT1_name = Configurazione.OUT1_Name;
                OUT2_name = Configurazione.OUT2_Name;
                OUT3_name = Configurazione.OUT3_Name;
                OUT4_name = Configurazione.OUT4_Name;
                OUT5_name = Configurazione.OUT5_Name;
                OUT6_name = Configurazione.OUT6_Name;
                OUT7_name = Configurazione.OUT7_Name;

                DAC0_name = Configurazione.DAC0_name;
                DAC1_name = Configurazione.DAC1_name;
                #endregion

                #region Analogiche
                //Caricamento Analogiche
                AN0_name = Configurazione.Analogiche[0].NomeIngresso;
                AN1_name = Configurazione.Analogiche[1].NomeIngresso;
                AN2_name = Configurazione.Analogiche[2].NomeIngresso;
                AN3_name = Configurazione.Analogiche[3].NomeIngresso;
                AN4_name = Configurazione.Analogiche[4].NomeIngresso;
                AN5_name = Configurazione.Analogiche[5].NomeIngresso;
                AN6_name = Configurazione.Analogiche[6].NomeIngresso;
                AN7_name = Configurazione.Analogiche[7].NomeIngresso;

                UT0_name = Configurazione.Analogiche[0].UT;
                UT1_name = Configurazione.Analogiche[1].UT;
                UT2_name = Configurazione.Analogiche[2].UT;
                UT3_name = Configurazione.Analogiche[3].UT;
                UT4_name = Configurazione.Analogiche[4].UT;
                UT5_name = Configurazione.Analogiche[5].UT;
                UT6_name = Configurazione.Analogiche[6].UT;
                UT7_name = Configurazione.Analogiche[7].UT;

                Medie0 = Configurazione.Analogiche[0].Media_Camp;
                Medie1 = Configurazione.Analogiche[1].Media_Camp;
                Medie2 = Configurazione.Analogiche[2].Media_Camp;
                Medie3 = Configurazione.Analogiche[3].Media_Camp;
                Medie4 = Configurazione.Analogiche[4].Media_Camp;
                Medie5 = Configurazione.Analogiche[5].Media_Camp;
                Medie6 = Configurazione.Analogiche[6].Media_Camp;
                Medie7 = Configurazione.Analogiche[7].Media_Camp;
                #endregion

                Descrizione = Configurazione.Descrizione;


                // Needs an open board to reach the hardware; without one Set_Differential's catch
                // leaves polling off and this method still returns true.
                Set_Differential();
                return true;

            }
            catch (DriveNotFoundException)
            {
                MessageBox.Show("Percorso non trovato");
                return false;
            }
            catch (Exception) { MessageBox.Show("Errore file XML"); return false; }
        }

        public bool CaricaImpostazioniDaPenDrive(string PenDriveName)
        {
            // Same load sequence as CaricaImpostazioniDaFile, but the path comes from PathXMLFlash
            // and the given volume label. Failures return false without a message, except an empty
            // path, which shows one with the label.
            try
            {
                string PathFile = PathXMLFlash(PenDriveName);
                if (PathFile == string.Empty) { MessageBox.Show("Nessun Percorso Config impostato : " + PenDriveName + "," + PathFile); return false; }
                using (TextReader textReader = new StreamReader(PathFile))
                {
                    XmlSerializer sr = new XmlSerializer(Configurazione.GetType());
                    Configurazione = (Config)sr.Deserialize(textReader);
                }

                //Caricamento Descrittivi
                #region Descrittivi IN/OUT
                IN0_name = Configurazione.IN0_Name;
                IN1_name = Configurazione.IN1_Name;
                IN2_name = Configurazione.IN2_Name;
                IN3_name = Configurazione.IN3_Name;
                IN4_name = Configurazione.IN4_Name;
                IN5_name = Configurazione.IN5_Name;
                IN6_name = Configurazione.IN6_Name;
                IN7_name = Configurazione.IN7_Name;

                OUT0_name = Configurazione.OUT0_Name;
                OUT1_name = Configurazione.OUT1_Name;
                OUT2_name = Configurazione.OUT2_Name;
                OUT3_name = Configurazione.OUT3_Name;
                OUT4_name = Configurazione.OUT4_Name;
                OUT5_name = Configurazione.OUT5_Name;
                OUT6_name = Configurazione.OUT6_Name;
                OUT7_name = Configurazione.OUT7_Name;

                DAC0_name = Configurazione.DAC0_name;
                DAC1_name = Configurazione.DAC1_name;
                #endregion

                #region Analogiche
                //Caricamento Analogiche
                AN0_name = Configurazione.Analogiche[0].NomeIngresso;
                AN1_name = Configurazione.Analogiche[1].NomeIngresso;
                AN2_name = Configurazione.Analogiche[2].NomeIngresso;
                AN3_name = Configurazione.Analogiche[3].NomeIngresso;
                AN4_name = Configurazione.Analogiche[4].NomeIngresso;
                AN5_name = Configurazione.Analogiche[5].NomeIngresso;
                AN6_name = Configurazione.Analogiche[6].NomeIngresso;
                AN7_name = Configurazione.Analogiche[7].NomeIngresso;

                UT0_name = Configurazione.Analogiche[0].UT;
                UT1_name = Configurazione.Analogiche[1].UT;
                UT2_name = Configurazione.Analogiche[2].UT;
                UT3_name = Configurazione.Analogiche[3].UT;
                UT4_name = Configurazione.Analogiche[4].UT;
                UT5_name = Configurazione.Analogiche[5].UT;
                UT6_name = Configurazione.Analogiche[6].UT;
                UT7_name = Configurazione.Analogiche[7].UT;

                Medie0 = Configurazione.Analogiche[0].Media_Camp;
                Medie1 = Configurazione.Analogiche[1].Media_Camp;
                Medie2 = Configurazione.Analogiche[2].Media_Camp;
                Medie3 = Configurazione.Analogiche[3].Media_Camp;
                Medie4 = Configurazione.Analogiche[4].Media_Camp;
                Medie5 = Configurazione.Analogiche[5].Media_Camp;
                Medie6 = Configurazione.Analogiche[6].Media_Camp;
                Medie7 = Configurazione.Analogiche[7].Media_Camp;
                #endregion

                Descrizione = Configurazione.Descrizione;


                Set_Differential();
                return true;
            }
            catch (DriveNotFoundException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }


        //=============================================================================
        //=============================================================================
        public void SalvaImpostazioniSuPenDrive()
        {
            // Writes to the PathXML location built from DirectoryName and XML_name, not to a drive
            // looked up by label. It first copies all labels into Configurazione, stamps the date,
            // ID and description, then serializes the whole object, overwriting an existing file.
            try
            {
                CaricaConfigDaDesigner(); // Carica tutte le variabili e salva nella struttura Configurazione
                // Text follows the current culture's short date pattern.
                Configurazione.DataTaratura = DateTime.Now.ToShortDateString();
                Configurazione.ID_device = ID_Device;
                Configurazione.Descrizione = Descrizione;

                string PathFile = PathXML();
                if (PathFile != string.Empty)
                {
                    using (TextWriter textWriter = new StreamWriter(PathFile))
                    {
                        XmlSerializer sr = new XmlSerializer(Configurazione.GetType());
                        sr.Serialize(textWriter, Configurazione);
                    }
                }
                else { MessageBox.Show("Nessun percorso per salvataggio"); }
            }
            catch (DriveNotFoundException ex)
            {
                MessageBox.Show(ex.Message);

            }
            catch (Exception)
            {
                // Errors other than a missing drive propagate to the caller. bt_Save_Click shows
                // its success message only when no exception is thrown, and the error otherwise.
                throw;
            }
        } // Fine Metodo

        //=============================================================================
        //=============================================================================
        private void CaricaConfigDaDesigner()
        {
            // Copies label texts, ID_Device and description into Configurazione, the reverse of
            // the load methods. Gains, offsets and averaging depths live in Configurazione already
            // through their properties, so they need no copy.
            Configurazione.Analogiche[0].NomeIngresso = AN0_name;
            Configurazione.Analogiche[1].NomeIngresso = AN1_name;
            Configurazione.Analogiche[2].NomeIngresso = AN2_name;
            Configurazione.Analogiche[3].NomeIngresso = AN3_name;
            Configurazione.Analogiche[4].NomeIngresso = AN4_name;
            Configurazione.Analogiche[5].NomeIngresso = AN5_name;
            Configurazione.Analogiche[6].NomeIngresso = AN6_name;
            Configurazione.Analogiche[7].NomeIngresso = AN7_name;

            Configurazione.Analogiche[0].UT = UT0_name;
            Configurazione.Analogiche[1].UT = UT1_name;
            Configurazione.Analogiche[2].UT = UT2_name;
            Configurazione.Analogiche[3].UT = UT3_name;
            Configurazione.Analogiche[4].UT = UT4_name;
            Configurazione.Analogiche[5].UT = UT5_name;
            Configurazione.Analogiche[6].UT = UT6_name;
            Configurazione.Analogiche[7].UT = UT7_name;



            Configurazione.DAC0_name = DAC0_name;
            Configurazione.DAC1_name = DAC1_name;

            Configurazione.IN0_Name = IN0_name;
            Configurazione.IN1_Name = IN1_name;
            Configurazione.IN2_Name = IN2_name;
            Configurazione.IN3_Name = IN3_name;
            Configurazione.IN4_Name = IN4_name;
            Configurazione.IN5_Name = IN5_name;
            Configurazione.IN6_Name = IN6_name;
            Configurazione.IN7_Name = IN7_name;

            Configurazione.OUT0_Name = OUT0_name;
            Configurazione.OUT1_Name = OUT1_name;
            Configurazione.OUT2_Name = OUT2_name;
            Configurazione.OUT3_Name = OUT3_name;
            Configurazione.OUT4_Name = OUT4_name;
            Configurazione.OUT5_Name = OUT5_name;
            Configurazione.OUT6_Name = OUT6_name;
            Configurazione.OUT7_Name = OUT7_name;

            Configurazione.ID_device = ID_Device;
            Configurazione.Descrizione = Descrizione;
        }

        //=============================================================================
        //=============================================================================
        internal static DirectoryInfo GetRootDirectoryOfDriver(string VolumeLabelOfDriver)
        {
            // Returns the root of the first drive whose volume label equals the argument, or whose
            // name with trailing '/' removed has that file name. Drives that throw IOException
            // while the label is read, such as a removable drive with no media, are skipped.
            // Throws DriveNotFoundException when none match.
            DriveInfo driveTrovato = null;
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                try
                {
                    if (drive.VolumeLabel == VolumeLabelOfDriver || Path.GetFileName(drive.Name.TrimEnd('/')) == VolumeLabelOfDriver)
                    {
                        driveTrovato = drive;
                        break;
                    }
                }
                catch (IOException) { }
            }
            if (driveTrovato == null)
            {
                throw new DriveNotFoundException("File Configurazione Non trovato " + VolumeLabelOfDriver + " not found.");
            }
            return driveTrovato.RootDirectory;
        }

        private void LED_Read(bool attiva)
        {
            // Called through Invoke from the worker; Refresh repaints immediately so the LED shows
            // before the reads run.
            led_read.Active = attiva;
            led_read.Refresh();
        }

        /// <summary>
        /// Polling loop on the worker thread, running until cancellation is requested. Each pass
        /// with polling on lights the read LED, waits 20 ms, runs Read_AN, Read_IN and Read_OUT on
        /// the UI thread, turns the LED off and sleeps for the rest of the interval. Exceptions
        /// from any step are swallowed and the loop continues.
        /// </summary>
        private void backgroundWorker_read_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Scheduled Thread Reading input
            while (!backgroundWorker_read.CancellationPending)
            {
                
                //INPUTS
                try
                {
                    if (PollingEnable)
                    {
                        // Invoke is synchronous, so each step finishes on the UI thread before the
                        // next starts.
                        this.Invoke(new LedReadDelegate(LED_Read), new object[] { true });
                        System.Threading.Thread.Sleep(20);
                        this.Invoke(new PrintAnalogicheDelegate(this.Read_AN));
                        this.Invoke(new DigInDelegate(this.Read_IN));
                        this.Invoke(new DigOutDelegate(this.Read_OUT));
                        this.Invoke(new LedReadDelegate(LED_Read), new object[] { false });
                        // With the default 100 ms a pass takes 20 ms, plus the reads, plus 80 ms.
                        System.Threading.Thread.Sleep(_intervalloPolling - 20);
                    }
                    
                }
                catch (Exception)
                {
                }
            }

        }

        private void backgroundWorker_read_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            backgroundWorker_read.CancelAsync();
        }

        public void Close()
        {
            // Stops and disposes the worker and timer, then closes the board. CancelAsync only
            // requests a stop, so the loop may finish its current pass after this returns.
            backgroundWorker_read.CancelAsync();
            backgroundWorker_read.Dispose();
            timer_read.Stop();
            timer_read.Dispose();
            CloseDevice();
            GC.Collect();

        }

        /// <summary>
        /// Delegate types for Invoke whose signatures match LED_Read, Read_IN, Read_OUT and
        /// Read_AN, so the worker can run those methods on the UI thread.
        /// </summary>
        public delegate void LedReadDelegate(bool attiva);
        public delegate byte DigInDelegate();
        public delegate byte DigOutDelegate();
        public delegate double[] PrintAnalogicheDelegate();
        /// <summary>
        /// Wraps the lambda that enables the BUFFER button again.
        /// </summary>
        private delegate void UpdateUIDelegate();

        private void led_connessione_Click(object sender, EventArgs e)
        {
            // Clicking the link LED opens the board again.
            OpenDevice();
        }

        private void bt_Save_Click(object sender, EventArgs e)
        {
            // The success message appears only when the save returns without throwing; other
            // errors show their text here.
            try
            {
                SalvaImpostazioniSuPenDrive();
                MessageBox.Show("Config Salvata Correttamente");
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void bt_load_Click(object sender, EventArgs e)
        {
            // Shows the confirmation after CaricaImpostazioniDaFile returns; that method shows its
            // own message when it fails.
            if (XML_name != string.Empty)
            {
                CaricaImpostazioniDaFile();
                MessageBox.Show("Config Caricata Correttamente");
            }
            else { MessageBox.Show("Nessun Percorso precaricato"); }


        }

        public void ModalitàTaratura(bool abilita)
        {
            // Shows or hides the save, load, polling and configuration controls together; it does
            // not start or stop polling.
            bt_load.Visible = abilita;
            bt_Save.Visible = abilita;
            cB_polling.Visible = abilita;
            tB_timePolling.Visible = abilita;
            bt_CFG_Analogiche.Visible = abilita;
            bt_CFG_DAQ.Visible = abilita;
        }

        private void bt_SET_DAC0_Click(object sender, EventArgs e)
        {
            // Parses with the current culture, so "2.5" is 2.5 where '.' is the decimal separator.
            // Text with a unit, such as the initial "0.00V", fails to parse and the box shows ERR,
            // as does a write attempted with no board open.
            double volt = 0;
            try
            {
                volt = Convert.ToDouble(tB_DAC0.Text.Trim());
                SetDAC0(volt);
            }
            catch (Exception)
            {
                tB_DAC0.Text = "ERR";
            }
        }

        private void bt_SET_DAC1_Click(object sender, EventArgs e)
        {
            // Same as DAC0, for output channel 1.
            double volt = 0;
            try
            {
                volt = Convert.ToDouble(tB_DAC1.Text.Trim());
                SetDAC1(volt);
            }
            catch (Exception)
            {
                tB_DAC1.Text = "ERR";
            }
        }

        public void SetDAC0(double volt)
        {
            // Writes the voltage to analog output channel 0. A driver error replaces the text box
            // content with "Ret"; an exception, such as with no board open, passes to the caller.
            ErrorCode ret = DaqAo.Write(0, volt);
            if (ret != ErrorCode.Success) { tB_DAC0.Text = "Ret"; }

        }

        public void SetDAC1(double volt)
        {
            // Same as SetDAC0, for output channel 1 and its text box.
            ErrorCode ret = DaqAo.Write(1, volt);
            if (ret != ErrorCode.Success) { tB_DAC1.Text = "Ret"; }

        }
    }




}
