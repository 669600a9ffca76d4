/*
 * Carries one evaluation item's indexed page ranges and formats them as the text of its grid cell;
 * the editor control adds entries to PageList and removes them from it directly.
 */
using System.ComponentModel;
using System.Linq;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI.Ctls
{
    /// <summary>
    /// 评审项在投标文件中的页码范围（索引列的值）
    /// </summary>
    public class EvalItemBindPages
    {
        public string StepID { get; set; }
        public string ItemID { get; set; }
        public string ItemName { get; set; }
        /// <summary>
        /// 投标文件总页数
        /// </summary>
        public int PageCount { get; set; }
        /// <summary>
        /// 是否可索引（末级评审项）
        /// </summary>
        public bool IsShow { get; set; }
        public BindingList<BindPagePointVM> PageList { get; set; }

        /// <summary>
        /// 页码范围的显示，如 3-5
        /// </summary>
        public static string RangeText(BindPagePointVM page)
        {
            return string.Format("{0}-{1}", page.PageFrom, page.PageTo);
        }

        public override string ToString()
        {
            // Non-leaf rows and rows without a list show empty text. Otherwise ranges are joined
            // with a full-width comma, so 3-5 and 8-8 give "3-5，8-8".
            if (!IsShow || PageList == null)
            {
                return string.Empty;
            }
            return string.Join("，", PageList.Select(RangeText));
        }
    }
}
