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
        /// Gives the value as text, or null when the key or the value is missing.
        /// </summary>
        public string GetRegKeyValue(string[] keyAndValue)
        {
            string key = keyAndValue[0];
            if (key.StartsWith("HKLM\\"))
            {
                key = "HKEY_LOCAL_MACHINE" + key.Substring(4);
            }
            object value = Registry.GetValue(key, keyAndValue[1], null);
            return value == null ? null : value.ToString();
        }
    }
}
