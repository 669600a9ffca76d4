// Stand-in for CefSharp (the embedded Chromium browser), which has no Mono build.
// It keeps the initialise/shut-down state of the browser engine; it renders nothing.
using System;
using System.Collections.Generic;

namespace CefSharp
{
    public enum LogSeverity
    {
        Default = 0,
        Verbose,
        Info,
        Warning,
        Error,
        Disable = 99
    }

    public class CefSettings
    {
        public CefSettings()
        {
            CefCommandLineArgs = new Dictionary<string, string>();
            LogSeverity = LogSeverity.Default;
        }

        public int RemoteDebuggingPort { get; set; }

        public IDictionary<string, string> CefCommandLineArgs { get; private set; }

        public LogSeverity LogSeverity { get; set; }
    }

    public static class Cef
    {
        public static bool IsInitialized { get; private set; }

        public static bool Initialize(CefSettings settings)
        {
            if (settings == null)
            {
                throw new ArgumentNullException("settings");
            }
            if (IsInitialized)
            {
                return false;
            }
            IsInitialized = true;
            return true;
        }

        public static void Shutdown()
        {
            IsInitialized = false;
        }
    }

    public interface IWebBrowser : IDisposable
    {
        string Address { get; }
    }

    public interface ILifeSpanHandler
    {
        bool OnBeforePopup(IWebBrowser browser, string sourceUrl, string targetUrl, ref int x, ref int y, ref int width, ref int height);

        void OnBeforeClose(IWebBrowser browser);
    }
}
