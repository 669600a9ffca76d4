/*
 * Describes an opening list: the quote unit, whether there are two stages, the file name for each
 * stage, and the bid items to announce.
 */
using System.Collections.Generic;

namespace BridaLin.Model.Word
{
    /// <summary>
    /// 开标一览表（OpenList.xml）
    /// </summary>
    public class OpeningList
    {
        /// <summary>
        /// 报价单位
        /// </summary>
        public string QuoteUnit { get; set; }

        /// <summary>
        /// 是否两阶段：1是
        /// </summary>
        public int IsTwoStage { get; set; }

        /// <summary>
        /// 一阶段文件名称
        /// </summary>
        public string OneStageMarkable { get; set; }

        /// <summary>
        /// 二阶段文件名称
        /// </summary>
        public string TwoStageMarkable { get; set; }

        /// <summary>
        /// Starts as an empty list, so items can be added to a new OpeningList without a null
        /// check.
        /// </summary>
        public List<BidItem> BidItems { get; set; } = new List<BidItem>();
    }

    /// <summary>
    /// 开标项
    /// </summary>
    public class BidItem
    {
        public string FieldID { get; set; }
        public string FieldName { get; set; }
        /// <summary>
        /// A type is kept together with its display name, and AnnounceType likewise with
        /// AnnounceName. Nothing here keeps each name in step with its value.
        /// </summary>
        public FieldType FieldType { get; set; }
        public string FieldTypeName { get; set; }
        public AnnounceType AnnounceType { get; set; }
        public string AnnounceName { get; set; }
        public bool IsCheck { get; set; }
        /// <summary>
        /// SortNum is only stored. BidItems is not kept in this order by itself.
        /// </summary>
        public int SortNum { get; set; }
        public string Unit { get; set; }
    }
}
