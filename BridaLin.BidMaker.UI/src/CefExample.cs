using CefSharp;
using System;
using System.Linq;

namespace BridaLin.BidMaker.UI
{
    public static class CefExample
    {
        /// <summary>
        /// 初始化Cef浏览器
        /// </summary>       
        public static void InitCEF()
        {
            try
            {

                var settings = new CefSettings();
#if DEBUG
                settings.RemoteDebuggingPort = 8088;
#endif
                settings.CefCommandLineArgs.Add("enable-media-stream", "enable-media-stream"); //Enable WebRTC
                settings.LogSeverity = LogSeverity.Verbose;
                // When initialization fails inside a renderer subprocess (started with
                // --type=renderer), that process exits at once; the main process just returns and
                // carries on without CEF.
                if (!Cef.Initialize(settings))
                {
                    if (Environment.GetCommandLineArgs().Contains("--type=renderer"))
                    {
                        Environment.Exit(0);
                    }
                    else
                    {
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                BridaLin.Common.Utility.LogHelper.WriteException(ex);
            }
        }
    }
}
