/*
 * Carries the logged-in user record, the only item in the launch parameters.
 */
using BridaLin.Model;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 平台网页启动投标工具时传入的参数
    /// </summary>
    public class ConnectionDto
    {
        public UserInfoModel userinfo { get; set; }
    }
}
