using System;
using System.IO;

namespace TORLANEX.CommonLib
{
    /// <summary>
    /// Appends caught exceptions to runtime.log in the program's base directory.
    /// </summary>
    public static class RuntimeLog
    {
        public static void Log(Exception e)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "runtime.log");
            File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + e + Environment.NewLine);
        }
    }
}
