// Stand-in for LICREGCLIENTLib.LicRegClientClass, the licence-card client COM control (COM classes
// cannot be created under Mono). No licence card is ever present and no licence is ever valid:
// CheckLic and the card calls answer NoLicence or an empty string, StartMonitor reports the missing
// card through MonitorError, and nothing here makes a licence or a key.
using LICREGCLIENTLib;

namespace Stubs.Interop
{
    public class LicRegClientStandIn : ConnectionPoints<_DLicRegClientEvents, _DLicRegClientEvents_Event>, LicRegClient
    {
        public const int NoLicence = -1;
        public const string NoCard = "未检测到授权卡";

        public int CheckLic(int lFlag) => NoLicence;

        public int StartMonitor(int lFlag)
        {
            Raise(sink => sink.MonitorError(NoLicence, NoCard));
            return NoLicence;
        }

        public int EndMonitor() => NoLicence;
        public string CardUpdate(int lFlag) => string.Empty;
        public string CardUpdateList(int lFlag, string pcFileName) => string.Empty;
        public int DownloadLicList(string pcFileName) => NoLicence;
        public string GetCardID() => string.Empty;
        public string GetOriID(string pcLicID) => string.Empty;
        public string GetOriDevID(string pcDevID) => string.Empty;
        public int GetVersion() => NoLicence;
        public string GetCardLicComp() => string.Empty;
        public string GetCardLicBusiness() => string.Empty;
        public int GetCardLicFlag() => NoLicence;
        public int SetValue(string pcName, string pcValue) => NoLicence;
        public string GetCardLicTime() => string.Empty;
        public string GetCardLicValidTime() => string.Empty;
        public string GetCardCertInfo(int lFlag) => string.Empty;
        public string GetCardLicInfo(int lFlag) => string.Empty;

        public void AboutBox()
        {
        }

        public event _DLicRegClientEvents_MonitorErrorEventHandler MonitorError
        {
            add { Events.MonitorError += value; }
            remove { Events.MonitorError -= value; }
        }

        public event _DLicRegClientEvents_LicAddedEventHandler LicAdded
        {
            add { Events.LicAdded += value; }
            remove { Events.LicAdded -= value; }
        }

        public event _DLicRegClientEvents_LicDeletedEventHandler LicDeleted
        {
            add { Events.LicDeleted += value; }
            remove { Events.LicDeleted -= value; }
        }

        public event _DLicRegClientEvents_LicUpdatedEventHandler LicUpdated
        {
            add { Events.LicUpdated += value; }
            remove { Events.LicUpdated -= value; }
        }
    }
}
