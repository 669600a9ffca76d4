namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 意见反馈
    /// </summary>
    public class OpinionCollectDto
    {
        /// <summary>
        /// 意见/建议
        /// </summary>
        public string Suggest { get; set; }
        public string TendProjectNo { get; set; }
        /// <summary>
        /// 开标时间
        /// </summary>
        public string KbDate { get; set; }
        public string MethodCode { get; set; }
        public string MethodName { get; set; }
        /// <summary>
        /// 反馈来源：1优质采平台，4其他，5投标工具
        /// </summary>
        public string sType { get; set; }
        public string ByDept { get; set; }
        public string ByMan { get; set; }
        /// <summary>
        /// 是否使用CA：1是，0否
        /// </summary>
        public string IsWhole { get; set; }
    }
}
