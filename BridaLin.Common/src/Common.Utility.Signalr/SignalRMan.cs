/*
 * Holds one IHubProxy in a static property that any code may set or read. It stays null until
 * something assigns it.
 */
using Microsoft.AspNet.SignalR.Client;

namespace BridaLin.Common.Utility.Signalr
{
    /// <summary>
    /// 消息推送连接
    /// </summary>
    public static class SignalRMan
    {
        public static IHubProxy hubProxy { get; set; }
    }
}
