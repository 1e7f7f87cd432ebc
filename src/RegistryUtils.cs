using Microsoft.Win32;

namespace ZenveNo
{
    /// <summary>
    /// Reads values from the registry; under Mono its file-backed registry (MONO_REGISTRY_PATH)
    /// answers.
    /// </summary>
    public class RegistryUtils
    {
        public static readonly RegistryUtils Instance = new RegistryUtils();

        /// <summary>
        /// keyAndValue holds a key such as "HKLM\SOFTWARE\..." and the name of a value under it.
        /// Gives the value as text, or null when the key or the value is missing. HKLM is read in
        /// its 32-bit view, where the product's 32-bit setup writes, whatever this process's bitness.
        /// </summary>
        public string GetRegKeyValue(string[] keyAndValue)
        {
            string key = keyAndValue[0];
            object value;
            if (key.StartsWith("HKLM\\"))
            {
                using (RegistryKey subKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(key.Substring(5)))
                {
                    value = subKey == null ? null : subKey.GetValue(keyAndValue[1]);
                }
            }
            else
            {
                value = Registry.GetValue(key, keyAndValue[1], null);
            }
            return value == null ? null : value.ToString();
        }
    }
}
