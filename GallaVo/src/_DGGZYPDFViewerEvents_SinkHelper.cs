/*
 * Receives the viewer control's outgoing COM calls and relays each one to a .NET delegate. Every
 * event method checks its matching public delegate field and invokes it only when it is set, so an
 * event with no handler does nothing. The delegate fields and m_dwCookie are public so the event
 * provider can fill them in. The provider's cleanup passes m_dwCookie to Unadvise for each sink it
 * still holds. Every event except BeforeMobileSign takes no arguments.
 */
using System.Runtime.InteropServices;

namespace GallaVo
{
    /// <summary>
    /// ClassInterfaceType.None means COM gets no generated class interface, so the control's calls
    /// reach this object only through the implemented _DGGZYPDFViewerEvents interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DGGZYPDFViewerEvents_SinkHelper : _DGGZYPDFViewerEvents
    {
        public _DGGZYPDFViewerEvents_OnTORNEZAPdfViewerLoadEventHandler m_OnTORNEZAPdfViewerLoadDelegate;
        public _DGGZYPDFViewerEvents_OnTORNEZAPdfOpenedEventHandler m_OnTORNEZAPdfOpenedDelegate;
        public _DGGZYPDFViewerEvents_OnTORNEZAPdfSignCompleteEventHandler m_OnTORNEZAPdfSignCompleteDelegate;
        public _DGGZYPDFViewerEvents_AfterControlReadyEventHandler m_AfterControlReadyDelegate;
        public _DGGZYPDFViewerEvents_AfterOpenFileEventHandler m_AfterOpenFileDelegate;
        public _DGGZYPDFViewerEvents_AfterCloseFileEventHandler m_AfterCloseFileDelegate;
        public _DGGZYPDFViewerEvents_AfterSignPDFEventHandler m_AfterSignPDFDelegate;
        public _DGGZYPDFViewerEvents_AfterDelSignatureEventHandler m_AfterDelSignatureDelegate;
        public _DGGZYPDFViewerEvents_AfterAddCommentEventHandler m_AfterAddCommentDelegate;
        public _DGGZYPDFViewerEvents_AfterDelCommentEventHandler m_AfterDelCommentDelegate;
        public _DGGZYPDFViewerEvents_AfterUpdateCommentInfoEventHandler m_AfterUpdateCommentInfoDelegate;
        public _DGGZYPDFViewerEvents_BeforeMobileSignEventHandler m_BeforeMobileSignDelegate;

        /// <summary>
        /// Cookie for this sink's subscription on the control's connection point. The provider's
        /// cleanup hands it to Unadvise, so it must hold the value that connection point issued for
        /// this sink.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal, so only code in this assembly, such as the event provider, can create sinks.
        /// Every handler starts null, so no event is relayed until a delegate is assigned.
        /// </summary>
        internal _DGGZYPDFViewerEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnTORNEZAPdfViewerLoadDelegate = null;
            m_OnTORNEZAPdfOpenedDelegate = null;
            m_OnTORNEZAPdfSignCompleteDelegate = null;
            m_AfterControlReadyDelegate = null;
            m_AfterOpenFileDelegate = null;
            m_AfterCloseFileDelegate = null;
            m_AfterSignPDFDelegate = null;
            m_AfterDelSignatureDelegate = null;
            m_AfterAddCommentDelegate = null;
            m_AfterDelCommentDelegate = null;
            m_AfterUpdateCommentInfoDelegate = null;
            m_BeforeMobileSignDelegate = null;
        }

        public void OnTORNEZAPdfViewerLoad()
        {
            if (m_OnTORNEZAPdfViewerLoadDelegate != null)
                m_OnTORNEZAPdfViewerLoadDelegate();
        }

        public void OnTORNEZAPdfOpened()
        {
            if (m_OnTORNEZAPdfOpenedDelegate != null)
                m_OnTORNEZAPdfOpenedDelegate();
        }

        public void OnTORNEZAPdfSignComplete()
        {
            if (m_OnTORNEZAPdfSignCompleteDelegate != null)
                m_OnTORNEZAPdfSignCompleteDelegate();
        }

        public void AfterControlReady()
        {
            if (m_AfterControlReadyDelegate != null)
                m_AfterControlReadyDelegate();
        }

        public void AfterOpenFile()
        {
            if (m_AfterOpenFileDelegate != null)
                m_AfterOpenFileDelegate();
        }

        public void AfterCloseFile()
        {
            if (m_AfterCloseFileDelegate != null)
                m_AfterCloseFileDelegate();
        }

        public void AfterSignPDF()
        {
            if (m_AfterSignPDFDelegate != null)
                m_AfterSignPDFDelegate();
        }

        public void AfterDelSignature()
        {
            if (m_AfterDelSignatureDelegate != null)
                m_AfterDelSignatureDelegate();
        }

        public void AfterAddComment()
        {
            if (m_AfterAddCommentDelegate != null)
                m_AfterAddCommentDelegate();
        }

        public void AfterDelComment()
        {
            if (m_AfterDelCommentDelegate != null)
                m_AfterDelCommentDelegate();
        }

        public void AfterUpdateCommentInfo()
        {
            if (m_AfterUpdateCommentInfoDelegate != null)
                m_AfterUpdateCommentInfoDelegate();
        }

        /// <summary>
        /// This is the only event that carries data: spCheckInfo reaches the handler unchanged,
        /// typed as a plain object.
        /// </summary>
        public void BeforeMobileSign([In] object spCheckInfo)
        {
            if (m_BeforeMobileSignDelegate != null)
                m_BeforeMobileSignDelegate(spCheckInfo);
        }
    }
}
