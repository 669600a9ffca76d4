namespace BridaLin.ServiceLib.Utility
{
    /// <summary>
    /// 服务地址
    /// </summary>
    public static class ServiceConfig
    {
        /// <summary>
        /// 投标工具WebApi地址
        /// </summary>
        public static string ToolAzureAddr { get; set; }
    }
}
