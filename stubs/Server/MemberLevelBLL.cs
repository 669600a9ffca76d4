/*
 * Reads seeded member levels by company id; an unlisted company gets IsShowVip 1 and a null
 * recommender, and plus accounts count IsShowVip 0 entries.
 */
using System.Linq;
using BridaLin.IBLL;
using BridaLin.QueryDTO;

namespace BidMaker.Server
{
    /// <summary>
    /// The bidders' member levels from data/memberlevels.json: IsShowVip 0 is a member with a
    /// personal service manager (its recommender); a company not listed is a normal member.
    /// </summary>
    public class MemberLevelBLL : IGetMemberLevelBLL
    {
        private readonly Store store;

        public MemberLevelBLL(Store store)
        {
            this.store = store;
        }

        public MsMemberLevelDto GetMemberLevelByCompanyId(string companyId)
        {
            MemberLevel level = store.MemberLevels.FirstOrDefault(m => m.CompanyId == companyId);
            return new MsMemberLevelDto { IsShowVip = level == null ? 1 : level.IsShowVip };
        }

        public SupplierRecommenderDto GetSupplierRecommenderDtoById(string companyId)
        {
            MemberLevel level = store.MemberLevels.FirstOrDefault(m => m.CompanyId == companyId);
            return new SupplierRecommenderDto { Name = level == null ? null : level.RecommenderName, Phone = level == null ? null : level.RecommenderPhone };
        }

        public int GetPlusAccountsNum()
        {
            return store.MemberLevels.Count(m => m.IsShowVip == 0);
        }
    }

    public class MemberLevel
    {
        public string CompanyId { get; set; }
        public int IsShowVip { get; set; }
        public string RecommenderName { get; set; }
        public string RecommenderPhone { get; set; }
    }
}
