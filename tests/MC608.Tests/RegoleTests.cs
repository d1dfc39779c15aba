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
            RisultatiTest.Init_ICoil();
            RisultatiTest.ICoil.Pos = Esito.PASS_Verify; RisultatiTest.ICoil.Neg = Esito.PASS_Def;
            RisultatiTest.Res_ICoil();
            Assert.Equal(Esito.DaEseguire, RisultatiTest.ICoil.Esito);        // manca lo zero
            RisultatiTest.ICoil.Zero = Esito.PASS_Verify;
            RisultatiTest.Res_ICoil();
            Assert.Equal(Esito.PASS_Def, RisultatiTest.ICoil.Esito);
            RisultatiTest.ICoil.Zero = Esito.FAIL;
            RisultatiTest.Res_ICoil();
            Assert.Equal("FAIL", RisultatiTest.ICoil.EsitoTxt);
        }

        [Fact]
        public void TestSensoreBagnatoSenzaElettrodi()
        {
            RisultatiTest.Init_Sensore();
            RisultatiTest.Sensore.RL_AB = Esito.PASS_Verify; RisultatiTest.Sensore.RH_AC = Esito.PASS_Verify;
            RisultatiTest.Res_Sensor_Wet();
            Assert.Equal(Esito.PASS_Verify, RisultatiTest.Sensore.Esito);
            RisultatiTest.Res_Sensor_Dry();
            Assert.Equal(Esito.DaEseguire, RisultatiTest.Sensore.Esito);      // a secco servono gli elettrodi
        }
    }

    public class FirmwareTests
    {
        [Fact]
        public void FileEncDecifrato()
        {
            byte[] firmware = Encoding.ASCII.GetBytes(":10000000FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF00\n:00000001FF\n");
            string enc = Path.GetTempFileName(), hex = Path.GetTempFileName();
            // il formato dei file .enc: AES-256 CBC, chiave e IV da PBKDF2 della chiave di testo
            using (Rfc2898DeriveBytes d = new Rfc2898DeriveBytes("chiave di prova", Encoding.ASCII.GetBytes("MC608.enc"), 1000))
            using (Aes aes = Aes.Create())
            {
                aes.Key = d.GetBytes(32); aes.IV = d.GetBytes(16);
                File.WriteAllBytes(enc, aes.CreateEncryptor().TransformFinalBlock(firmware, 0, firmware.Length));
            }
            new EncDec().Decrypt(enc, hex, "chiave di prova");
            Assert.Equal(firmware, File.ReadAllBytes(hex));
            Assert.ThrowsAny<CryptographicException>(() => new EncDec().Decrypt(enc, hex, "altra chiave"));
        }
    }
}
