/*
 * Reads a named value beneath a caller-supplied registry root. It opens the subkey read-only and
 * disposes it after each call. A missing subkey or value becomes false or an empty string rather
 * than an exception.
 */
using Microsoft.Win32;

namespace TELSALIA.BillCommon.BusinessLogic.Common
{
    /// <summary>
    /// 注册表读取
    /// </summary>
    public class RegistryHelper
    {
        /// <summary>
        /// 注册表项下是否有该值
        /// </summary>
        public bool IsRegistryExist(RegistryKey root, string subKey, string name)
        {
            // OpenSubKey returns null for a missing subkey, and the using block accepts a null
            // resource.
            using (RegistryKey key = root.OpenSubKey(subKey))
            {
                return key != null && key.GetValue(name) != null;
            }
        }

        /// <summary>
        /// 读取注册表值，没有时为空串
        /// </summary>
        public string GetRegistryData(RegistryKey root, string subKey, string name)
        {
            using (RegistryKey key = root.OpenSubKey(subKey))
            {
                object value = key == null ? null : key.GetValue(name);
                // Values that are not strings are converted with ToString, so a DWORD of 1 comes
                // back as "1".
                return value == null ? "" : value.ToString();
            }
        }
    }
}
