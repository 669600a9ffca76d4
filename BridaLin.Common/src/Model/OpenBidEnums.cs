/*
 * Enums for the bid-opening flow: opening steps, which part of a bid file is opened, flow node
 * states and the top-level flow node type. SystemNodeVM keeps node state as a plain int with the
 * same 0–2 numbers, so these values must stay fixed.
 */
namespace BridaLin.Model
{
    /// <summary>
    /// 开标步骤（与开标导航的标签一致）
    /// </summary>
    public enum OpenBidEnum
    {
        BidderSign = 3,
        Decrypt = 4,
        CheckResult = 5,
        DecryptTehBid = 7,
        DecryptBusinessBid = 8,
        CheckTehBidResult = 9,
        CheckBusinessBidResult = 10
    }

    /// <summary>
    /// 开标文件类型
    /// </summary>
    public enum OpenBidFileType
    {
        技术标 = 1,
        商务标 = 2,
        /// <summary>
        /// 3 is numerically 技术标 | 商务标, the two single parts combined.
        /// </summary>
        技术标与商务标 = 3
    }

    /// <summary>
    /// 流程节点状态
    /// </summary>
    public enum SysNodeState
    {
        未开始 = 0,
        进行中 = 1,
        办结 = 2
    }

    /// <summary>
    /// 一级流程节点类型
    /// </summary>
    public enum BidFlowNodeType
    {
        开标 = 3
    }
}
