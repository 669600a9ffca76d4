/*
 * Evaluation-method model: a list of steps, each holding conformity items or scored items linked
 * by parent ID. OfficeWordHelper fills it from the method chapter's tables, and CommonHelper
 * flattens each item tree into a table.
 */
using System.Collections.Generic;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 评标办法（EvalMethod.xml）
    /// </summary>
    public class EvalMethodVM
    {
        public List<EvalStepVM> EvalStepList { get; set; }
    }

    /// <summary>
    /// 评标步骤
    /// </summary>
    public class EvalStepVM
    {
        public string StepID { get; set; }
        public string StepName { get; set; }
        public int? StepType { get; set; }
        public int? SortNumber { get; set; }
        /// <summary>
        /// OfficeWordHelper fills only one of the two lists per step: ConformItemList when the
        /// table has no score column, TechnologyItemList otherwise.
        /// </summary>
        public List<EvalConformItemVM> ConformItemList { get; set; }
        public List<TechnologyItemVM> TechnologyItemList { get; set; }
    }

    /// <summary>
    /// 评审项：ItemParentID 为空或 "0" 的是根，IsCatalog 为 1 的是目录
    /// </summary>
    public class EvalItemVM
    {
        public string ID { get; set; }
        public string StepID { get; set; }
        public string ItemParentID { get; set; }
        public string ItemName { get; set; }
        public string ItemContent { get; set; }
        /// <summary>
        /// In CommonHelper the highest Level among the items sets how many item-name columns a
        /// table gets.
        /// </summary>
        public int Level { get; set; }
        public int? IsCatalog { get; set; }
        public int? SortNumber { get; set; }
    }

    /// <summary>
    /// 符合性评审项
    /// </summary>
    public class EvalConformItemVM : EvalItemVM
    {
    }

    /// <summary>
    /// 评分项
    /// </summary>
    public class TechnologyItemVM : EvalItemVM
    {
        /// <summary>
        /// Score is text copied from the table cell as written, never parsed as a number.
        /// </summary>
        public string Score { get; set; }
    }
}
