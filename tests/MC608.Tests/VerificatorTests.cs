/*
 * Drives the verifier window against processes on the far side of socat pty pairs. ScatolaSimulata
 * starts a Python script as the sensor test box and gives the tests a state file to write
 * key=value lines into. BancoSimulato sets MC608_BANCO and starts the simulated converter.
 * VerificatorTests call FormVerificator's private methods by reflection to run the dry sensor test
 * and the timeout path. SBprotocolTests check frame building and parsing. BancoVerificatorTests
 * run the 4-20 mA and flow-simulation tests on the bench. RisultatiTest, MODBUS, FlowMeter and
 * SchedaSimulata are static, so the bench tests reset them first and share the "USB4702"
 * collection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MC608.VERIFICATOR;
using Xunit;
using Esito = MC608.VERIFICATOR.RisultatiTest.Esito;

namespace MC608.Tests
{
    /// <summary>
    /// La scatola di test del sensore (stubs/ScatolaTestSensore) all'altro capo di una coppia di pty di socat
    /// </summary>
    public class ScatolaSimulata : IDisposable
    {
        /// <summary>
        /// Porta is the end the form opens; Stato is the file path passed to the script, which the
        /// tests rewrite between runs.
        /// </summary>
        public readonly string Porta, Stato;
        private readonly Process socat, scatola;

        public ScatolaSimulata()
        {
            string cartella = Path.Combine(Path.GetTempPath(), "scatola_" + Path.GetRandomFileName());
            Directory.CreateDirectory(cartella);
            Porta = Path.Combine(cartella, "ttyFV");
            Stato = Path.Combine(cartella, "stato.txt");
            string lato = Path.Combine(cartella, "ttySB");
            socat = ConvertitoreSimulato.CoppiaPty(Porta, lato);
            // The path climbs four folders up from the test binaries to reach the stubs folder.
            string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/ScatolaTestSensore/scatola.py"));
            scatola = Process.Start(new ProcessStartInfo("python3", script + " " + lato + " " + Stato) { UseShellExecute = false });
            // The script gives no ready signal, so a fixed half-second wait stands in for one.
            Thread.Sleep(500);
        }

        public void Dispose()
        {
            // The box is stopped before socat; errors are swallowed so a process that has already
            // exited does not make Dispose fail.
            foreach (Process p in new[] { scatola, socat }) { try { p.Kill(); p.WaitForExit(); } catch (Exception) { } }
        }
    }

    public class VerificatorTests : IClassFixture<ScatolaSimulata>
    {
        private readonly ScatolaSimulata scatola;
        public VerificatorTests(ScatolaSimulata s) { scatola = s; }

        /// <summary>
        /// Reads a private instance field by name from the runtime type of o; it throws if the
        /// field is missing.
        /// </summary>
        internal static object Campo(object o, string nome) { return o.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o); }

        /// <summary>
        /// Test a secco come lo avvia il pulsante: comando di avvio, stato letto dal timer, risultati e limiti
        /// </summary>
        private static void TestSecco(FormVerificator f)
        {
            // The true argument starts the dry test, as the button does.
            f.GetType().GetMethod("StartTestSensor", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { true });
            System.Windows.Forms.Timer timer = (System.Windows.Forms.Timer)Campo(f, "timer_CheckStatus");
            Assert.True(timer.Enabled);                                      // avvio confermato dalla scatola
            // Waits at most 100 × 50 ms = 5 s, pumping messages so the timer ticks run on this
            // thread, and stops as soon as a tick disables the timer.
            for (int i = 0; i < 100 && timer.Enabled; i++) { Application.DoEvents(); Thread.Sleep(50); }
        }

        [Fact]
        public void TestSensoreASeccoConLaScatola()
        {
            File.WriteAllText(scatola.Stato, "durata=0.5\n");
            // The form is created and pumped on the xunit thread; its timer ticks run only through
            // the DoEvents loop in TestSecco.
            FormVerificator f = new FormVerificator(false);        // non mostrata: il suo Shown avvierebbe l'intera partenza
            SerialPort sp = (SerialPort)Campo(f, "serialPort_TestSensore");
            try
            {
                sp.PortName = scatola.Porta;
                sp.Open();
                // A ping answer is required before the test starts, so a box that never opened its
                // port fails here.
                Assert.True((bool)f.GetType().GetMethod("PingHWTestSensore", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null));

                TestSecco(f);
                // With only a duration in the state file, the box reports a 50 coil resistance and
                // the sensor passes.
                Assert.Equal(50f, RisultatiTest.Sensore.R_Coil);
                Assert.Equal(Esito.PASS_Verify, RisultatiTest.Sensore.Esito);

                // The same form and open port are reused for the second run, which reads the new
                // state.
                File.WriteAllText(scatola.Stato, "durata=0.5\nrl_ab=250\n");         // bobina fuori dai limiti (20-200)
                TestSecco(f);
                Assert.Equal(Esito.FAIL, RisultatiTest.Sensore.RL_AB);
                Assert.Equal("FAIL", ((Label)Campo(f, "lb_ResTestSensore")).Text);
            }
            finally { sp.Close(); f.Dispose(); }
        }

        [Fact]
        public void ScatolaMutaFinestraRiabilitata()
        {
            string cartella = Path.Combine(Path.GetTempPath(), "muta_" + Path.GetRandomFileName());
            Directory.CreateDirectory(cartella);
            // Nothing is attached to ttySB, so every command the form sends goes unanswered.
            Process muta = ConvertitoreSimulato.CoppiaPty(Path.Combine(cartella, "ttyFV"), Path.Combine(cartella, "ttySB"));   // nessuno all'altro capo
            bool abilitata = false;
            try
            {
                // Run on ThreadUI so the timeout MessageBox gets closed and its text collected; it
                // must be the only box that appears.
                Assert.Equal(new[] { "Timeout error" }, ThreadUI.Esegui(() =>
                {
                    FormVerificator f = new FormVerificator(false);
                    SerialPort sp = (SerialPort)Campo(f, "serialPort_TestSensore");
                    sp.PortName = Path.Combine(cartella, "ttyFV");
                    sp.Open();
                    try
                    {
                        f.GetType().GetMethod("StartTestSensor", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { true });
                        // Read while the form still exists, after StartTestSensor has returned
                        // from the timeout, to show the window was enabled again.
                        abilitata = f.Enabled;
                    }
                    finally { sp.Close(); f.Dispose(); }
                }).ToArray());
                Assert.True(abilitata);
            }
            finally { muta.Kill(); muta.WaitForExit(); }
        }
    }

    public class SBprotocolTests
    {
        [Fact]
        public void TramaControllata()
        {
            // Builds a Ping frame for address 1 with data byte 7; parsing it sets CMD_rx and
            // stores the frame in DataRX, where the data byte sits at index 4.
            byte[] t = SBprotocol.Trama(1, SBprotocol.CMD.Ping, 7);
            Assert.True(SBprotocol.DataRX_buf(t));
            Assert.Equal((byte)SBprotocol.CMD.Ping, SBprotocol.CMD_rx);
            Assert.Equal(7, SBprotocol.DataRX[4]);
            // The CRC was computed over the original 7, so the changed byte makes the check fail.
            t[4] = 8;                                                          // dato cambiato: CRC sbagliato
            Assert.False(SBprotocol.DataRX_buf(t));
            Assert.False(SBprotocol.DataRX_buf(new byte[] { 0x02, 1, 3, 32, 0, 0, 0 }));   // più corta della lunghezza dichiarata
        }
    }
}

namespace MC608.Tests
{
    /// <summary>
    /// Il banco del verificatore: il convertitore simulato e la scheda USB-4702 simulata cablati nella cartella MC608_BANCO
    /// </summary>
    public class BancoSimulato : IDisposable
    {
        public readonly ConvertitoreSimulato Convertitore;

        public BancoSimulato()
        {
            string banco = Path.Combine(Path.GetTempPath(), "banco_" + Path.GetRandomFileName());
            Directory.CreateDirectory(banco);
            // Set before the converter starts, so the child process already has it; Dispose clears
            // it before stopping the converter.
            Environment.SetEnvironmentVariable("MC608_BANCO", banco);          // lo eredita anche il processo del simulatore
            Convertitore = new ConvertitoreSimulato();
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("MC608_BANCO", null);
            Convertitore.Dispose();
        }
    }

    [Collection("USB4702")]
    public class BancoVerificatorTests : IClassFixture<BancoSimulato>
    {
        private readonly BancoSimulato banco;
        public BancoVerificatorTests(BancoSimulato b) { banco = b; }

        /// <summary>
        /// Calls a parameterless method, public or private, and returns its result, which is null
        /// for void methods.
        /// </summary>
        private static object Esegui(FormVerificator f, string metodo) { return f.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(f, null); }
        /// <summary>
        /// Parses the name into the nested StatoForm enum and sets ModoForm; an unknown name makes
        /// Enum.Parse throw.
        /// </summary>
        private static void Modo(FormVerificator f, string modo) { f.GetType().GetField("ModoForm", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, Enum.Parse(f.GetType().GetNestedType("StatoForm", BindingFlags.NonPublic | BindingFlags.Public), modo)); }

        /// <summary>
        /// La velocità che la lettura di fondo riporta dopo un test: 1.2 m/s è la misura vera del convertitore
        /// simulato, 0 vuol dire che è ancora in simulazione o in verifica, -5 che la lettura non è ripartita
        /// </summary>
        private static float VelocitaLetta()
        {
            // -5 goes in first, so any other value after about one second of pumping (50 × 20 ms)
            // must come from a fresh background read.
            MODBUS.Registri_CMD4.Measure_m_s.Float_Modbus = -5;
            for (int i = 0; i < 50; i++) { Application.DoEvents(); Thread.Sleep(20); }
            return MODBUS.Registri_CMD4.Measure_m_s.Float_Modbus;
        }

        /// <summary>
        /// Prove 4-20 mA e simulazione di portata come le avviano i pulsanti, con la lettura di fondo del convertitore
        /// </summary>
        [Fact]
        public void Prove4_20mAESimulazioneSulBanco()
        {
            // Resets the shared static state and points FlowMeter at the bench converter, slave 1,
            // before the form connects.
            Automation.BDaq.SchedaSimulata.Presente = true;
            Automation.BDaq.SchedaSimulata.UsciteDigitali = 0;
            FlowMeter.Reset();
            MODBUS.Reset();
            FlowMeter.COM_connesso = banco.Convertitore.Porta;
            FlowMeter.Slave_ID = 1;
            // The whole run happens on ThreadUI; the only MessageBox allowed is the DENIED shown
            // by the attempt in Consultazione mode.
            Assert.Equal(new[] { "DENIED" }, ThreadUI.Esegui(() =>
            {
                FormVerificator f = new FormVerificator(true);
                try
                {
                    IntPtr finestra = f.Handle;                                 // la lettura di fondo aggiorna la finestra con Invoke
                    // The result of ConnettiMC608 is not checked; the direct MODBUS read below
                    // must succeed instead.
                    Assert.True((bool)Esegui(f, "ConnettiVERIFICATOR"));
                    Esegui(f, "ConnettiMC608");
                    Assert.True(MODBUS.Read(3, 1000, 1111, 3));
                    Modo(f, "SulCampoNoRef");

                    ParametriVerificator parametri = (ParametriVerificator)VerificatorTests.Campo(f, "Parametri");
                    // With a minimum offset of 1 the measured offset falls outside the limits, so
                    // the test stops; the value is then put back to -0.1.
                    parametri.Para4_20mA.Offset_min = 1;                       // offset fuori dai limiti: il test si ferma
                    Esegui(f, "StartTest_4_20mA");
                    Assert.Equal(1.2f, VelocitaLetta(), 2);                     // e spegne la simulazione di portata
                    parametri.Para4_20mA.Offset_min = -0.1f;

                    Esegui(f, "StartTest_4_20mA");
                    // The 12 mA point must read 12 within 0.01.
                    Assert.Equal(12f, RisultatiTest.AnOut.I_12mA_read, 2);
                    Assert.Equal(Esito.PASS_Verify, RisultatiTest.AnOut.Esito);

                    Modo(f, "Consultazione");                                   // modo non ammesso: DENIED
                    Esegui(f, "simulazione");
                    Assert.Equal(1.2f, VelocitaLetta(), 2);
                    Modo(f, "SulCampoNoRef");

                    // The timer runs on the form's thread, so it fires only while simulazione
                    // pumps messages; it stops itself, so it clicks Cancel just once, about one
                    // second into the run.
                    Button annulla = (Button)((Form)VerificatorTests.Campo(f, "frm_Messaggi")).Controls.Find("bt_Cancel", true)[0];
                    System.Windows.Forms.Timer operatore = new System.Windows.Forms.Timer { Interval = 1000 };
                    operatore.Tick += (s, e) => { operatore.Stop(); annulla.PerformClick(); };
                    operatore.Start();
                    Esegui(f, "simulazione");                                    // fermato dall'operatore durante lo zero
                    Assert.Equal(1.2f, VelocitaLetta(), 2);

                    Esegui(f, "simulazione");
                    // Expected low and high readings are 1 and 3, each within 0.01.
                    Assert.Equal(1f, RisultatiTest.Simulazione.LO_read, 2);       // il DAC del banco a 36000 punti
                    Assert.Equal(3f, RisultatiTest.Simulazione.Hi_read, 2);
                    Assert.Equal(Esito.PASS_Verify, RisultatiTest.Simulazione.EmptyPype);   // uscita 3 spenta: tubo vuoto
                    Assert.Equal(Esito.PASS_Verify, RisultatiTest.Simulazione.Esito);
                }
                finally
                {
                    ((USB4702Control.USB4702_)VerificatorTests.Campo(f, "usB4702_1")).PollingEnable = false;
                    // Polling goes off first, and the half-second pump lets the last background
                    // read finish before the form and board are closed.
                    for (int i = 0; i < 25; i++) { Application.DoEvents(); Thread.Sleep(20); }
                    f.Close(); f.Dispose();
                }
            }));
        }
    }
}
