/*
 * Query key for tender-file attachments of one section, filtered by attachment file type and audit
 * type.
 */
namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 招标文件附件查询
    /// </summary>
    public class AttachDto
    {
        public string TenderProjectID { get; set; }
        public string SectionSourceID { get; set; }
        public int AttFileType { get; set; }
        public int AuditType { get; set; }
    }
}
