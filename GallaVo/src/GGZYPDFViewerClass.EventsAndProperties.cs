/*
 * Declares the viewer class's twelve COM properties and twelve events as extern members, so none
 * of their accessors has a managed body here. Each property carries the DispId of the same
 * property on _DGGZYPDFViewer, 100 to 111. Each event has the name and handler type of one on
 * _DGGZYPDFViewerEvents_Event, in the same order.
 */
namespace GallaVo
{
    using System.Runtime.InteropServices;

    public partial class GGZYPDFViewerClass
    {
        /// <summary>
        /// These DispIds must stay equal to those on _DGGZYPDFViewer. The interface's methods skip
        /// 100 to 111 and start again at 112, so those numbers belong to the properties alone.
        /// </summary>
        [DispId(100)]
        public virtual extern short SealSize { get; set; }
        [DispId(101)]
        public virtual extern short PageCount { get; set; }
        [DispId(102)]
        public virtual extern short PrintTimeStamp { get; set; }
        [DispId(103)]
        public virtual extern short PrintESeal { get; set; }
        [DispId(104)]
        public virtual extern short CurPage { get; set; }
        [DispId(105)]
        public virtual extern string CurrentFilePath { get; set; }
        [DispId(106)]
        public virtual extern string Version { get; set; }
        [DispId(107)]
        public virtual extern bool DispToolBar { get; set; }
        [DispId(108)]
        public virtual extern bool PrintEnable { get; set; }
        [DispId(109)]
        public virtual extern bool BookMarkEnable { get; set; }
        [DispId(110)]
        public virtual extern string Status { get; set; }
        [DispId(111)]
        public virtual extern string FileBase64 { get; set; }

        /// <summary>
        /// Subscribing and unsubscribing go through extern add and remove accessors. The twelve
        /// events match _DGGZYPDFViewerEvents_Event one for one.
        /// </summary>
        public virtual extern event _DGGZYPDFViewerEvents_OnTORNEZAPdfViewerLoadEventHandler OnTORNEZAPdfViewerLoad;
        public virtual extern event _DGGZYPDFViewerEvents_OnTORNEZAPdfOpenedEventHandler OnTORNEZAPdfOpened;
        public virtual extern event _DGGZYPDFViewerEvents_OnTORNEZAPdfSignCompleteEventHandler OnTORNEZAPdfSignComplete;
        public virtual extern event _DGGZYPDFViewerEvents_AfterControlReadyEventHandler AfterControlReady;
        public virtual extern event _DGGZYPDFViewerEvents_AfterOpenFileEventHandler AfterOpenFile;
        public virtual extern event _DGGZYPDFViewerEvents_AfterCloseFileEventHandler AfterCloseFile;
        public virtual extern event _DGGZYPDFViewerEvents_AfterSignPDFEventHandler AfterSignPDF;
        public virtual extern event _DGGZYPDFViewerEvents_AfterDelSignatureEventHandler AfterDelSignature;
        public virtual extern event _DGGZYPDFViewerEvents_AfterAddCommentEventHandler AfterAddComment;
        public virtual extern event _DGGZYPDFViewerEvents_AfterDelCommentEventHandler AfterDelComment;
        public virtual extern event _DGGZYPDFViewerEvents_AfterUpdateCommentInfoEventHandler AfterUpdateCommentInfo;
        public virtual extern event _DGGZYPDFViewerEvents_BeforeMobileSignEventHandler BeforeMobileSign;
    }
}
