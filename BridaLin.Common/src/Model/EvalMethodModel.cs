/*
 * Evaluation steps, the review items within them, and the page ranges bound to each item. Items
 * link to a step through StepID and to a parent item through ItemParentID, which forms a tree with
 * Level as its depth. EvalConformItemModel and TechnologyItemModel add nothing and only mark the
 * kind of item.
 */
using System.Collections.Generic;

namespace BridaLin.Model
{
    /// <summary>
    /// 评标步骤
    /// </summary>
    public class EvalStepModel
    {
        public string StepID { get; set; }
        public string StepName { get; set; }
        public int? StepType { get; set; }
        public int? SortNumber { get; set; }
    }

    /// <summary>
    /// 评审项及其索引页码
    /// </summary>
    public class EvalItemModel
    {
        public string ID { get; set; }
        public string StepID { get; set; }
        public string ItemParentID { get; set; }
        public string ItemName { get; set; }
        public int Level { get; set; }
        public int? IsCatalog { get; set; }
        public int? SortNumber { get; set; }
        public string BidderID { get; set; }
        public string BindFileName { get; set; }
        /// <summary>
        /// Not initialised, so it is null until a caller sets it.
        /// </summary>
        public List<BindPagePointModel> lstBindPageNum { get; set; }
    }

    /// <summary>
    /// 符合性评审项
    /// </summary>
    public class EvalConformItemModel : EvalItemModel
    {
    }

    /// <summary>
    /// 评分项
    /// </summary>
    public class TechnologyItemModel : EvalItemModel
    {
    }

    /// <summary>
    /// 页码范围
    /// </summary>
    public class BindPagePointModel
    {
        /// <summary>
        /// Holds the owning item's ID, so a range can be matched to its item even outside that
        /// item's list.
        /// </summary>
        public string ItemID { get; set; }
        /// <summary>
        /// Stored as given; nothing here checks that PageFrom does not exceed PageTo.
        /// </summary>
        public int PageFrom { get; set; }
        public int PageTo { get; set; }
    }
}
