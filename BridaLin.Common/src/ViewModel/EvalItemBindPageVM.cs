/*
 * Index entries that tie a bidder's evaluation item to page ranges in a named bid file; one item
 * can hold several ranges in lstBindPages.
 */
using System.Collections.Generic;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 评审项索引（EvalItemBind.xml）：评审项在投标文件中的页码范围
    /// </summary>
    public class EvalItemBindPageVM
    {
        public string StepID { get; set; }
        public string ItemID { get; set; }
        public string ItemName { get; set; }
        public int? IsCatalog { get; set; }
        public string BidderID { get; set; }
        /// <summary>
        /// 索引所在的投标文件名（不含扩展名）
        /// </summary>
        public string BindFileName { get; set; }
        public int? OperType { get; set; }
        public int? StepType { get; set; }
        public List<BindPagePointVM> lstBindPages { get; set; }
    }

    /// <summary>
    /// 页码范围，页码从1开始
    /// </summary>
    public class BindPagePointVM
    {
        public string ItemID { get; set; }
        public int PageFrom { get; set; }
        public int PageTo { get; set; }
    }
}
