using System;
using System.Linq;
using BridaLin.Interface.Utility;
using BridaLin.Model;
using BridaLin.ViewModel;
using VELTATEC.Model.Synchronous;

namespace BidMaker.Server
{
    /// <summary>
    /// The platform's synchronisation API (TenderSynchronousHelper, SynchronousHelper).
    /// </summary>
    public class SynchronousService
    {
        private readonly Store store;

        public SynchronousService(Store store)
        {
            this.store = store;
        }

        public PageResult<TenderViewModel> GetApplyTendProjectList(string companyId, string queryType, string content, int pageSize, int pageIndex, string departmentId)
        {
            DateTime now = DateTime.Now;
            var query = store.Sections.Where(s => s.Companies.Contains(companyId));
            switch ((EntryType)int.Parse(queryType))
            {
                case EntryType.TodayOpen:
                    query = query.Where(s => store.At(s.OpenMinutes)?.Date == now.Date);
                    break;
                case EntryType.Opened:
                    query = query.Where(s => store.At(s.OpenMinutes) <= now);
                    break;
                case EntryType.NotOpen:
                    query = query.Where(s => store.At(s.OpenMinutes) > now);
                    break;
            }
            if (!string.IsNullOrEmpty(content))
            {
                query = query.Where(s => (s.TendProjectName + s.TendProjectNo + s.BidSectionName).Contains(content));
            }
            var all = query.OrderByDescending(s => s.SubmitEndMinutes).ToList();
            return new PageResult<TenderViewModel>
            {
                TotalNum = all.Count,
                Data = all.Skip((pageIndex - 1) * pageSize).Take(pageSize).Select(s => ToViewModel(s, companyId, now)).ToList()
            };
        }

        public ToolBidSectionInfoDto GetBidSectionInfo(string bidSectionID)
        {
            Section s = store.Section(bidSectionID);
            if (s == null)
            {
                return null;
            }
            ToolBidSectionInfoDto dto = ToBidSectionInfo(s);
            dto.TenderKey = null;
            return dto;
        }

        public bool QueryPlatformFeePayStatus(PlatformFeeModel model)
        {
            lock (store.PaidFees)
            {
                return store.PaidFees.Any(p => p.BidSectionID == model.BidSectionID && p.CompanyId == model.CompanyId && p.IndentType == model.IndentType);
            }
        }

        /// <summary>
        /// The bid section as the tender package's ProjectInfo.xml holds it.
        /// </summary>
        public ToolBidSectionInfoDto ToBidSectionInfo(Section s)
        {
            return new ToolBidSectionInfoDto
            {
                bidSectionID = s.BidSectionID,
                bidSectionCode = s.BidSectionNum,
                bidSectionName = s.BidSectionName,
                tenderProjectCode = s.TendProjectNo,
                tenderProjectName = s.TendProjectName,
                TenderProjectID = s.TendProjectId,
                projectCode = s.TendProjectNo,
                projectName = s.TendProjectName,
                TenderName = s.TenderName,
                bidOpeningAddress = s.OpenAddress,
                bidOpeningTime = store.Text(s.OpenMinutes, "yyyy-MM-dd HH:mm:ss"),
                bidDocReferEndTime = store.Text(s.SubmitEndMinutes, "yyyy-MM-dd HH:mm:ss"),
                IsPrePart = s.IsPrePart,
                IsSecondBid = s.IsSecondBid,
                IsUseCA = s.IsUseCA,
                NewTenderFileChangeId = s.NewTenderFileChangeId,
                TenderKey = s.TenderKey,
                TenderGuid = s.TenderGuid,
                VersionNum = s.VersionNum
            };
        }

        private TenderViewModel ToViewModel(Section s, string companyId, DateTime now)
        {
            DateTime? open = store.At(s.OpenMinutes);
            return new TenderViewModel
            {
                BidSectionID = s.BidSectionID,
                BidSectionNum = s.BidSectionNum,
                BidSectionName = s.BidSectionName,
                TendProjectId = s.TendProjectId,
                TendProjectNo = s.TendProjectNo,
                TendProjectName = s.TendProjectName,
                ProjectNameWithBidNum = s.TendProjectName + "（" + s.BidSectionName + "）",
                AgencyId = s.AgencyId,
                TenderName = s.TenderName,
                OpenAddress = s.OpenAddress,
                OpenDate = store.Text(s.OpenMinutes, "yyyy-MM-dd HH:mm"),
                SubmitEndDate = store.Text(s.SubmitEndMinutes, "yyyy-MM-dd HH:mm"),
                IsPreQual = s.IsPrePart,
                strBidStatus = open <= now ? "已开标" : "编制中",
                _ToolBidSectionDto = new ToolBidSectionInfoDto { TenderName = s.TenderName, IsPrePart = s.IsPrePart }
            };
        }
    }
}
