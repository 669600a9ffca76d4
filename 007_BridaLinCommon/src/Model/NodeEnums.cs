namespace BridaLin.Model
{
    /// <summary>
    /// 投标流程节点状态
    /// </summary>
    public enum BidFlowNodeState
    {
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
        BidUpload = 10,
        Node_SignPage = 28,
        SealBid = 28
    }
}
