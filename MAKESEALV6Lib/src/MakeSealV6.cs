namespace MAKESEALV6Lib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The control's outgoing interface. Only its IID is in the files; the sink helper and the
    /// multicaster declare no event methods, so neither does it.
    /// </summary>
    [ComImport]
    [Guid("4E0C520F-AECA-41CA-BC04-2C7EC77A1F7C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DMakeSealV6Events
    {
    }

    [ComEventInterface(typeof(_DMakeSealV6Events), typeof(_DMakeSealV6Events_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DMakeSealV6Events_Event
    {
    }

    /// <summary>
    /// The coclass interface: it carries the IID of the default interface _DMakeSealV6.
    /// </summary>
    [ComImport]
    [Guid("041F8941-30BB-4BEC-8778-54383250F380")]
    [CoClass(typeof(MakeSealV6Class))]
    public interface MakeSealV6 : _DMakeSealV6, _DMakeSealV6Events_Event
    {
    }
}
