namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 导入文件类型
    /// </summary>
    public enum EmBidFileType
    {
        /// <summary>
        /// 投标文件（单阶段）
        /// </summary>
        BidFile,
        /// <summary>
        /// 一阶段投标文件（技术标）
        /// </summary>
        TechBidFile,
        /// <summary>
        /// 二阶段投标文件（商务标）
        /// </summary>
        BusBidFile
    }
}
