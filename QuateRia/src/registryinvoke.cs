/*
 * Reads a string value from the Windows registry by calling advapi32 directly, so the caller can
 * choose the 32-bit or 64-bit registry view with a WOW64 access flag. GetRegKey64 and GetRegKey32
 * only fix that flag and call GetRegKey, which opens the key, queries the value and closes the
 * handle.
 */
using System;
using System.Text;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace QuateRia
{
    class RegistryInvoke
    {
        [DllImport("Advapi32.dll", EntryPoint = "RegOpenKeyEx")]
        private static extern uint RegOpenKeyEx(UIntPtr hKey, string lpSubKey, uint ulOptions, Int32 samDesired, out UIntPtr phkResult);
        [DllImport("Advapi32.dll", EntryPoint = "RegCloseKey")]
        private static extern uint RegCloseKey(UIntPtr hKey);

        [DllImport("advapi32.dll", EntryPoint = "RegQueryValueEx")]
        public static extern Int32 RegQueryValueEx(UIntPtr hKey, string lpValueName, Int32 lpReserved, ref uint lpType, System.Text.StringBuilder lpData, ref uint lpcbData);

        /// <summary>
        /// These are the Windows API's predefined root-key handles, passed to GetRegKey as inHive.
        /// </summary>
        public static UIntPtr HKEY_LOCAL_MACHINE = new UIntPtr( 0x80000002 );
        public static UIntPtr HKEY_CURRENT_USER = new UIntPtr(0x80000001);

        /// <summary>
        /// Access-right flags. Read is 0x20000 | QueryValue | EnumerateSubKeys | Notify = 0x20019,
        /// and WOW64_Res covers both view bits: 0x100 | 0x200 = 0x300.
        /// </summary>
        public enum RegSAM : int {
            QueryValue = 0x00000001,
            SetValue = 0x00000002,
            CreateSubKey = 0x00000004,
            EnumerateSubKeys = 0x00000008,
            Notify = 0x00000010,
            CreateLink = 0x00000020,
            WOW64_32Key = 0x00000200,
            WOW64_64Key = 0x00000100,
            WOW64_Res = 0x00000300,
            Read = 0x00020019,
            Write = 0x00020006,
            Execute = 0x00020019,
            AllAccess = 0x000F003F
        }
        public static string GetRegKey64(UIntPtr inHive, String inKeyName, string inPropertyName) {
            return GetRegKey(inHive, inKeyName, RegSAM.WOW64_64Key, inPropertyName);
        }

        public static string GetRegKey32(UIntPtr inHive, String inKeyName, string inPropertyName) {
            return GetRegKey(inHive, inKeyName, RegSAM.WOW64_32Key, inPropertyName);
        }

        /// <summary>
        /// The key is opened only with QueryValue plus the chosen view flag, for example 0x1 |
        /// 0x100 = 0x101 for the 64-bit view.
        /// </summary>
        public static string GetRegKey(UIntPtr inHive, String inKeyName, RegSAM in32or64key, string inPropertyName) {
            UIntPtr hKey = UIntPtr.Zero;
            uint lpType = 0;
            // lpcbData is a size in bytes, and RegQueryValueEx overwrites it with the size it
            // wrote; the StringBuilder gives a 1024-character buffer.
            uint lpcbData = 1024;
            System.Text.StringBuilder data = new System.Text.StringBuilder(1024);

            try {
                //step1:open key
                uint lRes = RegOpenKeyEx(inHive, inKeyName, 0, (int)RegSAM.QueryValue | (int)in32or64key, out hKey);
                // Any nonzero status from RegOpenKeyEx, such as a missing key or denied access,
                // makes the method return null.
                if (lRes != 0) {
                    return null;
                }
                //step2:Gets the type and data for the specified value
                RegQueryValueEx(hKey, inPropertyName, 0, ref lpType, data, ref lpcbData);

                // This returns the buffer text as marshalled back from the call.
                return data.ToString();

            }
            finally {
                //step3:close key
                if (hKey != UIntPtr.Zero) RegCloseKey(hKey);
            }
        }
    }
}
