/*
 * Drives an acquisition board through the Automation.BDaq library and shows its eight digital
 * inputs, eight digital outputs, eight analog inputs and two analog outputs on this control.
 * OpenDevice opens the board and gets the analog in, analog out, digital and counter modules. It
 * then starts backgroundWorker_read, which on each cycle marshals Read_AN, Read_IN and Read_OUT
 * onto the UI thread, so that the LEDs, the IN and OUT arrays and the analog labels are refreshed.
 * Analog samples go through a per-channel running average and a gain/offset conversion before
 * display. Names, gains, offsets, averaging counts and the polling interval live in
 * Configurazione, which is kept in step with the label texts and saved to or loaded from an XML
 * file on a drive found by its volume label.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using TH.WinComponents;
using System.ComponentModel;
using System;
using Automation.BDaq;

using System.IO;
using System.Xml.Serialization;
using System.Threading;

namespace USB4702ControlLibrary
{
    public partial class USB4702 : UserControl
    {
        /// <summary>
        /// Aggiorna la posizione dei Led LED_OUT[byte] presenti selle uscite
        /// </summary>
        SortedList<byte, Led> LED_Out = new SortedList<byte, Led>();
        /// <summary>
        /// Array degli ngressi Out. Aggiornati ogni Risveglio del WachDog
        /// </summary>
        public bool[] IN = new bool[8];
        /// <summary>
        /// Aggiorna la posizione dei Led LED_IN[byte] presenti sugli ingressi
        /// </summary>
        SortedList<byte, Led> LED_In = new SortedList<byte, Led>();
        /// <summary>
        /// Array delle uscite Out. Aggiornati ogni Risveglio del WachDog
        /// </summary>
        public bool[] OUT = new bool[8];
        /// <summary>
        /// Permette di modificare I Label dove appaiono I Dati OffSet Gain in formattazione percentuale piu volt
        /// </summary>
        SortedList<int, Label> Label_TensioniValori = new SortedList<int, Label>();
        /// <summary>
        /// Visualizza Il Label Ingressi AN in Modalità DI VISUALIZZAZIONE
        /// </summary>
        SortedList<int, string> ModReadIngressi = new SortedList<int, string>();

        /// <summary>
        /// Assigned only after the board opens and all four modules are requested; CloseDevice
        /// tests it for null to decide whether there is anything to close.
        /// </summary>
        private BDaqDevice device;
        /// <summary>
        /// The four module fields stay null until OpenDevice succeeds, so Read_AN, Read_IN,
        /// Read_OUT, SetOUT and SetDAC0/SetDAC1 throw NullReferenceException if called earlier.
        /// </summary>
        private BDaqAi DaqAi;
        private BDaqAo DaqAo;
        private BDaqDio DaqDio;
        private BDaqCntr DaqCnt;
        /// <summary>
        /// True only after a successful OpenDevice; LED_OUTX_MouseClick ignores clicks while it is
        /// false, and OpenDevice returns it.
        /// </summary>
        private bool Connessa;
        private AiSignalType _Type_Analogic;

        /// <summary>
        /// Used as the Visible value that hides the odd-channel analog labels in differential mode.
        /// </summary>
        const bool Non_visibile = false;
        #region Visualizzazioni
        /// <summary>
        /// Category and description texts are consts because attribute arguments must be
        /// compile-time constants.
        /// </summary>
        const string Category_IN = "IN Digitali";
        const string Descrizione_IN = "Nome Ingresso";
        #endregion
        #region Digital OUT
        const string Category_OUT = "Digital OUT";
        const string Descrizione_OUT = "Nome Uscita";
        #endregion
        #region Analogiche IN
        /// <summary>
        /// Intervallo Polling trasmissione in mS minimo 100mS segue lo scorrimento dell'interfaccia
        /// </summary>
        private int _intervalloPolling = 100;
        /// <summary>
        /// Analogic In
        /// </summary>
        private Analogiche _An0 = new Analogiche(0);
        /// <summary>
        /// Each object gets its channel number, and the constructor adds them in order, so the list
        /// index in Configurazione.Analogiche matches the channel number.
        /// </summary>
        private Analogiche _An1 = new Analogiche(1);
        private Analogiche _An2 = new Analogiche(2);
        private Analogiche _An3 = new Analogiche(3);
        private Analogiche _An4 = new Analogiche(4);
        private Analogiche _An5 = new Analogiche(5);
        private Analogiche _An6 = new Analogiche(6);
        private Analogiche _An7 = new Analogiche(7);
        #endregion
        /// <summary>
        /// Struttura principale di questa libreria Contenente tutti I parametri di Config
        /// </summary>
        private Config Configurazione = new Config();


        #region Bit Class
        /// <summary>
        /// Static, so one BitFunction instance serves every USB4702 control; SetOUTBit uses it to
        /// build the new output byte.
        /// </summary>
        private static BitFunction BitClass = new BitFunction();
        #endregion
        /// <summary>
        /// Utilizzato per la Media degli Ingressi
        /// </summary>
        private byte[] PuntatoreMedia = new byte[8];
        /// <summary>
        /// Eventi sul Primo giro degli Ingressi.
        /// IN Questo caso il numero degli Elementi nelle Medie è dinamico fino al Raggiungimento della Media Configurata.
        /// </summary>
        bool[] BufferCompleto = new bool[8];
        /// <summary>
        /// Percorso della Configurazione trovata nel PEN DRIVE.
        /// </summary>
        private string PercorsoConfig = string.Empty;
        /// <summary>
        /// InitializeComponent must run first, because the lists filled below store references to
        /// labels and LEDs that it creates.
        /// </summary>
        public USB4702()
        {
            InitializeComponent();
            //Inizializzazioni
            Configurazione.Analogiche.Add(_An0);
            Configurazione.Analogiche.Add(_An1);
            Configurazione.Analogiche.Add(_An2);
            Configurazione.Analogiche.Add(_An3);
            Configurazione.Analogiche.Add(_An4);
            Configurazione.Analogiche.Add(_An5);
            Configurazione.Analogiche.Add(_An6);
            Configurazione.Analogiche.Add(_An7);
            //
            Label_TensioniValori.Add(0, lb_AN0);
            // Keyed by channel so PrintAnalogiche can reach the value label of channel i as
            // Label_TensioniValori[i].
            Label_TensioniValori.Add(1, lb_AN1);
            Label_TensioniValori.Add(2, lb_AN2);
            Label_TensioniValori.Add(3, lb_AN3);
            Label_TensioniValori.Add(4, lb_AN4);
            Label_TensioniValori.Add(5, lb_AN5);
            Label_TensioniValori.Add(6, lb_AN6);
            Label_TensioniValori.Add(7, lb_AN7);
            //
            LED_In.Add(0, LED_IN0);
            LED_In.Add(1, LED_IN1);
            LED_In.Add(2, LED_IN2);
            LED_In.Add(3, LED_IN3);
            LED_In.Add(4, LED_IN4);
            LED_In.Add(5, LED_IN5);
            LED_In.Add(6, LED_IN6);
            LED_In.Add(7, LED_IN7);
            //
            LED_Out.Add(0, LED_OUT0);
            // Keyed by bit number; LED_OUTX_MouseClick finds the key of the clicked LED here and
            // passes it to SetOUTBit as the bit to change.
            LED_Out.Add(1, LED_OUT1);
            LED_Out.Add(2, LED_OUT2);
            LED_Out.Add(3, LED_OUT3);
            LED_Out.Add(4, LED_OUT4);
            LED_Out.Add(5, LED_OUT5);
            LED_Out.Add(6, LED_OUT6);
            LED_Out.Add(7, LED_OUT7);
            //
            ModReadIngressi.Add(0, "Raw");
            // The keys 0 to 3 are the values PrintAnalogiche compares with
            // cB_visualizzazioneAN.SelectedValue: raw, raw averaged, converted instantaneous,
            // converted averaged.
            ModReadIngressi.Add(1, "Raw Avg");
            ModReadIngressi.Add(2, "Value Inst");
            ModReadIngressi.Add(3, "Value Avg");
            // After binding, SelectedValue returns the int key of the chosen entry, not its text.
            PopolaComboBox(ref cB_visualizzazioneAN, ModReadIngressi);
            // Index 3 makes the converted averaged value the default display.
            cB_visualizzazioneAN.SelectedIndex = 3;
        }
        #region Gettter Setter

        #region Analogiche
        /// <summary>
        /// The name properties read and write the label text directly, so between syncs the labels
        /// are the only store of the names; CaricaConfigDaDesigner and bt_CFG_Analogiche_Click copy
        /// them into Configurazione.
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
        /// These properties read and write the lb_UT labels shown to the right of each analog
        /// value.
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
        /// The Gain properties pass through to Configurazione.Analogiche[n]; PrintAnalogiche
        /// multiplies the raw value by them.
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
        /// The Q properties map to OffSet, which PrintAnalogiche adds after the gain.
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
        /// The Medie properties map to Media_Camp, the number of samples CalcolaMedia averages for
        /// that channel.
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
        //---
        [System.ComponentModel.TypeConverter(typeof(AnalogicCollectionConverter))]
        [Category("Analogiche"), Description("Dati Ingressi")]
        public AnalogicCollection AnalogicheColl
        {
            // Reading the property has side effects: every name, unit and digital label is
            // overwritten with the value stored in Configurazione before the collection is
            // returned.
            get
            {
                AN0_name = Configurazione.Analogiche[0].NomeIngresso;
                AN1_name = Configurazione.Analogiche[1].NomeIngresso;
                AN2_name = Configurazione.Analogiche[2].NomeIngresso;
                AN3_name = Configurazione.Analogiche[3].NomeIngresso;
                AN4_name = Configurazione.Analogiche[4].NomeIngresso;
                AN5_name = Configurazione.Analogiche[5].NomeIngresso;
                AN6_name = Configurazione.Analogiche[6].NomeIngresso;
                AN7_name = Configurazione.Analogiche[7].NomeIngresso;
                //
                UT0_name = Configurazione.Analogiche[0].UT;
                UT1_name = Configurazione.Analogiche[1].UT;
                UT2_name = Configurazione.Analogiche[2].UT;
                UT3_name = Configurazione.Analogiche[3].UT;
                UT4_name = Configurazione.Analogiche[4].UT;
                UT5_name = Configurazione.Analogiche[5].UT;
                UT6_name = Configurazione.Analogiche[6].UT;
                UT7_name = Configurazione.Analogiche[7].UT;
                //
                IN0_name = Configurazione.IN0_Name;
                IN1_name = Configurazione.IN1_Name;
                IN2_name = Configurazione.IN2_Name;
                IN3_name = Configurazione.IN3_Name;
                IN4_name = Configurazione.IN4_Name;
                IN5_name = Configurazione.IN5_Name;
                IN6_name = Configurazione.IN6_Name;
                IN7_name = Configurazione.IN7_Name;
                //
                OUT0_name = Configurazione.OUT0_Name;
                OUT1_name = Configurazione.OUT1_Name;
                OUT2_name = Configurazione.OUT2_Name;
                OUT3_name = Configurazione.OUT3_Name;
                OUT4_name = Configurazione.OUT4_Name;
                OUT5_name = Configurazione.OUT5_Name;
                OUT6_name = Configurazione.OUT6_Name;
                OUT7_name = Configurazione.OUT7_Name;
                //
                DAC0_name = Configurazione.DAC0_name;
                DAC1_name = Configurazione.DAC1_name;
                //
                Medie0 = Configurazione.Analogiche[0].Media_Camp;
                Medie1 = Configurazione.Analogiche[1].Media_Camp;
                Medie2 = Configurazione.Analogiche[2].Media_Camp;
                Medie3 = Configurazione.Analogiche[3].Media_Camp;
                Medie4 = Configurazione.Analogiche[4].Media_Camp;
                Medie5 = Configurazione.Analogiche[5].Media_Camp;
                Medie6 = Configurazione.Analogiche[6].Media_Camp;
                Medie7 = Configurazione.Analogiche[7].Media_Camp;

                // The returned object is the one PrintAnalogiche and CalcolaMedia read gains,
                // offsets and sample counts from.
                return Configurazione.Analogiche;
            }
            set
            {
                // Replaces the whole channel collection, then pushes names and units to the
                // labels; indexes 0 to 7 are read, so the new collection must hold eight channels.
                Configurazione.Analogiche = value;
                AN0_name = Configurazione.Analogiche[0].NomeIngresso;
                AN1_name = Configurazione.Analogiche[1].NomeIngresso;
                AN2_name = Configurazione.Analogiche[2].NomeIngresso;
                AN3_name = Configurazione.Analogiche[3].NomeIngresso;
                AN4_name = Configurazione.Analogiche[4].NomeIngresso;
                AN5_name = Configurazione.Analogiche[5].NomeIngresso;
                AN6_name = Configurazione.Analogiche[6].NomeIngresso;
                AN7_name = Configurazione.Analogiche[7].NomeIngresso;
                //
                UT0_name = Configurazione.Analogiche[0].UT;
                UT1_name = Configurazione.Analogiche[1].UT;
                UT2_name = Configurazione.Analogiche[2].UT;
                UT3_name = Configurazione.Analogiche[3].UT;
                UT4_name = Configurazione.Analogiche[4].UT;
                UT5_name = Configurazione.Analogiche[5].UT;
                UT6_name = Configurazione.Analogiche[6].UT;
                UT7_name = Configurazione.Analogiche[7].UT;
                //
                IN0_name = Configurazione.IN0_Name;
                IN1_name = Configurazione.IN1_Name;
                IN2_name = Configurazione.IN2_Name;
                IN3_name = Configurazione.IN3_Name;
                IN4_name = Configurazione.IN4_Name;
                IN5_name = Configurazione.IN5_Name;
                IN6_name = Configurazione.IN6_Name;
                IN7_name = Configurazione.IN7_Name;
                //
                OUT0_name = Configurazione.OUT0_Name;
                OUT1_name = Configurazione.OUT1_Name;
                OUT2_name = Configurazione.OUT2_Name;
                OUT3_name = Configurazione.OUT3_Name;
                OUT4_name = Configurazione.OUT4_Name;
                OUT5_name = Configurazione.OUT5_Name;
                OUT6_name = Configurazione.OUT6_Name;
                OUT7_name = Configurazione.OUT7_Name;
                //
                DAC0_name = Configurazione.DAC0_name;
                DAC1_name = Configurazione.DAC1_name;

                Medie0 = Configurazione.Analogiche[0].Media_Camp;
                Medie1 = Configurazione.Analogiche[1].Media_Camp;
                Medie2 = Configurazione.Analogiche[2].Media_Camp;
                Medie3 = Configurazione.Analogiche[3].Media_Camp;
                Medie4 = Configurazione.Analogiche[4].Media_Camp;
                Medie5 = Configurazione.Analogiche[5].Media_Camp;
                Medie6 = Configurazione.Analogiche[6].Media_Camp;
                Medie7 = Configurazione.Analogiche[7].Media_Camp;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Inizializza la Connessione con l'USB4702
        /// </summary>
        /// <param name="DeviceName"></param>
        /// <returns></returns>
        public Boolean OpenDevice(string DeviceName)
        {
            // Any exception from the library ends in the catch block below, with a message box and
            // a false result.
            try
            {
                BDaqDevice UsbDevice = null;
                Configurazione.DeviceName = DeviceName;
                // ModeWrite access is requested because the outputs and DACs are written through
                // this handle.
                ErrorCode err = BDaqDevice.Open(DeviceName, AccessMode.ModeWrite, out UsbDevice);
                
                if (err == Automation.BDaq.ErrorCode.Success)
                {
                    led_connessione.Active = true;
                    // Each module is requested as index 0 of its type; failures go to HandleError
                    // without a message box, but they still light the error LED and stop
                    // timer_read.
                    err = UsbDevice.GetModule(0, out DaqAi);
                    HandleError(err, false);
                    err = UsbDevice.GetModule(0, out DaqAo);
                    HandleError(err, false);
                    err = UsbDevice.GetModule(0, out DaqDio);
                    HandleError(err, false);
                    err = UsbDevice.GetModule(0, out DaqCnt);
                    HandleError(err, false);
                    //
                    lb_info.Text = UsbDevice.DeviceNumber.ToString();
                    //
                    SetLedOUT(0x00);
                    // Clears the IN and OUT arrays and their LEDs only; no value is written to the
                    // board here.
                    SetLedIN(0x00);
                    // device is set after the modules, so CloseDevice sees a non-null device only
                    // once the open has succeeded.
                    device = UsbDevice;
                    Connessa = true;
                    //
                    _intervalloPolling = Configurazione.Polling_ms;
                    //
                    if (!backgroundWorker_read.IsBusy)
                    {
                        // The IsBusy check is needed because RunWorkerAsync on a running worker
                        // throws InvalidOperationException, which happens when OpenDevice is
                        // called a second time.
                        backgroundWorker_read.RunWorkerAsync();
                    }
                    // Checking the box sets PollingEnable, which is what lets the worker loop
                    // start reading.
                    cB_polling.Checked = true;
                }
                else
                {
                    Connessa = false;
                }
            }
            catch (Exception)
            {
                // The same message is shown whatever exception was raised, and Connessa ends up
                // false.
                System.Windows.Forms.MessageBox.Show("Nessun Dispos. Rilevato");
                Connessa = false;
            }
            finally
            {
                // Runs on every path, so the link LED always matches the returned value.
                led_connessione.Active = Connessa;
            }
            return Connessa;
        }

        /// <summary>
        /// Does nothing if OpenDevice never succeeded.
        /// </summary>
        public void CloseDevice()
        {
            if (device != null)
            {
                device.Close();
                // CancelAsync only sets CancellationPending; the worker loop sees it at its next
                // check, after its current sleep.
                backgroundWorker_read.CancelAsync();
                backgroundWorker_read.Dispose();
            }
        }
        /// <summary>
        /// These four properties pass straight through to the ANALOGICHE arrays that Read_AN and
        /// PrintAnalogiche fill on each poll.
        /// </summary>
        [Browsable(false)]
        public double[] AN_Raw
        {
            get { return ANALOGICHE.Raw; }
            set { ANALOGICHE.Raw = value; }
        }
        [Browsable(false)]
        public double[] AN_RawMedia
        {
            get { return ANALOGICHE.RawMedia; }
            set { ANALOGICHE.RawMedia = value; }
        }
        [Browsable(false)]
        public double[] AN_ConvMedia
        {
            get { return ANALOGICHE.CovertMedia; }
            set { ANALOGICHE.CovertMedia = value; }
        }
        [Browsable(false)]
        public double[] AN_Convert
        {
            get { return ANALOGICHE.CovertIst; }
            set { ANALOGICHE.CovertIst = value; }
        }
        #region NetMethod
        /// <summary>
        /// Binds a SortedList through a BindingSource, so each item is a KeyValuePair whose Value
        /// is shown and whose Key becomes SelectedValue.
        /// </summary>
        public static void PopolaComboBox(ref ComboBox cB, SortedList<int, string> Elenco)
        {
            cB.BeginUpdate();
            cB.Items.Clear();
            // Items.Clear runs first, because Items cannot be changed while a DataSource is set.
            cB.DataSource = new BindingSource(Elenco, null);
            cB.DisplayMember = "Value";
            cB.ValueMember = "Key";
            // An empty list makes this throw ArgumentOutOfRangeException, since there is no index
            // 0.
            cB.SelectedIndex = 0;
            cB.EndUpdate();
        }
        #endregion

        #region Private Function
        /// <summary>
        /// Returns true on success; on failure it calls Allarmi(true) and returns false.
        /// </summary>
        private bool HandleError(ErrorCode err, Boolean mess)
        {
            if (err != ErrorCode.Success)
            {
                // The message box appears only while the error LED is off, so a run of failed
                // polls shows a single box until Allarmi(false) clears the LED.
                if ((mess) && (!led_error.Active)) System.Windows.Forms.MessageBox.Show("Errore interrogazione : " + err.ToString());
                Allarmi(true);
                return false;
            }
            else { return true; }
        }
        #region Input/Output
        /// <summary>
        /// Reads one channel into Raw[ch]. PrintAnalogiche then processes all eight channels, so
        /// the averaging buffers of the other seven also take in their stored raw values again.
        /// </summary>
        public double ReadAN(byte ch)
        {
            double data = 0;
            DaqAi.Read(ch, out data);
            ANALOGICHE.Raw[ch] = data;
            // Recomputes averages and conversions and rewrites the value labels, so it must run on
            // the UI thread.
            PrintAnalogiche();
            return data;
        }
        /// <summary>
        /// Called by the worker through PrintAnalogicheDelegate on each poll; it reads channels 0
        /// to 7 in one call, copies them into Raw, then refreshes the display.
        /// </summary>
        public double[] Read_AN()
        {
            double[] data = new double[8];
            // Reads eight consecutive channels starting at channel 0 into data.
            DaqAi.Read(0, 8, data);
            for (byte i = 0; i < 8; i++)
                ANALOGICHE.Raw[i] = data[i];
            PrintAnalogiche();
            return data;
        }
        /// <summary>
        /// Restarts averaging for the channel: the next CalcolaMedia call stores at slot 0 and
        /// returns that sample alone. AzzeraMedia does the same.
        /// </summary>
        public void AzzeraBuffer_AN(int channel)
        {
            PuntatoreMedia[channel] = 0;
            BufferCompleto[channel] = false;
        }
        

        /// <summary>
        /// Computes three values per channel: RawMedia is the running average, CovertIst is
        /// Raw*Gain+OffSet, and CovertMedia is RawMedia*Gain+OffSet. It then writes one of the four
        /// values to the label according to the combo box. Any TipoIngresso other than SingleEnded
        /// or Differential leaves everything unchanged.
        /// </summary>
        private void PrintAnalogiche()
        {
            if (TipoIngresso == AiSignalType.SingleEnded)
            {
                for (byte i = 0; i < 8; i++)
                {
                    ANALOGICHE.RawMedia[i] = CalcolaMedia(ANALOGICHE.Raw[i], i);
                    // Example: Raw 2.5 V with Gain 4 and OffSet -1 gives 2.5*4-1 = 9.0, shown as
                    // 9.000 in mode 2.
                    ANALOGICHE.CovertIst[i] = ANALOGICHE.Raw[i] * Configurazione.Analogiche[i].Gain + Configurazione.Analogiche[i].OffSet;
                    ANALOGICHE.CovertMedia[i] = ANALOGICHE.RawMedia[i] * Configurazione.Analogiche[i].Gain + Configurazione.Analogiche[i].OffSet;

                    // The custom format #.000 drops the leading zero, so 0.5 shows as .500 and 0
                    // shows as .000.
                    if ((int)cB_visualizzazioneAN.SelectedValue == 0) Label_TensioniValori[i].Text = ANALOGICHE.Raw[i].ToString("#.000");
                    if ((int)cB_visualizzazioneAN.SelectedValue == 1) Label_TensioniValori[i].Text = ANALOGICHE.RawMedia[i].ToString("#.000");
                    if ((int)cB_visualizzazioneAN.SelectedValue == 2) Label_TensioniValori[i].Text = ANALOGICHE.CovertIst[i].ToString("#.000");
                    if ((int)cB_visualizzazioneAN.SelectedValue == 3) Label_TensioniValori[i].Text = ANALOGICHE.CovertMedia[i].ToString("#.000");

                    // Refresh repaints at once instead of waiting for the message loop.
                    Label_TensioniValori[i].Refresh();
                }
            }
            // Differential mode visits only the even channels 0, 2, 4 and 6. For each one it reads
            // Raw at i/2, averages into buffer slot i, and uses the gain and offset of channel i.
            // Example: i = 4 takes Raw[2], averages in slot 4, scales with channel 4 and writes
            // lb_AN4. The odd labels are hidden by Read_CFG_ConnectionTypeOfChannels.
            if (TipoIngresso == AiSignalType.Differential)
            {
                // RawMedia is stored at i/2 but read back at i/2 too, so CovertMedia[i] uses the
                // average just computed.
                for (int i = 0; i < 8; i = i + 2)
                {
                    ANALOGICHE.RawMedia[(i / 2)] = CalcolaMedia(ANALOGICHE.Raw[(i / 2)], i);
                    ANALOGICHE.CovertIst[i] = ANALOGICHE.Raw[(i / 2)] * Configurazione.Analogiche[i].Gain + Configurazione.Analogiche[i].OffSet;
                    ANALOGICHE.CovertMedia[i] = ANALOGICHE.RawMedia[(i / 2)] * Configurazione.Analogiche[i].Gain + Configurazione.Analogiche[i].OffSet;

                    switch ((int)cB_visualizzazioneAN.SelectedValue)
                    {
                        case 0:
                            Label_TensioniValori[i].Text = ANALOGICHE.Raw[(i / 2)].ToString("#.000");
                            break;
                        case 1:
                            Label_TensioniValori[i].Text = ANALOGICHE.RawMedia[(i / 2)].ToString("#.000");
                            break;
                        case 2:
                            Label_TensioniValori[i].Text = ANALOGICHE.CovertIst[i].ToString("#.000");
                            break;
                        case 3:
                            Label_TensioniValori[i].Text = ANALOGICHE.CovertMedia[i].ToString("#.000");
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Legge gli ingressi Digitali
        /// </summary>
        public byte Read_IN()
        {
            // Reads digital input port 0. On error a message box is shown once, as HandleError
            // allows, and the returned byte then drives the IN array and the LEDs.
            ErrorCode err = ErrorCode.Success;
            byte Data = 0;
            err = DaqDio.DiRead(0, out Data);
            HandleError(err,true);
            SetLedIN(Data);
            return Data;
        }


        /// <summary>
        /// Same reset as AzzeraBuffer_AN.
        /// </summary>
        public void AzzeraMedia(int ch)
        {
            BufferCompleto[ch] = false;
            PuntatoreMedia[ch] = 0;
        }

        /// <summary>
        /// Calcola la media dei valori in ingresso. 
        ///
        /// IN Questo caso il numero degli Elementi nelle Medie è dinamico fino al Raggiungimento della Media Configurata.
        /// 
        /// </summary>
        /// <param name="channel"></param>
        /// <returns></returns>
        private double CalcolaMedia(double valore, int ch)
        {
            // Keeps a circular buffer of Media_Camp samples per channel in MedieRawArray. Until
            // the buffer has filled once, it averages only the samples stored so far. With
            // Media_Camp 4 and samples 2, 4, 6, 8 the results are 2, 3, 4, 5; a fifth sample of 10
            // wraps to slot 0 and gives (10+4+6+8)/4 = 7. Lowering Media_Camp below the pointer
            // also wraps it here. With Media_Camp 0 nothing is summed and 0/0 gives NaN.
            if (PuntatoreMedia[ch] >= Configurazione.Analogiche[ch].Media_Camp)
            {
                PuntatoreMedia[ch] = 0;
                BufferCompleto[ch] = true;
            }
            // The new sample overwrites the oldest slot once the buffer is full.
            ANALOGICHE.MedieRawArray[ch, PuntatoreMedia[ch]] = valore;
            double ValoreLetturaAverage = 0;
            for (int i = 0; i < Configurazione.Analogiche[ch].Media_Camp; i++)
            {
                // Before the first wrap, the sum stops after the slot just written, so only the
                // real samples are counted.
                if ((!BufferCompleto[ch]) && (i > PuntatoreMedia[ch])) break;
                ValoreLetturaAverage += ANALOGICHE.MedieRawArray[ch, i];
            }
            PuntatoreMedia[ch]++;
            // After the increment, PuntatoreMedia equals the number of samples held during the
            // first fill, which is why it serves as the divisor on the next line.
            if (BufferCompleto[ch]) return ValoreLetturaAverage / Configurazione.Analogiche[ch].Media_Camp;
            return ValoreLetturaAverage / PuntatoreMedia[ch];
        }
        #endregion
        #region Gestione Ingressi Analogici
        #region Tipo Ingresso
        /// <summary>
        /// MODIFICA TIPO INGRESSO Se Differenziali o Multiplexed
        /// </summary>
        [Category("Analogiche"), Description("Tipo Ingresso")]
        public AiSignalType TipoIngresso
        {
            get
            {
                return _Type_Analogic;
            }
            // Sets only the fields in Configurazione; nothing is sent to the board. Choosing
            // anything other than Differential also resets every channel's FSIngresso to
            // V_Neg10To10.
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


        /// <summary>
        /// Leggi Da dispositivo la Configurazione del ValueRange. Poi aggiorna la Classe
        /// </summary>
        private void GET_CFG_ValueRange()
        {
            // The library reports the highest channel number, so one is added to get the channel
            // count; for example, 7 gives 8 entries.
            int count = 0;
            DaqAi.Property.Get(PropertyId.CFG_FeatureChannelNumberMax, out count);
            count++;
            int[] Range = new int[count];

            // One range code per channel is read and cast directly to Analogiche.ValueRange, so
            // the enum values must match the codes the board uses.
            DaqAi.Property.Get(PropertyId.CFG_VrgTypeOfChannels, count, Range);
            for (int i = 0; i < count; i++)
            {
                Configurazione.Analogiche[i].FSIngresso = (Analogiche.ValueRange)(Range[i]);
            }
        }
        /// <summary>
        /// Aggingi Da dispositivo la Configurazione del ValueRange con quella impostata nella classe
        /// </summary>
        private void SET_CFG_ValueRange()
        {
            // Writes the ranges held in Configurazione to the board; the return codes are kept in
            // err but not checked.
            ErrorCode err = ErrorCode.Success;
            int count;
            err = DaqAi.Property.Get(PropertyId.CFG_FeatureChannelNumberMax, out count);
            count++;
            int[] Range = new int[count];
            // Rereads the connection type first so TipoIngresso matches the board; in single-ended
            // mode this also resets FSIngresso through the TipoIngresso setter.
            Read_CFG_ConnectionTypeOfChannels();
            if (TipoIngresso == AiSignalType.Differential)
            {
                // A differential pair uses the range of its even channel, so the odd partner is
                // overwritten before the array is built.
                Configurazione.Analogiche[1].FSIngresso = Configurazione.Analogiche[0].FSIngresso;
                Configurazione.Analogiche[3].FSIngresso = Configurazione.Analogiche[2].FSIngresso;
                Configurazione.Analogiche[5].FSIngresso = Configurazione.Analogiche[4].FSIngresso;
                Configurazione.Analogiche[7].FSIngresso = Configurazione.Analogiche[6].FSIngresso;
            }
            for (int i = 0; i < count; i++)
            {
                // Single-ended mode ignores FSIngresso and writes code 1 for every channel.
                if (TipoIngresso == AiSignalType.Differential) Range[i] = (int)Configurazione.Analogiche[i].FSIngresso;
                else Range[i] = 1; //Se Single Ended di default la scelta è +-5Volt Quindi Inserisce il terzo Valore
            }
            err = DaqAi.Property.Set(PropertyId.CFG_VrgTypeOfChannels, count, Range);

        }
        /// <summary>
        /// Writes code 1 to eight channels; Set_Differential calls it before switching the board to
        /// single-ended.
        /// </summary>
        private void RESET_CFG_ValueRange()
        {
            ErrorCode err = ErrorCode.Success;
            int[] Range = new int[8];
            for (int i = 0; i < 8; i++)
            {
                Range[i] = 1;
            }

            err = DaqAi.Property.Set(PropertyId.CFG_VrgTypeOfChannels, Range.Length, Range);
            if (err != ErrorCode.Success)
            {
                System.Windows.Forms.MessageBox.Show("Reset CFGValueRange non riuscito");
            }
        }

        /// <summary>
        /// Imposta la Modalità di Lettura Differenziale o Single Ended
        /// Modifica il Range dei voltaggi da leggere
        /// </summary>
        /// <param name="diff"></param>
        public void Set_Differential(bool diff)
        {
            // Writes the same connection type to all eight channels, then rereads it so
            // TipoIngresso and label visibility follow the board. Unlike the overload without
            // arguments, it touches neither ranges nor polling.
            Read_CFG_ConnectionTypeOfChannels();
            int[] data = new int[8];
            for (int i = 0; i < data.Length; i++)
            {
                if (diff) data[i] = (int)AiSignalType.Differential;
                else data[i] = (int)AiSignalType.SingleEnded;
            }
            // The array has eight entries whatever channel count the board reports.
            ErrorCode err = DaqAi.Property.Set(PropertyId.CFG_ConnectionTypeOfChannels, data.Length, data);
            if (err == ErrorCode.Success)
            {
                Read_CFG_ConnectionTypeOfChannels();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Errore Impostazione TypeChannel" + err.ToString());
            }
        }
        /// <summary>
        /// Applies the mode chosen in the configuration dialog: channel 0's Differenziale flag
        /// decides it for the whole board.
        /// </summary>
        public void Set_Differential()
        {
            // Unchecking the box stops new worker cycles from starting. Because this method runs
            // on the UI thread, reads the worker marshals with Invoke cannot run in the middle of
            // it.
            PollingEnable = false;
                // Going through the TipoIngresso setter updates every channel's Differenziale
                // flag, and in single-ended mode their ranges too.
                if (Configurazione.Analogiche[0].Differenziale) TipoIngresso = AiSignalType.Differential;
                else TipoIngresso = AiSignalType.SingleEnded;
                int[] data = new int[8];
                for (int i = 0; i < data.Length; i++)
                {
                    if (TipoIngresso == AiSignalType.Differential) data[i] = (int)AiSignalType.Differential;
                    else data[i] = (int)AiSignalType.SingleEnded;
                }
                // The ranges are reset before the connection type changes, and only when going to
                // single-ended.
                if (TipoIngresso == AiSignalType.SingleEnded) RESET_CFG_ValueRange();
                ErrorCode err = DaqAi.Property.Set(PropertyId.CFG_ConnectionTypeOfChannels, data.Length, data);
                
                if (err == ErrorCode.Success)
                {
                    Read_CFG_ConnectionTypeOfChannels();  
                    // Runs only after the type change succeeds, so the ranges are written for the
                    // mode the board now reports.
                    SET_CFG_ValueRange();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Errore Impostazione TypeChannel" );
                }
            // Polling is switched on again even if it was off before this call.
            PollingEnable = true;
        }
        /// <summary>
        /// Trasforma una stringa formattata in valori di Tipo Analogic
        /// E LETTURA DA USB4702 DEL CONFIGURE SINGLE / DIFFERENTIAL della board 
        /// Ritorna al campo Configurazione.Analogic[].Differenziale il valore di SingleEnded
        /// </summary>
        private AiSignalType Read_CFG_ConnectionTypeOfChannels()
        {
            // Reads a single connection-type value: 1 selects differential and hides the
            // odd-channel value, unit and name labels; 0 selects single-ended and shows them. Any
            // other value leaves TipoIngresso and the labels as they were.
            int _TipoIngresso = 0;
            DaqAi.Property.Get(PropertyId.CFG_ConnectionTypeOfChannels, out _TipoIngresso);
            // Setting TipoIngresso here runs its setter, so the per-channel flags and, for
            // single-ended, the ranges change as well.
            if (_TipoIngresso == 1)
            {
                TipoIngresso = AiSignalType.Differential;
                Label_TensioniValori[1].Visible  = Non_visibile;
                Label_TensioniValori[3].Visible  = Non_visibile;
                Label_TensioniValori[5].Visible  = Non_visibile;
                Label_TensioniValori[7].Visible  = Non_visibile;
                lb_UT1.Visible                   = Non_visibile;
                lb_UT3.Visible                   = Non_visibile;
                lb_UT5.Visible                   = Non_visibile;
                lb_UT7.Visible                   = Non_visibile;
                lb_name_AN1.Visible              = Non_visibile;
                lb_name_AN3.Visible              = Non_visibile;
                lb_name_AN5.Visible              = Non_visibile;
                lb_name_AN7.Visible              = Non_visibile;            
            }
            // The loop below sets the same Differenziale flags the setter has already written.
            if (_TipoIngresso == 0)
            {
                TipoIngresso = AiSignalType.SingleEnded;
                Label_TensioniValori[1].Visible  = true;
                Label_TensioniValori[3].Visible  = true;
                Label_TensioniValori[5].Visible  = true;
                Label_TensioniValori[7].Visible  = true;
                lb_UT1.Visible                   = true;
                lb_UT3.Visible                   = true;
                lb_UT5.Visible                   = true;
                lb_UT7.Visible                   = true;
                lb_name_AN1.Visible              = true;
                lb_name_AN3.Visible              = true;
                lb_name_AN5.Visible              = true;
                lb_name_AN7.Visible              = true;

            }
            //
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
        }
        #endregion







        #endregion
        #endregion

        #region Gestione Uscite Analogiche
        /// <summary>
        /// The DAC names are stored only in the label text until CaricaConfigDaDesigner copies them
        /// into Configurazione.
        /// </summary>
        [Description("Nome DAC0"), Category("DAC")]
        public string DAC0_name { get { return lb_name_DAC0.Text; } set{ lb_name_DAC0.Text=value;} }
        [Category("DAC"), Description("Nome DAC1")]
        public string DAC1_name { get { return lb_name_DAC1.Text; } set { lb_name_DAC1.Text = value;} }
        #endregion
        #region Gestione Ingressi Digitali
        /// <summary>
        /// The input names live in label text and are shown in the designer's property grid under
        /// the IN category.
        /// </summary>
        [Category(Category_IN), Description(Descrizione_IN)]
        public string IN0_name { get { return lb_IN0.Text; } set { lb_IN0.Text = value; } }
        [Category(Category_IN), Description(Descrizione_IN)]
        public string IN1_name { get { return lb_IN1.Text; } set { lb_IN1.Text = value; } }
        [Category(Category_IN), Description(Descrizione_IN)]
        public string IN2_name { get { return lb_IN2.Text; } set { lb_IN2.Text = value; } }
        [Category(Category_IN), Description(Descrizione_IN)]
        public string IN3_name { get { return lb_IN3.Text; } set { lb_IN3.Text = value; } }
        [Category(Category_IN), Description(Descrizione_IN)]
        public string IN4_name { get { return lb_IN4.Text; } set { lb_IN4.Text = value; } }
        [Category(Category_IN), Description(Descrizione_IN)]
        public string IN5_name { get { return lb_IN5.Text; } set { lb_IN5.Text = value; } }
        [Category(Category_IN), Description(Descrizione_IN)]
        public string IN6_name { get { return lb_IN6.Text; } set { lb_IN6.Text = value; } }
        [Category(Category_IN), Description(Descrizione_IN)]
        public string IN7_name { get { return lb_IN7.Text; } set { lb_IN7.Text = value; } }


        /// <summary>
        /// Aggiorna il Campo IN[] e Aggiorna La Grafica sui LED_IN[] 
        /// </summary>
        /// <param name="DataIN"></param>
        private void SetLedIN(byte DataIN)
        {
            // Bit i of the byte drives IN[i] and LED i; for example, 0x05 turns on inputs 0 and 2
            // and turns off the rest.
            for (byte i = 0; i < IN.Length; i++)
            {
                // The mask 1 << i isolates one bit, and a non-zero result means the input is on.
                IN[i] = (DataIN & (1 << i)) > 0;
                LED_In[i].Active = IN[i];
            }
        }

        #endregion
        #region Gestione Uscite Digitali
        /// <summary>
        /// The output names live in label text and are shown in the property grid under the OUT
        /// category.
        /// </summary>
        [Category(Category_OUT), Description(Descrizione_OUT)]
        public string OUT0_name { get { return lb_OUT0.Text; } set { lb_OUT0.Text = value; } }
        [Category(Category_OUT), Description(Descrizione_OUT)]
        public string OUT1_name { get { return lb_OUT1.Text; } set { lb_OUT1.Text = value; } }
        [Category(Category_OUT), Description(Descrizione_OUT)]
        public string OUT2_name { get { return lb_OUT2.Text; } set { lb_OUT2.Text = value; } }
        [Category(Category_OUT), Description(Descrizione_OUT)]
        public string OUT3_name { get { return lb_OUT3.Text; } set { lb_OUT3.Text = value; } }
        [Category(Category_OUT), Description(Descrizione_OUT)]
        public string OUT4_name { get { return lb_OUT4.Text; } set { lb_OUT4.Text = value; } }
        [Category(Category_OUT), Description(Descrizione_OUT)]
        public string OUT5_name { get { return lb_OUT5.Text; } set { lb_OUT5.Text = value; } }
        [Category(Category_OUT), Description(Descrizione_OUT)]
        public string OUT6_name { get { return lb_OUT6.Text; } set { lb_OUT6.Text = value; } }
        [Category(Category_OUT), Description(Descrizione_OUT)]
        public string OUT7_name { get { return lb_OUT7.Text; } set { lb_OUT7.Text = value; } }

        /// <summary>
        /// Writes the whole output port, then reads it back through Read_OUT, which also updates
        /// OUT and the LEDs. A mismatch shows a message, raises the alarm and returns false. A
        /// match clears the alarm LED, which lets HandleError show messages again.
        /// </summary>
        public Boolean SetOUT(byte byteOut)
        {
            ErrorCode err = ErrorCode.Success;
            err = DaqDio.DoWrite(0, byteOut);
            HandleError(err, false);
            // The read-back is what catches a failed write, because HandleError's result is not
            // used on the line above.
            byte byteTemp = Read_OUT();
            if (byteTemp != byteOut)
            {
                System.Windows.Forms.MessageBox.Show("Errore Abilitazione Uscite");
                Allarmi(true);
                return false;
            }
            else
            {
                Allarmi(false);
            }
            return true;
        }

        /// <summary>
        /// Legge la porta delle uscite Digitali. Aggiorna il Campo OUT[] e Aggiorna La Grafica sui LED_OUT[]
        /// </summary>
        /// <returns></returns>
        public byte Read_OUT()
        {
            // Reads back the output port; errors are only signalled through the LED, with no
            // message box.
            ErrorCode err = ErrorCode.Success;
            byte Data;
            err = DaqDio.DoRead(0,out Data);
            HandleError(err,false);
            SetLedOUT(Data);
            return Data;
        }
        /// <summary>
        /// Aggingie o toglie un Bit alla trasmissione delle USCITE Digitali. Lancia -SetOut()-
        /// </summary>
        /// <param name="nBit">Numero del Bit da 0 a 7</param>
        /// <param name="abilita">Abilita/Disabilita il Bit</param>
        /// <returns> Ritorna false se l'abilitazione fallisce</returns>
        public bool SetOUTBit(object nBit, bool abilita)
        {
            // The cast unboxes nBit, so it must be a boxed byte; a boxed int throws
            // InvalidCastException. LED_OUTX_MouseClick passes a byte key, so its calls pass this
            // cast.
            byte _nBit = (byte)nBit;
            byte OutAttuale = ( byte)Read_OUT();
            // Works as read, modify, write: the current port value is read, BitClass.SetBitFlag
            // builds the new byte from it, and SetOUT writes that byte.
            byte _out = BitClass.SetBitFlag(OutAttuale, _nBit, abilita);
            return SetOUT(_out);

        }

        /// <summary>
        /// Same bit-to-LED mapping as SetLedIN, applied to OUT and the output LEDs.
        /// </summary>
        private void SetLedOUT(byte byteOut)
        {
            for (byte i = 0; i < OUT.Length; i++)
            {
                OUT[i] = (byteOut & (1 << i)) > 0;
                LED_Out[i].Active = OUT[i];
            }
        }

        /// <summary>
        /// All eight output LEDs share this MouseClick handler; the sender is matched against
        /// LED_Out by reference to find its bit.
        /// </summary>
        private void LED_OUTX_MouseClick(object sender, MouseEventArgs e)
        {
            Led led_clickato = (Led)sender;
            if (!Connessa) return;
            foreach (KeyValuePair<byte, Led> item in LED_Out)
            {
                // The LED is toggled first so its new state gives the requested bit value;
                // SetOUT's read-back then sets the LED to what the board actually reports.
                if (item.Value == led_clickato) {  led_clickato.Active = !item.Value.Active; SetOUTBit(item.Key, led_clickato.Active); }
            }
        }
        #endregion
        #region Gestione Allarmi
        /// <summary>
        /// Drives the error LED; raising the alarm also stops timer_read, but clearing it does not
        /// restart the timer.
        /// </summary>
        private void Allarmi(bool abilita)
        {
            led_error.Flash = abilita;
            led_error.Active = abilita;
            // Only the raise path stops the timer.
            if (abilita) timer_read.Stop();
        }
        #endregion
        #region TimerEvent
        private void timer_read_Tick(object sender, EventArgs e)
        {

        }
        #endregion
        #region Gestione Polling
        /// <summary>
        /// The worker thread reads this each loop iteration, so unchecking the box pauses polling
        /// without ending the worker.
        /// </summary>
        [Browsable(false)]
        public bool PollingEnable { get { return cB_polling.Checked; } set { cB_polling.Checked = value; } }
        private void cB_polling_CheckedChanged(object sender, EventArgs e)
        {
            
        }
        #endregion
        #region Configura Ingressi
        /// <summary>
        /// The label names are copied into Configurazione first so the dialog starts from what is
        /// on screen, and GET_CFG_ValueRange loads the board's ranges, which needs an opened
        /// device. After the dialog, the edited data is copied back to the labels, and
        /// Set_Differential writes the mode and ranges to the board.
        /// </summary>
        private void bt_CFG_Analogiche_Click(object sender, EventArgs e)
        {
            Configurazione.Analogiche[0].NomeIngresso = AN0_name;
            Configurazione.Analogiche[1].NomeIngresso = AN1_name;
            Configurazione.Analogiche[2].NomeIngresso = AN2_name;
            Configurazione.Analogiche[3].NomeIngresso = AN3_name;
            Configurazione.Analogiche[4].NomeIngresso = AN4_name;
            Configurazione.Analogiche[5].NomeIngresso = AN5_name;
            Configurazione.Analogiche[6].NomeIngresso = AN6_name;
            Configurazione.Analogiche[7].NomeIngresso = AN7_name;
            //
            Configurazione.Analogiche[0].UT = UT0_name;
            Configurazione.Analogiche[1].UT = UT1_name;
            Configurazione.Analogiche[2].UT = UT2_name;
            Configurazione.Analogiche[3].UT = UT3_name;
            Configurazione.Analogiche[4].UT = UT4_name;
            Configurazione.Analogiche[5].UT = UT5_name;
            Configurazione.Analogiche[6].UT = UT6_name;
            Configurazione.Analogiche[7].UT = UT7_name;
            //
            Configurazione.IN0_Name = IN0_name; 
            Configurazione.IN1_Name = IN1_name;
            Configurazione.IN2_Name = IN2_name;
            Configurazione.IN3_Name = IN3_name;
            Configurazione.IN4_Name = IN4_name;
            Configurazione.IN5_Name = IN5_name;
            Configurazione.IN6_Name = IN6_name;
            Configurazione.IN7_Name = IN7_name;
            //Out
            Configurazione.OUT0_Name = OUT0_name;
            Configurazione.OUT1_Name = OUT1_name;
            Configurazione.OUT2_Name = OUT2_name;
            Configurazione.OUT3_Name = OUT3_name;
            Configurazione.OUT4_Name = OUT4_name;
            Configurazione.OUT5_Name = OUT5_name;
            Configurazione.OUT6_Name = OUT6_name;
            Configurazione.OUT7_Name = OUT7_name;
            //
            Configurazione.DAC0_name = DAC0_name;
            Configurazione.DAC1_name = DAC1_name;
            //
            GET_CFG_ValueRange();

            // The window is modal, so the read-back on the next line picks up the user's edits.
            ConfiguraAnalogiche finestraCfg = new ConfiguraAnalogiche(ref Configurazione, this);
            
            // The dialog gets Configurazione by ref together with this control.
            finestraCfg.ShowDialog();
            // Going through the AnalogicheColl setter replaces the channel collection and
            // refreshes the analog names and units.
            AnalogicheColl = finestraCfg.ConfigUSB4702.Analogiche; //Legge la Configurazione
            
            IN0_name=Configurazione.IN0_Name; 
            IN1_name=Configurazione.IN1_Name;
            IN2_name=Configurazione.IN2_Name;
            IN3_name=Configurazione.IN3_Name;
            IN4_name=Configurazione.IN4_Name;
            IN5_name=Configurazione.IN5_Name;
            IN6_name=Configurazione.IN6_Name;
            IN7_name=Configurazione.IN7_Name;
            //Out
            OUT0_name=Configurazione.OUT0_Name;
            OUT1_name=Configurazione.OUT1_Name;
            OUT2_name=Configurazione.OUT2_Name;
            OUT3_name=Configurazione.OUT3_Name;
            OUT4_name=Configurazione.OUT4_Name;
            OUT5_name=Configurazione.OUT5_Name;
            OUT6_name=Configurazione.OUT6_Name;
            OUT7_name=Configurazione.OUT7_Name;
            //
            DAC0_name=Configurazione.DAC0_name;
            DAC1_name=Configurazione.DAC1_name;

            AN0_name = Configurazione.Analogiche[0].NomeIngresso ;
            AN1_name = Configurazione.Analogiche[1].NomeIngresso ;
            AN2_name = Configurazione.Analogiche[2].NomeIngresso ;
            AN3_name = Configurazione.Analogiche[3].NomeIngresso ;
            AN4_name = Configurazione.Analogiche[4].NomeIngresso ;
            AN5_name = Configurazione.Analogiche[5].NomeIngresso ;
            AN6_name = Configurazione.Analogiche[6].NomeIngresso ;
            AN7_name = Configurazione.Analogiche[7].NomeIngresso ;
            //
            UT0_name = Configurazione.Analogiche[0].UT;
            UT1_name = Configurazione.Analogiche[1].UT;
            UT2_name = Configurazione.Analogiche[2].UT;
            UT3_name = Configurazione.Analogiche[3].UT;
            UT4_name = Configurazione.Analogiche[4].UT;
            UT5_name = Configurazione.Analogiche[5].UT;
            UT6_name = Configurazione.Analogiche[6].UT;
            UT7_name = Configurazione.Analogiche[7].UT;

		 // Applies the channel mode and ranges chosen in the dialog to the board, with polling
		 // paused.
		 Set_Differential();
        }
        #endregion
        #region DAC

        /// <summary>
        /// InitializeComponent wires both Enter and Leave of tB_DAC0 to this handler, so a value is
        /// written when the box gains focus as well as when it loses it.
        /// </summary>
        private void tB_DAC0_Leave(object sender, EventArgs e)
        {
            double valoreInteroOut = 0;
            try
            {
                valoreInteroOut = Convert.ToDouble(tB_DAC0.Text.Trim());
            }
            catch (Exception)
            {
                tB_DAC0.Text = "ERR";
            }

            // Needs an opened device, since DaqAo is null before OpenDevice.
            SetDAC0(valoreInteroOut);
        }

        /// <summary>
        /// Writes volts to analog output channel 0; a library error shows Ret in the text box.
        /// </summary>
        public void SetDAC0 ( double volt)
        {
                    ErrorCode err = DaqAo.Write(0, volt);
                    if(err != Automation.BDaq.ErrorCode.Success)
                    {
                        tB_DAC0.Text = "Ret";   
                    }

        }

        /// <summary>
        /// Same parse-then-write steps as tB_DAC0_Leave, for output channel 1; it is also wired to
        /// both Enter and Leave.
        /// </summary>
        private void tB_DAC1_Leave(object sender, EventArgs e)
        {
                double valoreInteroOut=0;
            try
            {
                 valoreInteroOut = Convert.ToDouble(tB_DAC1.Text.Trim());
            }
            catch (Exception)
            {
                tB_DAC1.Text = "ERR";
            }

                SetDAC1(valoreInteroOut);
        }
        /// <summary>
        /// Writes to analog output channel 1 and reports a failure the same way as SetDAC0.
        /// </summary>
        public void SetDAC1(double volt)
        {
                    ErrorCode err = DaqAo.Write(1, volt);
                    if(err != Automation.BDaq.ErrorCode.Success)
                    {
                        tB_DAC1.Text = "Ret";   
                    }
        }


        #endregion

        private void bt_CFG_DAQ_Click(object sender, EventArgs e)
        {

            BDaqDevice UsbDevice = null;
            // Opens the board by a fixed description, independent of the name passed to
            // OpenDevice. The channel type is reread afterwards, because the dialog can change it.
            // If that board cannot be opened, nothing happens.
            ErrorCode err = BDaqDevice.Open("USB-4702,BID#0", AccessMode.ModeWrite, out UsbDevice);
            if (err != ErrorCode.Success) return;
            // A zero owner handle leaves the dialog with no owner window; the finally closes this
            // second handle even if the dialog throws.
            try { UsbDevice.ShowModalDialog(IntPtr.Zero, 0); }
            finally { UsbDevice.Close(); }
            // Rereading uses DaqAi from OpenDevice, not the handle just closed.
            Read_CFG_ConnectionTypeOfChannels();
        }

        /// <summary>
        /// Carica la Configurazione dal file XML indicato e aggiorna i nomi visualizzati
        /// </summary>
        /// <param name="_PercorsoConfig"></param>
        private void caricaConfig(string _PercorsoConfig)
        {
            // Deserialization replaces the Configurazione object itself, then names, units and
            // digital names are pushed to the labels. Polling_ms from the file takes effect only
            // when OpenDevice next copies it into _intervalloPolling.
            try
            {
                TextReader readerCfg = new StreamReader(_PercorsoConfig);
                XmlSerializer deserializer = new XmlSerializer(Configurazione.GetType());
                // The file must hold a Config serialized by the same XmlSerializer type, as
                // SalvaImpostazioniDaPenDrive writes it.
                Configurazione = (Config)deserializer.Deserialize(readerCfg);
                readerCfg.Close();
                IN0_name = Configurazione.IN0_Name;
                IN1_name = Configurazione.IN1_Name;
                IN2_name = Configurazione.IN2_Name;
                IN3_name = Configurazione.IN3_Name;
                IN4_name = Configurazione.IN4_Name;
                IN5_name = Configurazione.IN5_Name;
                IN6_name = Configurazione.IN6_Name;
                IN7_name = Configurazione.IN7_Name;
                //Out
                OUT0_name = Configurazione.OUT0_Name;
                OUT1_name = Configurazione.OUT1_Name;
                OUT2_name = Configurazione.OUT2_Name;
                OUT3_name = Configurazione.OUT3_Name;
                OUT4_name = Configurazione.OUT4_Name;
                OUT5_name = Configurazione.OUT5_Name;
                OUT6_name = Configurazione.OUT6_Name;
                OUT7_name = Configurazione.OUT7_Name;
                //
                DAC0_name = Configurazione.DAC0_name;
                DAC1_name = Configurazione.DAC1_name;
                //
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
            }
            catch (Exception)
            {
                // Errors are rethrown so that CaricaImpostazioniDaPenDrive can turn them into a
                // false result.
                throw;
            }
        }
        /// <summary>
        /// Finds the drive, stores the full file path, then loads it. Any failure returns false.
        /// Because the path is stored before loading, it is kept even when the load fails.
        /// </summary>
        public bool CaricaImpostazioniDaPenDrive(string PenDriveName, string FileName)
        {
            try
            {
                DirectoryInfo Drive = GetRootDirectoryOfDriver(PenDriveName);
                // The full path is kept so the no-argument load and save overloads reuse it.
                PercorsoConfig = Path.Combine(Drive.FullName, FileName);
                // Both the missing-drive case and any other exception give false, with no message.
                caricaConfig(PercorsoConfig);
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
        /// <summary>
        /// Reloads from the stored path. With no stored path, StreamReader throws ArgumentException
        /// on the empty string, which becomes false; bt_load_Click checks for the path before
        /// calling.
        /// </summary>
        public bool CaricaImpostazioniDaPenDrive()
        {
            try
            {
                caricaConfig(PercorsoConfig);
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
        /// <summary>
        /// Saves to the named drive and file without storing the path, so the overloads without
        /// arguments keep using the earlier one.
        /// </summary>
        public void SalvaImpostazioniDaPenDrive(string PenDriveName, string FileName)
        {
            try
            {
                DirectoryInfo Drive = GetRootDirectoryOfDriver(PenDriveName);
                String NomeArchivio = Path.Combine(Drive.FullName, FileName);
                //Carica Le Variabili di configurazione da Designer...Necessario per salvataggio su unità USB
                CaricaConfigDaDesigner();
                // ToShortDateString formats with the current culture, so the stored text depends
                // on the machine's regional settings.
                Configurazione.DataTaratura = DateTime.Now.ToShortDateString();
                TextWriter textWriterCfg = new StreamWriter(NomeArchivio);
                XmlSerializer serializer = new XmlSerializer(Configurazione.GetType());
                serializer.Serialize(textWriterCfg, Configurazione);
                textWriterCfg.Close();
            }
            catch (DriveNotFoundException Message)
            {
                System.Windows.Forms.MessageBox.Show(Message.Message);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Saves to the path stored by CaricaImpostazioniDaPenDrive(name, file); with none stored
        /// it only shows a message.
        /// </summary>
        public void SalvaImpostazioniDaPenDrive()
        {
            try
            {

                //Carica Le Variabili di configurazione da Designer...Necessario per salvataggio su unità USB
                CaricaConfigDaDesigner();
                Configurazione.DataTaratura = DateTime.Now.ToShortDateString();
                // The label names are copied into Configurazione before this check, so that copy
                // happens even when nothing is saved.
                if (PercorsoConfig != string.Empty)
                {
                    TextWriter textWriterCfg = new StreamWriter(PercorsoConfig);
                    XmlSerializer serializer = new XmlSerializer(Configurazione.GetType());
                    serializer.Serialize(textWriterCfg, Configurazione);
                    textWriterCfg.Close();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Nessun percorso per salvataggio");
                }

            }
            catch (DriveNotFoundException Message)
            {
                System.Windows.Forms.MessageBox.Show(Message.Message);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Ricarica la Configurazione prima di salvare
        /// </summary>
        private void CaricaConfigDaDesigner()
        {
            // Copies every on-screen name into Configurazione, along with the current polling
            // interval, so the XML matches what the control shows.
            Configurazione.Analogiche[0].NomeIngresso = AN0_name;
            Configurazione.Analogiche[1].NomeIngresso = AN1_name;
            Configurazione.Analogiche[2].NomeIngresso = AN2_name;
            Configurazione.Analogiche[3].NomeIngresso = AN3_name;
            Configurazione.Analogiche[4].NomeIngresso = AN4_name;
            Configurazione.Analogiche[5].NomeIngresso = AN5_name;
            Configurazione.Analogiche[6].NomeIngresso = AN6_name;
            Configurazione.Analogiche[7].NomeIngresso = AN7_name;
            //
            Configurazione.Analogiche[0].UT = UT0_name;
            Configurazione.Analogiche[1].UT = UT1_name;
            Configurazione.Analogiche[2].UT = UT2_name;
            Configurazione.Analogiche[3].UT = UT3_name;
            Configurazione.Analogiche[4].UT = UT4_name;
            Configurazione.Analogiche[5].UT = UT5_name;
            Configurazione.Analogiche[6].UT = UT6_name;
            Configurazione.Analogiche[7].UT = UT7_name;
            //
            Configurazione.DAC0_name = DAC0_name;
            Configurazione.DAC1_name = DAC1_name;
            //
            Configurazione.IN0_Name = IN0_name;
            Configurazione.IN1_Name = IN1_name;
            Configurazione.IN2_Name = IN2_name;
            Configurazione.IN3_Name = IN3_name;
            Configurazione.IN4_Name = IN4_name;
            Configurazione.IN5_Name = IN5_name;
            Configurazione.IN6_Name = IN6_name;
            Configurazione.IN7_Name = IN7_name;
            // 
            Configurazione.OUT0_Name = OUT0_name;
            Configurazione.OUT1_Name = OUT1_name;
            Configurazione.OUT2_Name = OUT2_name;
            Configurazione.OUT3_Name = OUT3_name;
            Configurazione.OUT4_Name = OUT4_name;
            Configurazione.OUT5_Name = OUT5_name;
            Configurazione.OUT6_Name = OUT6_name;
            Configurazione.OUT7_Name = OUT7_name;
            //Impostnzioni Polling
            Configurazione.Polling_ms = _intervalloPolling;
        }


        /// <summary>
        /// Torna all'unita di Sistema di Un dispositivo USB 
        /// </summary>
        /// <param name="VolumeLabelOfDriver"></param>
        /// <returns></returns>
        static internal DirectoryInfo GetRootDirectoryOfDriver(string VolumeLabelOfDriver)
        {
            // Takes the first drive whose volume label, or the last segment of whose root name,
            // equals the argument. On a Unix-style root /media/usb/ the trimmed name /media/usb
            // gives usb. On a Windows root such as E:\ that segment is empty, so only the label
            // can match.
            DriveInfo Drive = null;
            DriveInfo[] allDrives = DriveInfo.GetDrives();
            foreach (DriveInfo _drive in allDrives)
            {
                try
                {
                    // VolumeLabel throws IOException on a drive that is not ready, such as an
                    // empty card reader; the catch skips that drive and keeps searching.
                    if (_drive.VolumeLabel == VolumeLabelOfDriver || Path.GetFileName(_drive.Name.TrimEnd('/')) == VolumeLabelOfDriver)
                    {
                        Drive = _drive;
                        break;
                    }
                }
                catch (IOException)
                {
                }
            }
            // No match raises DriveNotFoundException, which the callers catch.
            if (Drive == null)
                throw new DriveNotFoundException("File Configurazione Non trovato " + VolumeLabelOfDriver + " not found.");
            return Drive.RootDirectory;
        }

        /// <summary>
        /// Delegate types matching Read_AN, Read_IN, Read_OUT and LED_Read, so the worker can run
        /// them on the UI thread through Invoke.
        /// </summary>
        public delegate double[] PrintAnalogicheDelegate();
        public delegate byte DigInDelegate();
        public delegate byte DigOutDelegate();
        public delegate void LedReadDelegate(bool attiva);

        /// <summary>
        /// Refresh repaints at once, so the read LED can be seen during the 20 ms it stays on.
        /// </summary>
        private void LED_Read(bool attiva)
        {
            led_read.Active = attiva;
            led_read.Refresh(); 
        }


        private void backgroundWorker_read_DoWork(object sender, DoWorkEventArgs e)
        {
            // Loops until CancelAsync is requested. Each cycle lights the read LED, waits 20 ms,
            // runs the three reads on the UI thread, turns the LED off, then sleeps for the rest
            // of the interval. With the default 100 ms, a cycle lasts about 100 ms plus the time
            // the reads take.
            while (!backgroundWorker_read.CancellationPending)
            {

                try
                {
                    // While polling is unchecked, the loop goes round again without reading or
                    // sleeping.
                    if (PollingEnable)
                    {
                        LedReadDelegate LEDactive = new LedReadDelegate(LED_Read);
                        // Invoke blocks until the UI thread has run the delegate, so the LED and
                        // the reads happen in order, and control access stays on the thread that
                        // owns the controls.
                        this.Invoke(LEDactive, new Object[] { true });
                        System.Threading.Thread.Sleep(20);
                        // The return values of the three reads are discarded here; their effect
                        // comes from the fields, LEDs and labels they update.
                        this.Invoke(new PrintAnalogicheDelegate(Read_AN));
                        this.Invoke(new DigInDelegate(Read_IN));
                        this.Invoke(new DigOutDelegate(Read_OUT));
                        LedReadDelegate LEDNonactive = new LedReadDelegate(LED_Read);
                        this.Invoke(LEDNonactive, new Object[] { false });
                        // With _intervalloPolling at 19 the argument is -1, which Thread.Sleep
                        // treats as an infinite wait. Below 19 it throws
                        // ArgumentOutOfRangeException, which the empty catch swallows before the
                        // loop continues.
                        System.Threading.Thread.Sleep(_intervalloPolling-20);
                            
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private void backgroundWorker_read_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            backgroundWorker_read.CancelAsync();
        }

        /// <summary>
        /// The worker is cancelled and disposed first, then the timer is stopped, then CloseDevice
        /// closes the board and cancels the worker again.
        /// </summary>
        public void Close()
        {
            backgroundWorker_read.CancelAsync();
            backgroundWorker_read.Dispose();
            timer_read.Stop();
            timer_read.Dispose();
            CloseDevice();
            // Forces a full garbage collection right after the board handle is released.
            GC.Collect();

        }

        private void led_connessione_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Saves only when a path was stored by CaricaImpostazioniDaPenDrive(name, file); otherwise
        /// the click does nothing.
        /// </summary>
        private void bt_Save_Click(object sender, EventArgs e)
        {
            if (PercorsoConfig != string.Empty)
            {
                SalvaImpostazioniDaPenDrive();
            }

        }

        /// <summary>
        /// Reloads from the stored path, or says that none is available.
        /// </summary>
        private void bt_load_Click(object sender, EventArgs e)
        {
            if (PercorsoConfig != string.Empty)
            {
                CaricaImpostazioniDaPenDrive();
            }
            else System.Windows.Forms.MessageBox.Show("Nessun Percorso precaricato");
        }

        /// <summary>
        /// Shows or hides the save, load, polling and configuration controls together.
        /// </summary>
        public void ModalitàTaratura(bool abilita)
        {
            bt_load.Visible = abilita;
            bt_Save.Visible = abilita;
            cB_polling.Visible =  abilita;
            tB_timePolling.Visible = abilita;
            // The interval box is refilled from _intervalloPolling on every call, whether the
            // controls are being shown or hidden.
            tB_timePolling.Text = _intervalloPolling.ToString(); ;
            bt_CFG_Analogiche.Visible = abilita;
            bt_CFG_DAQ.Visible = abilita;
        }
    }

}
