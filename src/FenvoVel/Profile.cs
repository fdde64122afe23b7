/*
 * Reads and writes INI-file settings through the Win32 private-profile functions, one section and
 * key at a time. All members are static, and each call goes straight to the file named by
 * filePath.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace FenvoVel
{
    public class Profile
    {
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section,string key, string val, string filePath);


        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section,string key, string defVal, System.Text.StringBuilder retVal,int size, string filePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string defVal, byte[] retVal, int size, string filePath);

        /// <summary>
        /// read int value of section:key
        /// </summary>
        /// <param name="section">zone</param>
        /// <param name="key">key</param>
        /// <param name="filePath">file path</param>
        public static int ReadIntValue(string section, string key, string filePath)
        {
            // Values longer than the 200-character buffer come back cut short. A missing key
            // yields the empty default, on which int.Parse throws FormatException, so the key must
            // exist and hold an integer.
            StringBuilder temp = new StringBuilder(200);
            GetPrivateProfileString(section, key, "", temp, 200, filePath);
            return int.Parse(temp.ToString());
        }

        /// <summary>
        /// write int value of section:key
        /// </summary>
        /// <param name="section">zone</param>
        /// <param name="key">key</param>
        /// <param name="value">value</param>
        /// <param name="filePath">file path</param>
        public static void WriteIntValue(string section, string key, int value, string filePath)
        {
            // Stored as decimal text; the Win32 call creates the section and key when they are
            // absent.
            WritePrivateProfileString(section, key, value.ToString(), filePath);
        }

        /// <summary>
        /// read string value of section:key
        /// </summary>
        /// <param name="section">zone</param>
        /// <param name="key">key</param>
        /// <param name="filePath">file path</param>
        public static string ReadStringValue(string section, string key, string filePath)
        {
            // A missing key or section returns an empty string rather than null, and values over
            // 200 characters are truncated.
            StringBuilder temp = new StringBuilder(200);
            GetPrivateProfileString(section, key, "", temp, 200, filePath);
            return temp.ToString();
        }

        /// <summary>
        /// write string value to section:key
        /// </summary>
        /// <param name="section">zone</param>
        /// <param name="key">key</param>
        /// <param name="value">value</param>
        /// <param name="filePath">file path</param>
        public static void WriteStringValue(string section, string key, string value, string filePath)
        {
            // Passing null as value removes the key, as the Win32 function does for a null string.
            WritePrivateProfileString(section, key, value, filePath);
        }
    }
}
