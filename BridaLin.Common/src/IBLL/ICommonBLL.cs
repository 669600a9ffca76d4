using BridaLin.QueryDTO;

namespace BridaLin.IBLL
{
    /// <summary>
    /// 公共服务
    /// </summary>
    public interface ICommonBLL
    {
        /// <summary>
        /// 服务器时间（yyyy-MM-dd HH:mm:ss）
        /// </summary>
        string GetServerDate(CommonDto dto);
    }
}
