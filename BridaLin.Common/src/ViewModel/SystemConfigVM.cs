/*
 * One system setting, returned as a single Parameter string.
 */
namespace BridaLin.ViewModel
{
    /// <summary>
    /// 系统配置项
    /// </summary>
    public class SystemConfigVM
    {
        public string Parameter { get; set; }
    }
}
