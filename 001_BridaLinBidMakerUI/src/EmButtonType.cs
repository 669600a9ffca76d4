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
