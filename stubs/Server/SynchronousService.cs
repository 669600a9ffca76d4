/*
 * Keeps the platform's synchronisation calls working against a shared in-memory Store.
 * GetApplyTendProjectList filters a company's sections by opening time and search text, orders
 * them by submission deadline and returns one page of view models. AddBidFile, RevertBidFile,
 * FileCheckService, Decrypt and DecryptBidFile hold the store lock while they read or change
 * attachments, received files, keys and opening lists. Both decrypt calls rebuild the file key and
 * decrypt the stored upload's stage files. DecryptBidFile does so only from the opening time on,
 * then marks that stage's attachments decrypted and replaces the bidder's kept opening-list values
 * for the stage.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using BridaLin.Common.Utility;
using BridaLin.Model.Synchronous;
using BridaLin.Interface.Utility;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using VELTATEC.Model.Synchronous;

namespace BidMaker.Server
{
    /// <summary>
    /// The platform's synchronisation API (TenderSynchronousHelper, SynchronousHelper).
    /// </summary>
    public class SynchronousService
    {
        private readonly Store store;

        public SynchronousService(Store store)
        {
            this.store = store;
        }

        public PageResult<TenderViewModel> GetApplyTendProjectList(string companyId, string queryType, string content, int pageSize, int pageIndex, string departmentId)
        {
            DateTime now = DateTime.Now;
            var query = store.Sections.Where(s => s.Companies.Contains(companyId));
            switch ((EntryType)int.Parse(queryType))
            {
                case EntryType.TodayOpen:
                    query = query.Where(s => store.At(s.OpenMinutes)?.Date == now.Date);
                    break;
                case EntryType.Opened:
                    query = query.Where(s => store.At(s.OpenMinutes) <= now);
                    break;
                case EntryType.NotOpen:
                    query = query.Where(s => store.At(s.OpenMinutes) > now);
                    break;
            }
            if (!string.IsNullOrEmpty(content))
            {
                query = query.Where(s => (s.TendProjectName + s.TendProjectNo + s.BidSectionName).Contains(content));
            }
            var all = query.OrderByDescending(s => s.SubmitEndMinutes).ToList();
            return new PageResult<TenderViewModel>
            {
                TotalNum = all.Count,
                Data = all.Skip((pageIndex - 1) * pageSize).Take(pageSize).Select(s => ToViewModel(s, companyId, now)).ToList()
            };
        }

        public ToolBidSectionInfoDto GetBidSectionInfo(string bidSectionID)
        {
            Section s = store.Section(bidSectionID);
            if (s == null)
            {
                return null;
            }
            ToolBidSectionInfoDto dto = ToBidSectionInfo(s);
            dto.TenderKey = null;
            return dto;
        }

        public bool QueryPlatformFeePayStatus(PlatformFeeModel model)
        {
            lock (store.PaidFees)
            {
                return store.PaidFees.Any(p => p.BidSectionID == model.BidSectionID && p.CompanyId == model.CompanyId && p.IndentType == model.IndentType);
            }
        }

        /// <summary>
        /// Keeps a bidder's opinion and answers as the platform does, with its result in operDesc.
        /// </summary>
        public string SetOpinionCollect(OpinionCollectDto dto)
        {
            if (dto == null || string.IsNullOrWhiteSpace(dto.Suggest))
            {
                return "<?xml version=\"1.0\" encoding=\"utf-8\"?><result><operCode>1</operCode><operDesc>意见内容不能为空</operDesc></result>";
            }
            store.Opinions.Add(dto);
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><result><operCode>0</operCode><operDesc>提交成功，感谢您的反馈</operDesc></result>";
        }

        public bool AddBidFile(string bidSectionID, string isPrePart, string attID, string companyId)
        {
            lock (store)
            {
                if (!store.Attachments.Any(a => a.AttRelaID == attID && a.SectionSourceID == bidSectionID))
                {
                    return false;
                }
                store.PlatformBidFiles.Add(new PlatformBidFile { BidSectionID = bidSectionID, CompanyId = companyId, AttID = attID });
                return true;
            }
        }

        public bool RevertBidFile(string bidSectionID, string isPrePart, string companyId)
        {
            lock (store)
            {
                PlatformBidFile file = store.PlatformBidFiles.LastOrDefault(f => f.BidSectionID == bidSectionID && f.CompanyId == companyId && !f.Reverted);
                if (file == null)
                {
                    return false;
                }
                file.Reverted = true;
                return true;
            }
        }

        /// <summary>
        /// Compares the size and MD5 the program computed with those of the file the platform received.
        /// </summary>
        public FileCheckReturn FileCheckService(FileCheckDto dto)
        {
            byte[] content;
            lock (store)
            {
                store.ReceivedFiles.TryGetValue(dto.AttPath ?? string.Empty, out content);
            }
            if (content == null)
            {
                return new FileCheckReturn { Message = "平台未收到文件" };
            }
            using (MD5 md5 = MD5.Create())
            {
                string hash = BitConverter.ToString(md5.ComputeHash(content)).Replace("-", "").ToLowerInvariant();
                if (content.Length != dto.FileSize || hash != dto.FileMD5)
                {
                    return new FileCheckReturn { Message = "文件校验失败" };
                }
            }
            return new FileCheckReturn { IsSuccess = true };
        }

        /// <summary>
        /// Rebuilds the file key from the bidder's and the tenderer's keys (as the program made it
        /// to encrypt) and decrypts the stored upload's files of the stage: 1 all, 2 the technical
        /// bid, 3 the business bid.
        /// </summary>
        public ReturnDto PreDecryptBidFile(BidFileKeysVM dto)
        {
            return Decrypt(dto, (name, content) => { });
        }

        /// <summary>
        /// The opening's decryption, from the section's opening time on: decrypts the stage's files
        /// as PreDecryptBidFile does, then records the bidder's upload of that stage decrypted and
        /// keeps the opening-list values of its OpenListResult.xml.
        /// </summary>
        public ReturnDto DecryptBidFile(BidFileKeysVM dto)
        {
            Section section = store.Section(dto.SectionSourceID);
            if (section == null || DateTime.Now < store.At(section.OpenMinutes))
            {
                return new ReturnDto { Message = "未到开标时间，不能解密" };
            }
            List<OpenListResultVM> values = null;
            ReturnDto result = Decrypt(dto, (name, content) =>
            {
                if (values == null && name == "OpenListResult.xml")
                {
                    string path = Path.GetTempFileName();
                    File.WriteAllBytes(path, content);
                    values = XMLHelp.LoadFromXml<List<OpenListResultVM>>(path);
                    File.Delete(path);
                }
            });
            if (!result.Result)
            {
                return result;
            }
            string fileTitle = dto.StageType == 2 ? "投标文件（技术标）" : dto.StageType == 3 ? "投标文件（商务标）" : "投标文件";
            lock (store)
            {
                BidFileKeysVM key = store.BidFileKeys.First(k => k.ID == dto.ID);
                foreach (BidderAttachmentRelationVM relation in store.Relations.Where(r => r.BidFileID == key.ID
                    && store.Attachments.Any(a => a.ID == r.AttID && a.FileTitle == fileTitle)))
                {
                    relation.IsBidderDecrypt = 1;
                }
                store.OpenLists.RemoveAll(o => o.SectionSourceID == key.SectionSourceID && o.BidderID == key.BidderID && o.FileTitle == fileTitle);
                (values ?? new List<OpenListResultVM>()).ForEach(v => v.BidderID = key.BidderID);
                store.OpenLists.Add(new DecryptedOpenList { SectionSourceID = key.SectionSourceID, BidderID = key.BidderID, FileTitle = fileTitle, Values = values ?? new List<OpenListResultVM>() });
            }
            return result;
        }

        private ReturnDto Decrypt(BidFileKeysVM dto, Action<string, byte[]> decryptedFile)
        {
            byte[] zip;
            lock (store)
            {
                BidFileKeysVM key = store.BidFileKeys.FirstOrDefault(k => k.ID == dto.ID && k.IsRevert != 1);
                AttachmentVM attachment = key == null ? null : store.Attachments.FirstOrDefault(a => a.ID == key.AttachID);
                zip = attachment == null ? null : store.ReceivedFiles[attachment.AttPath];
            }
            if (zip == null)
            {
                return new ReturnDto { Message = "未找到递交的投标文件" };
            }
            try
            {
                string fileKey = FileHelp.Encrypt(dto.BidderDecryptKey, store.FileKeyPara) + FileHelp.Decrypt(dto.TenderDecryptKey, store.FileKeyPara);
                string stage = dto.StageType == 2 ? "/TechBid/" : dto.StageType == 3 ? "/BusBid/" : "/";
                int decrypted = 0;
                using (ZipArchive archive = new ZipArchive(new MemoryStream(zip), ZipArchiveMode.Read))
                {
                    foreach (ZipArchiveEntry entry in archive.Entries.Where(e => e.Length > 0 && e.FullName.Contains(stage)))
                    {
                        using (MemoryStream content = new MemoryStream())
                        {
                            entry.Open().CopyTo(content);
                            byte[] plain = FileCommonHelper.DecryptFile(content.ToArray(), fileKey);
                            if (plain == null)
                            {
                                return new ReturnDto { Message = "文件解密失败：" + entry.Name };
                            }
                            decryptedFile(entry.Name, plain);
                        }
                        decrypted++;
                    }
                }
                return decrypted > 0 ? new ReturnDto { Result = true, Message = "解密成功" } : new ReturnDto { Message = "文件中没有可解密的投标文件" };
            }
            catch (Exception ex)
            {
                return new ReturnDto { Message = "文件解密失败：" + ex.Message };
            }
        }

        /// <summary>
        /// The bid section as the tender package's ProjectInfo.xml holds it.
        /// </summary>
        public ToolBidSectionInfoDto ToBidSectionInfo(Section s)
        {
            return new ToolBidSectionInfoDto
            {
                bidSectionID = s.BidSectionID,
                bidSectionCode = s.BidSectionNum,
                bidSectionName = s.BidSectionName,
                tenderProjectCode = s.TendProjectNo,
                tenderProjectName = s.TendProjectName,
                TenderProjectID = s.TendProjectId,
                projectCode = s.TendProjectNo,
                projectName = s.TendProjectName,
                TenderName = s.TenderName,
                bidOpeningAddress = s.OpenAddress,
                bidOpeningTime = store.Text(s.OpenMinutes, "yyyy-MM-dd HH:mm:ss"),
                bidDocReferEndTime = store.Text(s.SubmitEndMinutes, "yyyy-MM-dd HH:mm:ss"),
                IsPrePart = s.IsPrePart,
                IsSecondBid = s.IsSecondBid,
                IsUseCA = s.IsUseCA,
                OpenDecipheringTime = s.OpenDecipheringTime,
                NewTenderFileChangeId = s.NewTenderFileChangeId,
                TenderKey = s.TenderKey,
                TenderGuid = FileHelp.Encrypt(s.TenderGuid, store.FileKeyPara),
                VersionNum = s.VersionNum
            };
        }

        private TenderViewModel ToViewModel(Section s, string companyId, DateTime now)
        {
            DateTime? open = store.At(s.OpenMinutes);
            return new TenderViewModel
            {
                BidSectionID = s.BidSectionID,
                BidSectionNum = s.BidSectionNum,
                BidSectionName = s.BidSectionName,
                TendProjectId = s.TendProjectId,
                TendProjectNo = s.TendProjectNo,
                TendProjectName = s.TendProjectName,
                ProjectNameWithBidNum = s.TendProjectName + "（" + s.BidSectionName + "）",
                AgencyId = s.AgencyId,
                TenderName = s.TenderName,
                OpenAddress = s.OpenAddress,
                OpenDate = store.Text(s.OpenMinutes, "yyyy-MM-dd HH:mm"),
                SubmitEndDate = store.Text(s.SubmitEndMinutes, "yyyy-MM-dd HH:mm"),
                IsPreQual = s.IsPrePart,
                strBidStatus = open <= now ? "已开标" : "编制中",
                BidStatus = open.HasValue && open.Value.AddMinutes(s.OpenDecipheringTime) <= now ? "3" : store.At(s.SubmitEndMinutes) <= now ? "2" : "1",
                _ToolBidSectionDto = new ToolBidSectionInfoDto { TenderName = s.TenderName, IsPrePart = s.IsPrePart }
            };
        }
    }
}
