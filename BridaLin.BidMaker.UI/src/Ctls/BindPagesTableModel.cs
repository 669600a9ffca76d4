/*
 * Holds one row of the evaluation-method tree shown in the page-index grid, joining the row's tree
 * identity, catalog flag and ordering with the page ranges edited in its index column.
 */
namespace BridaLin.BidMaker.UI.Ctls
{
    /// <summary>
    /// 评标办法树的一行：ParentID 指向上级评审项的 ID，根为 "0"
    /// </summary>
    public class BindPagesTableModel
    {
        public string ID { get; set; }
        public string ParentID { get; set; }
        public string ItemName { get; set; }
        public int IsCatalog { get; set; }
        public int SortNumber { get; set; }
        /// <summary>
        /// 对应的评审项模型
        /// </summary>
        public object Tag { get; set; }
        /// <summary>
        /// Page ranges for this row; EvalItemBindPagesControl treats an object of this type as its
        /// EditValue.
        /// </summary>
        public EvalItemBindPages EvalItemPages { get; set; }
    }

    /// <summary>
    /// 单元格绘制中判断的索引值（未使用的绘制事件）
    /// </summary>
    public class ItemBindPage
    {
    }
}
