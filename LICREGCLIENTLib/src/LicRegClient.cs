/*
 * Binds the licence client's four COM events to .NET: the MonitorError delegate, the event
 * interface the runtime serves through _DLicRegClientEvents_EventProvider, the coclass interface
 * LicRegClient, and the class's extern events. LicRegClient joins the default interface with the
 * events. The provider's explicit accessors forward every += and -= to its add_ and remove_
 * methods. Its cleanup unadvises each stored sink from the connection point.
 */
namespace LICREGCLIENTLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// lErrCode arrives as a 32-bit int, and strErrMsg arrives as a BSTR turned into a managed
    /// string. The example prints both.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DLicRegClientEvents_MonitorErrorEventHandler(int lErrCode, [MarshalAs(UnmanagedType.BStr)] string strErrMsg);

    [ComEventInterface(typeof(_DLicRegClientEvents), typeof(_DLicRegClientEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DLicRegClientEvents_Event
    {
        event _DLicRegClientEvents_MonitorErrorEventHandler MonitorError;
        event _DLicRegClientEvents_LicAddedEventHandler LicAdded;
        event _DLicRegClientEvents_LicDeletedEventHandler LicDeleted;
        event _DLicRegClientEvents_LicUpdatedEventHandler LicUpdated;
    }

    /// <summary>
    /// The coclass interface: it carries the IID of the default interface _DLicRegClient.
    /// </summary>
    [ComImport]
    [Guid("F83CDF18-ADFA-4A5E-A223-5DFAE6E42546")]
    [CoClass(typeof(LicRegClientClass))]
    public interface LicRegClient : _DLicRegClient, _DLicRegClientEvents_Event
    {
    }

    public partial class LicRegClientClass
    {
        public virtual extern event _DLicRegClientEvents_MonitorErrorEventHandler MonitorError;
        public virtual extern event _DLicRegClientEvents_LicAddedEventHandler LicAdded;
        public virtual extern event _DLicRegClientEvents_LicDeletedEventHandler LicDeleted;
        public virtual extern event _DLicRegClientEvents_LicUpdatedEventHandler LicUpdated;
    }

    /// <summary>
    /// The provider's add_/remove_ methods as the event accessors of _DLicRegClientEvents_Event,
    /// and the cleanup that Dispose runs.
    /// </summary>
    internal sealed partial class _DLicRegClientEvents_EventProvider
    {
        event _DLicRegClientEvents_MonitorErrorEventHandler _DLicRegClientEvents_Event.MonitorError
        {
            add { add_MonitorError(value); }
            remove { remove_MonitorError(value); }
        }

        event _DLicRegClientEvents_LicAddedEventHandler _DLicRegClientEvents_Event.LicAdded
        {
            add { add_LicAdded(value); }
            remove { remove_LicAdded(value); }
        }

        event _DLicRegClientEvents_LicDeletedEventHandler _DLicRegClientEvents_Event.LicDeleted
        {
            add { add_LicDeleted(value); }
            remove { remove_LicDeleted(value); }
        }

        event _DLicRegClientEvents_LicUpdatedEventHandler _DLicRegClientEvents_Event.LicUpdated
        {
            add { add_LicUpdated(value); }
            remove { remove_LicUpdated(value); }
        }

        /// <summary>
        /// Runs under lock (this), so two concurrent runs cannot unadvise the same cookies twice. A
        /// null connection point means nothing is advised or the cleanup already ran, and the
        /// method returns. Otherwise each sink's m_dwCookie is unadvised, then both fields are set
        /// to null so any later run returns at once.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    return;
                }
                foreach (_DLicRegClientEvents_SinkHelper sink in m_aEventSinkHelpers)
                {
                    m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                }
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
