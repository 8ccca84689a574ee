using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;

namespace VMCommon
{
    /// <summary>
    /// Enciphers each field between separators on its own (AES, Base64 text) and joins the results
    /// with the same separator, so Decrypt(...).Split(separator) gives the fields back.
    /// </summary>
    public static class VMStringCipher
    {
        static readonly byte[] cipherKey = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(typeof(VMStringCipher).FullName));

        public static string Encrypt(string text, string separator)
        {
            return string.Join(separator, text.Split(new string[] { separator }, StringSplitOptions.None).Select(EncryptField));
        }

        public static string Decrypt(string text, string separator)
        {
            return string.Join(separator, text.Split(new string[] { separator }, StringSplitOptions.None).Select(DecryptField));
        }

        static string EncryptField(string field)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = cipherKey;
                byte[] plain = Encoding.UTF8.GetBytes(field);
                byte[] body = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
                return Convert.ToBase64String(aes.IV.Concat(body).ToArray());
            }
        }

        static string DecryptField(string field)
        {
            byte[] data = Convert.FromBase64String(field);
            using (Aes aes = Aes.Create())
            {
                aes.Key = cipherKey;
                aes.IV = data.Take(16).ToArray();
                return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(data, 16, data.Length - 16));
            }
        }
    }

    public static class VMDeviceId
    {
        /// <summary>
        /// This machine's identity as the enciphered fields machine name | network adapter address |
        /// key, where the key is the argument as given.
        /// </summary>
        public static string getDeviceId(string key)
        {
            string address = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString())
                .FirstOrDefault(a => a.Length > 0) ?? "";
            return VMStringCipher.Encrypt(Environment.MachineName + "|" + address + "|" + key, "|");
        }
    }

    public static class AppVersions
    {
        public static string getVersion(string appProduct)
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
