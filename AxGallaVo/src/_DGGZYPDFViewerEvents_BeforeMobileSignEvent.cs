/*
 * Wraps the spCheckInfo value of a BeforeMobileSign event in an object, so handlers of the
 * delegate below receive it as e.spCheckInfo.
 */
namespace AxGallaVo
{
    public class _DGGZYPDFViewerEvents_BeforeMobileSignEvent
    {
        public object spCheckInfo;

        public _DGGZYPDFViewerEvents_BeforeMobileSignEvent(object spCheckInfo)
        {
            this.spCheckInfo = spCheckInfo;
        }
    }
    public delegate void _DGGZYPDFViewerEvents_BeforeMobileSignEventHandler(object sender, _DGGZYPDFViewerEvents_BeforeMobileSignEvent e);
}
