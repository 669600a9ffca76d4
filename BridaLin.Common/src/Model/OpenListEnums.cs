/*
 * Enums for opening-list items: the announcement stage, each item's field type and the bid stage.
 * Several names are aliases that share one value, so a comparison against any alias of a value is
 * equal.
 */
using BridaLin.Base.Utility;

namespace BridaLin.Model
{
    /// <summary>
    /// 开标项公布阶段：开标（单阶段）、启封（一阶段/技术标）、公布（二阶段/商务标）
    /// </summary>
    public enum AnnounceType
    {
        否 = 0,
        /// <summary>
        /// Every alias of a value carries the same description text, so the label does not depend
        /// on which alias name is used.
        /// </summary>
        [EnumDescription("开标")]
        开标 = 1,
        [EnumDescription("开标")]
        OneStage = 1,
        [EnumDescription("开标")]
        BidLetter = 1,
        [EnumDescription("启封")]
        启封 = 2,
        [EnumDescription("启封")]
        TwoStage_Tech = 2,
        [EnumDescription("启封")]
        Technology = 2,
        [EnumDescription("公布")]
        公布 = 3,
        [EnumDescription("公布")]
        TwoStage_Bussiness = 3,
        [EnumDescription("公布")]
        Business = 3
    }

    /// <summary>
    /// 开标项字段类型
    /// </summary>
    public enum FieldType
    {
        文字 = 0,
        Text = 0,
        数值 = 1,
        TYPE_PRICE = 2,
        /// <summary>
        /// 报价 equals TYPE_PRICE, as 下浮率 equals TYPE_DOWNRATE and 费率 equals TYPE_RATE, so
        /// CommonHelper's numeric check written with the Chinese names also matches values set
        /// through the TYPE_ names.
        /// </summary>
        报价 = 2,
        TYPE_DOWNRATE = 3,
        下浮率 = 3,
        TYPE_RATE = 4,
        费率 = 4,
        TYPE_AGING = 5,
        ApplyPoints = 6,
        Bool = 7
    }

    /// <summary>
    /// 投标阶段（与开标项页签的LabelType相同）
    /// </summary>
    public enum BidStageType
    {
        单阶段投标 = 1,
        一阶段投标 = 2,
        二阶段投标 = 3
    }
}
