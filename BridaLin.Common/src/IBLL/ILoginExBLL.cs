using BridaLin.QueryDTO;

namespace BridaLin.IBLL
{
    /// <summary>
    /// CA登录
    /// </summary>
    public interface ILoginExBLL
    {
        /// <summary>
        /// CA锁序列号的绑定，未绑定返回null
        /// </summary>
        CaBindDto GetForCADto(string caKey);

        /// <summary>
        /// CA绑定的用户，不能登录返回null
        /// </summary>
        UnifiedUserDTO GetForCALogin(CaBindDto dto);
    }
}
