/*
 * Sends exceptions to the local log in the Log.Utility namespace. It also posts LogVM records as
 * JSON to the service address taken from ServiceConfig. A failed post is logged locally and
 * reported as false; it is never thrown.
 */
using System;
using System.Net;
using System.Text;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;
using Newtonsoft.Json;

namespace BridaLin.Common.Utility
{
    /// <summary>
    /// 日志：本地异常日志与远程日志
    /// </summary>
    public static class LogHelper
    {
        public static void WriteException(Exception ex)
        {
            // Fully qualified because this class has the same name as the local logger.
            BridaLin.Log.Utility.LogHelper.WriteException(ex);
        }

        /// <summary>
        /// 把日志提交到平台服务（POST {ToolAzureAddr}/api/Log/RemoteLogs）
        /// </summary>
        public static bool RemoteLogs(LogVM log)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    client.Headers[HttpRequestHeader.ContentType] = "application/json";
                    // The call blocks until the server answers; an error status or a network
                    // failure throws into the catch.
                    client.UploadString(ServiceConfig.ToolAzureAddr.TrimEnd('/') + "/api/Log/RemoteLogs", JsonConvert.SerializeObject(log));
                }
                return true;
            }
            catch (Exception ex)
            {
                WriteException(ex);
                return false;
            }
        }
    }
}
