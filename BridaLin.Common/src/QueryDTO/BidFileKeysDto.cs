/*
 * Data carriers for bid-file upload and CA work. They cover a bidder's decryption-state key,
 * single- and two-stage upload records that pair attachments, relations and a key record, a CA
 * lock binding with its validity window, and unified-login credentials.
 */
using System;
using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.QueryDTO
{
    /// <summary>
    /// Keys one bidder's decryption state on a section; IsBidderDecrypt is nullable, so it may be
    /// unset, while SortNumber always has a value.
    /// </summary>
    public class BidFileKeysDto
    {
        public string BidderID { get; set; }
        public string SectionSourceID { get; set; }
        public int? IsBidderDecrypt { get; set; }
        public int SortNumber { get; set; }
    }

    /// <summary>
    /// 投标文件上传记录：附件、关系、密钥
    /// </summary>
    public class BidderAttachDto
    {
        public AttachmentVM attachmentVM { get; set; }
        public BidderAttachmentRelationVM AttachmentRelation { get; set; }
        public BidFileKeysVM bidFileKeysVM { get; set; }
    }

    /// <summary>
    /// 两阶段投标文件上传记录：三个附件、三个关系、一个密钥
    /// </summary>
    public class BidderAttachExDto
    {
        public List<AttachmentVM> lstAttachmentVM { get; set; }
        public List<BidderAttachmentRelationVM> lstAttachmentRelationVM { get; set; }
        public BidFileKeysVM bidFileKeysVM { get; set; }
    }

    /// <summary>
    /// CA锁绑定
    /// </summary>
    public class CaBindDto
    {
        public string UserID { get; set; }
        public int Status { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string CaKey { get; set; }
    }

    /// <summary>
    /// 统一用户登录
    /// </summary>
    public class UnifiedUserDTO
    {
        public string Name { get; set; }
        public string Password { get; set; }
        public string LoginState_CA { get; set; }
    }
}
