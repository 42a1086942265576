using System;
using System.Security.Cryptography;
using System.Text;
using BrariVan.Core.Configuration;

namespace BrariVan.Utility.Encryption
{
    /// <summary>
    /// Encrypts data (AES) and derives component passwords (HMAC-SHA256 of the name) with the key kept in
    /// config/Security.xml.
    /// </summary>
    public static class ComponentEncryption
    {
        private static byte[] Key
        {
            get
            {
                ConfigurationSection section = RampComponentConfiguration.GetComponentConfiguration("Security");
                return Convert.FromBase64String(section.GetStringParameterValue("EncryptionKey", true));
            }
        }

        /// <summary>
        /// AES encryption of the text; the result is the random IV followed by the cipher text, in base 64.
        /// </summary>
        public static string EncryptData(string data)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = Key;
                aes.GenerateIV();
                byte[] cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(data), aes.IV);
                byte[] result = new byte[aes.IV.Length + cipher.Length];
                aes.IV.CopyTo(result, 0);
                cipher.CopyTo(result, aes.IV.Length);
                return Convert.ToBase64String(result);
            }
        }

        public static string CreateComponentPassword(string name)
        {
            using (HMACSHA256 hmac = new HMACSHA256(Key))
            {
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(name)));
            }
        }
    }
}
