using Microsoft.Win32;

namespace iYMyUKShx3p2UdaFdR
{
    /// <summary>
    /// Keeps the trial record and the activated licence in the user's registry, so that the trial
    /// counts down across runs.
    /// </summary>
    public class LicenseStorage
    {
        const string TrialKey = @"Software\VWChecker\Trial";
        const string LicenseKey = @"Software\VWChecker\License";

        static string Read(string path, string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(path))
            {
                return key?.GetValue(name) as string;
            }
        }

        static void Write(string path, string name, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(path))
            {
                key.SetValue(name, value);
            }
        }

        /// <summary>The trial record stored under key, or null.</summary>
        public string iQBCMXigN(string key)
        {
            return Read(TrialKey, key);
        }

        /// <summary>Stores the trial record under key.</summary>
        public void cVAD6XIcU(string key, string value)
        {
            Write(TrialKey, key, value);
        }

        /// <summary>The activated licence stored for the product, or null.</summary>
        public string Dpv4edK06(string key)
        {
            return Read(LicenseKey, key);
        }

        /// <summary>Stores an activated licence for the product; true when stored.</summary>
        public bool EMHfvaTJQ(string storedKey, string appProduct)
        {
            Write(LicenseKey, appProduct, storedKey);
            return Read(LicenseKey, appProduct) == storedKey;
        }
    }
}
