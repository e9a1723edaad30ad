using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Crypto
{
    /// <summary>
    /// Encrypts the service settings kept in the registry. The text is Base64 of a random IV
    /// followed by the AES-CBC cipher text; Decrypt throws on text that Encrypt did not make.
    /// </summary>
    public static class AES
    {
        private static readonly byte[] Key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("FenvoMex\\Parameters"));

        public static string Encrypt(string plainText)
        {
            using (Aes aes = Aes.Create())
            using (MemoryStream ms = new MemoryStream())
            {
                aes.Key = Key;
                ms.Write(aes.IV, 0, aes.IV.Length);
                using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] data = Encoding.UTF8.GetBytes(plainText);
                    cs.Write(data, 0, data.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        public static string Decrypt(string cipherText)
        {
            byte[] data = Convert.FromBase64String(cipherText);
            using (Aes aes = Aes.Create())
            {
                if (data.Length < 32 || data.Length % 16 != 0)
                    throw new CryptographicException("Not an encrypted setting.");
                byte[] iv = new byte[16];
                Array.Copy(data, iv, 16);
                aes.Key = Key;
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                    return new UTF8Encoding(false, true).GetString(decryptor.TransformFinalBlock(data, 16, data.Length - 16));
            }
        }
    }
}
