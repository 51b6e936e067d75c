using System.Windows.Forms;
using Microsoft.Win32;

namespace FullScrOper_54_V3
{
    /// <summary>
    /// Keeps its values under HKEY_LOCAL_MACHINE\SOFTWARE\Valdetro, one subkey per caller-chosen
    /// key name; opening SOFTWARE for writing needs rights to the machine hive.
    /// </summary>
    public class RegHelper
    {
        /// <summary>
        /// Creates Valdetro and the named subkey under it if absent; CreateSubKey opens existing
        /// keys, so calling it twice is harmless.
        /// </summary>
        public static RegistryKey CreateKey(string key)
        {
            RegistryKey software = Registry.LocalMachine;
            RegistryKey sofkey = software.OpenSubKey("SOFTWARE",true);
            RegistryKey myleyard = sofkey.CreateSubKey("Valdetro");
            RegistryKey keyname = myleyard.CreateSubKey(key);
            return sofkey;
        }

        /// <summary>
        /// Opens the named subkey writable; yields null when that subkey does not exist.
        /// </summary>
        private  static RegistryKey OpenKey(string key)
        {
            RegistryKey software = Registry.LocalMachine;
            RegistryKey sofkey = software.OpenSubKey("SOFTWARE\\Valdetro",true);
            sofkey = sofkey.OpenSubKey(key, true);
            return sofkey;
        }

        private static void CloseKey(RegistryKey reg)
        {
            reg.Close();
        }

        public static void WriteValue(string key,string subKey, string value)
        {
            RegistryKey reg = OpenKey(key);
            reg.SetValue(subKey, value);
        }

        /// <summary>
        /// GetValue returns null for an absent value name, so ToString then throws; a missing entry
        /// surfaces as an exception, not an empty string.
        /// </summary>
        public static string ReadValue(string key, string subKey)
        {
            RegistryKey reg = OpenKey(key);
            string val=reg.GetValue(subKey).ToString();
            return val;
        }

        public static void RemoveKey(string key)
        { 
               RegistryKey reg=  Registry.LocalMachine;
               reg.DeleteSubKey("software\\Valdetro\\"+key, true);
               reg.Close();
                
        }
        /// <summary>
        /// Matches subkey names ignoring case, as the registry does (Mono's gives them back in lower
        /// case).
        /// </summary>
        public static bool ExistKey(string key)
        {
            // Valdetro is created here as a side effect, so the check works on a clean machine.
            RegistryKey software = Registry.LocalMachine;
            RegistryKey sofkey = software.OpenSubKey("SOFTWARE", true);
            RegistryKey myleyard = sofkey.CreateSubKey("Valdetro");
            string[] strList=myleyard.GetSubKeyNames();
            foreach (string str in strList)
            {
                if (string.Equals(str, key, System.StringComparison.OrdinalIgnoreCase))
                {
                    software.Close();
                    return true;
                }
            }
            return false;
        }
    }
}
