/*
 * Exposes the viewer's twelve COM events as ordinary .NET events. The ComEventInterface attribute
 * names the source interface _DGGZYPDFViewerEvents and the provider type the runtime uses to
 * connect a handler to the control's connection point.
 */
namespace GallaVo
{
    using System.Runtime.InteropServices;

    [ComEventInterface(typeof(_DGGZYPDFViewerEvents), typeof(_DGGZYPDFViewerEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DGGZYPDFViewerEvents_Event
    {
        /// <summary>
        /// Each delegate type must match the one on the same-named extern event of
        /// GGZYPDFViewerClass, which declares these twelve events.
        /// </summary>
        event _DGGZYPDFViewerEvents_OnTORNEZAPdfViewerLoadEventHandler OnTORNEZAPdfViewerLoad;
        event _DGGZYPDFViewerEvents_OnTORNEZAPdfOpenedEventHandler OnTORNEZAPdfOpened;
        event _DGGZYPDFViewerEvents_OnTORNEZAPdfSignCompleteEventHandler OnTORNEZAPdfSignComplete;
        event _DGGZYPDFViewerEvents_AfterControlReadyEventHandler AfterControlReady;
        event _DGGZYPDFViewerEvents_AfterOpenFileEventHandler AfterOpenFile;
        event _DGGZYPDFViewerEvents_AfterCloseFileEventHandler AfterCloseFile;
        event _DGGZYPDFViewerEvents_AfterSignPDFEventHandler AfterSignPDF;
        event _DGGZYPDFViewerEvents_AfterDelSignatureEventHandler AfterDelSignature;
        event _DGGZYPDFViewerEvents_AfterAddCommentEventHandler AfterAddComment;
        event _DGGZYPDFViewerEvents_AfterDelCommentEventHandler AfterDelComment;
        event _DGGZYPDFViewerEvents_AfterUpdateCommentInfoEventHandler AfterUpdateCommentInfo;
        event _DGGZYPDFViewerEvents_BeforeMobileSignEventHandler BeforeMobileSign;
    }
}
