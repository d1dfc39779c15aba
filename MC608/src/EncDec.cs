using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace MC608
{
    /// <summary>
    /// Cifratura dei file firmware .enc: AES-256 CBC (PKCS7) con chiave e IV derivati dalla chiave
    /// di testo con PBKDF2 (Rfc2898, 1000 iterazioni, sale "MC608.enc")
    /// </summary>
    public class EncDec
    {
        private static readonly byte[] Sale = Encoding.ASCII.GetBytes("MC608.enc");

        public void Decrypt(string fileIn, string fileOut, string chiave)
        {
            using (Rfc2898DeriveBytes derivata = new Rfc2898DeriveBytes(chiave, Sale, 1000))
            using (Aes aes = Aes.Create())
            {
                aes.Key = derivata.GetBytes(32);
                aes.IV = derivata.GetBytes(16);
                using (FileStream ingresso = File.OpenRead(fileIn))
                using (CryptoStream cs = new CryptoStream(ingresso, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (FileStream uscita = File.Create(fileOut))
                    cs.CopyTo(uscita);
            }
        }
    }
}
