/*
 * Handles CefSharp browser popups. When a popup's target URL exactly matches an entry in
 * GlobalVariableEx.ListURL, it is handed to the operating system's default handler through
 * Process.Start, and the in-browser popup is cancelled. Other popups proceed normally. The browser
 * is disposed when it closes.
 */
using CefSharp;
using System.Diagnostics;

namespace BridaLin.BidMaker.UI
{
    public class LifeSpanHandler : ILifeSpanHandler
    {
        bool ILifeSpanHandler.OnBeforePopup(IWebBrowser browser, string sourceUrl, string targetUrl, ref int x, ref int y, ref int width, ref int height)
        {
            bool found = false;
            foreach (string url in GlobalVariableEx.ListURL)
            {
                // Plain Equals, so matching is case-sensitive and needs the whole URL.
                if (targetUrl.Equals(url))
                {
                    found = true;
                    break;
                }
            }
            if (found)
            {
                Process.Start(targetUrl);
                return true;//Cancels popup creation.
            }
            else
            {
                return false;
            }

        }

        void ILifeSpanHandler.OnBeforeClose(IWebBrowser browser)
        {
            browser.Dispose();
        }



    }
}
