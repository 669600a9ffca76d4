/*
 * Connects .NET handlers to a COM object's outgoing events through the connection-point protocol.
 * The constructor keeps the object as an IConnectionPointContainer. The first handler added to any
 * event calls Init, which finds the connection point and creates the sink list that all events
 * share. Each add creates one sink, subscribes it with Advise, stores the cookie and handler on it
 * and appends it; each remove drops the first sink holding an equal handler and calls Unadvise
 * with its cookie. When the removed sink was the last one, the connection point is released and
 * both fields go back to null, so the next add runs Init again.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace GallaVo
{
    internal sealed partial class _DGGZYPDFViewerEvents_EventProvider : _DGGZYPDFViewerEvents_Event, IDisposable
    {
        /// <summary>
        /// Connection point found by Init. It is null before the first add and again after the last
        /// sink is removed, and every add accessor uses that null to decide whether Init must run
        /// first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Sinks for all events of this class in one list, one entry per handler added; each add
        /// sets exactly one delegate field on its sink. It is null until Init and after the last
        /// removal, which every remove accessor checks before scanning.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Set only by the constructor and read by Init each time a new subscription cycle starts;
        /// the last removal releases the connection point but leaves this reference in place.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Called only from an add accessor, under the lock, when m_ConnectionPoint is null. It
        /// needs the container from the constructor, so a null container makes the first add throw
        /// NullReferenceException here.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP;
            // Guid(byte[]) requires exactly 16 bytes; the container looks up its connection point
            // by this IID, so the value has to name the event interface the sinks are advised on.
            Guid riid =
                new Guid(new byte[] { 193, 47, 88, 32, 18, 87, 30, 73, 176, 138, 227, 206, 75, 117, 207, 201 });
            // The ComTypes declaration of FindConnectionPoint is not PreserveSig, so a failing
            // lookup throws. It then throws before m_ConnectionPoint or the list is set, and the
            // next add simply calls Init again.
            m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
            m_ConnectionPoint = ppCP;
            // A fresh list replaces any earlier one; this only happens after the last sink was
            // removed and the old list was already set to null.
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Template for every event below: add creates a sink holding only this event's delegate,
        /// and remove matches only on that field. Example: add handler A here, then handler B to
        /// OnTORNEZAPdfOpened, and the list is [sinkA, sinkB] with two cookies. Removing A
        /// unadvises sinkA but keeps the connection point, because sinkB remains; removing B then
        /// releases it.
        /// </summary>
        public event _DGGZYPDFViewerEvents_OnTORNEZAPdfViewerLoadEventHandler OnTORNEZAPdfViewerLoad
        {
            // Every call makes a new sink and a new Advise connection, even for a handler already
            // added; adding the same handler twice gives two sinks, and two removes are needed to
            // undo them.
            add
            {
                // The lock covers the whole read, Init, Advise and list update, because all event
                // accessors share m_ConnectionPoint and the list; any outside code that locks this
                // same instance will contend with them.
                lock (this)
                {
                    // Lazy setup: no connection point is looked up until the first handler of any
                    // event arrives.
                    if (m_ConnectionPoint == null)
                        Init();
                    _DGGZYPDFViewerEvents_SinkHelper pUnkSink =
                        new _DGGZYPDFViewerEvents_SinkHelper();
                    int pdwCookie;
                    // Advise gives the sink to the COM object and returns a cookie for this one
                    // connection; Unadvise later needs exactly that cookie to cancel it.
                    m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
                    // Cookie and handler are stored only after Advise returns, and the sink is
                    // appended last, so if Advise throws, the list holds no entry for a connection
                    // that was never made.
                    pUnkSink.m_dwCookie = pdwCookie;
                    pUnkSink.m_OnTORNEZAPdfViewerLoadDelegate = value;
                    m_aEventSinkHelpers.Add(pUnkSink);
                }
            }
            // Scans from the front and removes only the first sink whose load delegate equals
            // value. A handler never added, or a null value, matches nothing and leaves all state
            // as it was.
            remove
            {
                lock (this)
                {
                    // Null when nothing was added yet or after the last sink was removed; removing
                    // then does nothing.
                    if (m_aEventSinkHelpers == null)
                        return;
                    // count is taken before any removal; the loop leaves right after RemoveAt, so
                    // the stale count never indexes past the shortened list.
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    // An empty list is possible when Init succeeded but the first Advise threw.
                    if (0 >= count)
                        return;
                    do
                    {
                        _DGGZYPDFViewerEvents_SinkHelper aEventSinkHelper =
                            (_DGGZYPDFViewerEvents_SinkHelper) m_aEventSinkHelpers[index];
                        // Sinks created for other events have a null load delegate and are skipped
                        // here.
                        if (aEventSinkHelper.m_OnTORNEZAPdfViewerLoadDelegate != null)
                        {
                            // Delegate.Equals compares target and method, so a new delegate built
                            // from the same method on the same object matches the one stored at
                            // add.
                            if (aEventSinkHelper.m_OnTORNEZAPdfViewerLoadDelegate.Equals(value))
                            {
                                // The sink leaves the list before Unadvise runs; if Unadvise
                                // throws, the entry is already gone.
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                                // count is the size before removal, so count <= 1 means this sink
                                // was the last of any event. With [sinkA] alone, count is 1 and
                                // the connection point is released; with [sinkA, sinkB], count is
                                // 2 and it stays.
                                if (count <= 1)
                                {
                                    // Releasing the runtime callable wrapper and nulling both
                                    // fields returns this object to its constructed state, so a
                                    // later add calls Init and advises anew.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                // Only one sink is removed per call, even when an earlier
                                // duplicate add left more sinks with an equal handler.
                                break;
                            }
                        }
                        index = index + 1;
                    } while (index < count);
                }
            }
        }

        /// <summary>
        /// Same lifecycle as OnTORNEZAPdfViewerLoad: one sink and one Advise per handler, and the
        /// connection point is released when the last sink goes.
        /// </summary>
        public event _DGGZYPDFViewerEvents_OnTORNEZAPdfOpenedEventHandler OnTORNEZAPdfOpened
        {
            // Only m_OnTORNEZAPdfOpenedDelegate is set on the new sink; it shares the list with
            // load sinks, so it keeps the connection point alive while load handlers come and go.
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    _DGGZYPDFViewerEvents_SinkHelper pUnkSink =
                        new _DGGZYPDFViewerEvents_SinkHelper();
                    int pdwCookie;
                    m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
                    pUnkSink.m_dwCookie = pdwCookie;
                    pUnkSink.m_OnTORNEZAPdfOpenedDelegate = value;
                    m_aEventSinkHelpers.Add(pUnkSink);
                }
            }
            // Matching reads only the opened field, so a handler equal to one added under another
            // event is not removed here.
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 >= count)
                        return;
                    do
                    {
                        _DGGZYPDFViewerEvents_SinkHelper aEventSinkHelper =
                            (_DGGZYPDFViewerEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (aEventSinkHelper.m_OnTORNEZAPdfOpenedDelegate != null)
                        {
                            if (aEventSinkHelper.m_OnTORNEZAPdfOpenedDelegate.Equals(value))
                            {
                                // Example: with [loadSink, openedSink], index 0 is skipped because
                                // its opened field is null, index 1 matches, RemoveAt(1) and its
                                // Unadvise run, and since count was 2 the connection point stays
                                // for the load sink.
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                break;
                            }
                        }
                        index = index + 1;
                    } while (index < count);
                }
            }
        }

        /// <summary>
        /// Same lifecycle as OnTORNEZAPdfViewerLoad, keyed on the sign-complete delegate field.
        /// </summary>
        public event _DGGZYPDFViewerEvents_OnTORNEZAPdfSignCompleteEventHandler OnTORNEZAPdfSignComplete
        {
            // If this is the first add of any event, Init runs here before Advise; a later add for
            // any other event reuses the same connection point.
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    _DGGZYPDFViewerEvents_SinkHelper pUnkSink =
                        new _DGGZYPDFViewerEvents_SinkHelper();
                    int pdwCookie;
                    m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
                    pUnkSink.m_dwCookie = pdwCookie;
                    pUnkSink.m_OnTORNEZAPdfSignCompleteDelegate = value;
                    m_aEventSinkHelpers.Add(pUnkSink);
                }
            }
            // Same scan as the load event; a sink added here is only found through
            // m_OnTORNEZAPdfSignCompleteDelegate.
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 >= count)
                        return;
                    do
                    {
                        _DGGZYPDFViewerEvents_SinkHelper aEventSinkHelper =
                            (_DGGZYPDFViewerEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (aEventSinkHelper.m_OnTORNEZAPdfSignCompleteDelegate != null)
                        {
                            if (aEventSinkHelper.m_OnTORNEZAPdfSignCompleteDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                                // The last-sink test ignores which event the other sinks serve; a
                                // lone sign-complete sink releases the connection point, but not
                                // while sinks for other events remain.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                break;
                            }
                        }
                        index = index + 1;
                    } while (index < count);
                }
            }
        }

        /// <summary>
        /// Same lifecycle as OnTORNEZAPdfViewerLoad, keyed on the control-ready delegate field.
        /// </summary>
        public event _DGGZYPDFViewerEvents_AfterControlReadyEventHandler AfterControlReady
        {
            // A second add of the same control-ready handler makes a second sink with its own
            // cookie; each later remove unadvises one of them, first in list order.
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    _DGGZYPDFViewerEvents_SinkHelper pUnkSink =
                        new _DGGZYPDFViewerEvents_SinkHelper();
                    int pdwCookie;
                    m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
                    pUnkSink.m_dwCookie = pdwCookie;
                    pUnkSink.m_AfterControlReadyDelegate = value;
                    m_aEventSinkHelpers.Add(pUnkSink);
                }
            }
            // If no control-ready handler is present, the loop walks all count entries, finds no
            // match and returns with nothing changed.
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 >= count)
                        return;
                    do
                    {
                        _DGGZYPDFViewerEvents_SinkHelper aEventSinkHelper =
                            (_DGGZYPDFViewerEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (aEventSinkHelper.m_AfterControlReadyDelegate != null)
                        {
                            if (aEventSinkHelper.m_AfterControlReadyDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                break;
                            }
                        }
                        index = index + 1;
                    } while (index < count);
                }
            }
        }

        /// <summary>
        /// Same lifecycle as OnTORNEZAPdfViewerLoad, keyed on the open-file delegate field.
        /// </summary>
        public event _DGGZYPDFViewerEvents_AfterOpenFileEventHandler AfterOpenFile
        {
            // Each added open-file handler costs one Advise connection, so n handlers across all
            // events mean n sinks receiving every callback from the COM object.
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    _DGGZYPDFViewerEvents_SinkHelper pUnkSink =
                        new _DGGZYPDFViewerEvents_SinkHelper();
                    int pdwCookie;
                    m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
                    pUnkSink.m_dwCookie = pdwCookie;
                    pUnkSink.m_AfterOpenFileDelegate = value;
                    m_aEventSinkHelpers.Add(pUnkSink);
                }
            }
            // Removal needs no handler of this event to exist; with only sinks of other events
            // present, every entry is skipped by the null check.
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 >= count)
                        return;
                    do
                    {
                        _DGGZYPDFViewerEvents_SinkHelper aEventSinkHelper =
                            (_DGGZYPDFViewerEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (aEventSinkHelper.m_AfterOpenFileDelegate != null)
                        {
                            if (aEventSinkHelper.m_AfterOpenFileDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                break;
                            }
                        }
                        index = index + 1;
                    } while (index < count);
                }
            }
        }

        /// <summary>
        /// Same lifecycle as OnTORNEZAPdfViewerLoad, keyed on the close-file delegate field.
        /// </summary>
        public event _DGGZYPDFViewerEvents_AfterCloseFileEventHandler AfterCloseFile
        {
            // Init runs only when m_ConnectionPoint is null, so after a full release this add
            // starts a new cycle with a new list.
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    _DGGZYPDFViewerEvents_SinkHelper pUnkSink =
                        new _DGGZYPDFViewerEvents_SinkHelper();
                    int pdwCookie;
                    m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
                    pUnkSink.m_dwCookie = pdwCookie;
                    pUnkSink.m_AfterCloseFileDelegate = value;
                    m_aEventSinkHelpers.Add(pUnkSink);
                }
            }
            // Uses the same captured-count loop; exiting right after removal keeps index within
            // the list's shrunken size.
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 >= count)
                        return;
                    do
                    {
                        _DGGZYPDFViewerEvents_SinkHelper aEventSinkHelper =
                            (_DGGZYPDFViewerEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (aEventSinkHelper.m_AfterCloseFileDelegate != null)
                        {
                            if (aEventSinkHelper.m_AfterCloseFileDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                break;
                            }
                        }
                        index = index + 1;
                    } while (index < count);
                }
            }
        }

        /// <summary>
        /// Same lifecycle as OnTORNEZAPdfViewerLoad, keyed on the sign delegate field.
        /// </summary>
        public event _DGGZYPDFViewerEvents_AfterSignPDFEventHandler AfterSignPDF
        {
            // The handler is attached to the sink after Advise; the sink object itself is what the
            // connection point holds.
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    _DGGZYPDFViewerEvents_SinkHelper pUnkSink =
                        new _DGGZYPDFViewerEvents_SinkHelper();
                    int pdwCookie;
                    m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
                    pUnkSink.m_dwCookie = pdwCookie;
                    pUnkSink.m_AfterSignPDFDelegate = value;
                    m_aEventSinkHelpers.Add(pUnkSink);
                }
            }
            // Removing from [signSink, signSink] with the same handler takes index 0 first; count
            // is 2, so the connection point stays for the second sink.
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 >= count)
                        return;
                    do
                    {
                        _DGGZYPDFViewerEvents_SinkHelper aEventSinkHelper =
                            (_DGGZYPDFViewerEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (aEventSinkHelper.m_AfterSignPDFDelegate != null)
                        {
                            if (aEventSinkHelper.m_AfterSignPDFDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                break;
                            }
                        }
                        index = index + 1;
                    } while (index < count);
                }
            }
        }

        /// <summary>
        /// Same lifecycle as OnTORNEZAPdfViewerLoad, keyed on the deleted-signature delegate field.
        /// </summary>
        public event _DGGZYPDFViewerEvents_AfterDelSignatureEventHandler AfterDelSignature
        {
            // Same lazy setup and lock as every other add; sinks of all events may be interleaved
            // in any order in the list.
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    _DGGZYPDFViewerEvents_SinkHelper pUnkSink =
                        new _DGGZYPDFViewerEvents_SinkHelper();
                    int pdwCookie;
                    m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
                    pUnkSink.m_dwCookie = pdwCookie;
                    pUnkSink.m_AfterDelSignatureDelegate = value;
                    m_aEventSinkHelpers.Add(pUnkSink);
                }
            }
            // Null list means a full release already happened or nothing was added, and this
            // returns at once.
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 >= count)
                        return;
                    do
                    {
                        _DGGZYPDFViewerEvents_SinkHelper aEventSinkHelper =
                            (_DGGZYPDFViewerEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (aEventSinkHelper.m_AfterDelSignatureDelegate != null)
                        {
                            if (aEventSinkHelper.m_AfterDelSignatureDelegate.Equals(value))
                            {
                                // After RemoveAt and Unadvise, the loop exits; the sink's cookie
                                // is not reused by this class.
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                break;
                            }
                        }
                        index = index + 1;
                    } while (index < count);
                }
            }
        }

        /// <summary>
        /// Same lifecycle as OnTORNEZAPdfViewerLoad, keyed on the added-comment delegate field.
        /// </summary>
        public event _DGGZYPDFViewerEvents_AfterAddCommentEventHandler AfterAddComment
        {
            // Each sink holds exactly one delegate, so the same sink never serves both this event
            // and another.
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    _DGGZYPDFViewerEvents_SinkHelper pUnkSink =
                        new _DGGZYPDFViewerEvents_SinkHelper();
                    int pdwCookie;
                    m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
                    pUnkSink.m_dwCookie = pdwCookie;
                    pUnkSink.m_AfterAddCommentDelegate = value;
                    m_aEventSinkHelpers.Add(pUnkSink);
                }
            }
            // A null value never matches, because Equals on the stored delegate returns false for
            // null.
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 >= count)
                        return;
                    do
                    {
                        _DGGZYPDFViewerEvents_SinkHelper aEventSinkHelper =
                            (_DGGZYPDFViewerEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (aEventSinkHelper.m_AfterAddCommentDelegate != null)
                        {
                            if (aEventSinkHelper.m_AfterAddCommentDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                                // count here still holds the pre-removal size; a value of 1 means
                                // the list is now empty.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                break;
                            }
                        }
                        index = index + 1;
                    } while (index < count);
                }
            }
        }

        /// <summary>
        /// Same lifecycle as OnTORNEZAPdfViewerLoad, keyed on the deleted-comment delegate field.
        /// </summary>
        public event _DGGZYPDFViewerEvents_AfterDelCommentEventHandler AfterDelComment
        {
            // Like every add, this holds the lock across the COM Advise call, so other accessors
            // wait until Advise returns.
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    _DGGZYPDFViewerEvents_SinkHelper pUnkSink =
                        new _DGGZYPDFViewerEvents_SinkHelper();
                    int pdwCookie;
                    m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
                    pUnkSink.m_dwCookie = pdwCookie;
                    pUnkSink.m_AfterDelCommentDelegate = value;
                    m_aEventSinkHelpers.Add(pUnkSink);
                }
            }
            // Matches on m_AfterDelCommentDelegate only, first equal entry from the front.
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 >= count)
                        return;
                    do
                    {
                        _DGGZYPDFViewerEvents_SinkHelper aEventSinkHelper =
                            (_DGGZYPDFViewerEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (aEventSinkHelper.m_AfterDelCommentDelegate != null)
                        {
                            if (aEventSinkHelper.m_AfterDelCommentDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                break;
                            }
                        }
                        index = index + 1;
                    } while (index < count);
                }
            }
        }

        /// <summary>
        /// Same lifecycle as OnTORNEZAPdfViewerLoad, keyed on the updated-comment delegate field.
        /// </summary>
        public event _DGGZYPDFViewerEvents_AfterUpdateCommentInfoEventHandler AfterUpdateCommentInfo
        {
            // Serves the updated-comment callback through the shared connection point; no separate
            // connection point is used per event.
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    _DGGZYPDFViewerEvents_SinkHelper pUnkSink =
                        new _DGGZYPDFViewerEvents_SinkHelper();
                    int pdwCookie;
                    m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
                    pUnkSink.m_dwCookie = pdwCookie;
                    pUnkSink.m_AfterUpdateCommentInfoDelegate = value;
                    m_aEventSinkHelpers.Add(pUnkSink);
                }
            }
            // If this removal empties the list, the release below also ends delivery for every
            // event, since none has a sink left.
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 >= count)
                        return;
                    do
                    {
                        _DGGZYPDFViewerEvents_SinkHelper aEventSinkHelper =
                            (_DGGZYPDFViewerEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (aEventSinkHelper.m_AfterUpdateCommentInfoDelegate != null)
                        {
                            if (aEventSinkHelper.m_AfterUpdateCommentInfoDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                break;
                            }
                        }
                        index = index + 1;
                    } while (index < count);
                }
            }
        }

        /// <summary>
        /// Same lifecycle as OnTORNEZAPdfViewerLoad. Its handler takes the single argument passed
        /// from the control.
        /// </summary>
        public event _DGGZYPDFViewerEvents_BeforeMobileSignEventHandler BeforeMobileSign
        {
            // Added exactly like the other events; only the delegate field on the sink differs.
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();
                    _DGGZYPDFViewerEvents_SinkHelper pUnkSink =
                        new _DGGZYPDFViewerEvents_SinkHelper();
                    int pdwCookie;
                    m_ConnectionPoint.Advise(pUnkSink, out pdwCookie);
                    pUnkSink.m_dwCookie = pdwCookie;
                    pUnkSink.m_BeforeMobileSignDelegate = value;
                    m_aEventSinkHelpers.Add(pUnkSink);
                }
            }
            // Same rules as every other remove: first equal handler only, and a full release when
            // it was the last sink.
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 >= count)
                        return;
                    do
                    {
                        _DGGZYPDFViewerEvents_SinkHelper aEventSinkHelper =
                            (_DGGZYPDFViewerEvents_SinkHelper) m_aEventSinkHelpers[index];
                        if (aEventSinkHelper.m_BeforeMobileSignDelegate != null)
                        {
                            if (aEventSinkHelper.m_BeforeMobileSignDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                                break;
                            }
                        }
                        index = index + 1;
                    } while (index < count);
                }
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException at construction when the object is not a
        /// connection-point container; a null object passes the cast and fails on the first add. No
        /// connection point is looked up yet.
        /// </summary>
        public _DGGZYPDFViewerEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer) container;
        }

        /// <summary>
        /// Runs the cleanup. Finalize here is a plain private method, not a destructor, so the
        /// garbage collector never calls it; SuppressFinalize has nothing of this class to stop.
        /// </summary>
        public void Dispose()
        {
            // Dispose takes no lock and does not itself touch m_ConnectionPoint or the sink list;
            // everything it does goes through Finalize.
            Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
