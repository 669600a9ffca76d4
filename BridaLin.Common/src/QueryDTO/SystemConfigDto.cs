/*
 * Query key for a system setting, looked up by enterprise, module and key value.
 */
namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 系统配置查询
    /// </summary>
    public class SystemConfigDto
    {
        public string EnterpriseID { get; set; }
        public string Modular { get; set; }
        public string KeyValue { get; set; }
    }
}
