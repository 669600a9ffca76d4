/*
 * Attachment record with naming, storage path, owner, section, project, version and content
 * checksum fields.
 */
using System;

namespace BridaLin.ViewModel
{
    /// <summary>
    /// 附件
    /// </summary>
    public class AttachmentVM
    {
        public string ID { get; set; }
        public string AttFileName { get; set; }
        public string AttViewName { get; set; }
        public string AttPath { get; set; }
        public string AttRelaID { get; set; }
        public int AttFileType { get; set; }
        public string Creater { get; set; }
        public string FileTitle { get; set; }
        public string EnterpriseID { get; set; }
        public string SectionSourceID { get; set; }
        public string TendProjectid { get; set; }
        public string FileVersion { get; set; }
        /// <summary>
        /// FileSize is a long, so sizes above the int range still fit.
        /// </summary>
        public long FileSize { get; set; }
        public string FileMd5 { get; set; }
        public DateTime CreateTime { get; set; }
    }
}
