using System;
using System.IO;

namespace TORLANEX.CommonLib
{
    /// <summary>
    /// Appends caught exceptions to runtime.log in the program's base directory.
    /// </summary>
    public static class RuntimeLog
    {
        private static readonly object m_sync_obj = new object();

        public static void Log(Exception e)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "runtime.log");
            lock (m_sync_obj)
            {
                File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + e + Environment.NewLine);
            }
        }
    }
}
