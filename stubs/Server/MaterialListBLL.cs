using System.Collections.Generic;
using System.Linq;
using BridaLin.IBLL;
using BridaLin.ViewModel;

namespace BidMaker.Server
{
    /// <summary>
    /// The bidders' material lists: an insert replaces what the same bidder sent before for the
    /// same section.
    /// </summary>
    public class MaterialListBLL : IMaterialListBLL
    {
        private readonly Store store;

        public MaterialListBLL(Store store)
        {
            this.store = store;
        }

        public bool InsertMaterialList(List<MaterialListVM> list)
        {
            lock (store.MaterialLists)
            {
                foreach (MaterialListVM sent in list.GroupBy(m => new { m.BidderID, m.BidsectionID }).Select(g => g.First()))
                {
                    store.MaterialLists.RemoveAll(m => m.BidderID == sent.BidderID && m.BidsectionID == sent.BidsectionID);
                }
                store.MaterialLists.AddRange(list);
            }
            return true;
        }
    }
}
