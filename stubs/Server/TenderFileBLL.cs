/*
 * Serves a section's tender package only when the section has one. The template list gives a
 * single .tzc entry at tender/ plus the section ID, and only for the file type that matches the
 * section's prequalification kind. Package zips ProjectInfo.xml together with the common and stage
 * data files.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Xml.Serialization;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using VELTATEC.Model.Synchronous;

namespace BidMaker.Server
{
    /// <summary>
    /// Tender packages (INoEvalBLL).
    /// </summary>
    public class TenderFileBLL : INoEvalBLL
    {
        private readonly Store store;
        private readonly SynchronousService synchronous;

        public TenderFileBLL(Store store, SynchronousService synchronous)
        {
            this.store = store;
            this.synchronous = synchronous;
        }

        public List<AttachmentVM> GetTemplateAttachmentList(AttachDto dto)
        {
            List<AttachmentVM> list = new List<AttachmentVM>();
            Section s = store.Section(dto.SectionSourceID);
            bool prePart = s != null && s.IsPrePart == "1";
            if (s != null && s.HasPackage && dto.AttFileType == (int)(prePart ? AttFileType.QualificationTenFile : AttFileType.TendFile))
            {
                list.Add(new AttachmentVM
                {
                    TendProjectid = s.TendProjectId,
                    AttViewName = s.TendProjectNo + (prePart ? "资格预审文件" : "招标文件") + ".tzc",
                    AttPath = "tender/" + s.BidSectionID
                });
            }
            return list;
        }

        /// <summary>
        /// The tender package of a section: one top-level folder named after the section, holding
        /// its ProjectInfo.xml, the files of data/packages/common and the opening list of its kind
        /// (data/packages/onestage or twostage).
        /// </summary>
        public byte[] Package(string bidSectionID)
        {
            Section s = store.Section(bidSectionID);
            if (s == null || !s.HasPackage)
            {
                return null;
            }
            using (MemoryStream output = new MemoryStream())
            {
                using (ZipArchive zip = new ZipArchive(output, ZipArchiveMode.Create))
                {
                    using (Stream entry = zip.CreateEntry(s.BidSectionID + "/ProjectInfo.xml").Open())
                    {
                        new XmlSerializer(typeof(ToolBidSectionInfoDto)).Serialize(entry, synchronous.ToBidSectionInfo(s));
                    }
                    foreach (string folder in new[] { "common", s.IsSecondBid == 1 ? "twostage" : "onestage" })
                    {
                        string dir = store.DataFile(Path.Combine("packages", folder));
                        foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
                        {
                            zip.CreateEntryFromFile(file, s.BidSectionID + "/" + file.Substring(dir.Length + 1).Replace('\\', '/'));
                        }
                    }
                }
                return output.ToArray();
            }
        }
    }
}
