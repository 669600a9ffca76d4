namespace GallaVo
{
    /// <summary>
    /// The coclass interface: the viewer's methods and its events in one type.
    /// </summary>
    public interface GGZYPDFViewer : _DGGZYPDFViewer, _DGGZYPDFViewerEvents_Event
    {
    }
}
