using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Cysalix.Common.Encryption
{
    /// <summary>
    /// Encrypts settings such as connection strings for the configuration files: AES with a key
    /// derived from a fixed phrase, the random IV stored in front of the cipher text, Base64 text.
    /// </summary>
    public static class EncryptionHelper
    {
        private const string passPhrase = "Cysalix.Common.Encryption";
        private static readonly byte[] salt = Encoding.UTF8.GetBytes("Cysalix.Common.Settings");

        public static string Encrypt(string clearText)
        {
            if (clearText == null) return null;
            using (Aes aes = createAes())
            {
                aes.GenerateIV();
                using (var stream = new MemoryStream())
                {
                    stream.Write(aes.IV, 0, aes.IV.Length);
                    using (var crypto = new CryptoStream(stream, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] data = Encoding.UTF8.GetBytes(clearText);
                        crypto.Write(data, 0, data.Length);
                    }
                    return Convert.ToBase64String(stream.ToArray());
                }
            }
        }

        /// <summary>
        /// Undoes Encrypt; text that Encrypt did not produce throws a FormatException or a
        /// CryptographicException.
        /// </summary>
        public static string Decrypt(string cipherText)
        {
            if (string.IsNullOrEmpty(cipherText)) return cipherText;
            byte[] data = Convert.FromBase64String(cipherText);
            using (Aes aes = createAes())
            {
                var iv = new byte[aes.BlockSize / 8];
                if (data.Length < iv.Length) throw new CryptographicException("The text is not encrypted.");
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                using (var crypto = new CryptoStream(new MemoryStream(data, iv.Length, data.Length - iv.Length), aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (var reader = new StreamReader(crypto, Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        private static Aes createAes()
        {
            Aes aes = Aes.Create();
            using (var keyBytes = new Rfc2898DeriveBytes(passPhrase, salt, 1000))
            {
                aes.Key = keyBytes.GetBytes(32);
            }
            return aes;
        }
    }
}
