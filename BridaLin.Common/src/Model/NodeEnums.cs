/*
 * States and node types for the bidding flow. Many values carry two or three names, English and
 * Chinese, and code may use any of them. Converting a value to text returns only one of those
 * names.
 */
namespace BridaLin.Model
{
    /// <summary>
    /// 投标流程节点状态
    /// </summary>
    public enum BidFlowNodeState
    {
        /// <summary>
        /// 0, 1 and 2 run from not started, through in progress, to done.
        /// </summary>
        NotBegin = 0,
        Ready = 0,
        未开始 = 0,
        Handling = 1,
        Processing = 1,
        Handled = 2,
        Finish = 2
    }

    /// <summary>
    /// 投标流程节点类型
    /// </summary>
    public enum EvalNodeType
    {
        Node_BidFile = 1,
        Node_BindPage = 2,
        Node_OpenBid = 3,
        Node_EvalResult = 4,
        /// <summary>
        /// The values are not contiguous: 1 to 4, then 10, then 24 to 29. A range check has to
        /// allow for the gaps.
        /// </summary>
        BidUpload = 10,
        Node_UserSign = 24,
        投标人签到 = 24,
        Node_UploadDecrypt = 25,
        投标文件_解密投标文件_技术标 = 25,
        Node_OpenDecrypt = 26,
        投标文件开标检查结果录入 = 26,
        Node_BosBidDecrypt = 27,
        投标文件二次开标_解密投标文件_商务标 = 27,
        Node_SignPage = 28,
        SealBid = 28,
        Node_Lvl2OpenDec = 29,
        投标文件商务标开标检查结果录入 = 29
    }
}
