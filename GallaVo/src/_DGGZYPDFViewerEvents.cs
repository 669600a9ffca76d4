/*
 * Declares the COM event contract of a PDF viewer control together with one .NET delegate type per
 * event. The viewer calls back through the dispatch-only interface, and each delegate has the same
 * parameter list as the interface method it mirrors. Eleven of the twelve events carry no data.
 * BeforeMobileSign is the only one that passes an argument, a dispatch object.
 */
namespace GallaVo
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Dispatch-only source interface: the viewer raises events by DISPID through
    /// IDispatch::Invoke, so the DispId values, not member order or names, must match the type
    /// library.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("20582FC1-5712-491E-B08A-E3CE4B75CFC9"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DGGZYPDFViewerEvents
    {
        /// <summary>
        /// PreserveSig keeps the declared void signature as written, so COM failures are not turned
        /// into managed exceptions. InternalCall together with ComImport means the runtime supplies
        /// the bodies rather than any managed code.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig|MethodImplOptions.InternalCall), DispId(1)]
        void OnTORNEZAPdfViewerLoad();
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig|MethodImplOptions.InternalCall)]
        void OnTORNEZAPdfOpened();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        void OnTORNEZAPdfSignComplete();
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AfterControlReady();
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AfterOpenFile();
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AfterCloseFile();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)]
        void AfterSignPDF();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(8)]
        void AfterDelSignature();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)]
        void AfterAddComment();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10)]
        void AfterDelComment();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
        void AfterUpdateCommentInfo();
        /// <summary>
        /// The sole argument arrives as an IDispatch pointer wrapped in a managed object, so its
        /// members can only be reached through late binding.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(12)]
        void BeforeMobileSign([MarshalAs(UnmanagedType.IDispatch)] object spCheckInfo);
    }

    /// <summary>
    /// ComVisible(false) keeps these delegate types out of any exported type library, so COM
    /// clients never see them. They exist only as managed handler signatures.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGGZYPDFViewerEvents_AfterAddCommentEventHandler();

    [ComVisible(false)]
    public delegate void _DGGZYPDFViewerEvents_AfterCloseFileEventHandler();

    [ComVisible(false)]
    public delegate void _DGGZYPDFViewerEvents_AfterControlReadyEventHandler();

    [ComVisible(false)]
    public delegate void _DGGZYPDFViewerEvents_AfterDelCommentEventHandler();

    [ComVisible(false)]
    public delegate void _DGGZYPDFViewerEvents_AfterDelSignatureEventHandler();

    [ComVisible(false)]
    public delegate void _DGGZYPDFViewerEvents_AfterOpenFileEventHandler();

    [ComVisible(false)]
    public delegate void _DGGZYPDFViewerEvents_AfterSignPDFEventHandler();

    [ComVisible(false)]
    public delegate void _DGGZYPDFViewerEvents_AfterUpdateCommentInfoEventHandler();

    /// <summary>
    /// Repeats the IDispatch marshalling of the interface method, so a handler sees the same kind
    /// of object the viewer passed in.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGGZYPDFViewerEvents_BeforeMobileSignEventHandler([MarshalAs(UnmanagedType.IDispatch)] object spCheckInfo);

    [ComVisible(false)]
    public delegate void _DGGZYPDFViewerEvents_OnTORNEZAPdfOpenedEventHandler();

    [ComVisible(false)]
    public delegate void _DGGZYPDFViewerEvents_OnTORNEZAPdfSignCompleteEventHandler();

    /// <summary>
    /// Parameterless like its interface counterpart, so it carries no data about the load.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DGGZYPDFViewerEvents_OnTORNEZAPdfViewerLoadEventHandler();
}
