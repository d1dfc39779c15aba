using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Automation.BDaq;
using Xunit;

namespace MC608.Tests
{
    /// <summary>
    /// Il collaudo (StepTest) sul banco simulato: la sua macchina a passi con il timer, come la avvia START
    /// </summary>
    [Collection("USB4702")]
    public class CollaudoTests : IClassFixture<BancoSimulato>
    {
        private readonly BancoSimulato banco;
        public CollaudoTests(BancoSimulato b) { banco = b; }

        private static FieldInfo Campo(string nome) { return typeof(StepTest).GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance); }

        /// <summary>
        /// Collaudo con DAQ e convertitore connessi (niente in memoria) che parte dal passo indicato e si ferma prima di "fine"
        /// </summary>
        private string Esegui(byte da, byte fine, bool riparazione, Action<StepTest> prima = null)
        {
            SchedaSimulata.Presente = true;
            FlowMeter.Reset();
            MODBUS.Reset();
            FlowMeter.COM_connesso = banco.Convertitore.Porta;
            FlowMeter.Slave_ID = 1;
            string testo = null;
            Assert.Empty(ThreadUI.Esegui(() =>
            {
                StepTest s = new StepTest();
                try
                {
                    USB4702Control.USB4702_ daq = (USB4702Control.USB4702_)Campo("usB4702_1").GetValue(s);
                    IntPtr finestre = s.Handle, scheda = daq.Handle;                // il controllo aggiorna le letture con Invoke
                    Assert.True(daq.OpenDevice());
                    daq.PollingEnable = true;                                   // come START
                    Campo("DAQ_Connessa").SetValue(s, Enum.ToObject(Campo("DAQ_Connessa").FieldType, 1));
                    Campo("MC608_connessa").SetValue(s, true);
                    s.ParametriTest = new Collaudo.ParametriCollaudo();
                    ((CheckBox)Campo("cB_Riparazione").GetValue(s)).Checked = riparazione;
                    if (prima != null) prima(s);
                    Campo("step").SetValue(s, da);
                    System.Windows.Forms.Timer timer = (System.Windows.Forms.Timer)Campo("timer_test").GetValue(s);
                    timer.Start();
                    DateTime limite = DateTime.Now.AddSeconds(90);
                    while ((byte)Campo("step").GetValue(s) < fine && !(bool)Campo("end_test").GetValue(s) && DateTime.Now < limite)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    timer.Stop();
                    testo = ((RichTextBox)Campo("richTextBox_step").GetValue(s)).Text;
                    daq.PollingEnable = false;                                  // l'ultima lettura finisce prima di chiudere la scheda
                    for (int i = 0; i < 25; i++) { Application.DoEvents(); Thread.Sleep(20); }
                    daq.Close();
                }
                finally { s.Dispose(); }
            }));
            return testo;
        }

        [Fact]
        public void TuboVuotoIOERetroilluminazioneSulBanco()
        {
            // dal passo 54 (modo test) al 77 (retroilluminazione accesa)
            string testo = Esegui(54, 78, false);
            foreach (string atteso in new[] { "57 TUBO VUOTO OK", "60 TUBO PIENO OK", "64 Leggo GP OUT OK", "68 Pulse OUT attiva OK", "72 Freq OUT attiva OK", "77 Retroilluminazione ON:  2 pt OK" })
                Assert.Contains(atteso, testo);
        }

        [Fact]
        public void VCoreFuoriLimitiInRiparazione()
        {
            SchedaSimulata.IngressiAnalogici[0] = 2.5;                      // VCore fuori da 1.7-1.9 V
            string pen = Path.Combine(Path.GetTempPath(), "pen_" + Path.GetRandomFileName());
            Directory.CreateDirectory(pen);
            string seriali = Path.Combine(pen, "SerialiCollaudo.xml");
            File.WriteAllText(seriali, "<SerialNumber><SN_Convertitore>4711</SN_Convertitore></SerialNumber>");
            try
            {
                // fino al numero di serie (passo 13), letto dalla scheda e non da una connessione precedente
                string testo = Esegui(8, 14, true, s =>
                {
                    typeof(StepTest).GetField("RootPenDrive", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(s, pen);
                    s.Seriali = new Collaudo.SerialNumber();                    // come all'apertura con la pen drive
                });
                Assert.Contains("8 Test VCore 2.50V  min: 1.7  max: 1.9 ERR", testo);  // in riparazione il passo fallisce e si va avanti
                Assert.Contains("13 Ricollaudo : 123456 OK", testo);          // la scheda numerata tiene il suo numero
                Assert.Contains("<SN_Convertitore>4711</SN_Convertitore>", File.ReadAllText(seriali));
            }
            finally { SchedaSimulata.IngressiAnalogici[0] = 0; }
        }
    }

    public class SerialiCollaudoTests
    {
        /// <summary>
        /// Il contatore dei numeri di serie sulla pen drive: letto, incrementato e riscritto; senza file vale 0
        /// </summary>
        [Fact]
        public void ContatoreIncrementatoSullaPenDrive()
        {
            StepTest s = (StepTest)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(StepTest));
            string pen = Path.Combine(Path.GetTempPath(), "pen_" + Path.GetRandomFileName());
            Directory.CreateDirectory(pen);
            typeof(StepTest).GetField("RootPenDrive", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(s, pen);
            MethodInfo incrementa = typeof(StepTest).GetMethod("IncrementaSeriale", BindingFlags.NonPublic | BindingFlags.Instance);
            s.Seriali = new Collaudo.SerialNumber();
            Assert.Equal(0u, incrementa.Invoke(s, null));                      // file dei seriali mancante
            s.Seriali = new Collaudo.SerialNumber { SN_Convertitore = 41 };
            typeof(StepTest).GetMethod("SalvaSeriali", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(s, null);
            Assert.Equal(42u, incrementa.Invoke(s, null));
            Assert.Equal(43u, incrementa.Invoke(s, null));
            Assert.Contains("<SN_Convertitore>43</SN_Convertitore>", File.ReadAllText(Path.Combine(pen, "SerialiCollaudo.xml")));
        }
    }
}
