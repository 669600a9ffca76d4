namespace AxGallaVo
{
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM callers reach this
    /// object only through the implemented event interface.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxGGZYPDFViewerEventMulticaster : GallaVo._DGGZYPDFViewerEvents
    {
        /// <summary>
        /// Wrapper that receives every forwarded event; each handler uses it both as the target of
        /// the Raise call and as the sender, so subscribers see the wrapper rather than this
        /// multicaster.
        /// </summary>
        private AxGGZYPDFViewer parent;

        /// <summary>
        /// The parent is stored without a null check, so a null parent surfaces as a
        /// NullReferenceException only when the first event arrives.
        /// </summary>
        public AxGGZYPDFViewerEventMulticaster(AxGGZYPDFViewer parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Events without data get a fresh, empty EventArgs on each call; every parameterless
        /// handler below follows this same pattern.
        /// </summary>
        public virtual void OnTORNEZAPdfViewerLoad()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnTORNEZAPdfViewerLoad(parent, e);
        }

        public virtual void OnTORNEZAPdfOpened()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnTORNEZAPdfOpened(parent, e);
        }

        public virtual void OnTORNEZAPdfSignComplete()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnTORNEZAPdfSignComplete(parent, e);
        }

        public virtual void AfterControlReady()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnAfterControlReady(parent, e);
        }

        public virtual void AfterOpenFile()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnAfterOpenFile(parent, e);
        }

        public virtual void AfterCloseFile()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnAfterCloseFile(parent, e);
        }

        public virtual void AfterSignPDF()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnAfterSignPDF(parent, e);
        }

        public virtual void AfterDelSignature()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnAfterDelSignature(parent, e);
        }

        public virtual void AfterAddComment()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnAfterAddComment(parent, e);
        }

        public virtual void AfterDelComment()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnAfterDelComment(parent, e);
        }

        public virtual void AfterUpdateCommentInfo()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnAfterUpdateCommentInfo(parent, e);
        }

        /// <summary>
        /// This is the only handler that carries data: the incoming object is wrapped in the
        /// event-specific args type before raising, so subscribers read it from those args instead
        /// of a plain EventArgs.
        /// </summary>
        public virtual void BeforeMobileSign(object spCheckInfo)
        {
            _DGGZYPDFViewerEvents_BeforeMobileSignEvent e = new _DGGZYPDFViewerEvents_BeforeMobileSignEvent(spCheckInfo);
            parent.RaiseOnBeforeMobileSign(parent, e);
        }
    }
}
