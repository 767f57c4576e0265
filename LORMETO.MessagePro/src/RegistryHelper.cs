/*
 * Static wrappers around RegistryKey for reading, writing and deleting string values under a
 * subkey path. Every method swallows exceptions and reports failure through an empty string, a
 * false return, or nothing. Each opened subkey is disposed after use, while the root passed in is
 * left open.
 */
using Microsoft.Win32;

namespace LORMETO.MessagePro
{
    public class RegistryHelper
    {
        public static string ReadRegValueString(RegistryKey root,string path, string name)
        {
            string result = string.Empty;
            try
            {
                RegistryKey rk = root.OpenSubKey(path);
                if (rk != null)
                {
                    using (rk)
                    {
                        // The empty string is passed as the default, so a missing value yields
                        // empty instead of null; values of other types come back through ToString.
                        result = rk.GetValue(name, result).ToString();
                    }
                }
            }
            catch 
            {
            }
            return result;
        }

        public static bool WriteRegValueString(RegistryKey root, string path, string name,string value)
        {
            bool result = false;
            try
            {
                // Opened writable first; if it is absent, CreateSubKey creates the whole path,
                // including any missing intermediate keys.
                RegistryKey rk = root.OpenSubKey(path, true);
                if (rk == null)
                {
                    rk = root.CreateSubKey(path);
                }
                if (rk != null)
                {
                    using (rk)
                    {
                        rk.SetValue(name, value);
                        result = true;
                    }
                }
            }
            catch 
            {
                
            }
            return result;
        }

        public static void DeleteRegValue(RegistryKey root, string path, string name)
        {
            try
            {
                RegistryKey rk = root.OpenSubKey(path, true);
                if (rk != null)
                {
                    using (rk)
                    {
                        // Passing false suppresses the exception for a missing value, so deleting
                        // an absent value does nothing.
                        rk.DeleteValue(name, false);
                    }
                }
            }
            catch 
            {
                
            }
        }
    }
}
