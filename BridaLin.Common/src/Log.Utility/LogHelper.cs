/*
 * Appends timestamped lines to one log file per day under a Log folder in the application's base
 * directory. A lock serializes writes within the process, and every failure is swallowed, so a
 * call to log never throws.
 */
using System;
using System.IO;

namespace BridaLin.Log.Utility
{
    /// <summary>
    /// 本地日志，写入程序目录下Log\yyyyMMdd.log
    /// </summary>
    public static class LogHelper
    {
        private static readonly object locker = new object();

        public static string LogDirectory
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log"); }
        }

        public static void WriteException(Exception ex)
        {
            // The exception is written through its ToString, which includes type, message and
            // stack trace.
            WriteLog("ERROR " + ex);
        }

        public static void WriteLog(string msg)
        {
            try
            {
                lock (locker)
                {
                    // Runs on every write, so a deleted folder is made again. If the folder
                    // already exists, nothing happens.
                    Directory.CreateDirectory(LogDirectory);
                    File.AppendAllText(Path.Combine(LogDirectory, DateTime.Now.ToString("yyyyMMdd") + ".log"),
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + msg + Environment.NewLine);
                }
            }
            catch
            {
            }
        }
    }
}
