namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 按钮类型
    /// </summary>
    public enum EmButtonType
    {
        GoNextButton,
        RoundBorderButton,
        SubmitButton
    }

    /// <summary>
    /// 按钮操作类型
    /// </summary>
    public enum EmButtonOperType
    {
        FileEdit,
        ImportFile,
        ExportFile,
        SaveFile,
        GoBindPage,
        EleSign,
        BatchSign,
        Search,
        Print,
        GoSignBusBidFile,
        UploadFile,
        SaveTmpFile,
        BidPrint,
        GoSign
    }
}

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 按钮栏所属的功能分组
    /// </summary>
    public enum EmButtonOperGroup
    {
        FileEditGroup,
        ElectronicSignatureGroup,
        FilePreviewGroup
    }

    /// <summary>
    /// 投标文件检查类型
    /// </summary>
    public enum VerifyType
    {
        /// <summary>
        /// 开标一览表
        /// </summary>
        OpenListType,
        /// <summary>
        /// 盖章情况
        /// </summary>
        SignType
    }

    /// <summary>
    /// 投标文件编辑方式
    /// </summary>
    public enum FileOperationType
    {
        /// <summary>
        /// 导入已保存的投标文件
        /// </summary>
        ImportBidFile
    }
}
