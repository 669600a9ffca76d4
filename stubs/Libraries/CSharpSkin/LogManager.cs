// Stand-in for CSharp.Common (a third-party skin library's log manager): writes each logged
// exception to Log\<date>.log under the program's folder.
using System;
using System.IO;

namespace CSharp.Common
{
    public class LogManager
    {
        private static readonly LogManager instance = new LogManager();
        private static readonly object locker = new object();

        public static LogManager Instance
        {
            get { return instance; }
        }

        public string LogDirectory
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log"); }
        }

        public void Log(Exception ex)
        {
            lock (locker)
            {
                Directory.CreateDirectory(LogDirectory);
                string file = Path.Combine(LogDirectory, DateTime.Now.ToString("yyyyMMdd") + ".log");
                File.AppendAllText(file, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + ex + Environment.NewLine);
            }
        }
    }
}
