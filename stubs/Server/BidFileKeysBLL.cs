using System;
using System.Collections.Generic;
using System.Linq;
using BridaLin.IBLL;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BidMaker.Server
{
    /// <summary>
    /// The bidders' uploads: attachments, their relations to the bidders and the file keys, as the
    /// program records them after a transfer, and their withdrawal.
    /// </summary>
    public class BidFileKeysBLL : IBidFileKeysBLL
    {
        private readonly Store store;

        public BidFileKeysBLL(Store store)
        {
            this.store = store;
        }

        /// <summary>
        /// The bidder's uploads of a section of one file type (3 bid, 4 prequalification).
        /// </summary>
        public List<BidderAttachmentRelationVM> GetBidderFileList(AttachmentDto dto)
        {
            lock (store)
            {
                return store.Relations.Where(r => r.BidderID == dto.BidderID && store.Attachments.Any(a => a.ID == r.AttID
                    && a.SectionSourceID == dto.SectionSourceID && a.AttFileType == dto.FileType)).ToList();
            }
        }

        public BidFileKeysVM GetBidFileKeyByDto(BidFileKeysDto dto)
        {
            lock (store)
            {
                return store.BidFileKeys.LastOrDefault(k => k.BidderID == dto.BidderID && k.SectionSourceID == dto.SectionSourceID && k.IsRevert != 1);
            }
        }

        /// <summary>
        /// The bidders of a section with a current upload, in upload order, with their sign-in and
        /// decryption.
        /// </summary>
        public List<PublishBidder> PublishBidderListBySectinID(AttachDto dto)
        {
            lock (store)
            {
                return store.BidFileKeys.Where(k => k.SectionSourceID == dto.SectionSourceID && k.IsRevert != 1)
                    .Select((k, i) => new PublishBidder
                    {
                        BidderID = k.BidderID,
                        BidderName = k.BidderName,
                        UpLoadTime = k.UploadTime,
                        SortNumber = i + 1,
                        IsSubmitFile = 1,
                        IsSign = store.Signins.Any(s => s.SectionSourceID == k.SectionSourceID && s.BidderID == k.BidderID) ? 1 : 0,
                        IsBidderDecrypt = store.Relations.Any(r => r.BidFileID == k.ID && r.IsBidderDecrypt == 1) ? 1 : 0
                    }).ToList();
            }
        }

        /// <summary>
        /// Signs the bidder in; only a bidder with a current upload may.
        /// </summary>
        public bool BidderSignin(BidFileKeysDto dto)
        {
            lock (store)
            {
                if (!store.BidFileKeys.Any(k => k.BidderID == dto.BidderID && k.SectionSourceID == dto.SectionSourceID && k.IsRevert != 1))
                {
                    return false;
                }
                if (!store.Signins.Any(s => s.BidderID == dto.BidderID && s.SectionSourceID == dto.SectionSourceID))
                {
                    store.Signins.Add(new BidFileKeysDto { BidderID = dto.BidderID, SectionSourceID = dto.SectionSourceID });
                }
                return true;
            }
        }

        /// <summary>
        /// The current uploads of a section's file of one type and title, with their decryption.
        /// </summary>
        public List<BidFileKeysDto> GetDecryptBidFileList(AttachmentDto dto)
        {
            lock (store)
            {
                List<BidFileKeysVM> keys = store.BidFileKeys.Where(k => k.SectionSourceID == dto.SectionSourceID && k.IsRevert != 1).ToList();
                return store.Relations.Where(r => r.IsRevert != 1 && store.Attachments.Any(a => a.ID == r.AttID && a.SectionSourceID == dto.SectionSourceID
                        && a.AttFileType == dto.FileType && a.FileTitle == dto.FileTitle))
                    .Select(r => new BidFileKeysDto { BidderID = r.BidderID, SectionSourceID = dto.SectionSourceID, IsBidderDecrypt = r.IsBidderDecrypt, SortNumber = keys.FindIndex(k => k.ID == r.BidFileID) + 1 })
                    .ToList();
            }
        }

        public bool InsertBidderAttachment(BidderAttachDto dto)
        {
            return Insert(new List<AttachmentVM> { dto.attachmentVM }, new List<BidderAttachmentRelationVM> { dto.AttachmentRelation }, dto.bidFileKeysVM);
        }

        public bool InsertBidderAttachmentEx(BidderAttachExDto dto)
        {
            return Insert(dto.lstAttachmentVM, dto.lstAttachmentRelationVM, dto.bidFileKeysVM);
        }

        public bool RevertBidAttRelationByBidFileKeyID(string bidFileKeyID)
        {
            lock (store)
            {
                BidFileKeysVM key = store.BidFileKeys.FirstOrDefault(k => k.ID == bidFileKeyID && k.IsRevert != 1);
                if (key == null)
                {
                    return false;
                }
                key.IsRevert = 1;
                foreach (BidderAttachmentRelationVM relation in store.Relations.Where(r => r.BidFileID == bidFileKeyID))
                {
                    relation.IsRevert = 1;
                    relation.RevertTime = DateTime.Now;
                }
                return true;
            }
        }

        private bool Insert(List<AttachmentVM> attachments, List<BidderAttachmentRelationVM> relations, BidFileKeysVM key)
        {
            lock (store)
            {
                if (attachments.Any(a => !store.ReceivedFiles.ContainsKey(a.AttPath ?? string.Empty) && a.AttFileType != 5)
                    || store.BidFileKeys.Any(k => k.BidderID == key.BidderID && k.SectionSourceID == key.SectionSourceID && k.IsRevert != 1))
                {
                    return false;
                }
                store.Attachments.AddRange(attachments);
                store.Relations.AddRange(relations);
                store.BidFileKeys.Add(key);
                return true;
            }
        }
    }

    /// <summary>
    /// The opening records the bidders confirm, and the opening-list values of the decrypted uploads.
    /// </summary>
    public class BidderSigninOpenDataBLL : IBidderSigninOpenDataBLL
    {
        private readonly Store store;

        public BidderSigninOpenDataBLL(Store store)
        {
            this.store = store;
        }

        public List<BidderSigninOpenDataVM> GetVMByBidder(BidderSigninOpenDataVM model)
        {
            lock (store)
            {
                return store.ConfirmedResults.Where(r => r.BidderID == model.BidderID && r.SectionSourceID == model.SectionSourceID).ToList();
            }
        }

        /// <summary>
        /// Records a confirmation, only once the bidder's file of that stage is decrypted.
        /// </summary>
        public bool Insert(BidderSigninOpenDataVM model)
        {
            string fileTitle = model.OpenBidType == 1 ? "投标文件（技术标）" : model.OpenBidType == 2 ? "投标文件（商务标）" : "投标文件";
            lock (store)
            {
                if (!store.OpenLists.Any(o => o.SectionSourceID == model.SectionSourceID && o.BidderID == model.BidderID && o.FileTitle == fileTitle))
                {
                    return false;
                }
                model.CreateTime = DateTime.Now;
                store.ConfirmedResults.Add(model);
                return true;
            }
        }

        public List<OpenListResultVM> GetOpenListResult(AttachmentDto dto)
        {
            lock (store)
            {
                return store.OpenLists.Where(o => o.SectionSourceID == dto.SectionSourceID && o.FileTitle == dto.FileTitle).SelectMany(o => o.Values).ToList();
            }
        }
    }

    /// <summary>
    /// CA login: the binding of a CA key's serial number to a user.
    /// </summary>
    public class LoginExBLL : ILoginExBLL
    {
        private readonly Store store;

        public LoginExBLL(Store store)
        {
            this.store = store;
        }

        public CaBindDto GetForCADto(string caKey)
        {
            CaBinding binding = store.CaKeys.FirstOrDefault(b => b.CaKey == caKey);
            return binding == null ? null : new CaBindDto { UserID = binding.UserId, Status = binding.Status, CaKey = binding.CaKey };
        }

        public UnifiedUserDTO GetForCALogin(CaBindDto dto)
        {
            CaBinding binding = store.CaKeys.FirstOrDefault(b => b.CaKey == dto.CaKey && b.UserId == dto.UserID && b.Status != 0);
            var user = binding == null || dto.EndTime < DateTime.Now ? null : store.Users.FirstOrDefault(u => u.UserId == binding.UserId);
            return user == null ? null : new UnifiedUserDTO { Name = user.UserName };
        }
    }
}
