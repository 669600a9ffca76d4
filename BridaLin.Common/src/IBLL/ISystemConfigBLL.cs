using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// 系统配置
    /// </summary>
    public interface ISystemConfigBLL
    {
        /// <summary>
        /// 按单位、模块和配置名取配置项，没有时返回null
        /// </summary>
        SystemConfigVM GetSystemEncryptKey(SystemConfigDto dto);

        /// <summary>
        /// 按配置名取平台配置项
        /// </summary>
        SystemConfigVM GetVMByName(string name);
    }
}
