using System;
using System.Runtime.InteropServices;
using System.Text;

namespace DXApplication3.LIB
{
    /// <summary>
    /// Wraps the Win32 profile API calls that read and write Env.ini.
    /// </summary>
    public static class Env
    {
        /// <summary>
        /// CharSet.Ansi makes values go through the system ANSI code page, so characters outside it
        /// do not survive the round trip.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Ansi)]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        [DllImport("kernel32", CharSet = CharSet.Ansi)]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);


        /// <summary>
        /// Env.ini 파일경로
        /// </summary>
        public static string FilePath = Environment.CurrentDirectory + @"\\Env.ini";

        /// <summary>
        /// env.Ini 파일에 해당 내용 읽기
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="temp"></param>
        public static void GetEnv(string section, string key, StringBuilder temp)
        {
            // At most 254 characters plus the terminator are read; longer values are cut. A
            // missing key or file gives an empty string.
            GetPrivateProfileString(section, key, "", temp, 255, FilePath);
        }

        /// <summary>
        /// env.Ini 파일에 해당 섹션에 키 추가해서 내용 쓰기
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="temp"></param>
        public static void SetEnv(string section, string key, string temp)
        {
            WritePrivateProfileString(section, key, temp, FilePath);
        }
    }
}
