using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace BridaLin.Common.Utility
{
    /// <summary>
    /// 本机信息
    /// </summary>
    public static class GetSystemInfo
    {
        /// <summary>
        /// 外网IP（由平台服务回显），失败返回空字符串
        /// </summary>
        public static string GetOutIP()
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    string ip = client.DownloadString(GlobalInI.ToolAzure.TrimEnd('/') + "/ip").Trim();
                    IPAddress address;
                    return IPAddress.TryParse(ip, out address) ? ip : "";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return "";
            }
        }

        /// <summary>
        /// 外网IP（从回显页面中取出IPv4地址），失败返回空字符串
        /// </summary>
        public static string GetOutIPEx()
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(GlobalInI.ToolAzure.TrimEnd('/') + "/ip");
                request.Timeout = 10000;
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    Match match = Regex.Match(reader.ReadToEnd(), @"\d{1,3}(\.\d{1,3}){3}");
                    return match.Success ? match.Value : "";
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return "";
            }
        }
    }
}
