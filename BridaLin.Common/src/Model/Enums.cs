/*
 * Shared enumerations. The Description attributes give Chinese display text that can be read
 * through System.ComponentModel. Several enums give more than one name to one value, so ToString
 * may return any of those names. Compare such values by number, not by text.
 */
using System.ComponentModel;

namespace BridaLin.Model
{
    /// <summary>
    /// 项目列表查询类型
    /// </summary>
    public enum EntryType
    {
        [Description("全部")]
        All = 0,
        [Description("未开标")]
        NotOpen = 1,
        [Description("今日开标")]
        TodayOpen = 2,
        [Description("根据当前部门查询")]
        IsDepartment = 3,
        [Description("已开标")]
        Opened = 4
    }

    /// <summary>
    /// 审查方式
    /// </summary>
    public enum AuditType
    {
        [Description("资格预审")]
        prebid = 1,
        /// <summary>
        /// All six names equal 1, so any of them compares equal to the others, and Enum.IsDefined
        /// accepts only the value 1.
        /// </summary>
        资格预审 = 1,
        预审 = 1,
        PreAudit = 1,
        初审 = 1,
        资格审查 = 1
    }

    /// <summary>
    /// 投标人文件类型
    /// </summary>
    public enum TendFileType
    {
        /// <summary>
        /// The values 3 and 4 recur in AttFileType, InfoCategory, FileTypeEnum and AttachmentType.
        /// A cast through int between these enums keeps only the number.
        /// </summary>
        [Description("投标文件")]
        BidderBid = 3,
        [Description("资格预审申请文件")]
        BidderPreBid = 4
    }

    /// <summary>
    /// 招标附件类型
    /// </summary>
    public enum AttFileType
    {
        [Description("招标文件")]
        TendFile = 1,
        [Description("资格预审文件")]
        QualificationTenFile = 2,
        /// <summary>
        /// Unlike 1 and 2, these names carry no Description attribute.
        /// </summary>
        投标文件 = 3,
        预审投标文件 = 4,
        二阶段投标文件 = 5
    }

    /// <summary>
    /// 项目类型
    /// </summary>
    public enum ProjectType
    {
    }

    /// <summary>
    /// 左侧菜单类型
    /// </summary>
    public enum OperationMenuType
    {
        [Description("文件目录")]
        FileInfo = 1,
        [Description("评标办法")]
        EvalContentMenu = 2,
        招标公告二技术部分 = 3,
        技术部分一 = 4
    }

    /// <summary>
    /// 评标步骤类型
    /// </summary>
    public enum StepType
    {
        [Description("初步评审")]
        FirValReview = 1,
        [Description("详细评审")]
        BidLevelScore = 2
    }

    /// <summary>
    /// 投标文件章节类型（0为普通章节）
    /// </summary>
    public enum FileChapterType
    {
        /// <summary>
        /// 含开标一览表书签（PO_BidOpeningList）的章节，开标项从文档中读取
        /// </summary>
        投标文件格式 = 1,
        /// <summary>
        /// Each pair of names shares a value: 投标文件格式 equals OpenListResult, and 开标一览表 equals
        /// ExcelOpenListResult. Casting 0 gives an unnamed value.
        /// </summary>
        OpenListResult = 1,
        /// <summary>
        /// 在表格中填写的开标一览表
        /// </summary>
        开标一览表 = 2,
        ExcelOpenListResult = 2,
        /// <summary>
        /// 评标办法 has only this one name, while 4 has two.
        /// </summary>
        评标办法 = 3,
        资料清单 = 4,
        Material = 4
    }

    /// <summary>
    /// 标段类型：IsSecondBid为1时投标文件分技术标与商务标
    /// </summary>
    public enum BidSectionTypeEnum
    {
        /// <summary>
        /// Business is the only named value.
        /// </summary>
        Business = 1
    }

    /// <summary>
    /// 投标人上传文件类别
    /// </summary>
    public enum InfoCategory
    {
        BidInfo = 3,
        AttachAudit = 4
    }

    /// <summary>
    /// 投标人上传文件类型
    /// </summary>
    public enum FileTypeEnum
    {
        BidFile = 3,
        BidFile_PPreAudit = 4
    }

    /// <summary>
    /// 投标人附件类型
    /// </summary>
    public enum AttachmentType
    {
        投标文件附件 = 3,
        资格预审文件附件 = 4
    }
}
