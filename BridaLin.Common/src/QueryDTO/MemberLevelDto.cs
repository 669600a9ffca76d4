namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 会员等级
    /// </summary>
    public class MsMemberLevelDto
    {
        /// <summary>
        /// 0：专人服务会员
        /// </summary>
        public int IsShowVip { get; set; }
    }

    /// <summary>
    /// 客户经理
    /// </summary>
    public class SupplierRecommenderDto
    {
        public string Name { get; set; }
        public string Phone { get; set; }
    }
}
