/*
 * Hosts a COM control on a Windows Forms form through AxHost and exposes its interface as .NET
 * properties, methods and events. The base class creates the control from the class ID given to
 * the constructor. AttachInterfaces then stores the control's interface in ocx, and CreateSink,
 * which reads ocx, connects an event multicaster; DetachSink drops that connection at teardown.
 * Each property and method checks ocx and otherwise forwards arguments and results unchanged.
 * Events run the other way: the control calls the multicaster, which calls the internal Raise
 * methods, which invoke handler lists that the event accessors update by compare-and-swap.
 */
namespace AxGallaVo
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The designer opens this event when the control is double-clicked on a form. It must name an
    /// event declared below, so renaming OnTORNEZAPdfViewerLoad means changing this attribute too.
    /// </summary>
    [DefaultEvent("OnTORNEZAPdfViewerLoad")]
    [DesignTimeVisible(true)]
    [AxHost.ClsidAttribute("{8537d1e8-73b4-4060-8ac5-8817e3344c8f}")]
    public class AxGGZYPDFViewer : AxHost
    {
        /// <summary>
        /// This stays null until AttachInterfaces succeeds. While it is null, every property and
        /// method throws InvalidActiveXStateException instead of calling into the control.
        /// </summary>
        private GallaVo._DGGZYPDFViewer ocx;
        
        /// <summary>
        /// Receives the control's event calls and forwards them to the Raise methods. It is created
        /// in CreateSink.
        /// </summary>
        private AxGGZYPDFViewerEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Holds the connection to the control's event interface so DetachSink can disconnect it.
        /// It stays null if CreateSink fails.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// Each of these handler fields backs one public event. The add and remove accessors update
        /// them atomically, and the Raise methods invoke them.
        /// </summary>
        private System.EventHandler onTORNEZAPdfViewerLoad;
        
        /// <summary>
        /// Null here is the normal state both before the first subscription and after the last
        /// handler is removed, because Delegate.Remove returns null when it takes out the only
        /// entry.
        /// </summary>
        private System.EventHandler onTORNEZAPdfOpened;
        
        /// <summary>
        /// Like every handler field here, this is written only through CompareExchange in its
        /// accessors. A plain assignment elsewhere would skip the retry loop, so a subscription
        /// made at the same moment on another thread could be lost.
        /// </summary>
        private System.EventHandler onTORNEZAPdfSignComplete;
        
        /// <summary>
        /// Handlers can be stored here before the control is attached, because the accessors touch
        /// only this field and never ocx. They stay in the list and run once events start arriving.
        /// </summary>
        private System.EventHandler afterControlReady;
        
        private System.EventHandler afterOpenFile;
        
        private System.EventHandler afterCloseFile;
        
        /// <summary>
        /// Each field is read by exactly one Raise method and written by exactly one event's
        /// accessors, so adding an event means adding a field, an accessor pair and a Raise method
        /// together.
        /// </summary>
        private System.EventHandler afterSignPDF;
        
        private System.EventHandler afterDelSignature;
        
        private System.EventHandler afterAddComment;
        
        private System.EventHandler afterDelComment;
        
        /// <summary>
        /// The field is private, so outside code can only reach it through the
        /// AfterUpdateCommentInfo accessors. That keeps every change to the list going through the
        /// compare-and-swap loop.
        /// </summary>
        private System.EventHandler afterUpdateCommentInfo;
        
        /// <summary>
        /// This event uses its own delegate type because the control passes a typed argument for it
        /// rather than EventArgs.
        /// </summary>
        private _DGGZYPDFViewerEvents_BeforeMobileSignEventHandler beforeMobileSign;
        
        /// <summary>
        /// The GUID string must stay identical to the ClsidAttribute above, without the braces. The
        /// base class uses it to create the control.
        /// </summary>
        public AxGGZYPDFViewer() : 
                base("8537d1e8-73b4-4060-8ac5-8817e3344c8f")
        {
            // This lets the base class show the control's own about box.
            this.SetAboutBoxDelegate(new AxHost.AboutBoxDelegate(this.AboutBox));
        }
        
        /// <summary>
        /// Hidden keeps the designer from writing this value into form code. Setting it there would
        /// run before the control is attached and would throw. Every property below follows the
        /// same pattern.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(100)]
        public virtual short SealSize
        {
            // Each read is a live call into the control, and nothing is cached in this class, so
            // two reads in a row can differ if the control changed the value in between.
            get
            {
                if (this.ocx == null)
                {
                    // The second argument tells the exception which kind of access failed:
                    // PropertyGet here and PropertySet in the setter. That lets the message tell a
                    // failed read apart from a failed write of the same property.
                    throw new AxHost.InvalidActiveXStateException("SealSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SealSize;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SealSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The value is a 16-bit short, so a caller holding an int must cast it. In the
                // default unchecked context, (short)40000 becomes -25536 before it ever reaches
                // the control.
                this.ocx.SealSize = value;
            }
        }
        
        /// <summary>
        /// DispId 101 is the dispatch identifier used for this member on the COM side. The property
        /// identifiers in this class run from 100 to 111 in the order the properties are declared,
        /// so each one must keep its number when members are moved.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(101)]
        public virtual short PageCount
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PageCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The count comes back as a short, so a count above 32767 cannot be represented in
                // this signature. The wrapper applies no conversion that would widen it.
                return this.ocx.PageCount;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PageCount", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // PageCount has a setter like every property here. The wrapper forwards any value
                // and leaves it to the control whether writing a count has an effect or fails.
                this.ocx.PageCount = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(102)]
        public virtual short PrintTimeStamp
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PrintTimeStamp", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Though used like an on or off setting, the value is a short rather than a bool.
                // Any 16-bit value, not only 0 and 1, passes through to the control unchanged.
                return this.ocx.PrintTimeStamp;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PrintTimeStamp", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PrintTimeStamp = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(103)]
        public virtual short PrintESeal
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PrintESeal", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Same short-valued flag shape as PrintTimeStamp. The wrapper neither maps it to a
                // bool nor checks it against a set of allowed values.
                return this.ocx.PrintESeal;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PrintESeal", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PrintESeal = value;
            }
        }
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(104)]
        public virtual short CurPage
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CurPage", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The current page is returned exactly as the control reports it. The wrapper does
                // not shift the numbering base, so callers must use the same base as the control
                // when comparing it with PageCount.
                return this.ocx.CurPage;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CurPage", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Setting CurPage is a second way to change page besides TORNEZAGoToPage. Unlike
                // that method it returns no status, so a rejected page number cannot be detected
                // from this call.
                this.ocx.CurPage = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(105)]
        public virtual string CurrentFilePath
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CurrentFilePath", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The path string is returned as the interop layer hands it over. No trimming,
                // normalization or existence check is applied in this class.
                return this.ocx.CurrentFilePath;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CurrentFilePath", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Assigning a path here returns nothing. TORNEZAOpenPdfByPath, which also takes a
                // path, returns a short status a caller can test.
                this.ocx.CurrentFilePath = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(106)]
        public virtual string Version
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Version", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The version text comes straight from the control on each read. TORNEZAGetVersion
                // is a separate interface member, and this class does nothing to make the two
                // agree.
                return this.ocx.Version;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Version", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Version has a setter although it reads like an identifier. Writes are forwarded
                // just as for the other properties, with no read-only guard in this class.
                this.ocx.Version = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(107)]
        public virtual bool DispToolBar
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DispToolBar", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // This is a bool, unlike the short-valued print flags above, so only true and
                // false can be sent or received through it.
                return this.ocx.DispToolBar;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DispToolBar", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The new value takes effect inside the control. This class keeps no copy of it,
                // so the only way to read it back is the getter, which asks the control again.
                this.ocx.DispToolBar = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(108)]
        public virtual bool PrintEnable
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PrintEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Same bool pass-through as DispToolBar. The wrapper adds no event or check when
                // the value changes.
                return this.ocx.PrintEnable;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PrintEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PrintEnable = value;
            }
        }
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(109)]
        public virtual bool BookMarkEnable
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("BookMarkEnable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Read directly from the control on each access, with no caching in the wrapper.
                return this.ocx.BookMarkEnable;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("BookMarkEnable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // TORNEZAShowBookmark also takes a bool and returns nothing. The wrapper keeps no
                // link between that call and this property, so any relation between them is the
                // control's.
                this.ocx.BookMarkEnable = value;
            }
        }
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(110)]
        public virtual string Status
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Status", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Status is a string, so any state the control reports arrives as text. The
                // wrapper does not parse it into a code or an enum.
                return this.ocx.Status;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Status", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Writes to Status are forwarded like any other string property. Nothing in this
                // class reacts to the new value.
                this.ocx.Status = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispId(111)]
        public virtual string FileBase64
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FileBase64", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The whole value travels in one string per call, so each read asks the control
                // for the complete content again. For a large document, every read means a large
                // string.
                return this.ocx.FileBase64;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FileBase64", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Assigning here and calling TORNEZAOpenPdfByFileBase64 both hand a whole-document
                // string to the control. The setter returns nothing, while the method returns a
                // short status.
                this.ocx.FileBase64 = value;
            }
        }
        
        public event System.EventHandler OnTORNEZAPdfViewerLoad
        {
            add
            {
                // This is a lock-free subscribe. The loop builds a new combined delegate from the
                // current value and stores it only if the field still holds that value. Otherwise
                // another thread changed it in between, and the loop retries with the newer value.
                System.EventHandler eventHandler;
                System.EventHandler original;
                // The field is read once before the loop. Later rounds reuse the value
                // CompareExchange returned, which is what the field held at the moment the swap
                // failed, so no extra read is needed.
                eventHandler = this.onTORNEZAPdfViewerLoad;
                do
                {
                    original = eventHandler;
                    System.EventHandler updated;
                    // Combine returns a new delegate and leaves original untouched, which is what
                    // makes a retry possible. With no handlers yet, original is null and Combine
                    // returns value itself. Adding the same handler twice puts it in the list
                    // twice, so it then runs twice per event.
                    updated = (System.EventHandler)System.Delegate.Combine(original, value);
                    // CompareExchange stores updated only if the field still equals original, and
                    // it always returns what the field held. Example: thread A reads list L,
                    // thread B stores L plus h2, and A's exchange returns L plus h2, which differs
                    // from L. A then loops and combines onto L plus h2, so neither handler is
                    // lost.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.onTORNEZAPdfViewerLoad, updated, original);
                }
                while ((object)eventHandler != (object)original);
            }
            remove
            {
                // This is a lock-free unsubscribe using the same retry loop. Removing a handler
                // that was never added leaves the list unchanged, and the loop still ends after
                // one pass.
                System.EventHandler eventHandler;
                System.EventHandler original;
                eventHandler = this.onTORNEZAPdfViewerLoad;
                do
                {
                    original = eventHandler;
                    System.EventHandler updated;
                    // Delegate.Remove takes out only the last occurrence of value, so a handler
                    // added twice needs two removals. Removing the sole handler yields null, which
                    // puts the event back into its no-subscriber state.
                    updated = (System.EventHandler)System.Delegate.Remove(original, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.onTORNEZAPdfViewerLoad, updated, original);
                }
                while ((object)eventHandler != (object)original);
            }
        }
        
        /// <summary>
        /// Handlers stored through these accessors are invoked only by RaiseOnOnTORNEZAPdfOpened.
        /// If CreateSink failed, they are still stored but nothing ever calls them.
        /// </summary>
        public event System.EventHandler OnTORNEZAPdfOpened
        {
            add
            {
                // Same atomic retry loop as OnTORNEZAPdfViewerLoad. Every event accessor below
                // follows it.
                System.EventHandler eventHandler;
                System.EventHandler original;
                eventHandler = this.onTORNEZAPdfOpened;
                do
                {
                    original = eventHandler;
                    System.EventHandler updated;
                    // A null value passed to add leaves the list as it was, because Combine with a
                    // null second argument returns the first one.
                    updated = (System.EventHandler)System.Delegate.Combine(original, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.onTORNEZAPdfOpened, updated, original);
                }
                while ((object)eventHandler != (object)original);
            }
            remove
            {
                System.EventHandler eventHandler;
                System.EventHandler original;
                eventHandler = this.onTORNEZAPdfOpened;
                do
                {
                    original = eventHandler;
                    System.EventHandler updated;
                    updated = (System.EventHandler)System.Delegate.Remove(original, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.onTORNEZAPdfOpened, updated, original);
                }
                while ((object)eventHandler != (object)original);
            }
        }
        
        /// <summary>
        /// Handlers for this event receive the argument only as EventArgs. Any result of the
        /// operation must be read afterwards through the control's properties or methods.
        /// </summary>
        public event System.EventHandler OnTORNEZAPdfSignComplete
        {
            add
            {
                System.EventHandler eventHandler;
                System.EventHandler original;
                eventHandler = this.onTORNEZAPdfSignComplete;
                do
                {
                    original = eventHandler;
                    System.EventHandler updated;
                    updated = (System.EventHandler)System.Delegate.Combine(original, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.onTORNEZAPdfSignComplete, updated, original);
                }
                while ((object)eventHandler != (object)original);
            }
            remove
            {
                System.EventHandler eventHandler;
                System.EventHandler original;
                eventHandler = this.onTORNEZAPdfSignComplete;
                do
                {
                    original = eventHandler;
                    System.EventHandler updated;
                    updated = (System.EventHandler)System.Delegate.Remove(original, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.onTORNEZAPdfSignComplete, updated, original);
                }
                while ((object)eventHandler != (object)original);
            }
        }
        
        /// <summary>
        /// Subscribing here never throws InvalidActiveXStateException, even before the control is
        /// attached, because the accessors do not check ocx.
        /// </summary>
        public event System.EventHandler AfterControlReady
        {
            add
            {
                System.EventHandler eventHandler;
                System.EventHandler original;
                eventHandler = this.afterControlReady;
                do
                {
                    original = eventHandler;
                    System.EventHandler updated;
                    updated = (System.EventHandler)System.Delegate.Combine(original, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.afterControlReady, updated, original);
                }
                while ((object)eventHandler != (object)original);
            }
            remove
            {
                System.EventHandler eventHandler;
                System.EventHandler original;
                eventHandler = this.afterControlReady;
                do
                {
                    original = eventHandler;
                    System.EventHandler updated;
                    updated = (System.EventHandler)System.Delegate.Remove(original, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.afterControlReady, updated, original);
                }
                while ((object)eventHandler != (object)original);
            }
        }
        
        /// <summary>
        /// The delegate type is EventHandler, so handlers see the argument only as EventArgs. A
        /// handler that needs the file path can read CurrentFilePath or call TORNEZAGetFilePath.
        /// </summary>
        public event System.EventHandler AfterOpenFile
        {
            add
            {
                System.EventHandler eventHandler;
                System.EventHandler original;
                eventHandler = this.afterOpenFile;
                do
                {
                    original = eventHandler;
                    System.EventHandler updated;
                    updated = (System.EventHandler)System.Delegate.Combine(original, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.afterOpenFile, updated, original);
                }
                while ((object)eventHandler != (object)original);
            }
            remove
            {
                System.EventHandler eventHandler;
                System.EventHandler original;
                eventHandler = this.afterOpenFile;
                do
                {
                    original = eventHandler;
                    System.EventHandler updated;
                    updated = (System.EventHandler)System.Delegate.Remove(original, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.afterOpenFile, updated, original);
                }
                while ((object)eventHandler != (object)original);
            }
        }
        
        /// <summary>
        /// Removing a handler from inside a handler affects the next raise, not the one in
        /// progress. A multicast delegate invocation walks the list it was started on.
        /// </summary>
        public event System.EventHandler AfterCloseFile
        {
            add
            {
                System.EventHandler eventHandler;
                System.EventHandler original;
                eventHandler = this.afterCloseFile;
                do
                {
                    original = eventHandler;
                    System.EventHandler updated;
                    updated = (System.EventHandler)System.Delegate.Combine(original, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.afterCloseFile, updated, original);
                }
                while ((object)eventHandler != (object)original);
            }
            remove
            {
                System.EventHandler eventHandler;
                System.EventHandler original;
                eventHandler = this.afterCloseFile;
                do
                {
                    original = eventHandler;
                    System.EventHandler updated;
                    updated = (System.EventHandler)System.Delegate.Remove(original, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.afterCloseFile, updated, original);
                }
                while ((object)eventHandler != (object)original);
            }
        }
        
        /// <summary>
        /// An exception thrown by one handler is not caught by RaiseOnAfterSignPDF or by these
        /// accessors. Handlers later in the list are then skipped for that raise.
        /// </summary>
        public event System.EventHandler AfterSignPDF
        {
            add
            {
                System.EventHandler eventHandler;
                System.EventHandler original;
                eventHandler = this.afterSignPDF;
                do
                {
                    original = eventHandler;
                    System.EventHandler updated;
                    updated = (System.EventHandler)System.Delegate.Combine(original, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.afterSignPDF, updated, original);
                }
                while ((object)eventHandler != (object)original);
            }
            remove
            {
                System.EventHandler eventHandler;
                System.EventHandler original;
                eventHandler = this.afterSignPDF;
                do
                {
                    original = eventHandler;
                    System.EventHandler updated;
                    updated = (System.EventHandler)System.Delegate.Remove(original, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.afterSignPDF, updated, original);
                }
                while ((object)eventHandler != (object)original);
            }
        }
        
        /// <summary>
        /// Handlers run in the order they were subscribed, because Combine appends value to the end
        /// of the current list.
        /// </summary>
        public event System.EventHandler AfterDelSignature
        {
            add
            {
                System.EventHandler eventHandler;
                System.EventHandler original;
                eventHandler = this.afterDelSignature;
                do
                {
                    original = eventHandler;
                    System.EventHandler updated;
                    updated = (System.EventHandler)System.Delegate.Combine(original, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.afterDelSignature, updated, original);
                }
                while ((object)eventHandler != (object)original);
            }
            remove
            {
                System.EventHandler eventHandler;
                System.EventHandler original;
                eventHandler = this.afterDelSignature;
                do
                {
                    original = eventHandler;
                    System.EventHandler updated;
                    updated = (System.EventHandler)System.Delegate.Remove(original, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.afterDelSignature, updated, original);
                }
                while ((object)eventHandler != (object)original);
            }
        }
        
        /// <summary>
        /// The same handler instance may be subscribed to several of these events. Each event keeps
        /// its own field, so removing it from one leaves it on the others.
        /// </summary>
        public event System.EventHandler AfterAddComment
        {
            add
            {
                System.EventHandler eventHandler;
                System.EventHandler original;
                eventHandler = this.afterAddComment;
                do
                {
                    original = eventHandler;
                    System.EventHandler updated;
                    updated = (System.EventHandler)System.Delegate.Combine(original, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.afterAddComment, updated, original);
                }
                while ((object)eventHandler != (object)original);
            }
            remove
            {
                System.EventHandler eventHandler;
                System.EventHandler original;
                eventHandler = this.afterAddComment;
                do
                {
                    original = eventHandler;
                    System.EventHandler updated;
                    updated = (System.EventHandler)System.Delegate.Remove(original, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.afterAddComment, updated, original);
                }
                while ((object)eventHandler != (object)original);
            }
        }
        
        /// <summary>
        /// Unsubscribing a handler that was never added is harmless. Remove returns the list
        /// unchanged, CompareExchange then succeeds on the first pass, and the loop ends.
        /// </summary>
        public event System.EventHandler AfterDelComment
        {
            add
            {
                System.EventHandler eventHandler;
                System.EventHandler original;
                eventHandler = this.afterDelComment;
                do
                {
                    original = eventHandler;
                    System.EventHandler updated;
                    updated = (System.EventHandler)System.Delegate.Combine(original, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.afterDelComment, updated, original);
                }
                while ((object)eventHandler != (object)original);
            }
            remove
            {
                System.EventHandler eventHandler;
                System.EventHandler original;
                eventHandler = this.afterDelComment;
                do
                {
                    original = eventHandler;
                    System.EventHandler updated;
                    updated = (System.EventHandler)System.Delegate.Remove(original, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.afterDelComment, updated, original);
                }
                while ((object)eventHandler != (object)original);
            }
        }
        
        /// <summary>
        /// Like the other EventHandler events, this carries no typed payload. Its Raise method
        /// passes sender and e through exactly as the multicaster supplied them.
        /// </summary>
        public event System.EventHandler AfterUpdateCommentInfo
        {
            add
            {
                System.EventHandler eventHandler;
                System.EventHandler original;
                eventHandler = this.afterUpdateCommentInfo;
                do
                {
                    original = eventHandler;
                    System.EventHandler updated;
                    updated = (System.EventHandler)System.Delegate.Combine(original, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.afterUpdateCommentInfo, updated, original);
                }
                while ((object)eventHandler != (object)original);
            }
            remove
            {
                System.EventHandler eventHandler;
                System.EventHandler original;
                eventHandler = this.afterUpdateCommentInfo;
                do
                {
                    original = eventHandler;
                    System.EventHandler updated;
                    updated = (System.EventHandler)System.Delegate.Remove(original, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.afterUpdateCommentInfo, updated, original);
                }
                while ((object)eventHandler != (object)original);
            }
        }
        
        /// <summary>
        /// This is the only event whose handlers receive a typed argument, so subscribers must
        /// match _DGGZYPDFViewerEvents_BeforeMobileSignEventHandler rather than EventHandler.
        /// </summary>
        public event _DGGZYPDFViewerEvents_BeforeMobileSignEventHandler BeforeMobileSign
        {
            add
            {
                // Same atomic retry loop, typed to the mobile-sign delegate. A mismatched cast
                // here would throw at the first subscribe.
                _DGGZYPDFViewerEvents_BeforeMobileSignEventHandler eventHandler;
                _DGGZYPDFViewerEvents_BeforeMobileSignEventHandler original;
                eventHandler = this.beforeMobileSign;
                do
                {
                    original = eventHandler;
                    _DGGZYPDFViewerEvents_BeforeMobileSignEventHandler updated;
                    updated = (_DGGZYPDFViewerEvents_BeforeMobileSignEventHandler)System.Delegate.Combine(original, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.beforeMobileSign, updated, original);
                }
                while ((object)eventHandler != (object)original);
            }
            remove
            {
                _DGGZYPDFViewerEvents_BeforeMobileSignEventHandler eventHandler;
                _DGGZYPDFViewerEvents_BeforeMobileSignEventHandler original;
                eventHandler = this.beforeMobileSign;
                do
                {
                    original = eventHandler;
                    _DGGZYPDFViewerEvents_BeforeMobileSignEventHandler updated;
                    // Remove finds the handler by delegate equality, meaning the same target and
                    // method, so a new delegate made from the same method and object still removes
                    // the earlier subscription.
                    updated = (_DGGZYPDFViewerEvents_BeforeMobileSignEventHandler)System.Delegate.Remove(original, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.beforeMobileSign, updated, original);
                }
                while ((object)eventHandler != (object)original);
            }
        }
        
        /// <summary>
        /// Status codes from the control are returned unchanged. The wrapper neither interprets nor
        /// checks them.
        /// </summary>
        public virtual short TORNEZAPdfSave()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAPdfSave", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The short result is returned as the control's own code. A failure the control
            // reports this way never becomes an exception in this class.
            return this.ocx.TORNEZAPdfSave();
        }
        
        /// <summary>
        /// The mode is forwarded as a 16-bit flag. The wrapper does not restrict it to any set of
        /// values.
        /// </summary>
        public virtual short TORNEZASetSignMode(short isPwSign)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZASetSignMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // isPwSign is a short, so a bool cannot be passed directly. Callers choose the numeric
            // value the control expects.
            return this.ocx.TORNEZASetSignMode(isPwSign);
        }
        
        public virtual string TORNEZAGetPreSignatureData()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAGetPreSignatureData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The returned string comes back unchanged. TORNEZAGetPreSignatureDatas differs from
            // this method only by its trailing s, and the wrapper handles the two identically, so
            // any difference between them lies in the control.
            return this.ocx.TORNEZAGetPreSignatureData();
        }
        
        public virtual bool TORNEZASameFileMergeSignature(string fileName, string signInfo)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZASameFileMergeSignature", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The bool result is the control's own success flag. A false result raises no
            // exception in this class, so callers must check it.
            return this.ocx.TORNEZASameFileMergeSignature(fileName, signInfo);
        }
        
        public virtual string TORNEZAGetHashSignatureData(string hashDataInfo)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAGetHashSignatureData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // hashDataInfo is forwarded whole. Any parsing of it, and any failure from that
            // parsing, happens in the control, and the result string is returned unchanged.
            return this.ocx.TORNEZAGetHashSignatureData(hashDataInfo);
        }

        /// <summary>
        /// The handle is forwarded as a 32-bit value. The wrapper does not open, check or release
        /// it.
        /// </summary>
        public virtual void TORNEZASetKeyHandle(int keyHandle)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZASetKeyHandle", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Because the method returns nothing, a handle the control rejects cannot be seen
            // through this call.
            this.ocx.TORNEZASetKeyHandle(keyHandle);
        }
        
        /// <summary>
        /// The pages and indexes are passed to the control as strings. Their format is decided by
        /// the control, not the wrapper.
        /// </summary>
        public virtual short TORNEZAKeyWordSign3(string szKeyWord, string pages, string indexes)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAKeyWordSign3", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The three strings are sent in the order keyword, pages, indexes. All are strings, so
            // the compiler cannot catch two of them being swapped.
            return this.ocx.TORNEZAKeyWordSign3(szKeyWord, pages, indexes);
        }
        
        public virtual string TORNEZAGetSignatureInfo1(int hKey)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAGetSignatureInfo1", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // hKey is a 32-bit int, the same width as the argument of TORNEZASetKeyHandle, so no
            // narrowing cast is needed when passing such a value.
            return this.ocx.TORNEZAGetSignatureInfo1(hKey);
        }

        public virtual void TORNEZAUseTimeStamp(short isUseTimeStamp)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAUseTimeStamp", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The flag is a short, like the short-valued print properties, and it is not limited
            // to 0 and 1 here.
            this.ocx.TORNEZAUseTimeStamp(isUseTimeStamp);
        }
        
        public virtual string TORNEZAGetPreSignatureDatas()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAGetPreSignatureDatas", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TORNEZAGetPreSignatureDatas();
        }
        
        /// <summary>
        /// Both input paths and the output path go to the control unchanged. The wrapper neither
        /// creates the output folder nor checks for an existing file.
        /// </summary>
        public virtual short TORNEZAMergePDF(string pDFFile1, string pDFFile2, string outPDF)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAMergePDF", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TORNEZAMergePDF(pDFFile1, pDFFile2, outPDF);
        }
        
        /// <summary>
        /// All input files arrive in one string. How that string is split into files is up to the
        /// control.
        /// </summary>
        public virtual short TORNEZAMergePDFs(string pDFFiles, string outPDF)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAMergePDFs", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TORNEZAMergePDFs(pDFFiles, outPDF);
        }
        
        public virtual short TORNEZASetVidoPath(string vidoPath, string vidoName)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZASetVidoPath", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // vidoPath and vidoName are forwarded as two separate strings. The wrapper does not
            // join them, so any separator between them is the control's concern.
            return this.ocx.TORNEZASetVidoPath(vidoPath, vidoName);
        }
        
        public virtual void TORNEZASetFindText(string findTxt)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZASetFindText", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Nothing is stored in this class. The search text lives in the control, which is why
            // TORNEZAFindTextNext and TORNEZAFindTextPrev can take no argument.
            this.ocx.TORNEZASetFindText(findTxt);
        }
        
        public virtual short TORNEZAFindTextNext()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAFindTextNext", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // With no text argument, this can only act on what the control already holds. The
            // short result is passed back without interpretation.
            return this.ocx.TORNEZAFindTextNext();
        }
        
        public virtual short TORNEZAFindTextPrev()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAFindTextPrev", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Mirror of TORNEZAFindTextNext in the other direction, with the same reliance on text
            // already held by the control.
            return this.ocx.TORNEZAFindTextPrev();
        }
        
        /// <summary>
        /// The page index and coordinates are 16-bit, which bounds them to 32767.
        /// </summary>
        public virtual short TORNEZAAddComment(short nPageIndex, short nXPos, short nYPos, string strContent, string strAuthor)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAAddComment", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Passing an int coordinate needs a cast. In the default unchecked context, an x of
            // 40000 would arrive as -25536.
            return this.ocx.TORNEZAAddComment(nPageIndex, nXPos, nYPos, strContent, strAuthor);
        }
        
        /// <summary>
        /// The copy count is 32-bit here, while the other numeric arguments in this class are
        /// 16-bit.
        /// </summary>
        public virtual short TORNEZAPrintPdf2(int lCopies)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAPrintPdf2", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // lCopies is not checked for zero or negative values. The wrapper forwards the count
            // exactly as given.
            return this.ocx.TORNEZAPrintPdf2(lCopies);
        }
        
        public virtual short TORNEZASetUseTmn(int isUseTmn)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZASetUseTmn", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // isUseTmn is an int, unlike the short argument of TORNEZAUseTimeStamp, so a value
            // such as 40000 passes unchanged here but could not be passed there.
            return this.ocx.TORNEZASetUseTmn(isUseTmn);
        }
        
        /// <summary>
        /// These sign methods return a 32-bit status, unlike the 16-bit status of the plain seal
        /// methods.
        /// </summary>
        public virtual int TORNEZAInsertESealByFace(string sfzh, string sfzName)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAInsertESealByFace", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // sfzh and sfzName are forwarded in this order. Both are strings, so swapping them
            // still compiles, and argument order is the only safeguard.
            return this.ocx.TORNEZAInsertESealByFace(sfzh, sfzName);
        }
        
        public virtual int TORNEZAInsertMoreESealByFace(string sfzh, string sfzName)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAInsertMoreESealByFace", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Same two-string shape and 32-bit status as TORNEZAInsertESealByFace. The wrapper
            // treats the two identically apart from the member it calls.
            return this.ocx.TORNEZAInsertMoreESealByFace(sfzh, sfzName);
        }
        
        public virtual int TORNEZAInsertQFESealByFace(string sfzh, string sfzName)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAInsertQFESealByFace", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Also forwards sfzh then sfzName unchanged and returns the control's int result as
            // is.
            return this.ocx.TORNEZAInsertQFESealByFace(sfzh, sfzName);
        }
        
        public virtual int TORNEZAPagePosSignByFace(string sfzh, string sfzName, short page, short x, short y)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAPagePosSignByFace", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // page, x and y are 16-bit. A value taken from an int layout must be cast, and in the
            // default unchecked context 33000 becomes -32536.
            return this.ocx.TORNEZAPagePosSignByFace(sfzh, sfzName, page, x, y);
        }
        
        public virtual int TORNEZAKeyWordSign3ByFace(string sfzh, string sfzName, string szKeyWord, string pages, string indexes)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAKeyWordSign3ByFace", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Five strings in a row. Named arguments help keep szKeyWord, pages and indexes from
            // being mixed up, since the compiler cannot tell them apart.
            return this.ocx.TORNEZAKeyWordSign3ByFace(sfzh, sfzName, szKeyWord, pages, indexes);
        }
        
        public virtual int TORNEZAInsertESealQR()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAInsertESealQR", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Returns a 32-bit status like the ByFace methods, while TORNEZAInsertESeal returns a
            // 16-bit one. Code that keeps both results in one variable needs an int.
            return this.ocx.TORNEZAInsertESealQR();
        }
        
        public virtual int TORNEZAInsertMoreESealQR()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAInsertMoreESealQR", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Takes no argument, so any seal selection or placement is decided by the control.
            return this.ocx.TORNEZAInsertMoreESealQR();
        }
        
        public virtual int TORNEZAInsertContinueESealQR()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAInsertContinueESealQR", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Same no-argument shape and int result as the other QR insert methods.
            return this.ocx.TORNEZAInsertContinueESealQR();
        }
        
        public virtual int TORNEZAInsertQFESealQR()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAInsertQFESealQR", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The result is forwarded as is. No exception is raised for a failure code.
            return this.ocx.TORNEZAInsertQFESealQR();
        }
        
        public virtual int TORNEZAPagePosSignQR(short page, short x, short y)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAPagePosSignQR", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Takes the same page and coordinate parameters as TORNEZAPagePosSign and differs only
            // by returning an int instead of a short.
            return this.ocx.TORNEZAPagePosSignQR(page, x, y);
        }
        
        public virtual int TORNEZAKeyWordSign3QR(string szKeyWord, string pages, string indexes)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAKeyWordSign3QR", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Same argument order as TORNEZAKeyWordSign3: keyword, pages, indexes. Only the return
            // width differs.
            return this.ocx.TORNEZAKeyWordSign3QR(szKeyWord, pages, indexes);
        }
        
        /// <summary>
        /// The offsets are forwarded unchanged and applied by the control.
        /// </summary>
        public virtual void TORNEZASetKeyWordPosAdjust(short xAdjust, short yAdust)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZASetKeyWordPosAdjust", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The wrapper keeps no copy of the offsets, so they cannot be read back through this
            // class.
            this.ocx.TORNEZASetKeyWordPosAdjust(xAdjust, yAdust);
        }
        
        public virtual int TORNEZAGetFileSize()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAGetFileSize", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The size comes back as a 32-bit int, so a value above 2147483647 cannot be
            // represented in this signature.
            return this.ocx.TORNEZAGetFileSize();
        }
        
        /// <summary>
        /// The base class calls this through the delegate set in the constructor. It throws if the
        /// control is not attached yet.
        /// </summary>
        public virtual void AboutBox()
        {
            // AboutBox checks ocx like every other member, so the base class's about-box request
            // fails the same way before attachment.
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        
        public virtual short TORNEZAOpenPdf()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAOpenPdf", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Takes no path, so the choice of file is left to the control. The short result
            // reports how that went.
            return this.ocx.TORNEZAOpenPdf();
        }
        
        /// <summary>
        /// The type code is forwarded as is. The wrapper does not check it against any list.
        /// </summary>
        public virtual short TORNEZAOpenPdfByPath(string szFilePath, short iType)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAOpenPdfByPath", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // szFilePath is not checked for existence or format here.
            return this.ocx.TORNEZAOpenPdfByPath(szFilePath, iType);
        }
        
        public virtual short TORNEZAOpenPdfByStream(string action)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAOpenPdfByStream", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // action is the only argument. This method takes a string, not a .NET stream object,
            // and the control interprets it.
            return this.ocx.TORNEZAOpenPdfByStream(action);
        }
        
        /// <summary>
        /// The whole document arrives as one Base64 string. Decoding and its failures happen inside
        /// the control.
        /// </summary>
        public virtual short TORNEZAOpenPdfByFileBase64(string base64Data)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAOpenPdfByFileBase64", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TORNEZAOpenPdfByFileBase64(base64Data);
        }
        
        public virtual short TORNEZAPdfSaveAs()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAPdfSaveAs", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Takes no target path, unlike TORNEZAPdfSaveAs2, which receives the path from the
            // caller.
            return this.ocx.TORNEZAPdfSaveAs();
        }
        
        public virtual short TORNEZAClosePdf()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAClosePdf", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Closing goes through the control only. ocx stays set afterwards, so the other
            // members keep working and another file can be opened without attaching again.
            return this.ocx.TORNEZAClosePdf();
        }
        
        public virtual short TORNEZAPrintPdf()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAPrintPdf", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Takes no arguments. TORNEZAPrintPdf2 is the variant that receives a copy count.
            return this.ocx.TORNEZAPrintPdf();
        }
        
        public virtual short GGZYFWPrintPdf(string userName)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GGZYFWPrintPdf", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Unlike the other print calls, this one takes userName, which is forwarded unchanged.
            return this.ocx.GGZYFWPrintPdf(userName);
        }
        
        public virtual short TORNEZAPrintRealPdf()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAPrintRealPdf", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TORNEZAPrintRealPdf();
        }
        
        public virtual short TORNEZAPdfZoomLarge()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAPdfZoomLarge", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The wrapper neither tracks the zoom level nor limits repeated calls. Each call is
            // one step decided by the control.
            return this.ocx.TORNEZAPdfZoomLarge();
        }
        
        public virtual short TORNEZAPdfZoomSmall()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAPdfZoomSmall", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Opposite step of TORNEZAPdfZoomLarge, with the same short status passed back.
            return this.ocx.TORNEZAPdfZoomSmall();
        }
        
        public virtual short TORNEZAPdfRotateRight()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAPdfRotateRight", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Rotation state is not recorded in this class. Each call forwards one rotation step
            // to the control.
            return this.ocx.TORNEZAPdfRotateRight();
        }
        
        public virtual short TORNEZAPdfRotateLeft()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAPdfRotateLeft", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TORNEZAPdfRotateLeft();
        }
        
        /// <summary>
        /// The page number is 16-bit. Whether an out-of-range page is an error is up to the
        /// control.
        /// </summary>
        public virtual short TORNEZAGoToPage(short pageNo)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAGoToPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Returns a status, which makes this the page-change path to use when the caller needs
            // to know whether the change worked.
            return this.ocx.TORNEZAGoToPage(pageNo);
        }
        
        public virtual void GoToNextPage()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GoToNextPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Returns nothing, so reaching the last page cannot be seen from this call. Read
            // CurPage or call TORNEZAGetCurrentPageNo afterwards to learn the page.
            this.ocx.GoToNextPage();
        }
        
        public virtual void GoToPrevPage()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GoToPrevPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Also void. At the first page the call is simply forwarded, with no check in this
            // class.
            this.ocx.GoToPrevPage();
        }
        
        public virtual void GoToFirstPage()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GoToFirstPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GoToFirstPage();
        }
        
        public virtual void GoToLastPage()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("GoToLastPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // GoToFirstPage and GoToLastPage take no page number, so PageCount is not needed to
            // reach either end.
            this.ocx.GoToLastPage();
        }

        /// <summary>
        /// The callback object is handed to the control as is. The control decides when it is
        /// invoked.
        /// </summary>
        public virtual short CallWebJs(object scriptCallback)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CallWebJs", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The short result is the control's own status and is not tied to whether the callback
            // later runs.
            return this.ocx.CallWebJs(scriptCallback);
        }

        /// <summary>
        /// This callback is separate from the OnTORNEZAPdfOpened event. Setting one does not touch
        /// the handlers of the other.
        /// </summary>
        public virtual void setOnGGZYPDFOpened(object openedCallback)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("setOnGGZYPDFOpened", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.setOnGGZYPDFOpened(openedCallback);
        }

        public virtual void setOnTORNEZAPdfSignComplete(object signCompleteCallback)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("setOnTORNEZAPdfSignComplete", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Like setOnGGZYPDFOpened, this takes a plain object rather than a .NET delegate. A
            // null argument is forwarded too, and the control decides what it means.
            this.ocx.setOnTORNEZAPdfSignComplete(signCompleteCallback);
        }
        
        /// <summary>
        /// The Http methods build a request inside the control. The wrapper only forwards the
        /// calls and does not enforce any order between them.
        /// </summary>
        public virtual bool HttpInit()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("HttpInit", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The bool result comes from the control. A false result is returned, not thrown, so
            // callers must test it before adding fields.
            return this.ocx.HttpInit();
        }
        
        public virtual bool HttpAddPostString(string filedName, string fieldValue)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("HttpAddPostString", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // filedName is forwarded as the field name. The wrapper keeps no list of added fields,
            // so the request built so far exists only inside the control.
            return this.ocx.HttpAddPostString(filedName, fieldValue);
        }
        
        public virtual bool HttpAddPostFile(string fieldName, string fileName)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("HttpAddPostFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // fileName is passed as a path string. The wrapper neither opens nor checks the file.
            return this.ocx.HttpAddPostFile(fieldName, fileName);
        }
        
        public virtual bool HttpAddPostCurrFile(string filedName, string reserved)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("HttpAddPostCurrFile", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // reserved is forwarded unchanged as the second argument.
            return this.ocx.HttpAddPostCurrFile(filedName, reserved);
        }
        
        /// <summary>
        /// Here cookie is the parameter, which hides the connection-cookie field. Only the string
        /// is sent, and the event connection is untouched.
        /// </summary>
        public virtual bool HttpPost(string url, string cookie)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("HttpPost", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The bool result is returned as the control reports it. No response body comes back
            // through this method.
            return this.ocx.HttpPost(url, cookie);
        }
        
        public virtual bool HttpInit2()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("HttpInit2", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The methods ending in 2 call separate interface members from the unsuffixed ones.
            // The wrapper keeps no link between the two series and does not stop a caller from
            // mixing them.
            return this.ocx.HttpInit2();
        }
        
        public virtual bool HttpAddPostString2(string fieldName, string fieldValue)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("HttpAddPostString2", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Same shape as HttpAddPostString, but its first parameter is spelled fieldName.
            return this.ocx.HttpAddPostString2(fieldName, fieldValue);
        }
        
        public virtual bool HttpAddPostFile2(string fieldName, string fileName)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("HttpAddPostFile2", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // fileName is forwarded as a path string, with no file access in the wrapper.
            return this.ocx.HttpAddPostFile2(fieldName, fileName);
        }
        
        public virtual bool HttpAddPostCurrFile2(string fieldName, string fileName)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("HttpAddPostCurrFile2", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Where HttpAddPostCurrFile takes a second argument named reserved, this one takes
            // fileName.
            return this.ocx.HttpAddPostCurrFile2(fieldName, fileName);
        }
        
        /// <summary>
        /// This also uses the parameter named cookie, not the connection-cookie field.
        /// </summary>
        public virtual bool HttpPost2(string url, string cookie)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("HttpPost2", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The result is the control's bool, returned directly.
            return this.ocx.HttpPost2(url, cookie);
        }

        public virtual short TORNEZAInsertESeal()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAInsertESeal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Returns a 16-bit status, whereas the QR and ByFace insert variants return an int.
            return this.ocx.TORNEZAInsertESeal();
        }

        public virtual short TORNEZAInsertMoreESeal()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAInsertMoreESeal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Takes no arguments and returns the control's short result unchanged.
            return this.ocx.TORNEZAInsertMoreESeal();
        }

        public virtual short TORNEZAInsertQFESeal()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAInsertQFESeal", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Same no-argument, short-result shape as TORNEZAInsertESeal.
            return this.ocx.TORNEZAInsertQFESeal();
        }
        
        public virtual short TORNEZAInsertHW()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAInsertHW", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Forwards with no arguments. Any input it needs is gathered by the control.
            return this.ocx.TORNEZAInsertHW();
        }
        
        public virtual short TORNEZABatchVerify()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZABatchVerify", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The outcome comes back only as a short, so no per-signature detail is returned
            // through this call.
            return this.ocx.TORNEZABatchVerify();
        }
        
        public virtual short TORNEZASysSet()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZASysSet", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Takes no arguments and returns a short. Any settings it changes stay inside the
            // control.
            return this.ocx.TORNEZASysSet();
        }
        
        public virtual short TORNEZAIsPdfSigned()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAIsPdfSigned", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Returns a short, not a bool, so it cannot be used directly as a C# condition.
            // Callers must compare it with the control's codes.
            return this.ocx.TORNEZAIsPdfSigned();
        }
        
        public virtual short TORNEZAInsertESealByKeyWord(string szKeyWord)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAInsertESealByKeyWord", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Takes a single keyword. TORNEZAKeyWordSign3 is the variant that also accepts pages
            // and indexes.
            return this.ocx.TORNEZAInsertESealByKeyWord(szKeyWord);
        }
        
        public virtual short TORNEZAKeyWordSign(string keyWord)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAKeyWordSign", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Same single-string shape as TORNEZAInsertESealByKeyWord, but it calls a different
            // interface member.
            return this.ocx.TORNEZAKeyWordSign(keyWord);
        }
        
        public virtual short Test()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Test", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Forwards with no arguments and returns the control's short result.
            return this.ocx.Test();
        }
        
        public virtual void TORNEZAPdfTest()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAPdfTest", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Void, so nothing about the outcome is visible through this call.
            this.ocx.TORNEZAPdfTest();
        }
        
        public virtual void TORNEZAShowToolBarButton(short nIndex, bool bShow)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAShowToolBarButton", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // nIndex is 16-bit and is not range-checked here. Which indexes exist is known only to
            // the control.
            this.ocx.TORNEZAShowToolBarButton(nIndex, bShow);
        }
        
        public virtual string TORNEZAGetVersion()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAGetVersion", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The Version property is a separate interface member. This method does not read it.
            return this.ocx.TORNEZAGetVersion();
        }
        
        public virtual short TORNEZAGetPageCount()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAGetPageCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Like PageCount, the result is a short, so counts above 32767 cannot be represented.
            return this.ocx.TORNEZAGetPageCount();
        }
        
        public virtual short TORNEZAGetCurrentPageNo()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAGetCurrentPageNo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The value comes back as the control numbers it, with no shift of base in this class.
            return this.ocx.TORNEZAGetCurrentPageNo();
        }
        
        public virtual string TORNEZAGetFilePath()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAGetFilePath", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // A separate interface member from the CurrentFilePath property. The wrapper does not
            // compare the two.
            return this.ocx.TORNEZAGetFilePath();
        }
        
        public virtual bool TORNEZAGoToBookMark(string strBookMark)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAGoToBookMark", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Returns a bool, so a bookmark that is not found shows up as false rather than as an
            // exception from this class.
            return this.ocx.TORNEZAGoToBookMark(strBookMark);
        }
        
        public virtual void TORNEZAShowBookmark(bool bShow)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAShowBookmark", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Void, so the caller gets no confirmation that the panel changed.
            this.ocx.TORNEZAShowBookmark(bShow);
        }
        
        public virtual string TORNEZAGetKeyID()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAGetKeyID", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The returned string is passed through unchanged.
            return this.ocx.TORNEZAGetKeyID();
        }
        
        public virtual string TORNEZAReadSealInfoBase64()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAReadSealInfoBase64", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Returns the control's string as is. Any decoding is left to the caller.
            return this.ocx.TORNEZAReadSealInfoBase64();
        }
        
        /// <summary>
        /// The credentials are passed to the control as plain strings.
        /// </summary>
        public virtual void TORNEZAInitTimeStampParameter(string strURL, string strUserName, string strPassword)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAInitTimeStampParameter", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The strings are not kept in this class after the call.
            this.ocx.TORNEZAInitTimeStampParameter(strURL, strUserName, strPassword);
        }
        
        public virtual string TORNEZAGetSignatureData()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAGetSignatureData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Returns the control's string unchanged, the same as the other getter-style methods.
            return this.ocx.TORNEZAGetSignatureData();
        }
        
        /// <summary>
        /// The signature data is forwarded unchanged. Any validation happens in the control.
        /// </summary>
        public virtual short TORNEZAAppendSignData(string strSignatureData)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAAppendSignData", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TORNEZAAppendSignData(strSignatureData);
        }
        
        public virtual string TORNEZAGenQRPic(string qRInfo)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAGenQRPic", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // qRInfo goes in and a string comes back. Both pass through unchanged.
            return this.ocx.TORNEZAGenQRPic(qRInfo);
        }
        
        public virtual short TORNEZASearchKeyWord(string keyWord)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZASearchKeyWord", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // keyWord is forwarded unchanged, and the short result is the control's status.
            return this.ocx.TORNEZASearchKeyWord(keyWord);
        }
        
        public virtual short TORNEZAShowSignature(bool fShow)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAShowSignature", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // fShow is forwarded as a bool, and the result is a short status.
            return this.ocx.TORNEZAShowSignature(fShow);
        }
        
        public virtual short TORNEZAPagePosSign(short page, short x, short y)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAPagePosSign", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Takes the same page and coordinate parameters as TORNEZAPagePosSignQR but returns a
            // short.
            return this.ocx.TORNEZAPagePosSign(page, x, y);
        }
        
        public virtual string TORNEZAGetSignatureInfo()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAGetSignatureInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Takes no handle, unlike TORNEZAGetSignatureInfo1, which receives an int hKey.
            return this.ocx.TORNEZAGetSignatureInfo();
        }
        
        /// <summary>
        /// The target path is forwarded unchanged. The wrapper does not prevent overwriting.
        /// </summary>
        public virtual short TORNEZAPdfSaveAs2(string filePath)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("TORNEZAPdfSaveAs2", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.TORNEZAPdfSaveAs2(filePath);
        }
        
        /// <summary>
        /// This connects the multicaster to the control's event interface. The base class calls it
        /// after the control is created.
        /// </summary>
        protected override void CreateSink()
        {
            // Any failure here is swallowed. When it fails, the control runs without events, no
            // public event ever fires, and the cookie field stays null.
            try
            {
                // The multicaster is given this instance so that its callbacks can reach the Raise
                // methods. It must exist before the connection below is made.
                this.eventMulticaster = new AxGGZYPDFViewerEventMulticaster(this);
                // This reads ocx, so it relies on AttachInterfaces having stored the interface
                // first. The event interface type passed here picks the connection point, so it
                // must be the interface the multicaster implements.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(GallaVo._DGGZYPDFViewerEvents));
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// This disconnects the events when the control is torn down.
        /// </summary>
        protected override void DetachSink()
        {
            // If CreateSink failed, the cookie is null and Disconnect throws. The catch swallows
            // that, and also any error from disconnecting twice.
            try
            {
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }
        
        /// <summary>
        /// This fetches the control's interface. Everything else in the class depends on it.
        /// </summary>
        protected override void AttachInterfaces()
        {
            // If the cast fails, the exception is swallowed and ocx stays null. Every member then
            // throws InvalidActiveXStateException rather than failing here.
            try
            {
                // GetOcx returns the control object from the base class. This cast to the
                // interface is what every forwarding member in this class depends on.
                this.ocx = (GallaVo._DGGZYPDFViewer)this.GetOcx();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// The multicaster calls these Raise methods when the control fires an event. Handlers run
        /// synchronously on the thread the control uses for the callback. With no subscribers,
        /// nothing happens.
        /// </summary>
        internal void RaiseOnOnTORNEZAPdfViewerLoad(object sender, System.EventArgs e)
        {
            // Being internal, the Raise methods can be called from the multicaster in the same
            // assembly. Renaming one means updating that caller.
            if (this.onTORNEZAPdfViewerLoad != null)
            {
                // Handlers run in subscription order with sender and e exactly as the multicaster
                // passed them.
                this.onTORNEZAPdfViewerLoad(sender, e);
            }
        }
        
        internal void RaiseOnOnTORNEZAPdfOpened(object sender, System.EventArgs e)
        {
            if (this.onTORNEZAPdfOpened != null)
            {
                // If a handler throws, the rest of the list is skipped and the exception goes back
                // to the multicaster's callback.
                this.onTORNEZAPdfOpened(sender, e);
            }
        }
        
        internal void RaiseOnOnTORNEZAPdfSignComplete(object sender, System.EventArgs e)
        {
            if (this.onTORNEZAPdfSignComplete != null)
            {
                // The EventArgs instance is shared by every handler in the list, since the same e
                // is passed to each.
                this.onTORNEZAPdfSignComplete(sender, e);
            }
        }
        
        internal void RaiseOnAfterControlReady(object sender, System.EventArgs e)
        {
            if (this.afterControlReady != null)
            {
                // Handlers subscribed before the control was attached are already in
                // afterControlReady and run here as well.
                this.afterControlReady(sender, e);
            }
        }
        
        internal void RaiseOnAfterOpenFile(object sender, System.EventArgs e)
        {
            if (this.afterOpenFile != null)
            {
                // e is passed on as received. This method attaches no file information to it.
                this.afterOpenFile(sender, e);
            }
        }
        
        internal void RaiseOnAfterCloseFile(object sender, System.EventArgs e)
        {
            if (this.afterCloseFile != null)
            {
                // The null check reads the field, and the invocation runs whatever list that check
                // found non-null.
                this.afterCloseFile(sender, e);
            }
        }
        
        internal void RaiseOnAfterSignPDF(object sender, System.EventArgs e)
        {
            if (this.afterSignPDF != null)
            {
                // This method adds no state of its own, so it does not record whether signing
                // happened.
                this.afterSignPDF(sender, e);
            }
        }
        
        internal void RaiseOnAfterDelSignature(object sender, System.EventArgs e)
        {
            if (this.afterDelSignature != null)
            {
                // Like the other Raise methods, it catches nothing, so any handler exception
                // reaches the caller.
                this.afterDelSignature(sender, e);
            }
        }
        
        internal void RaiseOnAfterAddComment(object sender, System.EventArgs e)
        {
            if (this.afterAddComment != null)
            {
                // The sender is whatever the multicaster supplied, passed through without being
                // replaced by this control.
                this.afterAddComment(sender, e);
            }
        }
        
        internal void RaiseOnAfterDelComment(object sender, System.EventArgs e)
        {
            if (this.afterDelComment != null)
            {
                // With no subscribers the call returns at once, and the control's callback
                // completes with no handler run.
                this.afterDelComment(sender, e);
            }
        }
        
        internal void RaiseOnAfterUpdateCommentInfo(object sender, System.EventArgs e)
        {
            if (this.afterUpdateCommentInfo != null)
            {
                // Handlers here see the argument only as EventArgs, the same as the other comment
                // events.
                this.afterUpdateCommentInfo(sender, e);
            }
        }
        
        /// <summary>
        /// The event object carries the control's argument unchanged. A handler that replaces
        /// e.spCheckInfo is not seen by the control; changes made through the object it refers to
        /// are.
        /// </summary>
        internal void RaiseOnBeforeMobileSign(object sender, _DGGZYPDFViewerEvents_BeforeMobileSignEvent e)
        {
            if (this.beforeMobileSign != null)
            {
                // Every handler receives the same e object in turn, so one handler can see changes
                // an earlier handler made through it.
                this.beforeMobileSign(sender, e);
            }
        }
    }
}
