/*
 * Material list entry; OfficeWordHelper sets only code and name, so the bidder and section fields
 * stay null there.
 */
namespace BridaLin.ViewModel
{
    /// <summary>
    /// 资料清单项
    /// </summary>
    public class MaterialListVM
    {
        public string MaterialCode { get; set; }
        public string MaterialName { get; set; }
        public string BidderID { get; set; }
        public string BidderName { get; set; }
        public string BidsectionID { get; set; }
    }
}
