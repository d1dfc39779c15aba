/*
 * Exercises RisultatiTest's group verdicts, EncDec decryption, WebUpdateService version checks
 * against a local Python stub and BootLoader.Avvia's firmware file-name checks. RisultatiTest and
 * FlowMeter hold static state, so each test calls an Init_ or Reset method before setting its
 * fields. The update test routes the default web proxy to the stub and restores it in a finally
 * block. The bootloader test reaches Avvia by reflection and runs it through ThreadUI, which
 * collects the message boxes it shows.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;
using MC608.VERIFICATOR;
using Xunit;
using Esito = MC608.VERIFICATOR.RisultatiTest.Esito;

namespace MC608.Tests
{
    public class RisultatiTestTests
    {
        [Fact]
        public void EsitoDelGruppo()
        {
            // Init_ICoil clears the static group, so values left by other tests cannot leak into
            // these assertions.
            RisultatiTest.Init_ICoil();
            RisultatiTest.ICoil.Pos = Esito.PASS_Verify; RisultatiTest.ICoil.Neg = Esito.PASS_Def;
            // Pos and Neg pass but Zero keeps its initial value, so the verdict computed here is
            // still pending.
            RisultatiTest.Res_ICoil();
            Assert.Equal(Esito.DaEseguire, RisultatiTest.ICoil.Esito);        // manca lo zero
            RisultatiTest.ICoil.Zero = Esito.PASS_Verify;
            // All three parts are now set, mixing PASS_Verify and PASS_Def, and the group verdict
            // comes out as PASS_Def.
            RisultatiTest.Res_ICoil();
            Assert.Equal(Esito.PASS_Def, RisultatiTest.ICoil.Esito);
            RisultatiTest.ICoil.Zero = Esito.FAIL;
            // One failing part is enough to fail the group; the check uses the text form EsitoTxt.
            RisultatiTest.Res_ICoil();
            Assert.Equal("FAIL", RisultatiTest.ICoil.EsitoTxt);
        }

        [Fact]
        public void TestSensoreBagnatoSenzaElettrodi()
        {
            RisultatiTest.Init_Sensore();
            RisultatiTest.Sensore.RL_AB = Esito.PASS_Verify; RisultatiTest.Sensore.RH_AC = Esito.PASS_Verify;
            // The same two passing results are judged by both rules: the wet rule accepts them,
            // while the dry rule recomputes the group and leaves it pending.
            RisultatiTest.Res_Sensor_Wet();
            Assert.Equal(Esito.PASS_Verify, RisultatiTest.Sensore.Esito);
            RisultatiTest.Res_Sensor_Dry();
            Assert.Equal(Esito.DaEseguire, RisultatiTest.Sensore.Esito);      // a secco servono gli elettrodi
        }

        [Fact]
        public void IOConFrequenzaNonProvata()
        {
            RisultatiTest.Init_IO();
            // Sets all four GP_IN and GP_OUT results to PASS_Verify in one chained assignment.
            RisultatiTest.IO.GP_IN_on = RisultatiTest.IO.GP_IN_off = RisultatiTest.IO.GP_OUT_on = RisultatiTest.IO.GP_OUT_off = Esito.PASS_Verify;
            RisultatiTest.IO.GP_PULSE_on = RisultatiTest.IO.GP_PULSE_off = Esito.PASS_Verify;
            RisultatiTest.Res_IO();
            Assert.Equal(Esito.PASS_Verify, RisultatiTest.IO.Esito);          // alimentazione diversa da 0: frequenza non provata
            // Once the frequency parts are set, a single FAIL among them turns the whole IO group
            // to FAIL.
            RisultatiTest.IO.GP_FREQ_Off = Esito.PASS_Verify; RisultatiTest.IO.GP_FREQ_on = Esito.FAIL;
            RisultatiTest.Res_IO();
            Assert.Equal(Esito.FAIL, RisultatiTest.IO.Esito);
        }
    }

    public class FirmwareTests
    {
        [Fact]
        public void FileEncDecifrato()
        {
            byte[] firmware = Encoding.ASCII.GetBytes(":10000000FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF00\n:00000001FF\n");
            // GetTempFileName creates both files empty; the test writes and overwrites them and
            // does not delete them.
            string enc = Path.GetTempFileName(), hex = Path.GetTempFileName();
            // il formato dei file .enc: AES-256 CBC, chiave e IV da PBKDF2 della chiave di testo
            using (Rfc2898DeriveBytes d = new Rfc2898DeriveBytes("chiave di prova", Encoding.ASCII.GetBytes("MC608.enc"), 1000))
            using (Aes aes = Aes.Create())
            {
                // Rfc2898DeriveBytes continues its output stream on each GetBytes call, so the key
                // is the first 32 bytes and the IV the next 16; Decrypt must derive them in the
                // same order, with the same salt and 1000 iterations.
                aes.Key = d.GetBytes(32); aes.IV = d.GetBytes(16);
                // Aes.Create defaults to CBC with PKCS7 padding, so the .enc file is the padded
                // ciphertext with nothing prepended.
                File.WriteAllBytes(enc, aes.CreateEncryptor().TransformFinalBlock(firmware, 0, firmware.Length));
            }
            new EncDec().Decrypt(enc, hex, "chiave di prova");
            // The decrypted output must equal the plaintext byte for byte, padding removed.
            Assert.Equal(firmware, File.ReadAllBytes(hex));
            // ThrowsAny also accepts subclasses of CryptographicException, which is what a wrong
            // key produces when the padding check fails.
            Assert.ThrowsAny<CryptographicException>(() => new EncDec().Decrypt(enc, hex, "altra chiave"));
        }
    }
}

namespace MC608.Tests
{
    public class AggiornamentiTests
    {
        /// <summary>
        /// Il server degli aggiornamenti di stubs/aggiornamenti, raggiunto come proxy dal WebClient del programma
        /// </summary>
        [Fact]
        public void DatiDelServerEConfrontoVersioni()
        {
            // Climbs four directories from the test output folder, so the path depends on the
            // build output depth.
            string server = System.IO.Path.GetFullPath(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/aggiornamenti/server.py"));
            // Needs python3 on the PATH; port 8609 must match the proxy set just below.
            System.Diagnostics.Process p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("python3", "\"" + server + "\" 8609") { UseShellExecute = false });
            // Every request that uses the default proxy reaches the stub, whatever host the
            // program asks for.
            System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("127.0.0.1", 8609);
            // The finally block kills the stub and clears the proxy even when an assertion fails,
            // so later tests do not go through a dead proxy.
            try
            {
                bool letti = false;
                // Polls up to 50 times at 100 ms (about 5 s) while the stub process starts
                // listening, and stops at the first successful read.
                for (int i = 0; i < 50 && !letti; i++) { System.Threading.Thread.Sleep(100); letti = WebUpdateService.Instance.GetServerData("1.0.0.0"); }
                Assert.True(letti);                                                   // SOFTWARE_MC608;1.1;...;FIRMWARE_MC608;6.3.41
                Assert.Equal(WebUpdateService.UpdateState.NewVerisonAvaiable, WebUpdateService.Instance.CheckSoftwareUpdate());
                // A local version equal to the server's software version counts as Updated, not as
                // a new version.
                Assert.True(WebUpdateService.Instance.GetServerData("1.1.0.0"));
                Assert.Equal(WebUpdateService.UpdateState.Updated, WebUpdateService.Instance.CheckSoftwareUpdate());
                FlowMeter.Reset();
                Assert.Equal(WebUpdateService.UpdateState.Updated, WebUpdateService.Instance.CheckFirmwareUpdate());   // nessun convertitore letto
                // Firmware 3.40 is older than the server's 3.41, so an update is offered; setting
                // revision 41 makes them equal and gives Updated.
                FlowMeter.Release_FW.Versione = 3; FlowMeter.Release_FW.Revisione = 40;
                Assert.Equal(WebUpdateService.UpdateState.NewVerisonAvaiable, WebUpdateService.Instance.CheckFirmwareUpdate());
                FlowMeter.Release_FW.Revisione = 41;
                Assert.Equal(WebUpdateService.UpdateState.Updated, WebUpdateService.Instance.CheckFirmwareUpdate());
            }
            finally { p.Kill(); System.Net.WebRequest.DefaultWebProxy = null; }
        }
    }
}

namespace MC608.Tests
{
    public class NomeFirmwareTests
    {
        /// <summary>
        /// BootLoader.Avvia su un thread suo; i messaggi che mostra si leggono e si chiudono da qui
        /// </summary>
        private static string Avvia(string file)
        {
            // BootLoader is looked up by name in the program assembly, and Invoke with a null
            // target calls Avvia as a static method.
            System.Reflection.MethodInfo avvia = typeof(WebUpdateService).Assembly.GetType("MC608.BootLoader").GetMethod("Avvia");
            // Each shown message gets a trailing ";", so the whole sequence is compared as one
            // string, and no messages give an empty string.
            return string.Concat(ThreadUI.Esegui(() => avvia.Invoke(null, new object[] { file, "COM1", "AVVIO", true })).ConvertAll(m => m + ";"));
        }

        [Fact]
        public void FileFirmwareConNomeSbagliatoRifiutato()
        {
            FlowMeter.Reset();
            // The converter is set to hardware 6 and firmware 3.40, the reference for every file
            // name below.
            FlowMeter.Release_HW.Versione = 6; FlowMeter.Release_FW.Versione = 3; FlowMeter.Release_FW.Revisione = 40;
            Assert.Equal("Firmware error not for MC608;", Avvia("/tmp/FW608.6.3.41.hex"));
            Assert.Equal("Firmware file name error;", Avvia("/tmp/MC608.6.hex"));     // parti mancanti nel nome
            // Hardware part 5 differs from the converter's 6.
            Assert.Equal("Release HW error;", Avvia("/tmp/MC608.5.3.41.hex"));
            // Version 2 is lower than 3; in the next case the version matches but revision 39 is
            // lower than 40.
            Assert.Equal("Downgrade not permitted, Version error;", Avvia("/tmp/MC608.6.2.99.hex"));
            Assert.Equal("Downgrade not permitted, Revision error;", Avvia("/tmp/MC608.6.3.39.hex"));
            // nome giusto: nessun rifiuto; la porta COM1 non si apre, il reset non passa e si chiede di avviare il bootloader
            Assert.Equal("AVVIO;", Avvia("/tmp/MC608.6.3.41.hex"));
        }
    }
}
