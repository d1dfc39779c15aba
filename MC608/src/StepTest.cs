/*
 * Runs the MC608 board test as a numbered step sequence driven by a WinForms timer. Each tick of
 * timer_test calls TEST, which refreshes the averaged DAQ readings, polls the board once it is
 * connected and walks an if/else-if chain in which each block's position is its step number. Steps
 * talk to the board through MODBUS commands and registers, and to the fixture through usB4702_1
 * (digital outputs, analog inputs and a bit-banged 16-bit DAC). Checks share the step, timeout and
 * _campioni_ok counters: Test_OK moves to the next step, and fine_test ends the run, restores the
 * coil setting, writes a pass/fail marker and saves the log as an RTF report. ParametriTest and
 * Seriali stay null until StepTest_Shown loads them from the pen drive, so a run needs that load
 * to have succeeded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Automation.BDaq;
using FileSystem;
using Collaudo= MC608.Collaudo;
namespace MC608
{
    public partial class StepTest : Form
    {
        #region SW Version
        /// <summary>
        /// Version of the executing assembly as text; the release step prints it in the report
        /// header.
        /// </summary>
        public string AssemblyVersion
        {
            get
            {
                return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }
        
        #endregion

        #region definizioni

        /// <summary>
        /// Count of consecutive in-range samples for the current analog or 4-20 mA check. Any
        /// out-of-range sample resets it, and the check passes when it reaches the step's n_ok.
        /// </summary>
        private byte _campioni_ok = 0;
        private byte _campioni_4_20_index = 0;
        private byte _campioni_timeout = 0;
        /// <summary>
        /// Calibration register values read back from LOW_420, MID_420 and HI_420 when Step_4_20mA
        /// has to correct a point.
        /// </summary>
        private double reg_4mA_attuale;
        private double reg_12mA_attuale;
        private double reg_12mA_partenza;
        private double I_12mA_partenza;
        private double reg_20mA_attuale;

        /// <summary>
        /// Register counts per mA used for the 4-20 mA correction. The new register value is the
        /// current value plus the error in mA times this factor.
        /// </summary>
        private double risoluzione_4mA = 2300;
        private double risoluzione_12mA = 2100;
        private double risoluzione_20mA = 2300;

        private float[] media_420mA_array = new float[100];
        /// <summary>
        /// Corrected register values computed by Step_4_20mA. The matching Lettura step writes only
        /// the value for its own point.
        /// </summary>
        private double new_value4mA;
        private double new_value12mA;
        private double new_value20mA;


        private DialogResult dr;

        /// <summary>
        /// Number of the step to run next. It equals the 1-based position of the block in TEST's
        /// chain, so inserting or removing a block renumbers every later step, including the
        /// numbers saved in step_Offset and Step_mem.
        /// </summary>
        private byte step = 1;
        /// <summary>
        /// Step that START begins from.
        /// </summary>
        private byte step_start = 1;
        /// <summary>
        /// Position counter rebuilt on every tick. TEST sets it to 0, each STEP call increments it,
        /// and the block whose position equals step runs.
        /// </summary>
        private byte passo = 0;
        /// <summary>
        /// Tick counter shared by Timeout_test, Timeout_test_analogica and Timeout_step. Test_OK
        /// resets it, and so does each of those methods when its limit is passed.
        /// </summary>
        private int timeout = 0;
        /// <summary>
        /// Correction attempts left for the 4-20 mA point being calibrated. The step before each
        /// Lettura step sets it to 5.
        /// </summary>
        private byte n_ripetizioni = 0;
        private const byte ON = 1;
        private const byte OFF = 0;
        private const byte INV_COIL = 1;
        private const byte ON_COIL = (1 << 4);
        private const byte OFF_COIL = 0;

        /// <summary>
        /// Coil currents measured with positive and negative drive. Their mean becomes
        /// FlowMeter.Taratura.ICoil_125mA and scales the flow readings.
        /// </summary>
        private float I_Coil_125mA_POS = 0;
        private float I_Coil_125mA_NEG = 0;
        private float I_Coil_125mA_MEDIA_PN = 0;

        /// <summary>
        /// I_Coil code read from the board before the test forces it to 2. fine_test writes it
        /// back, or writes 5 after a new calibration.
        /// </summary>
        private byte ICoil_Mem = 0;

        /// <summary>
        /// Offset added to both backlight ON limits.
        /// </summary>
        private float BCK_OFF = 0;

        /// <summary>
        /// MODBUS.Read_Timeout saved before the ICoil EEPROM write raises it to 2 s, and restored
        /// right after.
        /// </summary>
        private int mem_timeout = 0;
        /// <summary>
        /// Set by START. fine_test subtracts it to print the duration of the run.
        /// </summary>
        DateTime time_start;

        float media = 0;

        /// <summary>
        /// Set when the run is finished or stopped. TEST returns at once while it is true, even
        /// though the timer keeps ticking.
        /// </summary>
        private bool end_test = false;
        /// <summary>
        /// True once the release registers have been read. Only then does TEST poll the board and
        /// refresh the MC608 panel at the start of each tick.
        /// </summary>
        private bool MC608_connessa = false;
        /// <summary>
        /// Step numbers saved so the offset check and the KA alignment can jump back and repeat
        /// from there.
        /// </summary>
        private byte step_Offset = 0;
        private byte Step_mem = 0;

        /// <summary>
        /// Set by fine_test(false) in repair mode, where the run goes on after a failure. At the
        /// end it forces the result to failure.
        /// </summary>
        private bool errore = false;
        /// <summary>
        /// Toggled by the pause button. While it is true TEST runs no step, so the timeout counters
        /// stop as well.
        /// </summary>
        private bool pausa = false;

        float[] campioni = new float[10];
        float[] campioni_4_20 = new float[50];

        Acquisizione AcquisizioneObj;
        /// <summary>
        /// Test limits deserialized from the pen drive XML. The 4-20 mA step overwrites its
        /// Error_max_* fields for the current hardware.
        /// </summary>
        public Collaudo.ParametriCollaudo ParametriTest;
        /// <summary>
        /// Serial number counters kept in the pen drive XML. IncrementaSeriale reloads and rewrites
        /// them for each new board.
        /// </summary>
        public Collaudo.SerialNumber Seriali;

        string Versione_FW = String.Empty;

        /// <summary>
        /// NaN flow readings in the current sampling step. The test ends when this count reaches
        /// ErroriLetturaMax (2).
        /// </summary>
        int ErroriLetturaPortata = 0;

        /// <summary>
        /// Output of getStandardDeviation for the last flow buffer: population standard deviation,
        /// mean, and the deviation as a percentage of the mean.
        /// </summary>
        double deviazione = 0;
        double mediaBuffer = 0;
        double DeviazPerc = 0;
        /// <summary>
        /// Number of good flow samples collected at each DAC setting before the statistics are
        /// computed.
        /// </summary>
        int campioniDeviazione = 10;

        /// <summary>
        /// Flow samples taken at the HI and LO DAC settings.
        /// </summary>
        List<double> bufferHI = new List<double>();
        List<double> bufferLO = new List<double>();
        int ErroriLetturaMax = 2;

        /// <summary>
        /// Whether the USB DAQ fixture was opened. FormClosing, AggiornaAcquisiszione, START and
        /// ComandoADV check it before using usB4702_1.
        /// </summary>
        DAQ DAQ_Connessa = DAQ.Nessuna;
        /// <summary>
        /// Fonts for ordinary log text and for the highlighted OK/ERR tokens.
        /// </summary>
        Font fnt_test = new Font("Verdana", 8, FontStyle.Bold,GraphicsUnit.Point);
        Font fnt_res = new Font("Verdana", 9, FontStyle.Bold, GraphicsUnit.Point);
        /// <summary>
        /// Report folder at the root of the drive holding the executable; a program on drive D:
        /// saves to D:\MC608ARCH\. fine_test writes &lt;SN&gt;_OK.rtf or &lt;SN&gt;_ER.rtf there.
        /// </summary>
        string Dir_report = System.IO.Path.GetPathRoot(Application.ExecutablePath) + "MC608ARCH\\";

        /// <summary>
        /// Next action of the DAC button. true enters test mode with coil drive 16; false leaves
        /// test mode.
        /// </summary>
        bool toggleDac = true;
        /// <summary>
        /// Readable values for ComandoADV's on_off argument.
        /// </summary>
        private const bool Abilita = true;
        private const bool Disabilita = false;

        #endregion
        /// <summary>
        /// Nome Pen Drive con gli altri file di configurazione
        /// </summary>
        string RootPenDrive = String.Empty;

        #region form

        /// <summary>
        /// Costruttore
        /// </summary>
        public StepTest()
        {
            InitializeComponent();
            DAQ_MC608.MC608_poll_portata = true;
            labelCOM_MC608.Text = MODBUS.COM_modbus.sp.PortName;
            labelCOM_MC608.Refresh();
            toolTip1.SetToolTip(bt_START_SoloTEST, "Testa Elettronica senza intervenire nei parametri");
            // If the board doesn't answer, START and the log are disabled and the port chosen on
            // the start page is opened at 9600 baud. Errors are only shown in message boxes; the
            // form still opens.
            if (!DAQ_MC608.Connetti_MC608())
            {
                button_START_All.Enabled = false;
                richTextBox_step.Enabled = false;
                if (FlowMeter.COM_connesso == "")
                    MessageBox.Show("Impostare COM dalla prima pagina avvio programma");
                if (!DAQ_MC608.Open(FlowMeter.COM_connesso, 9600))
                    MessageBox.Show("Errore COM MC608\nImpostare COM dalla prima pagina avvio programma\n Se il problema non si risolvere sconnettere e riconnettere convertitore USB e ripartire con il programma di collaudo");
            }
            // Created last. AggiornaAcquisiszione refills it from the DAQ on every tick.
            AcquisizioneObj = new Acquisizione();
        }

        /// <summary>
        /// Funzione di atualisaione della versione del FW al BootLoader
        /// </summary>
        /// <returns></returns>
        private bool aggiornamentoFW()
        {
            // Lets the user pick a .hex or .enc file and runs BootLoader.Avvia on
            // FlowMeter.COM_connesso. It returns the bootloader's result, or false on cancel or
            // exception.
            openFileDialog1.Filter = "HEX files (*.hex)|*.hex|ENC Files (*.enc)|*.enc";
            openFileDialog1.FilterIndex = 1;

            string bootloader_path = "\"" + Path.GetFullPath(Application.StartupPath) + "\\" + Impostazioni.bootloader_exe + "\"";
            try
            {
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // The form is disabled while the bootloader runs, so no button can reach the
                    // port.
                    this.Enabled = false;
                    string localProgramPath = Path.GetFullPath(openFileDialog1.FileName);
                    string strParam = " -i " + MODBUS.COM_modbus.sp.PortName + " ";
                    return BootLoader.Avvia(localProgramPath, FlowMeter.COM_connesso, "Premere RESET e dare OK",false);
                }
                return false;
            }
            catch (Exception ex)
            {
                // Any exception is logged to the event file and reported as a failed update.
                LogEventi.LogEventFile(ex.ToString());
                return false;
            }
            finally
            {
                // Runs on every path, cancel included: it reconnects the board and re-enables the
                // form.
                DAQ_MC608.Connetti_MC608();
                this.Enabled = true;
            }
        }

        /// <summary>
        /// Digital check. It passes and advances at once when ingresso is true; otherwise it counts
        /// one tick against sec_timeout. With stop set, a timeout also ends the test. Example:
        /// sec_timeout 12 allows 12 * 5 = 60 ticks, about 10 s at 170 ms per tick.
        /// </summary>
        private bool Step_Ceck(bool ingresso, String msg, String msg_timeout, byte sec_timeout, bool stop)
        {
            bool ret = false;
            Step_TXT(msg);

            if (ingresso == true)
            {
                Test_OK(msg);
                ret = true;
            }
            else
            {
                // Timeout_test itself calls fine_test(false) once its limit is passed.
                ret = Timeout_test(msg_timeout, sec_timeout, true);
            }
            if (stop == true && ret == false)
            {
                Step_TXT(msg_timeout);
                fine_test(false);
            }
            return ret;
        }

        /// <summary>
        /// Range check that needs n_ok consecutive in-range samples, one per tick. A sample outside
        /// [min, max] restarts the run of good samples. The shared timeout keeps counting over good
        /// and bad ticks until Test_OK clears it. Example: VCore with n_ok 3 and sec_timeout 10
        /// passes after three good ticks in a row, and fails once 50 ticks have gone by without
        /// that.
        /// </summary>
        private bool Step_Ceck(String msg, float valore,  float min, float max, String UT,int n_ok, byte sec_timeout, bool stop)
        {
            bool ret = false;
            Step_TXT(msg + valore.ToString(UT));
            if (valore >= min && valore <= max)
            {
                _campioni_ok++;

                if (_campioni_ok >= n_ok)
                {
                    Test_OK(msg + valore.ToString(UT));
                    _campioni_ok = 0;
                }
                // ret stays true while samples are in range, even before n_ok is reached, so only
                // a timeout can stop the test.
                ret = true;
            }
            else
            {

                _campioni_ok = 0;
                // Timeout_test_analogica logs the value with its limits but doesn't end the test;
                // the stop branch below does that.
                ret = Timeout_test_analogica(msg + valore.ToString(UT) + "  min: " + min.ToString() + "  max: " + max.ToString(), sec_timeout, true);
            }
            if (stop == true && ret == false)
            {
                fine_test(false);

            }
            // Shows how many good samples are still needed.
            label_cicli_OK.Text=(n_ok - _campioni_ok).ToString();


            return ret;
        }
        /// <summary>
        /// Result of one Step_4_20mA call. fallita has the same value as wait, so callers can't
        /// tell the two apart.
        /// </summary>
        public enum ResTaratura4_20mA
        {
            test_ok = 0x1,
            inProgress = 0x2,
            timeout = 0x3,
            wait = 0x4,
            fallita = wait
        }

        /// <summary>
        /// One tick of a 4-20 mA point. It computes the error against obiettivo in percent. It
        /// returns test_ok after n_ok consecutive good samples, inProgress while collecting them,
        /// wait while out of range within sec_timeout, and timeout when a register correction is
        /// due. Example: 12.06 mA against 12 mA is +0.50 %, which counts as good when
        /// Error_max_12mA is at least 0.5.
        /// </summary>
        private ResTaratura4_20mA Step_4_20mA(String msg, float valore, float obiettivo, float errore_perc_max, String UT, int n_ok, byte sec_timeout)
        {
            float deltaValue = (valore - obiettivo) / obiettivo * 100.0f;
            Step_TXT(msg + valore.ToString(UT) + " Prec :" + deltaValue.ToString(" 0.00"));

            if (Math.Abs(deltaValue) <= errore_perc_max)
            {
                _campioni_ok++;
                if (_campioni_ok >= n_ok)
                {
                    label_cicli_OK.Text = _campioni_ok.ToString();
                    Test_OK(msg + valore.ToString(UT) + "Prec :" + deltaValue.ToString(" 0.00"));
                    return ResTaratura4_20mA.test_ok;
                }
                return ResTaratura4_20mA.inProgress;
            }
            // An out-of-range sample restarts the count of good samples.
            _campioni_ok = 0;

            // Timeout_step returns false once sec_timeout has elapsed and resets the counter, so
            // each period without a pass leads to one correction.
            if (!Timeout_step(sec_timeout))
            {
                // Below 0.1 mA the output circuit is reported as not working and the test is
                // ended.
                if (valore < 0.1f)
                {
                    Step_TXT("Circuito 4-20 mA non funzionante");
                    AppentTXT("Circuito 4-20 mA non funzionante " + valore.ToString("0.00 mA ERR"));
                    fine_test(false);
                }
                // Each expired period uses up one attempt set by the caller. Using the last one
                // ends the test.
                n_ripetizioni--;
                if (n_ripetizioni == 0)
                {
                    Step_TXT("Taratura 4-20 mA non riuscita");
                    AppentTXT("Taratura 4-20 mA non riuscita" + valore.ToString("0.00 mA ERR"));
                    fine_test(false);
                    return ResTaratura4_20mA.wait;
                }
                AppentTXT("\n*** Taratura " + obiettivo.ToString("0.00 mA") + " ***");
                AppentTXT("Misura " + valore.ToString("0.00 mA"));
              
                // Reads all three calibration registers, so each correction starts from the
                // board's current values.
                MODBUS.Read(3, MODBUS.Registri_CMD3_16.LOW_420.address, MODBUS.Registri_CMD3_16.HI_420.address, 3);

                reg_4mA_attuale = (double)(MODBUS.Registri_CMD3_16.LOW_420.Reg_value);
                reg_12mA_attuale =(double) (MODBUS.Registri_CMD3_16.MID_420.Reg_value);
                reg_20mA_attuale = (double) (MODBUS.Registri_CMD3_16.HI_420.Reg_value);

                // Worked example: 12.10 mA measured for a 12 mA target gives deltamA 0.10, so
                // new_value12mA is the current MID_420 value + 0.10 * 2100 = 210 counts more. The
                // caller writes only the register for its own point.
                double deltamA=valore-obiettivo;
                new_value4mA = reg_4mA_attuale + deltamA * risoluzione_4mA;
                new_value12mA = reg_12mA_attuale + deltamA * risoluzione_12mA;
                new_value20mA = reg_20mA_attuale + deltamA * risoluzione_20mA;

                return ResTaratura4_20mA.timeout;

            }

            return ResTaratura4_20mA.wait;
        }

        /// <summary>
        /// Counts one tick against timeout_sec. Past the limit it logs "ERR Timeout", turns the
        /// label red, calls fine_test(false) and returns false. The limit is timeout_sec * (1000 /
        /// Interval) in integer math, which is 5 ticks per second at 170 ms. With timeout_sec 0 the
        /// first call fails whenever the counter starts at 0.
        /// </summary>
        private bool Timeout_test(String testo, int timeout_sec, bool print_err)
        {
            timeout++;
            int maxtimeout = timeout_sec * (1000 / timer_test.Interval);
            if (timeout > maxtimeout)
            {
                timeout = 0;
                if (print_err == true)
                    AppentTXT(step + " " + testo + " ERR" + " Timeout");
                label_TEST.BackColor = Color.Red;
                fine_test(false);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Same tick count as Timeout_test, but on expiry it only logs and colours the label; the
        /// caller decides whether to end the test.
        /// </summary>
        private bool Timeout_test_analogica(String testo, int timeout_sec, bool print_err)
        {
            timeout++;
            int maxtimeout = timeout_sec * (1000 / timer_test.Interval);
            if (timeout > maxtimeout)
            {
                timeout = 0;
                if (print_err == true)
                    AppentTXT(step + " " + testo + " ERR");
                label_TEST.BackColor = Color.Red;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Silent timer for the 4-20 mA calibration that shows the remaining whole seconds in
        /// label_timeout. Example: timeout_sec 4 gives 20 ticks, and after 5 ticks the label shows
        /// (20 - 5) / 5 = 3.
        /// </summary>
        private bool Timeout_step(int timeout_sec)
        {
            timeout++;
            int max_timeout = timeout_sec * (1000 / timer_test.Interval);
            int remain_time = (max_timeout - timeout) / (int)(1000 / timer_test.Interval);
            label_timeout.Text = remain_time.ToString();
            if (timeout > max_timeout)
            {
                timeout = 0;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Logs "&lt;step&gt; text OK", colours the label green, clears the timeout counter and
        /// advances step. It does this even when a button calls it outside a run.
        /// </summary>
        private void Test_OK(String testo)
        {
            AppentTXT(step + " " + testo + " OK");
            label_TEST.BackColor = Color.LightGreen;
            timeout = 0;
            step++;
        }

        /// <summary>
        /// Like Test_OK, but advances step only when Avanza is true.
        /// </summary>
        private void Test_OK(String testo,bool Avanza)
        {
            AppentTXT(step + " " + testo + " OK");
            label_TEST.BackColor = Color.LightGreen;
            timeout = 0;
            if(Avanza)
            step++;
        }


        /// <summary>
        /// Shows the current action on label_TEST in yellow. Refresh paints it at once because the
        /// UI thread is busy inside TEST.
        /// </summary>
        private void Step_TXT(String messaggio)
        {
            label_TEST.BackColor = Color.Yellow;
            label_TEST.Text = messaggio;
            label_TEST.Refresh();
        }

        /// <summary>
        /// Marks one block of TEST's chain. Each call increments passo, and only the call whose
        /// position equals step returns true. Example: with step 3, the first two STEP calls return
        /// false and the third block runs.
        /// </summary>
        private bool STEP()
        {
            passo++;

            if (passo == step)
                return true;
            return false;
        }

        /// <summary>
        /// Gated block. If it is the current step but abilitato is false, it logs a SKIP line,
        /// advances step and returns false. The next STEP in the same chain then matches at once,
        /// so a run of disabled blocks is passed within one tick.
        /// </summary>
        private bool STEP( bool abilitato,String msg)
        {
            passo++;

            if (passo == step)
            {
                if (abilitato == false)
                {
                    AppentTXT("*** SKIP: " + step+" "+msg);
                    step++;
                    return false;
                }
                return true;

            }
            return false;
        }
        /// <summary>
        /// Tries to open serialPort_Ir on COM_name with a 100 ms read timeout. On true the port is
        /// left open, and the caller must close it.
        /// </summary>
        public bool IsPortAvailable(string COM_name)
        {
            serialPort_Ir.ReadTimeout = 100;
            try
            {
                serialPort_Ir.PortName = COM_name;
                serialPort_Ir.Open();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Funzione di ricerca porta COM Valida
        /// </summary>
        /// <returns></returns>
        private bool Connetti_Irda()
        {
            // Scans COM1 up to COM(N_Max_COM - 1) at 9600 baud and returns true at the first port
            // whose IrDA ping answers. Each port opened here is closed again before the next one
            // is tried.
            serialPort_Ir.BaudRate = 9600;
            for (byte i = 1; i < Impostazioni.N_Max_COM; i++)
            {
                label_COM_Ir.Text = "COM" + i.ToString();
                label_COM_Ir.Refresh();
                if (IsPortAvailable("COM" + i.ToString()) == true)
                {
                    if (Ping_COM_IrDA())
                    {
                        serialPort_Ir.Close();
                        return true;
                    }
                    serialPort_Ir.Close();
                }
            }
            return false;
        }


        private bool Connetti_IrCOM()
        {
            // Scans every port name the system reports and returns true at the first one where
            // Ping_COM_IrCOM succeeds. DoEvents keeps the port label and the buttons responsive
            // during the scan.
            string[] Lista_Porte_disponibili = SerialPort.GetPortNames();
            int count = Lista_Porte_disponibili.Length;
            for (int i = 0; i < count; i++)
            {
                label_COM_Ir.Text = Lista_Porte_disponibili[i];
                label_COM_Ir.Refresh();
                Application.DoEvents();
                if (IsPortAvailable(Lista_Porte_disponibili[i]))
                {
                    if (Ping_COM_IrCOM())
                    {
                        return true;
                    }
                }

            }
            return false;

        }

        /// <summary>
        /// Writes a fixed six-byte frame, waits 100 ms and reads six bytes with a 4 s timeout. The
        /// port counts as answering when the first byte received is 221. A timeout or I/O error
        /// closes the port and returns false.
        /// </summary>
        public bool Ping_COM_IrDA()
        {
            byte[] txBuffer = new byte[10];
            try
            {
                serialPort_Ir.DiscardInBuffer();
                serialPort_Ir.DiscardOutBuffer();
                txBuffer[0] = 187;
                txBuffer[1] = 153;
                txBuffer[2] = 3;
                txBuffer[3] = 4;
                txBuffer[4] = 5;
                txBuffer[5] = 6;
                serialPort_Ir.Write(txBuffer, 0, 6);
                serialPort_Ir.ReadTimeout = 4000;
                Thread.Sleep(100);

                byte[] rxBuffer=new byte[10];
                serialPort_Ir.Read(rxBuffer, 0, 6);
                if (rxBuffer[0] == 221)
                    return true;
                return false;
            }
            catch (Exception)
            {
                serialPort_Ir.Close();
                return false;
            }

        }


        /// <summary>
        /// Moves the probe from serialPort_Ir to the shared MODBUS link. It closes the probe port,
        /// reopens MODBUS on the same port at 76800 baud and tries to read registers 1000-1008. The
        /// finally block closes MODBUS on every path, so the MODBUS link is left closed after the
        /// scan.
        /// </summary>
        public bool Ping_COM_IrCOM()
        {
            try
            {
                serialPort_Ir.Close();

                MODBUS.Close();
                MODBUS.Open(serialPort_Ir.PortName, 76800);

                if (MODBUS.Read(3, 1000, 1008, 2))
                    return true;
                return false;
            }
            catch (Exception)
            {
                serialPort_Ir.Close();
                return false;
            }
            finally
            {
                MODBUS.Close();
            }
        }

        /// <summary>
        /// Clears all fixture outputs before the DAQ control is disposed.
        /// </summary>
        private void StepTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DAQ_Connessa == DAQ.Connessa)
            {
                usB4702_1.SetOUT((byte) 0);
                usB4702_1.Dispose();
            }
        }


        private void button_START_All_Click(object sender, EventArgs e)
        {
            START();
        }

        /// <summary>
        /// Resets the per-run state and starts the step timer from step_start. The 1500 ms MODBUS
        /// read timeout applies to every step that doesn't set its own.
        /// </summary>
        private void START()
        {
            richTextBox_step.Clear();
            MODBUS.Read_Timeout = 1500;
            step = step_start;

            end_test = false;
            MC608_connessa = false;
            _campioni_ok = 0;
            label_timeout.Text = 0.ToString();
            if (this.DAQ_Connessa == DAQ.Connessa)
                usB4702_1.PollingEnable = true;
            timer_test.Enabled = true;
            timer_test.Start();

            time_start = System.DateTime.Now;
            errore = false;
        }

        /// <summary>
        /// Each tick runs one step. TEST disables the timer while it works, so a long step never
        /// overlaps the next tick.
        /// </summary>
        private void timer_test_Tick(object sender, EventArgs e)
        {
            TEST();
        }

        /// <summary>
        /// Digital output bit numbers on the USB DAQ. SpengoTutto is not a real bit: ComandoADV
        /// writes 0 to the whole port for it.
        /// </summary>
        private enum OUTbit_ADV
        {
            ON_608 = 0,
            Rele_4_20 = 1,
            CloseCoil = 2,
            TuboVuoto = 3,
            CS_DAC = 4,
            R_Coil = 5,
            GP_IN = 6,
            CC_4_20mA = 7,
            SpengoTutto = 8
        }


        /// <summary>
        /// Digital input bit numbers that the I/O steps read from usB4702_1.IN.
        /// </summary>
        private enum INbit_ADV
        {
            NC_0 = 0,
            NC_1 = 1,
            RS485_A = 2,
            RS485_B = 3,
            FREQ = 4,
            NC_5 = 5,
            GP_OUT = 6,
            PULSE = 7
        }

        /// <summary>
        /// Analog channel indexes into usB4702_1.AN_ConvMedia; only even channels are used.
        /// </summary>
        private enum AnalogicIn
        {

            VCore = 0,
            BCK = 2,
            I4_20mA = 4,
            ICoil = 6
        }

        /// <summary>
        /// enum dei canali del DAQ
        /// </summary>
        private enum Analog_ADV
        {
            /// <summary>
            /// Same channel numbers as AnalogicIn, used when clearing averages and buffers.
            /// </summary>
            VCoreP = 0,
            BackLight = 2,
            I4_20mA = 4,
            ICoil = 6
        }
        /// <summary>
        /// Copies the averaged, converted DAQ channels into AcquisizioneObj at the start of every
        /// tick. Without a DAQ, the previous values are kept.
        /// </summary>
        private void AggiornaAcquisiszione()
        {
   
            if (DAQ_Connessa == DAQ.Connessa)
            {
                AcquisizioneObj.V_Cap = (float)0f;
                AcquisizioneObj.VCore_3 = (float)usB4702_1.AN_ConvMedia[(int)AnalogicIn.VCore];
                AcquisizioneObj.Bckl = (float)usB4702_1.AN_ConvMedia[(int)AnalogicIn.BCK];
                AcquisizioneObj.I4_20mA_raw = (float)usB4702_1.AN_ConvMedia[(int)AnalogicIn.I4_20mA];
                AcquisizioneObj.I_Coil_raw = (float)usB4702_1.AN_ConvMedia[(int)AnalogicIn.ICoil];

            }
        }

        private enum DAQ
        {
            Nessuna = 0,
            Connessa = 1
        }


        /// <summary>
        /// Runs the block selected by step, one per tick. Within a tick it first returns if the run
        /// has ended or is paused, then disables the timer, refreshes the status, updates the DAQ
        /// readings, polls the board and walks the STEP chain. The timer is re-enabled at the end
        /// even after fine_test, and end_test then keeps later ticks idle.
        /// </summary>
        private void TEST()
        {
            if (end_test || pausa)
                return;
            timer_test.Enabled = false;

            label_TEST.BackColor = Color.Yellow;
            label_TEST.Refresh();
            label_step.Text = step.ToString();
            richTextBox_step.Font = fnt_test;
            richTextBox_step.ForeColor = Color.Black;
            richTextBox_step.Refresh();
            // passo restarts so STEP numbering begins at 1 on every tick.
            passo = 0;

            AggiornaAcquisiszione();

            // The TX and RX LEDs flash around the poll. Each Pausa(10) is a single 10 ms slice
            // that keeps the LED visible.
            if (MC608_connessa)
            {
                led_TX.Active = true;
                led_TX.Refresh();
                DAQ_MC608.Read();
                Pausa(10);
                led_TX.Active = false;
                led_TX.Refresh();
                led_RX.Active = true;
                led_RX.Refresh();
                Aggiorna_MC608();
                Pausa(10);
                led_RX.Active = false;
                led_RX.Refresh();
            }

            //---------->                                                                     MC608  INIT
            if (STEP())
            {
                // Step 1: connect to the board over MODBUS, or end the test.
                labelCOM_MC608.Text = MODBUS.COM_modbus.sp.PortName;
                label_TEST.Text = "CONNESSIONE...";
                if (DAQ_MC608.Connetti_MC608())
                {
                    Test_OK("INIT COM MC608 " + MODBUS.COM_modbus.sp.PortName);
                    richTextBox_step.Refresh();
                }
                else
                {
                    AppentTXT("Errore Connessione COM MC608");
                    richTextBox_step.Refresh();
                    fine_test(false);
                }
            }
            else if (STEP())
            {
                label_TEST.Text = "CONNESSIONE...";
                // Step 2 opens the DAQ again, even though StepTest_Shown already did. A missing
                // fixture ends the test.
                DAQ_Connessa = Connetti_DAQ();
                if (DAQ_Connessa == DAQ.Nessuna)
                {
                    fine_test(false);
                }
            }
            else if (STEP())
            {
                // Step 3 writes the report header and advances without any check.
                AppentTXT(" *****  COLLAUDO  **** ");
                AppentTXT("\nInizio :" + time_start.ToString("dd-MM-yyyy HH:mm:ss ") + "\n");
                step++;
            }
            else if (STEP())
            {
                // Fixture setup: all outputs off, coil circuit closed, empty-pipe circuit set.
                // Each ComandoADV tries three times and ends the test if the DAQ refuses.
                if (DAQ_Connessa == DAQ.Connessa)
                {
                    ComandoADV("Spengo Tutto", OUTbit_ADV.SpengoTutto, Disabilita, 3, true);
                }
            }
            else if (STEP())
            {
                if (DAQ_Connessa == DAQ.Connessa)
                {
                    ComandoADV("Chiudo Coil", OUTbit_ADV.CloseCoil, Abilita, 3, true);
                }
            }
            else if (STEP())
            {
                if (DAQ_Connessa == DAQ.Connessa)
                {
                    ComandoADV("Apro circ. TUBO VUOTO", OUTbit_ADV.TuboVuoto, Disabilita, 3, true);
                }
            }
            else if (STEP())
            {
                // Powers the board through fixture output ON_608. ComandoADV advances the step on
                // success.
                MC608_Alim(true);
            }
            else if (STEP())
            {
                // VCore on DAQ channel 0 must sit inside the configured limits for 3 consecutive
                // ticks within 10 s.
                Step_Ceck("Test VCore", AcquisizioneObj.VCore_3, ParametriTest.V_min_Core, ParametriTest.V_max_Core, " 0.00V",3,10, true);
            }
            else if (STEP())
            {
                Step_TXT("Read Release");
                // Blocks the UI thread for 2 s before the release registers are read.
                System.Threading.Thread.Sleep(2000);
                // Reads registers 1000-1029. The Reverse_Modbus register value then sets
                // MODBUS.Reverse_mdb.
                if (MODBUS.Read(3, 1000, 1029, 7))
                {
                    
                    if (MODBUS.Registri_CMD3_16.Reverse_Modbus.Reg_value == 1)
                        MODBUS.Reverse_mdb = true;
                    else
                        MODBUS.Reverse_mdb = false;

                    AppentTXT("\n");
                    AppentTXT(String.Format("SW Collaudo {0}",AssemblyVersion));
                    AppentTXT("\n");
                    AppentTXT("Firmware    : " + FlowMeter.Release_FW.Release_name);
                    AppentTXT("Hardware    : " + FlowMeter.Release_HW.Release_name);
                    AppentTXT("ModBus      : " + FlowMeter.Release_MDB.Release_name);
                    AppentTXT(" ");
                    if (FlowMeter.GetIrVersion == 0)
                        AppentTXT("Modulo IrCOM 76800");

                    if (FlowMeter.GetIrVersion == 1)
                        AppentTXT("Modulo IrDA MCP2140  9600");
                    AppentTXT(" ");
                    richTextBox_step.Refresh();

                    // Only a warning; the test goes on with older firmware.
                    if (!FlowMeter.Release_FW.Almeno(3, 37))
                        MessageBox.Show("Attenzione per il test corretto Firmware da aggiornare a a 3.38 o superiore");
                    // From here on TEST polls the board on every tick.
                    MC608_connessa = true;
                    step++;
                }
                else
                {
                    // No answer from the board: the user may flash firmware. On No, nothing
                    // changes and the read is retried next tick. After a successful update the
                    // step is also retried, because step isn't advanced.
                    MC608_connessa = false;
                    MessageBox.Show("Programmare BootLoader su MC608");
                    dr = MessageBox.Show("Scaricare programma definitivo via seriale ??", "Programmazione", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                    {
                        AppentTXT("Programmazione...");
                        richTextBox_step.Refresh();
                        if (aggiornamentoFW())
                        {
                            AppentTXT("Programmazione eseguita OK");
                            MessageBox.Show("Al primo avvio della scheda premere P4 \"NEW\" se richiesto ");
                        }
                        else
                        {
                            MessageBox.Show("Aggiornamento Firmware non è andato a buon fine");
                            fine_test(false);
                        }
                    }
                    if (dr == DialogResult.Cancel)
                    {
                        AppentTXT("Aggiornamento FW annullato");
                        fine_test(false);
                    }
                }
            }
            else if (STEP())
            {
                // Enables parameter writes before the relay and register writes that follow. The
                // same command is sent again after the relay step.
                ComandoMC608("Abilito Scrittura parametri ModBus", MODBUS.Comandi.EN_WR_MODBUS, 0, 3, 1000);
            }
            else if (STEP())
            {
                // Hardware 6 rev 3 or later uses the loop-powered relay position and the loop
                // error limits; older boards use the self-powered ones. The chosen limits
                // overwrite Error_max_* in ParametriTest for the rest of the run.
                if (FlowMeter.Release_HW.Versione == 6 && FlowMeter.Release_HW.Revisione >= 3)
                {
                    ComandoADV("Loop Powered 4-20mA", OUTbit_ADV.Rele_4_20, Abilita, 3, true);
                    ParametriTest.Para4_20mA.Error_max_12mA = ParametriTest.Para4_20mA.Error_max_12mA_loop;
                    ParametriTest.Para4_20mA.Error_max_20mA = ParametriTest.Para4_20mA.Error_max_20mA_loop;
                    ParametriTest.Para4_20mA.Error_max_4mA = ParametriTest.Para4_20mA.Error_max_4mA_loop;
                }
                else
                {
                    ComandoADV("Self Powered 4-20mA", OUTbit_ADV.Rele_4_20, Disabilita, 3, true);
                    ParametriTest.Para4_20mA.Error_max_12mA = ParametriTest.Para4_20mA.Error_max_12mA_self;
                    ParametriTest.Para4_20mA.Error_max_20mA = ParametriTest.Para4_20mA.Error_max_20mA_self;
                    ParametriTest.Para4_20mA.Error_max_4mA = ParametriTest.Para4_20mA.Error_max_4mA_self;
                }
            }
            else if (STEP())
            {
                ComandoMC608("Abilito Scrittura parametri ModBus", MODBUS.Comandi.EN_WR_MODBUS, 0, 3, 1000);
            }
            else if (STEP())
            {
                // A board that already has a serial number is a retest, unless Sovrascrivi SN is
                // checked. NuovaTaratura decides which I_Coil code fine_test restores.
                if (FlowMeter.Convertitore.SN_Converitore != 0 && checkBox_SovrascriviSN.Checked == false)
                {
                    Test_OK("Ricollaudo : " + FlowMeter.Convertitore.SN_Converitore.ToString("000000"));
                    NuovaTaratura = false;
                }
                else
                {
                    // Takes the next number from the pen drive counter, or 0 if the file can't be
                    // handled, and writes it to registers 1028-1029. A failed write goes to
                    // Timeout_test with 0 s, which ends the test on the first miss.
                    FlowMeter.Convertitore.SN_Converitore = IncrementaSeriale();
                    Step_TXT("Scrivo Serial Number " + FlowMeter.Convertitore.SN_Converitore.ToString());
                    if (MODBUS.write_fc16(1028, 1029, 3))
                    {
                        Test_OK("Scrittura SN : " + FlowMeter.Convertitore.SN_Converitore.ToString("000000"));
                    }
                    else
                        Timeout_test("Scrittura Serial Number" + FlowMeter.Convertitore.SN_Converitore.ToString(), 0, true);

                    NuovaTaratura = true;
                }
            }
            else if (STEP())
            {
                float misura = DAQ_GHI.Temp;
                // The board's own temperature reading must be within the ambient limits for 5
                // consecutive ticks.
                Step_Ceck("Misura Temp. ", FlowMeter.Analogiche.Temp_PCB, ParametriTest.Temp_Amb_min, ParametriTest.Temp_Amb_max, " 0.00°C",5,10,true);
            }
            else if (STEP())
            {
                // Supply voltages here are those reported by the board, not measured by the DAQ.
                Step_Ceck("Alim 3V3 DCDC ", FlowMeter.Analogiche.Volt_DCDC, ParametriTest.V_min_DCDC, ParametriTest.V_max_DCDC, " 0.00V", 4, 10, true);
            }
            else if (STEP())
            {
                Step_Ceck("Alim 3V3/5V ", FlowMeter.Analogiche.Volt_PCB , ParametriTest.V_min_Alim, ParametriTest.V_max_Alim, " 0.00V", 5, 10, true);
            }
            else if (STEP())
            {
                // Drives the fixture DAC to 0 through SetDAC16 and then passes unconditionally,
                // since the DAC write returns no result.
                SetDAC16(0);
                Step_Ceck(true, "Enable DAC Set 0", "Erroe comunicazione Collaudo", 5, true);
            }
            else if (STEP())
            {
                // stepPausa blocks for 500 ms while pumping UI messages, then advances.
                stepPausa(500, "Pausa");
            }
            else if (STEP(ckBox_Pulsanti.Checked, "Abilita REED"))
            {
                // Pushbutton section, skipped as a whole when Test Pulsanti is unchecked. Each
                // check waits up to 12 s for the operator. S1..S4 read false while pressed, which
                // matches the inverted LEDs in Aggiorna_MC608.
                Step_TXT("Abilita REED con il magnete...");
                Step_Ceck(FlowMeter.DIGITAL_IO.REED, "REED ON", "REED non funzionante", 12, true);
            }
            else if (STEP(ckBox_Pulsanti.Checked, "Disabilita REED"))
            {
                Step_TXT("Allontanarsi dal REED... ");
                Step_Ceck(!FlowMeter.DIGITAL_IO.REED, "REED OFF", "REED sempre attivo", 12, true);
            }
            else if (STEP(ckBox_Pulsanti.Checked, "Premi S1... "))
            {
                Step_TXT("Premi S1... ");
                // Pressing S1 also requires S2, S3 and S4 to read released.
                Step_Ceck(!FlowMeter.DIGITAL_IO.S1 && FlowMeter.DIGITAL_IO.S2 && FlowMeter.DIGITAL_IO.S3 && FlowMeter.DIGITAL_IO.S4, "S1 Premuto", "ErrorePulsanti", 12, true);
            }
            else if (STEP(ckBox_Pulsanti.Checked, "Rilascia S1... "))
            {
                Step_TXT("Rilascia S1... ");
                Step_Ceck(FlowMeter.DIGITAL_IO.S1, "S1 rilasciato", "S1 non visto", 12, true);
            }
            else if (STEP(ckBox_Pulsanti.Checked, "Premi S2... "))
            {
                Step_TXT("Premi S2... ");
                Step_Ceck(!FlowMeter.DIGITAL_IO.S2, "S2 Premuto", "S2 non visto", 12, true);
            }
            else if (STEP(ckBox_Pulsanti.Checked, "Rilascia S2... "))
            {
                Step_TXT("Rilascia S2... ");
                Step_Ceck(FlowMeter.DIGITAL_IO.S2, "S2 rilasciato", "S2 non visto", 12, true);
            }
            else if (STEP(ckBox_Pulsanti.Checked, "Premi S3... "))
            {
                Step_TXT("Premi S3... ");
                Step_Ceck(!FlowMeter.DIGITAL_IO.S3, "S3 Premuto", "S3 non visto", 12, true);
            }
            else if (STEP(ckBox_Pulsanti.Checked, "Rilascia S3... "))
            {
                Step_TXT("Rilascia S3... ");
                Step_Ceck(FlowMeter.DIGITAL_IO.S3, "S3 rilasciato", "S3 non visto", 12, true);
            }
            else if (STEP(ckBox_Pulsanti.Checked, "Premi S4... "))
            {
                Step_TXT("Premi S4... ");
                Step_Ceck(!FlowMeter.DIGITAL_IO.S4, "S4 Premuto", "S4 non visto", 12, true);
            }
            else if ( STEP(ckBox_Pulsanti.Checked, "Rilascia S4... "))
            {
                Step_TXT("Rilascia S4... ");
                Step_Ceck(FlowMeter.DIGITAL_IO.S4, "S4 rilasciato", "S4 non visto", 12, true);
            }
            else if (STEP())
            {
                // The timer and clock lines are checked only on hardware 6 rev 3 or later; older
                // boards advance without a check.
                if (FlowMeter.Release_HW.Versione == 6 && FlowMeter.Release_HW.Revisione >= 3)
                    Step_Ceck(FlowMeter.DIGITAL_IO.Timer1, "Timer 1 OK", "Timer 1 non visto", 5, true);
                else 
                    step++;
            }
            else if (STEP())
            {
                if (FlowMeter.Release_HW.Versione == 6 && FlowMeter.Release_HW.Revisione >= 3)
                    Step_Ceck(FlowMeter.DIGITAL_IO.Timer2, "Timer 2 OK", "Timer 2 non visto", 5, true);
                else
                    step++;
            }
            else if (STEP())
            {
                if (FlowMeter.Release_HW.Versione == 6 && FlowMeter.Release_HW.Revisione >= 3)
                    Step_Ceck(FlowMeter.DIGITAL_IO.Timer3, "Timer 3 OK", "Timer 3 non visto", 5, true);
                else
                    step++;
            }
            else if (STEP())
            {
                if (FlowMeter.Release_HW.Versione == 6 && FlowMeter.Release_HW.Revisione >= 3)
                    Step_Ceck(FlowMeter.DIGITAL_IO.Orologio, "Orologio", "Orologio non funzionante", 5, true);
                else
                    step++;
            }
            else if (STEP())
            {
                Step_TXT("Test Datalog...   ");
                // The datalog read gets a 3 s timeout; the previous value is restored right after.
                int save=MODBUS.Read_Timeout;
                MODBUS.Read_Timeout=3000;
                // A successful read of registers 1130-1135 passes. sec_timeout 1 allows 5 failed
                // reads.
                Step_Ceck(MODBUS.Read(3, 1130, 1135, 3), "Test Datalog...   ", "Test Datalog IC1/15 ", 1, true);
                MODBUS.Read_Timeout =save;
            }
            else if (STEP())
            {
                // GetMemoryModel must be 1 for the flash to count as recognised.
                Step_Ceck(FlowMeter.DATALOGGER.GetMemoryModel == 1, "Read risultato Datalog ", "Memoria flash non riconosciuta", 1, true);
            }
            else if (STEP())
            {
                // Reads register 1153 and keeps the board's I_Coil code in ICoil_Mem for
                // fine_test. It then sets code 2 for the write in the next step.
                MODBUS.Read(3, 1153, 1153, 4);
                ICoil_Mem = FlowMeter.Bobine.I_Coil;
                Step_TXT("Get ICoil :" + ICoil_Mem.ToString());
                FlowMeter.Bobine.I_Coil = 2;
                step++;
            }
            else if (STEP())
            {
                Step_TXT("Set ICoil 125mA");
                FlowMeter.Bobine.I_Coil = 2;
                // The write gets a 2 s read timeout, which is not restored and so stays in effect
                // for the following steps.
                MODBUS.Read_Timeout = 2000;
                if (MODBUS.write_fc16(1153, 1153, 3))
                    Test_OK("Scrittura parametro Icoil" + FlowMeter.Bobine.I_Coil.ToString());
                else
                    Timeout_test("Erroe comunicazione MC608", 2, true);
                // Waits for the board to finish the EEPROM update before the next step.
                MODBUS.wait_EELoad();
            }

            #region Test calibrazione 4-20

            else if (STEP(chBox_4_20mA.Checked, "Apro circuito Bobine"))
            {
                // 4-20 mA calibration, skipped as a whole when Test 4-20mA is unchecked. The coil
                // circuit is opened first.
                ComandoADV("Apro circuito Bobine", OUTbit_ADV.CloseCoil, Disabilita, 3, true);
            }
            else if (STEP(chBox_4_20mA.Checked, "Azzera Media"))
            {
                // Clears the running average of the 4-20 mA channel so the 1.5 s wait averages
                // only new samples.
                usB4702_1.AzzeraMedia((byte)Analog_ADV.I4_20mA);
                stepPausa(1500, "Attesa Acquisizione Media");
            }
            else if (STEP(chBox_4_20mA.Checked, "Set durata impulso 20ms"))
            {
                Step_TXT("Set durata impulso 20ms");
                // The pulse duration is written through the PONmain_ms register.
                FlowMeter.Impulsi.Durata_ms = 20;

                if (MODBUS.write_fc16(MODBUS.Registri_CMD3_16.PONmain_ms.address, MODBUS.Registri_CMD3_16.PONmain_ms.address, 3))
                    Test_OK("Set durata impulso 20ms");
                else
                    if (!Timeout_test("Set durata impulso 20ms", 0, true)) fine_test(false);
            }
            else if (STEP(chBox_4_20mA.Checked, "Offset 4-20mA ="))
            {
                // The 4-20 mA offset is set to 0; no offset is measured here.
                AcquisizioneObj.I4_20mA_offs = 0;
                step++;
            }
            else if (STEP(chBox_4_20mA.Checked, "Abilito misura 4-20 mA"))
            {
                // Turns fixture output CC_4_20mA off before any current is measured.
                ComandoADV("Tolgo CC Circuito 4-20mA", OUTbit_ADV.CC_4_20mA, Disabilita, 3, true);
            }
            else if (STEP(chBox_4_20mA.Checked, "Simulazione Portata 50%"))
            {
                // The board simulates 50 % flow, which the next Lettura step expects as 12 mA.
                // Counters and five correction attempts are reset for that point.
                ComandoMC608("Simulazione Portata 50%", MODBUS.Comandi.ENABLE_SIMUL, 50, 3, 1000);

                _campioni_4_20_index = 0;
                _campioni_ok = 0;
                _campioni_timeout = 0;
                n_ripetizioni = 5;
            }
            else if (STEP(chBox_4_20mA.Checked, "Simulazione Portata 50%"))
            {
                // Fresh average, then 4.5 s to settle before sampling starts.
                usB4702_1.AzzeraMedia((byte)Analog_ADV.I4_20mA);
                stepPausa(4500, "Attesa stab 12mA");
            }
            else if (STEP(chBox_4_20mA.Checked, "Lettura 12mA = "))
            {
                float obiettivo = 12;
                // Needs 4 good samples in a row within Error_max_12mA percent, and each correction
                // period lasts 4 s.
                ResTaratura4_20mA ret=Step_4_20mA("Lettura 12mA = ", AcquisizioneObj.I4_20mA, obiettivo,ParametriTest.Para4_20mA.Error_max_12mA, "0.000mA", 4, 4);
                if (ret == ResTaratura4_20mA.timeout)
                {
                    // Newer hardware gets no correction, so a missed 12 mA point ends the test.
                    // Older boards get the corrected MID_420 value written; the code then waits
                    // for the EEPROM and retries with fresh counters.
                    if (FlowMeter.Release_HW.Versione == 6 && FlowMeter.Release_HW.Revisione >= 3)
                        fine_test(false);
                    else
                    {
                        MODBUS.Registri_CMD3_16.MID_420.Reg_value = (ushort)Math.Round(new_value12mA);

                        MODBUS.write_fc16(MODBUS.Registri_CMD3_16.MID_420.address, MODBUS.Registri_CMD3_16.MID_420.address, 3);

                        AppentTXT("Reg MD  : " + reg_12mA_attuale.ToString());
                        AppentTXT("New Reg: " + new_value12mA.ToString("F0"));

                        MODBUS.wait_EELoad();

                        _campioni_4_20_index = 0;
                        _campioni_ok = 0;
                        _campioni_timeout = 0;
                        // Blocks 0.8 s so the output settles on the new register value before the
                        // next sample.
                        Pausa(800);
                    }
                }
            }
            else if (STEP(chBox_4_20mA.Checked, "Simulazione Portata 0%"))
            {
                ComandoMC608("Simulazione Portata 0%", MODBUS.Comandi.ENABLE_SIMUL, 0, 3, 1000);
            }
            else if (STEP(chBox_4_20mA.Checked, "Simulazione Portata 0%"))
            {
                usB4702_1.AzzeraMedia((byte)Analog_ADV.I4_20mA);
                stepPausa(4500, "Attesa Stabilizz");
            }
            else if (STEP(chBox_4_20mA.Checked, "Simulazione Portata 0%"))
            {
                // Resets the counters and the five attempts for the 4 mA point, since the 12 mA
                // point may have used some of them up.
                _campioni_4_20_index = 0;
                _campioni_ok = 0;
                _campioni_timeout = 0;
                n_ripetizioni = 5;
                step++;
            }
            else if (STEP(chBox_4_20mA.Checked, "Lettura 4mA = "))
            {
                float obiettivo = 4f;
                // The 4 mA point needs 5 good samples in a row; a correction writes LOW_420 as
                // below.
                ResTaratura4_20mA ret = Step_4_20mA("Lettura 4mA = ", AcquisizioneObj.I4_20mA, obiettivo, ParametriTest.Para4_20mA.Error_max_4mA, "0.000mA", 5, 4);
                if (ret == ResTaratura4_20mA.timeout)
                {
                    if (FlowMeter.Release_HW.Versione == 6 && FlowMeter.Release_HW.Revisione >= 3)
                        fine_test(false);
                    else
                    {
                        // Same correction as the 12 mA point, applied to LOW_420 with
                        // risoluzione_4mA.
                        MODBUS.Registri_CMD3_16.LOW_420.Reg_value = (ushort)Math.Round(new_value4mA);

                        MODBUS.write_fc16(MODBUS.Registri_CMD3_16.LOW_420.address, MODBUS.Registri_CMD3_16.LOW_420.address, 3);

                        AppentTXT("Reg LO " + reg_4mA_attuale.ToString());
                        AppentTXT("New Reg: " + new_value4mA.ToString("F0"));

                        MODBUS.wait_EELoad();

                        _campioni_4_20_index = 0;
                        _campioni_ok = 0;
                        _campioni_timeout = 0;
                        Pausa(1000);
                    }
                }
            }
            else if (STEP(chBox_4_20mA.Checked, "Avvio test 20mA"))
            {
                // Fresh counters and five attempts for the 20 mA point.
                _campioni_4_20_index = 0;
                _campioni_ok = 0;
                _campioni_timeout = 0;
                n_ripetizioni = 5;
                step++;
            }
            else if (STEP(chBox_4_20mA.Checked, "Simulazione Portata 100%"))
            {
                ComandoMC608("Simulazione Portata 100%", MODBUS.Comandi.ENABLE_SIMUL, 100, 3, 1000);
            }
            else if (STEP(chBox_4_20mA.Checked, "Attesa Alim Loop 4-20mA"))
            {
                usB4702_1.AzzeraMedia((byte)Analog_ADV.I4_20mA);
                stepPausa(4500, "Attesa Alim Loop 4-20mA");
            }
            else if (STEP(chBox_4_20mA.Checked, "Lettura 20mA = "))
            {
                float obiettivo = 20f;
                // The 20 mA point needs 3 good samples in a row; a correction writes HI_420.
                ResTaratura4_20mA ret = Step_4_20mA("Lettura 20mA = ", AcquisizioneObj.I4_20mA, obiettivo, ParametriTest.Para4_20mA.Error_max_20mA, "0.000mA", 3, 4);
                if (ret == ResTaratura4_20mA.timeout)
                {
                    if (FlowMeter.Release_HW.Versione == 6 && FlowMeter.Release_HW.Revisione >= 3)
                        fine_test(false);
                    else
                    {
                        MODBUS.Registri_CMD3_16.HI_420.Reg_value = (ushort)Math.Round(new_value20mA);

                        MODBUS.write_fc16(MODBUS.Registri_CMD3_16.HI_420.address, MODBUS.Registri_CMD3_16.HI_420.address, 3);

                        AppentTXT("Reg HI " + reg_20mA_attuale.ToString());
                        AppentTXT("New Reg: " + new_value20mA.ToString("F0"));

                        MODBUS.wait_EELoad();

                        _campioni_4_20_index = 0;
                        _campioni_ok = 0;
                        _campioni_timeout = 0;
                        Pausa(1000);
                    }
                }
            }
            else if (STEP(chBox_4_20mA.Checked, "Disabilito Simulazione Portata"))
            {
                // Ends the flow simulation before the test-mode checks.
                ComandoMC608("Disabilito Simulazione Portata", MODBUS.Comandi.DISABLE_SIMUL, 0, 3, 1000);
            }

            #endregion Calibrazione

            else if (STEP())
            {
                // Empty-pipe section. The board enters test mode, the fixture sets the pipe state,
                // and the board's own detection (LSB of res_EmptyPipeCk) must read 1 for empty and
                // 0 for full.
                ComandoMC608("Enter test mode", MODBUS.Comandi.TEST_MODE, 1, 3, 1000);
            }
            else if (STEP())
            {
                if (DAQ_Connessa == DAQ.Connessa)
                {
                    ComandoADV("Simul Tubo Vuoto", OUTbit_ADV.TuboVuoto, Disabilita, 3, true);
                }
            }
            else if (STEP())
            {
                ComandoMC608("Comando MC608 inizio test TUBO VUOTO", MODBUS.Comandi.CMD_TEST_EMPTP, 0, 3, 1000);
            }
            else if (STEP())
            {
                // Re-reads the result on every tick until it matches or 5 s pass.
                MODBUS.Read(4, MODBUS.Registri_CMD4.res_EmptyPipeCk.address, MODBUS.Registri_CMD4.res_EmptyPipeCk.address_end, 3);
                Step_Ceck(MODBUS.Registri_CMD4.res_EmptyPipeCk.LSB_Byte == 1, "TUBO VUOTO", "TUBO VUOTO, Verificare cablaggio", 5, true);
            }
            else if (STEP())
            {
                if (DAQ_Connessa == DAQ.Connessa)
                {
                    ComandoADV("Simul Tubo pieno", OUTbit_ADV.TuboVuoto, Abilita, 3, true);
                }
            }
            else if (STEP())
            {
                ComandoMC608("Comando MC608 inizio test TUBO PIENO", MODBUS.Comandi.CMD_TEST_EMPTP, 0, 3, 1000);
            }
            else if (STEP())
            {
                MODBUS.Read(4, MODBUS.Registri_CMD4.res_EmptyPipeCk.address, MODBUS.Registri_CMD4.res_EmptyPipeCk.address_end, 3);
                Step_Ceck(MODBUS.Registri_CMD4.res_EmptyPipeCk.LSB_Byte == 0, "TUBO PIENO", "TUBO PIENO", 5, true);
            }

            #region Test IO
            else if (STEP( ckB_TestIO.Checked,"Spengo tutti IO "))
            {
                // I/O section, skipped when TEST I/O is unchecked. For each board output, the
                // fixture input must be off after SET_IO_MDB 0 and on after that output's code (1
                // GP OUT, 4 pulse, 2 frequency). All outputs are switched off between tests.
                ComandoMC608("Spengo tutti IO ", MODBUS.Comandi.SET_IO_MDB, 0, 3, 1000);
            }
            else if (STEP(ckB_TestIO.Checked, "GP OUT spenta"))
            {
                Step_Ceck(usB4702_1.IN[(int)INbit_ADV.GP_OUT] == false, "GP OUT spenta", "GP OUT sempre attiva !", 5, true);
            }
            else if (STEP(ckB_TestIO.Checked, "Abilito GP OUT"))
            {
                ComandoMC608("Abilito GP OUT", MODBUS.Comandi.SET_IO_MDB, 1, 3, 1000);
            }
            else if (STEP(ckB_TestIO.Checked, "Leggo GP OUT"))
            {
                Step_Ceck(usB4702_1.IN[(int)INbit_ADV.GP_OUT] == true, "Leggo GP OUT", "GP OUT non visto", 5, true);
            }
            else if (STEP(ckB_TestIO.Checked, "Spengo tutti IO "))
            {
                ComandoMC608("Spengo tutti IO ", MODBUS.Comandi.SET_IO_MDB, 0, 3, 1000);
            }
            else if (STEP(ckB_TestIO.Checked, "Pulse OUT spenta"))
            {
                Step_Ceck(usB4702_1.IN[(int)INbit_ADV.PULSE] == false, "Pulse OUT spenta", "Pulse OUT sempre attiva !", 5, true);
            }
            else if (STEP(ckB_TestIO.Checked, "Abilito Pulse OUT"))
            {
                ComandoMC608("Abilito Pulse OUT", MODBUS.Comandi.SET_IO_MDB, 4, 3, 1000);
            }
            else if (STEP(ckB_TestIO.Checked, "Pulse OUT attiva"))
            {
                Step_Ceck(usB4702_1.IN[(int)INbit_ADV.PULSE] == true, "Pulse OUT attiva", "Pulse OUT non vista !", 5, true);
            }
            else if (STEP(ckB_TestIO.Checked, "Spengo tutti IO "))
            {
                ComandoMC608("Spengo tutti IO ", MODBUS.Comandi.SET_IO_MDB, 0, 3, 1000);
            }
            else if (STEP(ckB_TestIO.Checked, "Freq OUT spenta"))
            {
                Step_Ceck(usB4702_1.IN[(int)INbit_ADV.FREQ] == false, "Freq OUT spenta", "Freq OUT sempre attiva !", 5, true);
            }
            else if (STEP(ckB_TestIO.Checked, "Abilito Freq OUT"))
            {
                ComandoMC608("Abilito Freq OUT", MODBUS.Comandi.SET_IO_MDB, 2, 3, 1000);
            }
            else if (STEP(ckB_TestIO.Checked, "Freq OUT attiva"))
            {
                Step_Ceck(usB4702_1.IN[(int)INbit_ADV.FREQ] == true, "Freq OUT attiva", "Freq OUT non vista !", 5, true);
            }
            else if (STEP(ckB_TestIO.Checked, "Spengo tutti IO "))
            {
                ComandoMC608("Spengo tutti IO ", MODBUS.Comandi.SET_IO_MDB, 0, 3, 1000);
            }
            #endregion

            #region Teste retroilluminazione
            else if (STEP())
            {
                // Backlight is set to 0 % and then 100 %, and each level is measured on DAQ
                // channel 2 over 4 consecutive ticks.
                ComandoMC608("Set Backlight 0 %", MODBUS.Comandi.SET_BCK, 0, 3, 1000);
            }
            else if (STEP())
            {
                Step_Ceck("Retroilluminazione OFF: ", AcquisizioneObj.Bckl, ParametriTest.BackL.Bck_OFF_min, ParametriTest.BackL.Bck_OFF_max, " 0 pt", 4, 5, true);
                BCK_OFF = media;   
            }
            else if (STEP())
            {
                ComandoMC608("Set Backlight 100%", MODBUS.Comandi.SET_BCK, 100, 3, 1000);
            }
            else if (STEP())//dalla versione 6 le misure vanno su differenziale
            {
                // The ON limits are the ONDiff limits shifted by BCK_OFF.
                Step_Ceck("Retroilluminazione ON: ", AcquisizioneObj.Bckl, BCK_OFF + ParametriTest.BackL.Bck_ONDiff_min, BCK_OFF + ParametriTest.BackL.Bck_ONDiff_max, " 0 pt",4, 5, true);
            }
            #endregion

            else if (STEP())
            {
                // Coil section. The open circuit checks the ICoil reading offset; a 130 ohm load
                // is used for positive and negative drive, 180 ohm for the limit check, and then
                // back to 130 ohm.
                ComandoADV("Apro circuito Bobine", OUTbit_ADV.CloseCoil, Disabilita, 3, true);
            }
            else if (STEP())
            {
                Step_TXT("Read Parametri Calibrazione");
                // Logs the calibration registers 1160-1195 before any change.
                if (MODBUS.Read(3, 1160, 1195, 3))
                {
                    Test_OK("\n\nKa main          :" + FlowMeter.Taratura.KA1_main.ToString(" 0.000") +
                            "\nKa align         :" + FlowMeter.Taratura.KA_Align.ToString(" 0.000") +
                            "\nOffset           :" + FlowMeter.Taratura.AlignOffset.ToString("0") +
                            "\nManual Offset    :" + FlowMeter.Taratura.ManualOffSet.ToString("0") );
                }
                else
                    Timeout_test("Erroe comunicazione MC608", 2, true);
            }
            else if (STEP())
            {
                // With the coil circuit open, the ICoil channel must read inside the offset
                // limits.
                Step_Ceck("Leggo OffSet Lettura ICOIL", AcquisizioneObj.I_Coil_raw, ParametriTest.ICoil.Offset_min, ParametriTest.ICoil.Offset_max, " 0 mA", 2, 5, true);
                AcquisizioneObj.I_Coil_offset = AcquisizioneObj.I_Coil_raw;
                AcquisizioneObj.I_Coil_offset = 0;
            }
            else if (STEP())
            {
                ComandoADV("Chido circuito Bobine", OUTbit_ADV.CloseCoil, Abilita, 3, true);
            }
            else if (STEP())
            {
                ComandoADV("Taratura a 130 ohm", OUTbit_ADV.R_Coil, Abilita, 3, true);
            }
            else if (STEP())
            {
                // Drive code 17 is used for the positive direction and 16 for the negative one.
                // Clearing the DAQ buffer makes the average start after the switch.
                ComandoMC608("SET Icoil + ", MODBUS.Comandi.CMD_ACT_COIL, 17, 3, 1000);
                I_Coil_125mA_POS = 0;
                usB4702_1.AzzeraBuffer_AN((byte)Analog_ADV.ICoil);
            }
            else if (STEP())
            {
                // Gives the average 2 s to fill.
                stepPausa(2000, "Media POS");
            }
            else if (STEP())
            {
                AppentTXT("   Coil: " + AcquisizioneObj.I_Coil_mA.ToString("#.00mA"));
                // With Align KA checked the configured limits apply; otherwise any current between
                // 40 and 250 mA passes.
                if (chBox_AlignKA.Checked)
                {
                    Step_Ceck("Leggo Corrente Bobine POS ", AcquisizioneObj.I_Coil_mA, ParametriTest.ICoil.ICoil_min, ParametriTest.ICoil.ICoil_max, "0.00 mA", 5, 8, true);
                }
                else
                {
                    Step_Ceck("Verifica Corrente Bobine POS --> ", AcquisizioneObj.I_Coil_mA, 40, 250, "0.00 mA", 5, 5, true);
                }
                // Stored on every tick of this step, so it ends up holding the sample that
                // completed the check.
                I_Coil_125mA_POS = AcquisizioneObj.I_Coil_mA;
            }
            else if (STEP())
            {
                ComandoMC608("SET Icoil -", MODBUS.Comandi.CMD_ACT_COIL, 16, 3, 1000);
                I_Coil_125mA_NEG = 0;
                usB4702_1.AzzeraBuffer_AN((byte)Analog_ADV.ICoil);
            }
            else if (STEP())
            {
                stepPausa(2000, "Media NEG");
            }
            else if (STEP())
            {
                AppentTXT("   Coil: " + AcquisizioneObj.I_Coil_mA.ToString("#.00mA"));
                if (chBox_AlignKA.Checked)
                {
                    Step_Ceck("Leggo Corrente Bobine NEG --> ", AcquisizioneObj.I_Coil_mA, ParametriTest.ICoil.ICoil_min, ParametriTest.ICoil.ICoil_max, "-0.00 mA", 5, 8, true);
                }
                else
                {
                    Step_Ceck("Verifico Corrente Bobine NEG --> ", AcquisizioneObj.I_Coil_mA, 40, 250, "0.00 mA", 5, 5, true);
                }
                I_Coil_125mA_NEG = AcquisizioneObj.I_Coil_mA;
            }
            else if (STEP(chBox_AlignKA.Checked, "Test a 180 ohm"))
            {
                if (DAQ_Connessa == DAQ.Connessa)
                {
                    ComandoADV("Test a 180 ohm", OUTbit_ADV.R_Coil, Disabilita, 3, true);
                }
            }
            else if (STEP(chBox_AlignKA.Checked, "Leggo Corrente Bobine"))
            {
                // At 180 ohm the current must stay within ICoilH_percMax percent of the negative
                // 130 ohm reading. Example: 125 mA and 10 % give 112.5 to 137.5 mA.
                Step_Ceck("Test limiti Corrente Bobine ", AcquisizioneObj.I_Coil_mA, I_Coil_125mA_NEG * (1 - ParametriTest.ICoil.ICoilH_percMax / 100.0f), I_Coil_125mA_NEG * (1 + ParametriTest.ICoil.ICoilH_percMax / 100.0f), "0.00 mA", 5, 8, true);
            }
            else if (STEP())
            {
                ComandoADV("Torno a 130 ohm", OUTbit_ADV.R_Coil, Abilita, 3, true);
            }
            else if (STEP())
            {
                // CMD_ACT_COIL 0 stops the coil drive.
                ComandoMC608("Spengo Bobine", MODBUS.Comandi.CMD_ACT_COIL, 0, 3, 1000);
            }
            else if (STEP())
            {
                // Mean of both directions; for example, 124 and 126 mA give 125 mA. It is stored
                // as ICoil_125mA for the alignment and later scales the flow readings. Messaggio
                // logs it and advances.
                I_Coil_125mA_MEDIA_PN = (I_Coil_125mA_NEG + I_Coil_125mA_POS) / 2;

                FlowMeter.Taratura.ICoil_125mA = I_Coil_125mA_MEDIA_PN; 
                Messaggio("Corrente BOBINE MEDIA --> " + I_Coil_125mA_MEDIA_PN.ToString(" #.00 mA") + "\n");
            }
            else if (STEP())
            {
                // Leaves test mode before the alignment commands.
                ComandoMC608("Exit test mode", MODBUS.Comandi.TEST_MODE, 0, 3, 1000);
            }
            else if (STEP(chBox_AlignKA.Checked, "Enable DAC Set 0"))
            {
                SetDAC16(0);
                Step_Ceck(true, "Enable DAC Set 0", "Erroe comunicazione Collaudo", 5, true);
            }
            else if (STEP(chBox_AlignKA.Checked, "Offset_test()"))
            {
                // Remembers this step so an out-of-range offset can restart here. The board gets
                // 10 s to answer.
                step_Offset = step;
                ComandoMC608("Offset_test()", MODBUS.Comandi.OFFS_KA, 136, 3, 10000);
            }
            else if (STEP(chBox_AlignKA.Checked, "Read risultato Offset"))
            {
                // Reads result registers 73-78. With sec_timeout 0, the first failed read ends the
                // test.
                Step_Ceck(MODBUS.Read(4, 73, 78, 3), "AlignOffset rilevato : " + MODBUS.Registri_CMD4.res_AlignOffset.Float_Modbus.ToString("F2"), "Erroe comunicazione Collaudo", 0, true);
            }
            else if (STEP(chBox_AlignKA.Checked, "Validità AlignOffset_test()"))
            {
                // LSB of res_Offset_KA_Align: 1 is valid; 2 is out of range, and the operator may
                // repeat from the offset command; any other value fails at once through
                // Timeout_test with 0 s.
                if (MODBUS.Registri_CMD4.res_Offset_KA_Align.LSB_Byte == 1)
                    Test_OK("AlignOffset_test() valido ");
                else
                    if (MODBUS.Registri_CMD4.res_Offset_KA_Align.LSB_Byte == 2)
                    {
                        AppentTXT("Offset Fuori range");
                        dr = MessageBox.Show("Offset Fuori range  Ripetere test?", "Errore Offset", MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
                        if (dr == DialogResult.No)
                        {
                            fine_test(false);
                        }
                        else
                        {
                            AppentTXT("Ripeto test offset");
                            timeout = 0;
                            step = step_Offset;
                        }
                    }
                    else
                        Timeout_test("Errore risultato", 0, true);
            }
            else if (STEP())
            {
                // Sets the alignment DAC value. Unlike the steps around it, this one runs even
                // when Align KA is unchecked.
                SetDAC16(ParametriTest.Simul.DAC_Allineamento);
                Step_Ceck(true, "Enable DAC Set " + ParametriTest.Simul.DAC_Allineamento.ToString(), "Erroe comunicazione Collaudo", 5, true);
            }
            else if (STEP(chBox_AlignKA.Checked, "Scrittura parametro Icoil "))
            {
                // Saved so a failed alignment can restart from this ICoil write.
                Step_mem = step;
                Step_TXT("Scrittura parametro Icoil " + FlowMeter.Taratura.ICoil_125mA.ToString(" 0.0 mA"));
                             
                mem_timeout = MODBUS.Read_Timeout;
                MODBUS.Read_Timeout = 2000; //Scrittura eeprom
                // Writes the mean coil current to registers 1196-1197 with a 2 s timeout; the
                // previous timeout is restored afterwards.
                if (MODBUS.write_fc16(1196, 1197, 3))
                    Test_OK("Scrittura parametro Icoil " + FlowMeter.Taratura.ICoil_125mA.ToString(" 0.0 mA"));
                else
                    Timeout_test("Erroe comunicazione MC608 ", 5, true);
                MODBUS.Read_Timeout = mem_timeout; 
                MODBUS.wait_EELoad();
            }
            else if (STEP(chBox_AlignKA.Checked, "AlignK_test()"))
            {
                // The alignment command gets 20 s to answer.
                ComandoMC608("AlignK_test(" + FlowMeter.Taratura.ICoil_125mA.ToString("0.00") + ")", MODBUS.Comandi.ALIGN_KA, 136, 3, 20000);
            }
            else if (STEP(chBox_AlignKA.Checked, "AlignK_test() eseguito"))
            {
                // MSB of res_Offset_KA_Align: 1 means done; 2 means ICoil out of range, so
                // ICoil_125mA is rewritten and the test repeats from Step_mem; 3 means ADC out of
                // range, so it repeats; any other value ends the test.
                MODBUS.Read(4, 73, 73, 3);

                if (MODBUS.Registri_CMD4.res_Offset_KA_Align.MSB_Byte == 1)
                    Test_OK("AlignK_test() eseguito");
                else
                    if (MODBUS.Registri_CMD4.res_Offset_KA_Align.MSB_Byte == 2)
                    {
                        AppentTXT("ICoil Fuori range , return : 2");

                        dr = MessageBox.Show("ICoil fuori range Ripetere test?", "AlignK_test()", MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
                        if (dr == DialogResult.No)
                        {
                            fine_test(false);
                        }
                        else
                        {
                            AppentTXT("Ripeto test");
                            MODBUS.write_fc16(MODBUS.Registri_CMD3_16.ICoil_125mA.address, MODBUS.Registri_CMD3_16.ICoil_125mA.address_end, 3);
                            MODBUS.wait_EELoad();
                            step = Step_mem;
                            timeout = 0;
                        }
                    }
                    else
                        if (MODBUS.Registri_CMD4.res_Offset_KA_Align.MSB_Byte == 3)
                        {
                            AppentTXT("ADC fuori range , return : 3");
                            dr = MessageBox.Show("ADC Fuori Range Ripetere test?", "AlignK_test()", MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
                            if (dr == DialogResult.No)
                            {
                                fine_test(false);
                            }
                            else
                            {
                                AppentTXT("Ripeto test AlignK_test");
                                step = Step_mem;
                                timeout = 0;
                            }
                        }
                        else
                        {
                            MessageBox.Show("Errore non riconosciuto");
                            fine_test(false);
                            return;
                        }
            }
            ///read Risultati allineamento
            else if (STEP())
            {
                richTextBox_step.SelectionColor = Color.Black;
                Step_TXT("Read Valori Allineamento");

                // Logs the calibration values after the alignment.
                if (MODBUS.Read(3, 1160, 1195, 3))
                {
                    Test_OK("\nKa main      :" + FlowMeter.Taratura.KA1_main.ToString(" 0.000") +
                            "\nKa Align       :" + FlowMeter.Taratura.KA_Align.ToString(" 0.000") +
                            "\nKa Offset      :" + FlowMeter.Taratura.AlignOffset.ToString("0") +
                            "\nManual Offset  :" + FlowMeter.Taratura.ManualOffSet.ToString("0"));
                }
                else
                    Timeout_test("Erroe comunicazione MC608", 5, true);
            }
            else if (STEP())
            {
                string msgDac = "Enable DAC Set " + ParametriTest.Simul.HI_DAC.ToString();
                // Flow check at the HI DAC setting; the LO setting below follows the same pattern.
                SetDAC16(ParametriTest.Simul.HI_DAC);
                Step_Ceck(true, msgDac, "Erroe comunicazione Collaudo", 5, true);
            }
            else if (STEP())
            {
                Step_TXT("CMD_ENTER_VERIFICATION");
                // Leaves test mode and enters verification without checking either answer, then
                // advances.
                ComandoMC608(MODBUS.Comandi.TEST_MODE, 0, 3, 1000);
                ComandoMC608(MODBUS.Comandi.CMD_ENTER_VERIFICATION, 0, 3, 1000);
                step++;
            }
            else if (STEP())
            {
                // Clears the HI samples and the NaN count, then pauses 2.5 s to let the reading
                // settle.
                bufferHI.Clear();
                ErroriLetturaPortata = 0;

                stepPausa(2500, "Assestamento misura");
            }
            else if (STEP())
            {
                // One flow sample per tick from Measure_m_s, scaled to the nominal coil current.
                // Example: 1.000 m/s read with a mean coil current of 120 mA and IcoilNominale 125
                // gives 0.960 m/s.
                float misura_portata = MODBUS.Registri_CMD4.Measure_m_s.Float_Modbus;
                misura_portata *= I_Coil_125mA_MEDIA_PN / (float)ParametriTest.Simul.IcoilNominale;

                // NaN readings are counted, not stored; the second one ends the test.
                if (!Single.IsNaN(misura_portata))
                    bufferHI.Add(misura_portata);
                else ErroriLetturaPortata++;
                if (ErroriLetturaPortata >= ErroriLetturaMax)
                    fine_test(false);

                if (!Single.IsNaN( misura_portata))
                    AppentTXT("   Read: " + misura_portata.ToString("#.000000"));
                else
                    AppentTXT("   Read: TIMEOUT COMUNICAZIONE !");

                // After 10 good samples the statistics are computed once and the step advances.
                // The next three checks use those fixed values, so an out-of-range value can only
                // fail after its timeout.
                if (bufferHI.Count >= campioniDeviazione)
                {
                    getStandardDeviation(bufferHI, ref mediaBuffer, ref deviazione, ref DeviazPerc);
                    step++;
                }
            }
            else if (STEP())
            {
                Step_Ceck(" Deviazione STD = ", (float)deviazione, 0, 100, " 0.0000", 1, 2, true);
            }
            else if (STEP())
            {
                // Relative spread must be within the HI percentage limits.
                Step_Ceck(" Deviaz HI % = ", (float)DeviazPerc,    ParametriTest.Simul.DevStd_HI_perc_min,
                                                                 ParametriTest.Simul.DevStd_HI_Perc_max,
                                                                 " 0.000", 1, 2, true);
            }
            else if (STEP())
            {
                // The mean flow must be within the HI limits on 2 ticks.
                Step_Ceck(" Media Portata HI = ", (float)mediaBuffer, ParametriTest.Simul.PortataHI_min, ParametriTest.Simul.PortataHI_max, " 0.000 m/s", 2, 8, true);
            }
            else if (STEP())
            {
                string msgDac = "Enable DAC Set " + ParametriTest.Simul.LO_DAC.ToString();
                SetDAC16(ParametriTest.Simul.LO_DAC);
                Step_Ceck(true, msgDac, "Erroe comunicazione Collaudo", 5, true);
            }
            else if (STEP())
            {
                // Same sampling and checks as the HI buffer, at the LO DAC setting.
                bufferLO.Clear();
                ErroriLetturaPortata = 0;

                stepPausa(2500, "Assestamento misura");
            }
            else if (STEP())
            {
                float misura_portata = MODBUS.Registri_CMD4.Measure_m_s.Float_Modbus;
                misura_portata *= I_Coil_125mA_MEDIA_PN / (float)ParametriTest.Simul.IcoilNominale;

                if (!float.IsNaN(misura_portata))
                    bufferLO.Add(misura_portata);
                else ErroriLetturaPortata++;

                if (ErroriLetturaPortata >= ErroriLetturaMax)
                    fine_test(false);

                if (!float.IsNaN(misura_portata))
                    AppentTXT("   Read: " + misura_portata.ToString("#.000000"));
                else
                    AppentTXT("   Read: TIMEOUT COMUNICAZIONE !");

                if (bufferLO.Count >= campioniDeviazione)
                {
                    getStandardDeviation(bufferLO, ref mediaBuffer, ref deviazione, ref DeviazPerc);
                    step++;
                }
            }
            else if (STEP())
            {
                Step_Ceck(" Deviazione STD = ", (float)deviazione, 0, 100, " 0.0000", 1, 2, true);
            }
            else if (STEP())
            {
                Step_Ceck(" Deviaz LO % = ", (float)DeviazPerc, ParametriTest.Simul.DevStd_LO_perc_min,
                                                                ParametriTest.Simul.DevStd_LO_Perc_max,
                                                                " 0.000", 1, 2, true);
            }
            else if (STEP())
            {
                Step_Ceck(" Media Portata media LO = ", (float)mediaBuffer, ParametriTest.Simul.PortataLO_min, ParametriTest.Simul.PortataLO_max, " 0.000 m/s", 1, 8, true);
            }
            else if (STEP(ckB_IRCom.Checked, "Abilito Comunicazione IrCOM"))
            {
                // Only the IrCOM module (version 0) needs the board switched to the IR port; other
                // modules skip this command.
                if (FlowMeter.GetIrVersion == 0)
                    ComandoMC608("Abilito Comunicazione IrCOM ", MODBUS.Comandi.CMD_SWITCH_COM, 1, 2, 800);
                else
                    step++;
            }
            else if (STEP(ckB_IRCom.Checked, "Test IrCOM / Irda"))
            {
                // Version 1 is probed with the IrDA ping over the COM ports, and anything else
                // with MODBUS reads at 76800 baud. The IrCOM check has a 0 s timeout, so one
                // failed scan ends the test.
                if (FlowMeter.GetIrVersion == 1)
                    Step_Ceck(Connetti_Irda(), "Connessione Irda... ", "Connessione Irda... ", 5, true);
                else
                    Step_Ceck(Connetti_IrCOM(), "Connessione IrCOM... ", "Connessione IrCOM... ",  0, true);
            }
            else if (STEP())
            {
                // All checks are done. fine_test(true) reports success unless a repair-mode
                // failure has set errore.
                fine_test(true);
            }       
            else if (STEP())
            {
                fine_test(true);
            }

            // The timer is re-enabled even after fine_test; end_test keeps later ticks idle.
            label_TEST.Refresh();
            timer_test.Enabled = true;
        }

        /// <summary>
        /// Computes the mean and the population standard deviation of the samples as sqrt(mean(x²)
        /// - mean²), plus the deviation as a percentage of the mean. Example: 1.0 and 3.0 give mean
        /// 2, mean of squares 5, deviation sqrt(5 - 4) = 1 and 50 %.
        /// </summary>
        private void getStandardDeviation(List<double> doubleList, ref double media, ref double deviation, ref double percent)
        {
            double avgAmnt = 0;

            foreach (double lValue in doubleList)
                avgAmnt += lValue;

            media = avgAmnt / doubleList.Count;

            double sumOfSquaresOfDifferences = 0;

            foreach (double val in doubleList)
                sumOfSquaresOfDifferences += val * val;

            double sumSdAvg = sumOfSquaresOfDifferences / doubleList.Count;

            deviation = Math.Sqrt(sumSdAvg - media*media);
            percent = deviation / media * 100;
        }

        /// <summary>
        /// True when this run assigned a new serial number. fine_test then restores I_Coil code 5
        /// instead of the code read at the start.
        /// </summary>
        private bool NuovaTaratura = true;

        /// <summary>
        /// Ends the run and records the outcome. In repair mode a failure only sets errore and
        /// skips to the next step, so the test continues. Otherwise polling and the timer stop, the
        /// I_Coil code is restored, the duration is logged, the result lines are coloured, a
        /// pass/fail marker is written to the board and the log is saved under Dir_report by serial
        /// number. Options and fixture outputs are then reset.
        /// </summary>
        private void fine_test(bool esito)
        {

            if (cB_Riparazione.Checked && esito == false)
            {
                errore = true;
                step++;
                return;
            }
            usB4702_1.PollingEnable = false;
            timer_test.Stop();
            timer_test.Enabled = false;
            end_test = true;

            // Reads the current I_Coil code; it is rewritten only when it differs from the target.
            MODBUS.Read(3, 1153, 1153, 4);
            if (NuovaTaratura)
                ICoil_Mem = 5;

            if (ICoil_Mem != FlowMeter.Bobine.I_Coil)
            {
                Step_TXT("Set ICoil partenza :"+ICoil_Mem.ToString());
                FlowMeter.Bobine.I_Coil = ICoil_Mem;
                MODBUS.Read_Timeout = 2000;
                if (MODBUS.write_fc16(1153, 1153, 3))
                    Test_OK("Scrittura parametro Icoil" + FlowMeter.Bobine.I_Coil.ToString());
                else
                    Timeout_test("Erroe comunicazione MC608", 2, true);
                MODBUS.wait_EELoad();
            }

            DateTime time_end = System.DateTime.Now;
            TimeSpan elapsed = time_end.Subtract(time_start);
            // Prints only the Minutes and Seconds components of the elapsed time.
            AppentTXT("\nDurata " + elapsed.Minutes.ToString("0 min") + ":" + elapsed.Seconds.ToString(" 0 sec") + "\n");

            if (esito == true && !errore)
            {
                // Index of the current line, taken before the result lines are appended, so the
                // whole result block gets coloured.
                int message_index = richTextBox_step.GetFirstCharIndexOfCurrentLine();
                Step_TXT("\n *** COLLAUDO OK  *** \n");
                AppentTXT(" ****  COLLAUDO OK **** \n");

                richTextBox_step.Select(message_index, richTextBox_step.TextLength - message_index);
                richTextBox_step.SelectionColor = Color.Green;
                label_TEST.BackColor = Color.LightGreen;
                // "COLL OK" or "-ERROR-" is written to the Convertitore registers as the board's
                // pass/fail marker.
                FlowMeter.Convertitore.Modello = "COLL OK";
                MODBUS.write_fc16(MODBUS.Registri_CMD3_16.Convertitore.address, MODBUS.Registri_CMD3_16.Convertitore.address_end, 3);
                richTextBox_step.SaveFile(Dir_report + FlowMeter.Convertitore.SN_Converitore.ToString() + "_OK.rtf");
            }
            else
            {
                int message_index = richTextBox_step.GetFirstCharIndexOfCurrentLine();
                Step_TXT("\n ***  COLLAUDO FALLITO  *** \n");
                AppentTXT("****  COLLAUDO FALLITO  **** \n");
                richTextBox_step.Select(message_index, richTextBox_step.TextLength - message_index);
                richTextBox_step.SelectionColor = Color.Red;
                label_TEST.BackColor = Color.Red;

                FlowMeter.Convertitore.Modello = "-ERROR-";
                MODBUS.write_fc16(MODBUS.Registri_CMD3_16.Convertitore.address, MODBUS.Registri_CMD3_16.Convertitore.address_end,3);
                richTextBox_step.SaveFile(Dir_report + FlowMeter.Convertitore.SN_Converitore.ToString() + "_ER.rtf");
            }
            label_TEST.Refresh();
            richTextBox_step.Refresh();

            timer_test.Enabled = false;
            timer_test.Stop();
            // Restores the default options, so a repair run doesn't leave the next full run with
            // checks disabled.
            chBox_AlignKA.Checked = true;
            chBox_4_20mA.Checked = true;
            ckB_TestIO.Checked = true;
            ckBox_Pulsanti.Checked = true;
            cB_Riparazione.Checked = false;
            usB4702_1.PollingEnable = true;
            usB4702_1.SetOUT((byte)0);
        }

        /// <summary>
        /// Appends a line to the log in the normal font and scrolls to it. It then searches the
        /// text from the start of the caret's line to the end for the last "OK" and "ERR", and
        /// paints them in the result font, green or red.
        /// </summary>
        private void AppentTXT(String txt)
        {
            int message_index = 0;

            richTextBox_step.SelectionColor = Color.Black;
            richTextBox_step.SelectionFont = fnt_test;
            richTextBox_step.AppendText("\n" + txt);
            message_index = richTextBox_step.GetFirstCharIndexOfCurrentLine();


            richTextBox_step.ScrollToCaret();

            int k = richTextBox_step.Find("OK", message_index, RichTextBoxFinds.Reverse);

            if (k != -1)
            {
                richTextBox_step.SelectionStart = k;
                richTextBox_step.SelectionFont = fnt_res;
                richTextBox_step.SelectionColor = Color.Green;
                richTextBox_step.SelectionLength = "OK".Length;
                richTextBox_step.DeselectAll();
            }

            int j = richTextBox_step.Find("ERR", message_index, RichTextBoxFinds.Reverse);

            if (j != -1)
            {
                richTextBox_step.SelectionStart = j;
                richTextBox_step.SelectionFont = fnt_res;
                richTextBox_step.SelectionColor = Color.Red;
                richTextBox_step.SelectionLength = "ERR".Length;
                richTextBox_step.DeselectAll();
            }
            // A trailing space is appended after the highlighted token.
            richTextBox_step.AppendText(" ");

            richTextBox_step.Refresh();

        }

        /// <summary>
        /// Shows and logs the pause, waits msec, then advances the step unconditionally.
        /// </summary>
        private void stepPausa(int msec, String msg)
        {
            Step_TXT(msg);
            AppentTXT("Pausa : " + msec.ToString() + " msec " + msg);
            Pausa(msec);
            step++;

        }
        /// <summary>
        /// Waits in 10 ms slices while pumping messages, so buttons such as STOP and pause still
        /// respond. msec is truncated to a multiple of 10, and values below 10 don't wait at all.
        /// </summary>
        private void Pausa(int msec)
        {
            int cicli = msec / 10;


            for (int i = 0; i < cicli; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }


        private void button_STOP_Click_1(object sender, EventArgs e)
        {
            // end_test is set first, and repair mode is cleared before fine_test(false), so the
            // call ends the run instead of skipping to the next step.
            end_test = true;
            AppentTXT("STOP Utente ERR");
            cB_Riparazione.Checked = false;
            fine_test(false);
        }

        private void button_ON_608_Click(object sender, EventArgs e)
        {
            if (DAQ_Connessa == DAQ.Connessa)
            {
                MC608_Alim(true);
            }
        }

        /// <summary>
        /// Switches board power through fixture output ON_608. ComandoADV advances step on success,
        /// which is why TEST can call this as a step.
        /// </summary>
        private void MC608_Alim(bool accendi)
        {
            if (DAQ_Connessa == DAQ.Connessa)
                ComandoADV("Alimento 608 AC", OUTbit_ADV.ON_608, accendi, 3,true);
        }
        private void button_OFF_608_Click(object sender, EventArgs e)
        {
            MC608_Alim(false);
        }



        /// <summary>
        /// Sends a raw MODBUS command to the board, stops the run and sets step to 0. START sets
        /// step back to step_start.
        /// </summary>
        private void button_EE_init_Click(object sender, EventArgs e)
        {
            AppentTXT("EEPromInit...");
            MODBUS.CMD_MC608(1665, 61,214,3);
            MessageBox.Show("Attendere reinizializzazione scheda e ripetere test");
            this.end_test = true;
            step = 0;
        }




        //----------------------------------------


        private bool ComandoMC608(String msg, MODBUS.Command_mdb _Objcomando, byte _valore, byte _ripetizioni,int timeout)
        {
            // Sends a board command with a per-call read timeout and advances on success. A
            // failure goes to Timeout_test with 0 s, which ends the test. The previous
            // MODBUS.Read_Timeout is restored, and the method always returns true.
            Step_TXT(msg);

            int mem_timeout = MODBUS.Read_Timeout;
            MODBUS.Read_Timeout = timeout;
            _Objcomando.Valore = _valore;
            if (MODBUS.SendCMD(_Objcomando, _ripetizioni))
            {
                Test_OK(msg);
            }
            else
            {
                if (!Timeout_test(msg, 0, true)) fine_test(false);
            }

            MODBUS.Read_Timeout = mem_timeout;
            return true;
        }
        /// <summary>
        /// Silent variant for buttons and multi-command steps. It waits 200 ms, sends the command,
        /// ignores the result and never changes step or the label.
        /// </summary>
        private bool ComandoMC608(MODBUS.Command_mdb _Objcomando, byte _valore, byte _ripetizioni, int timeout)
        {
            int mem_timeout = MODBUS.Read_Timeout;
            MODBUS.Read_Timeout = timeout;
            _Objcomando.Valore = _valore;
            Pausa(200);
            MODBUS.SendCMD(_Objcomando, _ripetizioni);
         

            MODBUS.Read_Timeout = mem_timeout;
            return true;
        }



        /// <summary>
        /// Logs a numbered line without OK/ERR and advances.
        /// </summary>
        private void Messaggio(String _msg)
        {
            AppentTXT(step + " " + _msg);
            step++;
        }

        ///COMANDI ADV
        private bool ComandoADV(String msg, OUTbit_ADV _bit, bool on_off, byte _ripetizioni, bool avanzaStep)
        {
            // Sets one fixture output, or clears all outputs for SpengoTutto, trying up to
            // _ripetizioni times 1 s apart. On success it waits 100 ms and calls Test_OK. When all
            // tries fail it logs ERR and ends the test. Without a DAQ it only logs and returns
            // false, leaving step unchanged.
            Step_TXT(msg);
            if (DAQ_Connessa == DAQ.Nessuna) {
                AppentTXT(step + " " + msg + "Err Comunicazione Collaudo ADV ERR");
                return false;            
            }

            for (int i = 0; i < _ripetizioni; i++)
            {
                if (_bit == OUTbit_ADV.SpengoTutto)
                {
                    if (usB4702_1.SetOUT((byte)0))
                    {
                        Pausa(100);
                        Test_OK(msg,avanzaStep);
                        return true;
                    }
                }
                else 
                    if (usB4702_1.SetOUTBit((byte)_bit, on_off))
                {
                    Pausa(100);
                    Test_OK(msg,avanzaStep);
                    return true;
                }
                Pausa(1000);
            }

            AppentTXT(step + " " + msg + " Comando fallito ERR");
            label_TEST.BackColor = Color.Red;
            fine_test(false);
            return false;
        }



        private void richTextBox_step_TextChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Copies the last polled board state onto the panel. GP IN, FREQ and S1..S4 are inverted,
        /// so their LEDs light when the board reports false.
        /// </summary>
        private void Aggiorna_MC608()
        {
            try
            {
                led_GP_IN.Active = !FlowMeter.DIGITAL_IO.GP_IN;
                led_GP_OUT.Active = FlowMeter.DIGITAL_IO.GP_OUT;
                led_Freq.Active = !FlowMeter.DIGITAL_IO.FREQ_OUT;
                led_pulse.Active = FlowMeter.DIGITAL_IO.PULSES_OUT;
                led_REED.Active = FlowMeter.DIGITAL_IO.REED;
                led_S1.Active = !FlowMeter.DIGITAL_IO.S1;
                led_S2.Active = !FlowMeter.DIGITAL_IO.S2;
                led_S3.Active = !FlowMeter.DIGITAL_IO.S3;
                led_S4.Active = !FlowMeter.DIGITAL_IO.S4;
                led_timer1.Active = FlowMeter.DIGITAL_IO.Timer1;
                led_timer2.Active = FlowMeter.DIGITAL_IO.Timer2;
                led_timer3.Active = FlowMeter.DIGITAL_IO.Timer3;
                led_Orologio.Active = FlowMeter.DIGITAL_IO.Orologio;
                led_REED.Refresh();
             
                label_V_PCB.Text = FlowMeter.Analogiche.Volt_PCB.ToString("0.00");
                label_T_PCB.Text = FlowMeter.Analogiche.Temp_PCB.ToString("0.00");
                label_V_DCDC.Text = FlowMeter.Analogiche.Volt_DCDC.ToString("0.00");
                label_Data.Text = FlowMeter.Orologio.Data;
                label_ora.Text = FlowMeter.Orologio.Ora;
                lb_Speed.Text = MODBUS.Registri_CMD4.Measure_m_s.Float_Modbus.ToString();
                led_RX.Active = false;
                led_RX.Refresh();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Turns the LEDs off on every path, exceptions included.
                led_RX.Active = false;
                led_RX.Refresh();
                led_TX.Active = false;
                led_TX.Refresh();
            }
        }


        private void StepTest_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The DAC's clock and data lines are driven by the DAQ's two analog outputs, 5 V for high
        /// and 0 V for low; chip select uses output bit CS_DAC.
        /// </summary>
        private void SetCLK(bool abilita)
        {
            if (abilita)
                usB4702_1.SetDAC0(5);
            else usB4702_1.SetDAC0(0);
        }
        private void SetDIN(bool abilita)
        {
            if (abilita)
                usB4702_1.SetDAC1(5);
            else usB4702_1.SetDAC1(0);
        }
        private void SetCS(bool abilita)
        {

            usB4702_1.SetOUTBit((byte)OUTbit_ADV.CS_DAC, abilita);


        }
        /// <summary>
        /// Bit-bangs a 16-bit word into the fixture DAC. It takes CS low, then sends bits 15 down
        /// to 0: data is set while the clock is low, and the clock rises 10 ms later. Finally data
        /// and clock go low and CS goes high. Each bit takes about 20 ms, so one write blocks the
        /// UI thread for about a third of a second. Example: 0x8001 drives data high only for the
        /// first and last bit.
        /// </summary>
        private void SetDAC16(UInt16 valore)
        {
            int wait = 10;
            SetCS(false);
            SetCLK(false);
            System.Threading.Thread.Sleep(wait);
            for (int i = 15; i >= 0; i--)
            {
                SetCLK(false);
                if ((valore & (1 << i)) > 0)
                    SetDIN(true);
                else
                    SetDIN(false);
                System.Threading.Thread.Sleep(wait);
                SetCLK(true);
                System.Threading.Thread.Sleep(wait);
            }
            SetDIN(false);
            SetCLK(false);
            System.Threading.Thread.Sleep(wait);
            SetCS(true);
        }

        /// <summary>
        /// Opens the USB DAQ and loads its COLL_MC608 settings from the pen drive. Test_OK here
        /// also advances step.
        /// </summary>
        private DAQ Connetti_DAQ()
        {
            if (usB4702_1.OpenDevice())
            {
                tabControl_DAQ.SelectedIndex = 1;
                Test_OK("Acquisizione ADV rilevata: USB");
                usB4702_1.CaricaImpostazioniDaPenDrive("COLL_MC608");                
                return DAQ.Connessa;
            }
            else
            {
                MessageBox.Show("Nessuna collaudo Rilevato");
                return DAQ.Nessuna;
            }


        }

        private void bt_Pausa_Click(object sender, EventArgs e)
        {
            // Toggles pausa; the button label changes between RIPRENDI and PAUSA.
            pausa = !pausa;
            if (pausa)
                bt_Pausa.Text = "RIPRENDI";
            else
                bt_Pausa.Text = "PAUSA";
        }

        #region pagina ADV
        private void bt_TestDAC_Click(object sender, EventArgs e)
        {
            // Alternates between entering test mode with coil drive 16 and leaving test mode.
            usB4702_1.SetOUTBit((byte)INbit_ADV.RS485_A, true);

            if (toggleDac)
            {
                ComandoMC608(MODBUS.Comandi.TEST_MODE, 1, 3, 1000);
                ComandoMC608(MODBUS.Comandi.CMD_ACT_COIL, 16, 3, 1000);
                bt_TestDAC.Text = "OFF";
            }
            else
            {
                ComandoMC608(MODBUS.Comandi.TEST_MODE, 0, 3, 1000);
                bt_TestDAC.Text = "ON";
            }
            toggleDac = !toggleDac;
        }

        private void bt_SET_DAC_Click(object sender, EventArgs e)
        {
            try
            {
                // Writes the typed value to the DAC. Text that isn't an integer from 0 to 65535 is
                // replaced by "ERR".
                SetDAC16(Convert.ToUInt16(tB_DAC.Text));
            }
            catch (Exception)
            {
                tB_DAC.Text = "ERR";
            }


        }

        private void led_4mA_Click(object sender, EventArgs e)
        {
            // Manual 0 % simulation, shown by the 4 mA LED: it switches on the 4-20 mA relay,
            // turns CC_4_20mA off, leaves test mode and starts the simulation. A second click
            // stops it. The three mA LEDs behave as a radio group.
            if (!led_4mA.Active)
            {
                usB4702_1.SetOUTBit((byte)OUTbit_ADV.Rele_4_20, true);
                usB4702_1.SetOUTBit((byte)OUTbit_ADV.CC_4_20mA, false);
                ComandoMC608(MODBUS.Comandi.TEST_MODE, 0, 3, 1000);
                Pausa(1000);
                ComandoMC608(MODBUS.Comandi.ENABLE_SIMUL, 0, 3, 1000);
                led_4mA.Active = true;
            }
            else
            {
                led_4mA.Active = false;
                ComandoMC608(MODBUS.Comandi.DISABLE_SIMUL, 0, 3, 1000);
            }


            led_12mA.Active = false;
            led_20mA.Active = false;
        }
        private void led_12mA_Click(object sender, EventArgs e)
        {

            // Same as the 4 mA LED, with 50 % simulated flow.
            if (!led_12mA.Active)
            {
                ComandoMC608(MODBUS.Comandi.TEST_MODE, 0, 3, 1000);
                usB4702_1.SetOUTBit((byte)OUTbit_ADV.Rele_4_20, true);
                usB4702_1.SetOUTBit((byte)OUTbit_ADV.CC_4_20mA, false);
                Pausa(1000);
                ComandoMC608("Simulazione Portata 50%", MODBUS.Comandi.ENABLE_SIMUL, 50, 3, 1000);
                led_12mA.Active = true;
            }
            else
            {
                ComandoMC608(MODBUS.Comandi.DISABLE_SIMUL, 0, 3, 1000);
                led_12mA.Active = false;
            }


            led_4mA.Active = false;
            led_20mA.Active = false;

        }

        private void led_20mA_Click(object sender, EventArgs e)
        {
            // Same as the 4 mA LED, with 100 % simulated flow.
            if (!led_20mA.Active)
            {
                ComandoMC608(MODBUS.Comandi.TEST_MODE, 0, 3, 1000);
                usB4702_1.SetOUTBit((byte)OUTbit_ADV.Rele_4_20, true);
                usB4702_1.SetOUTBit((byte)OUTbit_ADV.CC_4_20mA, false);
                Pausa(1000);
                ComandoMC608("Simulazione Portata 100%", MODBUS.Comandi.ENABLE_SIMUL, 100, 3, 1000);
                led_20mA.Active = true;
            }
            else
            {
                ComandoMC608(MODBUS.Comandi.DISABLE_SIMUL, 0, 3, 1000);
                led_20mA.Active = false;
            }

            led_4mA.Active = false;
            led_12mA.Active = false;
        }

        private void led_OFF_Coil_Click(object sender, EventArgs e)
        {
            // Manual coil drive in test mode: off, positive (17) or negative (16). Clearing the
            // ICoil buffer restarts the DAQ average for the new drive.
            led_OFF_Coil.Active = true;
            led_pos.Active = false;
            led_neg.Active = false;

            ComandoMC608(MODBUS.Comandi.TEST_MODE, 1, 3, 1000);
            usB4702_1.SetOUTBit((byte)INbit_ADV.RS485_A, true);

            ComandoMC608(MODBUS.Comandi.CMD_ACT_COIL, 0, 3, 1000);
            usB4702_1.AzzeraBuffer_AN((byte)Analog_ADV.ICoil);

        }

        private void led_pos_Click(object sender, EventArgs e)
        {
            led_OFF_Coil.Active = false;
            led_neg.Active = false;

            if (!led_pos.Active)
            {
                ComandoMC608(MODBUS.Comandi.TEST_MODE, 1, 3, 1000);
                usB4702_1.SetOUTBit((byte)INbit_ADV.RS485_A, true);

                ComandoMC608(MODBUS.Comandi.CMD_ACT_COIL, 17, 3, 1000);
                usB4702_1.AzzeraBuffer_AN((byte)Analog_ADV.ICoil);
                led_pos.Active = true;
            }
            else
            {
                ComandoMC608(MODBUS.Comandi.CMD_ACT_COIL, 0,  3, 1000);
                led_pos.Active = false;

            }
        }

        private void led_neg_Click(object sender, EventArgs e)
        {
            led_OFF_Coil.Active = false;
            led_pos.Active = false;
            if (!led_neg.Active)
            {
                ComandoMC608(MODBUS.Comandi.TEST_MODE, 1, 3, 1000);
                usB4702_1.SetOUTBit((byte)INbit_ADV.RS485_A, true);

                ComandoMC608(MODBUS.Comandi.CMD_ACT_COIL, 16, 3, 1000);
                usB4702_1.AzzeraBuffer_AN((byte)Analog_ADV.ICoil);
                led_neg.Active = true;
            }
            else
            {
                led_neg.Active = false;
                ComandoMC608(MODBUS.Comandi.CMD_ACT_COIL, 0, 3, 1000);
            }

        }

        private void bt_EN_Verifica_Click(object sender, EventArgs e)
        {
            // Same command pair as the verification step in TEST.
            ComandoMC608(MODBUS.Comandi.TEST_MODE, 0, 3, 1000);
            ComandoMC608(MODBUS.Comandi.CMD_ENTER_VERIFICATION, 0, 3, 1000);
        }

        #endregion

        private void bt_START_SoloTEST_Click(object sender, EventArgs e)
        {
            // Repair run: alignment is off, and failures are logged without stopping (see
            // fine_test).
            AppentTXT(" *****  VERIFICA o RIPARAZIONE  **** ");
            chBox_AlignKA.Checked = false;
            cB_Riparazione.Checked = true;
            START();
        }

        private void bt_SalvaReportSuFile_Click(object sender, EventArgs e)
        {
            // Suggests MC608_SN<serial>_<trimmed Matricola> as the file name.
            saveFileDialog_Report.FileName = "MC608_SN" + FlowMeter.Convertitore.SN_Converitore.ToString() + "_" + FlowMeter.Convertitore.Matricola.Trim();
            saveFileDialog_Report.DefaultExt = ".rtf";
            saveFileDialog_Report.Filter = "RTF Files (*.rtf)|*.rtf";
            dr = saveFileDialog_Report.ShowDialog();

            if (dr == DialogResult.OK)
            {
                richTextBox_step.SaveFile(saveFileDialog_Report.FileName);
            }
        }

        private void CaricaParametriTest()
        {
            // ParametriTest must already be non-null, because its runtime type selects the
            // serializer. This also shows the three simulation DAC values on the ADV page.
            using (TextReader s = new StreamReader(RootPenDrive + "\\" + Global.ParametriCollaudo_File))
            {
                XmlSerializer xs = new XmlSerializer(ParametriTest.GetType());
                ParametriTest = (Collaudo.ParametriCollaudo)xs.Deserialize(s);
                lb_Sim0.Text = ParametriTest.Simul.DAC_Zero.ToString();
                lb_SimMID.Text = ParametriTest.Simul.LO_DAC.ToString();
                lb_SimHIG.Text = ParametriTest.Simul.HI_DAC.ToString();
            }
        }

        private void SalvaParametriTest()
        {
            // Writes the current ParametriTest to the pen drive; StepTest_Shown calls it when no
            // parameter file exists.
            MessageBox.Show("File parametri non rilevato, sarà creato file con parametri di default");

            using (TextWriter s = new StreamWriter(RootPenDrive + "\\" + Global.ParametriCollaudo_File))
            {
                XmlSerializer xs = new XmlSerializer(ParametriTest.GetType());
                xs.Serialize(s, ParametriTest);
            }
        }

        private void CaricaSeriali()
        {
            // Seriali must already be non-null, because its runtime type selects the serializer.
            using (TextReader s = new StreamReader(RootPenDrive + "\\" + Global.SerialiCollaudo_File))
            {
                XmlSerializer xs = new XmlSerializer(Seriali.GetType());
                Seriali = (Collaudo.SerialNumber)xs.Deserialize(s);
            }

        }

        private void SalvaSeriali()
        {
            using (TextWriter s = new StreamWriter(RootPenDrive + "\\" + Global.SerialiCollaudo_File))
            {
                XmlSerializer xs = new XmlSerializer(Seriali.GetType());
                xs.Serialize(s, Seriali);
            }
        }

        /// <summary>
        /// Reloads the counter from the file, adds one and saves it before returning, so the file
        /// already holds the number handed out. Any exception returns 0.
        /// </summary>
        private uint IncrementaSeriale()
        {
            try
            {
                CaricaSeriali();
                Seriali.SN_Convertitore += 1;
                SalvaSeriali();
                return Seriali.SN_Convertitore;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Runs after the form is painted. It opens the DAQ, finds the configuration pen drive, and
        /// loads or creates the serial and parameter files. Without the DAQ or the pen drive, START
        /// and STOP are disabled.
        /// </summary>
        private void StepTest_Shown(object sender, EventArgs e)
        {
            this.Refresh();
            DAQ_Connessa = Connetti_DAQ();
            if (DAQ_Connessa == DAQ.Connessa)
            {
                RootPenDrive = Global.RecuperaRootPenDrive(Global.PenDriveCollaudoName);
                if (RootPenDrive == String.Empty)
                {
                    MessageBox.Show("Memoria interna e relativa configurazione e taratura non rilevata");
                    button_START_All.Enabled = false;
                    button_STOP.Enabled = false;
                    return;

                }
                usB4702_1.CaricaImpostazioniDaPenDrive("COLL_MC608");

                // A new instance is created first because the load and save methods call GetType()
                // on it.
                Seriali = new Collaudo.SerialNumber();

                if (!FileSystemFunzioni.FileEsistenzaVerificata(RootPenDrive + "\\" + Global.SerialiCollaudo_File))
                {
                    MessageBox.Show("File Seriali non rilevato, sarà creato file di default");
                    SalvaSeriali();
                }
                else
                    CaricaSeriali();

                ParametriTest = new Collaudo.ParametriCollaudo();
                if (!FileSystemFunzioni.FileEsistenzaVerificata(RootPenDrive + "\\" + Global.ParametriCollaudo_File))
                {
                    ParametriTest.DataCreazioneFile = DateTime.Now;
                    ParametriTest.SN_Collaudo = Seriali.SN_Collaudo;
                    SalvaParametriTest();
                }
                else
                {
                    CaricaParametriTest();
                    uint SN_test = ParametriTest.SN_Collaudo;
                    uint SN_Collaudo = Seriali.SN_Collaudo;
                }
            }
            else
            {

                button_START_All.Enabled = false;
                button_STOP.Enabled = false;
            }
        }



        private void bt_readCalibrazione_Click(object sender, EventArgs e)
        {
            // Reads and logs the calibration registers outside a run. Test_OK also increments step
            // and clears timeout.
            if (MODBUS.Read(3, 1160, 1195, 3))
            {
                Test_OK("\nKa main      :" + FlowMeter.Taratura.KA1_main.ToString(" 0.000") +
                        "\nKa Align       :" + FlowMeter.Taratura.KA_Align.ToString(" 0.000") +
                        "\nKa Offset      :" + FlowMeter.Taratura.AlignOffset.ToString("0") +
                        "\nManual Offset  :" + FlowMeter.Taratura.ManualOffSet.ToString("0"));
              
            }
            else
                Timeout_test("Erroe comunicazione MC608", 5, true);

        }

        #endregion

        /// <summary>
        /// Counts callbacks. On every maxCount-th call it resets the count and sets the
        /// AutoResetEvent passed as the state object.
        /// </summary>
        class StatusChecker
        {
            private int invokeCount;
            private int maxCount;

            public StatusChecker(int count)
            {
                invokeCount = 0;
                maxCount = count;
            }

            // This method is called by the timer delegate.
            public void CheckStatus(Object stateInfo)
            {
                // stateInfo must be an AutoResetEvent, or the cast throws.
                AutoResetEvent autoEvent = (AutoResetEvent)stateInfo;
                invokeCount++;

                if (invokeCount == maxCount)
                {
                    // Reset the counter and signal Main.
                    invokeCount = 0;
                    autoEvent.Set();
                }
            }
        }
    }
}
