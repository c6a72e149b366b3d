using System;
using System.IO;

namespace NetCommand
{
    public static class SystemPath
    {
        /// <summary>
        /// Returns a bare drive letter with no colon. It is normally "d", but "c" when the system
        /// drive itself is D, so data is kept off the system partition. The match ignores case.
        /// </summary>
        public static string DataDisk()
        {
            string s_DataDisk = "d";//DVR 预设分割区
            if (SystemDisk().ToLower() == s_DataDisk)
            {
                s_DataDisk = "c";//C: Disk(Host Server)
            }

            return s_DataDisk;
        }

        public static string SystemDisk()
        {
            string s_SystemDisk = System.Environment.SystemDirectory;
            // Keeps only the first character of the system directory, e.g. "C" from a path that
            // begins "C:\".
            s_SystemDisk = s_SystemDisk.Substring(0, 1);
            return s_SystemDisk;
        }

        public static string DataPath()
        {
            return DataDisk() + ":\\Data";
        }

        public static string GetTempPath()
        {
            // Reads the user-scope "temp" variable. GetTempPath is used only when that variable is
            // unset. A set value gets a backslash appended, so a value that already ends in one
            // gains a second.
            string inipath = System.Environment.GetEnvironmentVariable("temp", System.EnvironmentVariableTarget.User);
            if (inipath == null)
            {
                inipath = System.IO.Path.GetTempPath(); //预设路径
            }
            else
            {
                inipath += "\\";
            }

            return inipath;
        }

        public static string GetStorePath()
        {
            // Same rule as GetTempPath, but reads the user-scope "diskstore" variable and falls
            // back to the system temp path.
            string inipath = System.Environment.GetEnvironmentVariable("diskstore", System.EnvironmentVariableTarget.User);
            if (inipath == null)
            {
                inipath = System.IO.Path.GetTempPath(); //预设路径
            }
            else
            {
                inipath += "\\";
            }

            return inipath;
        }

        /// <summary>
        /// Always returns null, so callers must handle a null array.
        /// </summary>
        public static string[] FlashStore()
        {
            return null;
        }
    }
}
