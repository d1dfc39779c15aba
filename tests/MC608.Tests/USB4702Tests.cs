/*
 * Checks the USB4702_ control against the SchedaSimulata board: analog conversion with gain,
 * offset and averaging, setting and reading back digital outputs and inputs, saving and reloading
 * the XML configuration, and behaviour when no board is present. Each test builds a new control on
 * the STA thread of ThreadUI through SuThreadUI, which closes it afterwards. The board state is
 * static and shared, so the constructor resets it and the "USB4702" collection keeps these tests
 * from running in parallel with the other classes that use the board. Apri opens the device and
 * turns polling off, so values change only when a test calls a Read method.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using Automation.BDaq;
using USB4702Control;
using Xunit;

namespace MC608.Tests
{
    /// <summary>Il controllo USB4702_ sulla scheda simulata dallo stand-in Automation.BDaq.</summary>
    [Collection("USB4702")]
    public class USB4702Tests
    {
        private USB4702_ scheda;

        /// <summary>
        /// xunit builds a new instance for every test, so each test starts from these values; the
        /// analog and digital inputs are not reset here, so each test sets the ones it reads.
        /// </summary>
        public USB4702Tests()
        {
            SchedaSimulata.Presente = true;
            SchedaSimulata.TipoConnessione = 0;
            SchedaSimulata.UsciteDigitali = 0;
        }

        /// <summary>
        /// Il controllo vive su un thread suo (ThreadUI)
        /// </summary>
        private List<string> SuThreadUI(Action prova)
        {
            // The control is created inside the thread so its handle belongs to that thread; the
            // returned list holds the MessageBox texts that ThreadUI read and closed meanwhile.
            return ThreadUI.Esegui(() =>
            {
                scheda = new USB4702_();
                try { prova(); } finally { scheda.Close(); }
            });
        }

        /// <summary>
        /// Calls the private handler named pulsante + "_Click" by reflection, with a null sender
        /// and EventArgs.Empty; it throws if the control has no such method.
        /// </summary>
        private static void Clic(object controllo, string pulsante) { controllo.GetType().GetMethod(pulsante + "_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(controllo, new object[] { null, EventArgs.Empty }); }

        private void Apri()
        {
            Assert.True(scheda.OpenDevice());
            // With polling on, background reads could overwrite AN_Convert or IN between the
            // test's own reads.
            scheda.PollingEnable = false;
        }

        [Fact]
        public void AnalogicheConvertiteConGainOffsetEMediate()
        {
            SuThreadUI(() =>
            {
                Apri();
                // Worked example: raw 1.0 V with gain 2 and offset 0.5 gives 1.0 * 2 + 0.5 = 2.5,
                // and 2.0 V gives 4.5; over two samples the mean is 3.5.
                scheda.Gain_2 = 2; scheda.Q2 = 0.5f; scheda.Medie2 = 2;
                SchedaSimulata.IngressiAnalogici[2] = 1.0;
                scheda.Read_AN();
                Assert.Equal(2.5, scheda.AN_Convert[2], 6);
                SchedaSimulata.IngressiAnalogici[2] = 2.0;
                scheda.Read_AN();
                Assert.Equal(4.5, scheda.AN_Convert[2], 6);
                Assert.Equal(3.5, scheda.AN_ConvMedia[2], 6);      // media di 1.0 e 2.0, convertita
                // After the reset only the new 2.0 V sample is in the mean, so the averaged value
                // equals the single conversion, 4.5.
                scheda.AzzeraMedia(2);
                scheda.Read_AN();
                Assert.Equal(4.5, scheda.AN_ConvMedia[2], 6);      // la media riparte dal campione nuovo
            });
        }

        [Fact]
        public void UscitaImpostataEAzzerataSiRilegge()
        {
            SuThreadUI(() =>
            {
                Apri();
                // Bit 3 on its own reads back as 0x08, and the OUT array mirrors the byte bit by
                // bit.
                Assert.True(scheda.SetOUTBit((byte)3, true));
                Assert.Equal(0x08, scheda.Read_OUT());
                Assert.True(scheda.OUT[3]);
                Assert.True(scheda.SetOUTBit((byte)3, false));
                Assert.Equal(0, scheda.Read_OUT());
                // 0x81 sets bits 0 and 7 only, so IN[1] stays false.
                SchedaSimulata.IngressiDigitali = 0x81;
                Assert.Equal(0x81, scheda.Read_IN());
                Assert.True(scheda.IN[0] && scheda.IN[7] && !scheda.IN[1]);
            });
        }

        [Fact]
        public void ConfigurazioneSalvataERicaricata()
        {
            List<string> messaggi = SuThreadUI(() =>
            {
                Apri();
                scheda.DirectoryName = Path.GetTempPath();
                // The random file name keeps separate runs from reading each other's saved
                // configuration.
                scheda.XML_name = "usb4702_" + Path.GetRandomFileName();
                scheda.IN3_name = "Pressostato";
                scheda.AN1_name = "Portata";
                scheda.SalvaImpostazioniSuPenDrive();
                // The names are overwritten first, so the asserts can only pass if the load really
                // restored the saved values.
                scheda.IN3_name = "x"; scheda.AN1_name = "y";
                Assert.True(scheda.CaricaImpostazioniDaFile());
                Assert.Equal("Pressostato", scheda.IN3_name);
                Assert.Equal("Portata", scheda.AN1_name);
                File.Delete(scheda.PathXML());
                // This folder is never created, so the save through the button has to fail.
                scheda.DirectoryName = Path.Combine(Path.GetTempPath(), "manca_" + Path.GetRandomFileName());
                Clic(scheda, "bt_Save");                                // cartella che non c'è: errore, non successo
            });
            // The error message has to name the missing folder, and the success text must not
            // appear.
            Assert.DoesNotContain("Config Salvata Correttamente", messaggi);
            Assert.Contains(messaggi, m => m.Contains("manca_"));
        }

        [Fact]
        public void SenzaSchedaNonSiConnette()
        {
            SuThreadUI(() =>
            {
                // Set inside the test; the constructor turns it back on for the next test.
                SchedaSimulata.Presente = false;
                Assert.False(scheda.OpenDevice());
                Assert.False(scheda.Connessa);
                Clic(scheda, "bt_CFG_DAQ");                             // la configurazione della scheda non si apre
                // The test passes as long as neither click throws, for this control and for the
                // library's USB4702, which the using block disposes.
                using (USB4702ControlLibrary.USB4702 libreria = new USB4702ControlLibrary.USB4702()) Clic(libreria, "bt_CFG_DAQ");
            });
        }
    }
}
