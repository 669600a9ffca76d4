namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 签章控件的资源（PDFPreviewEx.resx）
    /// </summary>
    internal class PDFPreviewEx
    {
    }
}
