/*
 * Collects identifiers for this machine. These are the public IP as echoed by the ToolAzure
 * service named in Config.ini, the MAC of the first active non-loopback adapter, and an ID read
 * from a Linux machine-id file, or else the machine name. Every method logs failures and returns
 * an empty string instead of throwing.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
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
                    // ToolAzure is read from Config.ini on every call, and a trailing slash is
                    // trimmed so that a base with or without one gives a single "/ip".
                    string ip = client.DownloadString(GlobalInI.ToolAzure.TrimEnd('/') + "/ip").Trim();
                    IPAddress address;
                    // Only a reply that parses as an IPv4 or IPv6 address is returned; any other
                    // body gives an empty string.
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
                // Waits at most 10 seconds; a timeout throws and ends in the catch.
                request.Timeout = 10000;
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    // Takes the first dotted-quad run in the body and drops the text around it, so
                    // a reply that holds only an IPv6 address gives an empty string.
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
    
        /// <summary>
        /// 网卡MAC地址（第一块已启用的非回环网卡）
        /// </summary>
        public static string GetNetCardMAC()
        {
            try
            {
                // Adapters are checked in the order the system lists them, so that order decides
                // which one is picked.
                NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces()
                    .FirstOrDefault(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.OperationalStatus == OperationalStatus.Up);
                // Each byte becomes two uppercase hex digits joined by dashes, so six bytes give
                // 17 characters in the form XX-XX-XX-XX-XX-XX.
                return nic == null ? "" : string.Join("-", nic.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return "";
            }
        }

        /// <summary>
        /// 硬盘（系统卷）标识
        /// </summary>
        public static string GetHardDiskID()
        {
            try
            {
                // The first of these files that exists wins, and its contents are trimmed of the
                // trailing newline.
                foreach (string file in new[] { "/etc/machine-id", "/var/lib/dbus/machine-id" })
                {
                    if (File.Exists(file))
                    {
                        return File.ReadAllText(file).Trim();
                    }
                }
                // If neither file exists, for example on Windows, the machine name is used
                // instead.
                return Environment.MachineName;
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                return "";
            }
        }
    }
}
