using BridaLin.QueryDTO;

namespace BridaLin.IBLL
{
    /// <summary>
    /// 投标人会员等级与专人服务
    /// </summary>
    public interface IGetMemberLevelBLL
    {
        /// <summary>
        /// 投标人的会员等级
        /// </summary>
        MsMemberLevelDto GetMemberLevelByCompanyId(string companyId);

        /// <summary>
        /// 投标人的客户经理
        /// </summary>
        SupplierRecommenderDto GetSupplierRecommenderDtoById(string companyId);

        /// <summary>
        /// 已开通专人服务的企业数
        /// </summary>
        int GetPlusAccountsNum();
    }
}
