/*
 * Registry access by root name ("CURRENT_USER", "LOCAL_MACHINE") on top of LORMETO.MessagePro's
 * RegistryHelper, and the window calls of CommonClassLibrary under the name UConut.
 */
using Microsoft.Win32;
using CommonClassLibrary.Win32Api;
using LORMETO.MessagePro;

namespace PublicUntility
{
    public class RegistryKeys : RegistryHelper
    {
        private readonly RegistryKey _root;

        public RegistryKeys(string rootName)
        {
            _root = rootName == "LOCAL_MACHINE" ? Registry.LocalMachine : Registry.CurrentUser;
        }

        /// <summary>
        /// The value's text, or defaultValue when the key or value is missing or empty.
        /// </summary>
        public string GetRegVal(string path, string name, string defaultValue)
        {
            string value = ReadRegValueString(_root, path, name);
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }

        public void SetRegVal(string path, string name, string value)
        {
            WriteRegValueString(_root, path, name, value);
        }

        public void CreateRegKey(string path)
        {
            try
            {
                RegistryKey rk = _root.CreateSubKey(path);
                if (rk != null)
                {
                    rk.Close();
                }
            }
            catch
            {
            }
        }
    }

    public class UConut : ApiFunction
    {
    }
}
