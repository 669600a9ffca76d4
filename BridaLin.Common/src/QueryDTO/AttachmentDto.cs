/*
 * Query key for bid-file attachments; FileType is nullable, so it may be left unset.
 */
namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 投标文件查询
    /// </summary>
    public class AttachmentDto
    {
        public int? FileType { get; set; }
        public string SectionSourceID { get; set; }
        public string BidderID { get; set; }
        public int AuditType { get; set; }
        public string FileTitle { get; set; }
    }
}
