/*
 * Declares the managed side of a COM control: its dispatch interface, its outgoing event
 * interface, and the code that turns COM events into .NET delegate calls. Calls on
 * LicRegClientClass go straight to the COM object by dispatch ID. Subscribing to an event goes
 * through _DLicRegClientEvents_EventProvider, which finds the COM object's connection point on
 * first use, then creates and advises one _DLicRegClientEvents_SinkHelper per handler and keeps
 * its cookie. When the COM source raises an event, it calls the sink's matching method, which
 * invokes the stored delegate if one is set. Removing the last sink releases the connection point,
 * so the next subscription starts over, and a lock on the provider serializes add and remove.
 */
#pragma warning disable 108

namespace LICREGCLIENTLib
{
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM reaches this sink only
    /// through the _DLicRegClientEvents methods it implements. FHidden keeps the type out of
    /// type-library browsers.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _DLicRegClientEvents_SinkHelper : _DLicRegClientEvents
    {
        /// <summary>
        /// Each helper gets exactly one of these four delegates from the provider's add_ methods,
        /// and the other three stay null. An event the COM source raises on a helper that was
        /// created for a different event therefore finds a null delegate and is dropped.
        /// </summary>
        public _DLicRegClientEvents_MonitorErrorEventHandler m_MonitorErrorDelegate;
        public _DLicRegClientEvents_LicAddedEventHandler m_LicAddedDelegate;
        public _DLicRegClientEvents_LicDeletedEventHandler m_LicDeletedDelegate;
        public _DLicRegClientEvents_LicUpdatedEventHandler m_LicUpdatedDelegate;
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this helper. The provider passes it back
        /// to Unadvise when the handler is removed, so it must not be changed after Advise.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Forwards the error code and message unchanged. The null check means a call that arrives
        /// while no MonitorError handler is attached to this helper does nothing, rather than
        /// throwing NullReferenceException into the COM caller.
        /// </summary>
        public void MonitorError(int lErrCode, string strErrMsg)
        {
            if (m_MonitorErrorDelegate != null)
            {
                m_MonitorErrorDelegate(lErrCode, strErrMsg);
            }
        }
        /// <summary>
        /// Passes all six strings through in the same order the event interface declares them. The
        /// delegate signature must keep that order, or values would reach the wrong parameters
        /// without any error.
        /// </summary>
        public void LicAdded(string strLicID, string strLicValue, string strLicCreateDate, string strLicUpdateDate, string strLicUser, string strLicAdmin)
        {
            if (m_LicAddedDelegate != null)
            {
                m_LicAddedDelegate(strLicID, strLicValue, strLicCreateDate, strLicUpdateDate, strLicUser, strLicAdmin);
            }
        }
        /// <summary>
        /// Same forward-if-set pattern as MonitorError, with the single ID argument.
        /// </summary>
        public void LicDeleted(string strLicID)
        {
            if (m_LicDeletedDelegate != null)
            {
                m_LicDeletedDelegate(strLicID);
            }
        }
        /// <summary>
        /// Forwards the ID, the date string and the integer time exactly as the COM source supplied
        /// them; nothing here parses or checks them.
        /// </summary>
        public void LicUpdated(string strLicID, string strLicUpdateDate, int lLicUpdateTime)
        {
            if (m_LicUpdatedDelegate != null)
            {
                m_LicUpdatedDelegate(strLicID, strLicUpdateDate, lLicUpdateTime);
            }
        }
        /// <summary>
        /// Internal, so only this assembly can create a helper, and the provider does so once per
        /// subscription. The explicit resets only restate the field defaults: no cookie and no
        /// delegate until the provider fills them in after Advise.
        /// </summary>
        internal _DLicRegClientEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_MonitorErrorDelegate = null;
            m_LicAddedDelegate = null;
            m_LicDeletedDelegate = null;
            m_LicUpdatedDelegate = null;
        }
    }
    internal sealed partial class _DLicRegClientEvents_EventProvider : _DLicRegClientEvents_Event, System.IDisposable
    {
        /// <summary>
        /// The COM object passed to the constructor, seen as a connection-point container. It is
        /// kept for the provider's lifetime so Init can look the connection point up again after a
        /// full teardown.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Every live sink helper for all four events, in one shared list. It is null before the
        /// first add and again after the last remove. Every read and write happens under the lock
        /// on this.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected. Every add_ method tests it to decide whether to run Init
        /// first, and the remove_ methods set it back to null when the last helper goes.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Lazy setup, run from an add_ method with the lock already held. It looks up the
        /// connection point and starts an empty helper list, so both fields become non-null
        /// together.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // System.Guid(byte[]) needs exactly 16 bytes, otherwise it throws ArgumentException.
            // The bytes form the interface ID of the connection point being asked for.
            System.Guid tempGUID = new System.Guid(new byte[] {
                        25,
                        190,
                        237,
                        243,
                        116,
                        156,
                        159,
                        78,
                        173,
                        202,
                        0,
                        143,
                        183,
                        189,
                        33,
                        5});
            // The GUID is passed by ref because the COM signature takes a pointer to it. If the
            // container has no such connection point, the failing HRESULT surfaces as an
            // exception, both fields stay null, and a later add_ call will try Init again.
            m_ConnectionPointContainer.FindConnectionPoint(ref tempGUID, out tempConnectionPoint);
            m_ConnectionPoint = tempConnectionPoint;
            // A new list is created on every Init, so helpers from a torn-down connection are
            // never mixed with the new one.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        /// <summary>
        /// Subscribes one MonitorError handler. Steps: take the lock, connect if needed, make a
        /// fresh sink, Advise it to get a cookie, then store the cookie, the delegate and the sink.
        /// Adding the same handler twice creates two sinks and two advisories, so the handler then
        /// runs twice for each event.
        /// </summary>
        public void add_MonitorError(_DLicRegClientEvents_MonitorErrorEventHandler handler)
        {
            _DLicRegClientEvents_SinkHelper tempSinkHelper;
            int tempCookie;
            // Monitor.Enter(object, ref bool) sets this flag only once the lock is really held, so
            // the finally block never calls Exit on a lock this thread does not own.
            bool tempLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tempLockTaken);
                // The first subscription of any of the four events connects. Later ones reuse the
                // same connection point.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // One helper per handler, so each subscription has its own cookie and can be
                // unadvised alone.
                tempSinkHelper = new _DLicRegClientEvents_SinkHelper();
                tempCookie = 0;
                // Registers the helper with the COM source. If Advise throws, the helper is never
                // added to the list and the finally block still releases the lock.
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                // Cookie and delegate are set only after Advise returns. An event delivered in
                // between reaches a helper whose delegate is still null, and the null check in the
                // helper drops it.
                tempSinkHelper.m_dwCookie = tempCookie;
                tempSinkHelper.m_MonitorErrorDelegate = handler;
                // The helper goes into the shared list last, so the list holds only helpers that
                // were advised.
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
            finally
            {
                if (tempLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Unsubscribes by a linear search for the first helper whose MonitorError delegate equals
        /// the handler. If nothing matches, or nothing was ever subscribed, the method changes
        /// nothing and raises no error.
        /// </summary>
        public void remove_MonitorError(_DLicRegClientEvents_MonitorErrorEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                // Null when no handler of any event was ever added, or after the last one was
                // removed. In both cases there is nothing to unadvise.
                if (m_aEventSinkHelpers != null)
                {
                    // The count is taken before any removal and is later used to tell whether the
                    // matched helper is the only one left.
                    int tempCount = m_aEventSinkHelpers.Count;
                    int tempIndex = 0;
                    if (0 < tempCount)
                    {
                        for (; tempIndex < tempCount; tempIndex++)
                        {
                            _DLicRegClientEvents_SinkHelper tempSinkHelper = (_DLicRegClientEvents_SinkHelper)m_aEventSinkHelpers[tempIndex];
                            // Delegate equality compares target and method, so a new delegate
                            // built from the same instance method matches. When a handler was
                            // added twice, one call removes only the first of its two helpers.
                            if (tempSinkHelper.m_MonitorErrorDelegate != null
                                && tempSinkHelper.m_MonitorErrorDelegate.Equals(handler))
                            {
                                // The helper is removed from the list before Unadvise, and the
                                // loop breaks right after. That break keeps the index shift caused
                                // by RemoveAt from mattering.
                                m_aEventSinkHelpers.RemoveAt(tempIndex);
                                m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                // Worked example: with 3 helpers in the list, tempCount is 3, so
                                // after removal 2 remain and the connection stays. With 1 helper,
                                // tempCount is 1 and execution falls through to the teardown
                                // below.
                                if (tempCount > 1)
                                {
                                    break;
                                }
                                // Releases the runtime wrapper of the connection point, then
                                // clears both fields. The next add_ call sees m_ConnectionPoint as
                                // null and runs Init again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same subscribe sequence as add_MonitorError, but the new helper carries only a LicAdded
        /// delegate.
        /// </summary>
        public void add_LicAdded(_DLicRegClientEvents_LicAddedEventHandler handler)
        {
            _DLicRegClientEvents_SinkHelper tempSinkHelper;
            int tempCookie;
            bool tempLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tempLockTaken);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // A separate helper per LicAdded handler, advised on the same shared connection
                // point as the other events.
                tempSinkHelper = new _DLicRegClientEvents_SinkHelper();
                tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                // Only this delegate is set, so the helper reacts to LicAdded and ignores the
                // other three event calls the source makes on it.
                tempSinkHelper.m_LicAddedDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
            finally
            {
                if (tempLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Mirrors remove_MonitorError, matching on the LicAdded delegate only.
        /// </summary>
        public void remove_LicAdded(_DLicRegClientEvents_LicAddedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    // The count covers helpers of all four events, because they share one list.
                    // Removing the last LicAdded handler while a MonitorError handler remains
                    // gives a count above 1, so the connection point is kept.
                    int tempCount = m_aEventSinkHelpers.Count;
                    int tempIndex = 0;
                    if (0 < tempCount)
                    {
                        for (; tempIndex < tempCount; tempIndex++)
                        {
                            _DLicRegClientEvents_SinkHelper tempSinkHelper = (_DLicRegClientEvents_SinkHelper)m_aEventSinkHelpers[tempIndex];
                            if (tempSinkHelper.m_LicAddedDelegate != null
                                && tempSinkHelper.m_LicAddedDelegate.Equals(handler))
                            {
                                // The same delegate stored in another helper is not matched here,
                                // because only this helper's LicAdded field is compared.
                                m_aEventSinkHelpers.RemoveAt(tempIndex);
                                m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                if (tempCount > 1)
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same subscribe sequence, storing the handler as the helper's LicDeleted delegate.
        /// </summary>
        public void add_LicDeleted(_DLicRegClientEvents_LicDeletedEventHandler handler)
        {
            _DLicRegClientEvents_SinkHelper tempSinkHelper;
            int tempCookie;
            bool tempLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tempLockTaken);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                tempSinkHelper = new _DLicRegClientEvents_SinkHelper();
                tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                // Assigned after Advise, as in the other add_ methods. The helper's null check
                // covers any event that arrives before this line.
                tempSinkHelper.m_LicDeletedDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
            finally
            {
                if (tempLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Mirrors the other remove_ methods, searching on the LicDeleted delegate.
        /// </summary>
        public void remove_LicDeleted(_DLicRegClientEvents_LicDeletedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int tempCount = m_aEventSinkHelpers.Count;
                    int tempIndex = 0;
                    if (0 < tempCount)
                    {
                        for (; tempIndex < tempCount; tempIndex++)
                        {
                            _DLicRegClientEvents_SinkHelper tempSinkHelper = (_DLicRegClientEvents_SinkHelper)m_aEventSinkHelpers[tempIndex];
                            if (tempSinkHelper.m_LicDeletedDelegate != null
                                && tempSinkHelper.m_LicDeletedDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(tempIndex);
                                m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                // The teardown below runs only when this was the sole helper of
                                // any event type.
                                if (tempCount > 1)
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same subscribe sequence, storing the handler as the helper's LicUpdated delegate.
        /// </summary>
        public void add_LicUpdated(_DLicRegClientEvents_LicUpdatedEventHandler handler)
        {
            _DLicRegClientEvents_SinkHelper tempSinkHelper;
            int tempCookie;
            bool tempLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tempLockTaken);
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                tempSinkHelper = new _DLicRegClientEvents_SinkHelper();
                tempCookie = 0;
                m_ConnectionPoint.Advise(tempSinkHelper, out tempCookie);
                tempSinkHelper.m_dwCookie = tempCookie;
                // This helper now forwards only LicUpdated calls, with their ID, date and integer
                // time.
                tempSinkHelper.m_LicUpdatedDelegate = handler;
                m_aEventSinkHelpers.Add(tempSinkHelper);
            }
            finally
            {
                if (tempLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Mirrors the other remove_ methods, searching on the LicUpdated delegate.
        /// </summary>
        public void remove_LicUpdated(_DLicRegClientEvents_LicUpdatedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (m_aEventSinkHelpers != null)
                {
                    int tempCount = m_aEventSinkHelpers.Count;
                    int tempIndex = 0;
                    if (0 < tempCount)
                    {
                        for (; tempIndex < tempCount; tempIndex++)
                        {
                            _DLicRegClientEvents_SinkHelper tempSinkHelper = (_DLicRegClientEvents_SinkHelper)m_aEventSinkHelpers[tempIndex];
                            if (tempSinkHelper.m_LicUpdatedDelegate != null
                                && tempSinkHelper.m_LicUpdatedDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(tempIndex);
                                // The cookie saved at add time identifies which advisory the COM
                                // source should drop.
                                m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                                if (tempCount > 1)
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Only stores the container. Nothing connects until the first add_ call. The cast throws
        /// InvalidCastException if the object does not implement IConnectionPointContainer.
        /// </summary>
        public _DLicRegClientEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }
        /// <summary>
        /// Runs the provider's cleanup, Finalize. That is a plain private method, not a finalizer,
        /// so the garbage collector never runs it; SuppressFinalize follows the providers' pattern.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    [System.Runtime.InteropServices.GuidAttribute("9582D6B0-377B-4498-B93B-A4DA0AD7288F")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("LICREGCLIENTLib._DLicRegClientEvents\0\0")]
    public partial class LicRegClientClass : _DLicRegClient, LicRegClient, _DLicRegClientEvents_Event
    {
        /// <summary>
        /// The methods of this class have no body: extern with InternalCall makes the runtime
        /// forward each call to the underlying COM object. Their DispIds must match _DLicRegClient,
        /// and string arguments and results cross as BSTRs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string CardUpdate(int lFlag);

        /// <summary>
        /// Takes an integer flag and returns the COM method's integer result as is. No managed code
        /// checks the flag's value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        public virtual extern int StartMonitor(int lFlag);

        /// <summary>
        /// No arguments; the COM object's integer result comes back unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        public virtual extern int EndMonitor();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetCardID();

        /// <summary>
        /// Both the integer flag and the file name go to the COM object. A null file name is passed
        /// as a null BSTR, and any meaning given to it is up to the COM side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string CardUpdateList(int lFlag, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pcFileName);

        /// <summary>
        /// The file name string is marshalled as a BSTR, and the integer result is returned
        /// unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        public virtual extern int DownloadLicList([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pcFileName);

        /// <summary>
        /// Takes one string and returns one, each marshalled as a BSTR, with no managed-side
        /// checks.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(13)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetOriID([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pcLicID);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(14)]
        public virtual extern int CheckLic(int lFlag);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(15)]
        public virtual extern int GetVersion();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(16)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetCardLicComp();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(17)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetCardLicBusiness();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(18)]
        public virtual extern int GetCardLicFlag();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(19)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetOriDevID([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pcDevID);

        /// <summary>
        /// Both name and value are sent as BSTRs. The integer the COM object returns is the only
        /// outcome visible to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(20)]
        public virtual extern int SetValue([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pcName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pcValue);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(21)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetCardLicTime();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(22)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetCardLicValidTime();

        /// <summary>
        /// The integer flag is passed through as is, and the BSTR result is converted to a managed
        /// string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(23)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetCardCertInfo(int lFlag);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(24)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetCardLicInfo(int lFlag);

        /// <summary>
        /// -552 is the standard dispatch ID for showing an ActiveX control's about box, so this
        /// call goes through that well-known ID rather than one in the 7 to 24 range.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-552)]
        public virtual extern void AboutBox();
    }
    /// <summary>
    /// Dispatch-only interface (InterfaceIsIDispatch), so calls go through
    /// IDispatch by ID. Declaration order does not matter here, but every DispId must stay as it is
    /// and match LicRegClientClass.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("F83CDF18-ADFA-4A5E-A223-5DFAE6E42546")]
    public interface _DLicRegClient
    {
        /// <summary>
        /// Each member repeats the DispId and marshalling of the same-named method on
        /// LicRegClientClass.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string CardUpdate(int lFlag);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        int StartMonitor(int lFlag);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        int EndMonitor();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetCardID();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string CardUpdateList(int lFlag, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pcFileName);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        int DownloadLicList([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pcFileName);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(13)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetOriID([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pcLicID);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(14)]
        int CheckLic(int lFlag);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(15)]
        int GetVersion();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(16)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetCardLicComp();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(17)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetCardLicBusiness();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(18)]
        int GetCardLicFlag();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(19)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetOriDevID([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pcDevID);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(20)]
        int SetValue([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pcName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pcValue);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(21)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetCardLicTime();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(22)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetCardLicValidTime();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(23)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetCardCertInfo(int lFlag);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(24)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetCardLicInfo(int lFlag);

        /// <summary>
        /// DispId -552 matches the coclass's AboutBox and the standard about-box dispatch ID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-552)]
        void AboutBox();
    }
    /// <summary>
    /// The outgoing interface the COM object calls when it raises events.
    /// _DLicRegClientEvents_SinkHelper implements it, and because it is dispatch-only, calls arrive
    /// by DispId 1 to 4, so those IDs and each parameter list must stay as declared.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("F3EDBE19-9C74-4E9F-ADCA-008FB7BD2105")]
    public interface _DLicRegClientEvents
    {

        /// <summary>
        /// DispId 1, an integer error code plus a BSTR message, forwarded by the helper to its
        /// MonitorError delegate.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void MonitorError(int lErrCode, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strErrMsg);

        /// <summary>
        /// DispId 2, six BSTR strings, forwarded in this order to the LicAdded delegate.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void LicAdded(
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strLicID, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strLicValue, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strLicCreateDate, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strLicUpdateDate, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strLicUser, 
                        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strLicAdmin);

        /// <summary>
        /// DispId 3, a single BSTR ID.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void LicDeleted([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strLicID);

        /// <summary>
        /// DispId 4: two BSTRs followed by a 32-bit integer, whose types must match the LicUpdated
        /// delegate below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void LicUpdated([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strLicID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strLicUpdateDate, int lLicUpdateTime);
    }
    /// <summary>
    /// Not visible to COM, and used only by managed subscribers. Its six string parameters line up
    /// one-for-one with _DLicRegClientEvents.LicAdded, which is what lets the sink helper forward
    /// them directly.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DLicRegClientEvents_LicAddedEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strLicID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strLicValue, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strLicCreateDate, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strLicUpdateDate, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strLicUser, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strLicAdmin);
    /// <summary>
    /// Matches the single-string LicDeleted event method, so the helper can pass its argument
    /// straight through.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DLicRegClientEvents_LicDeletedEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strLicID);
    /// <summary>
    /// Matches _DLicRegClientEvents.LicUpdated: two strings and an int, in the same order the
    /// helper forwards them.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DLicRegClientEvents_LicUpdatedEventHandler([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strLicID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strLicUpdateDate, int lLicUpdateTime);
}
