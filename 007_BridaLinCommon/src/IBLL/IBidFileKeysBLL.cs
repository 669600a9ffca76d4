using System.Collections.Generic;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// 投标人上传的文件和密钥
    /// </summary>
    public interface IBidFileKeysBLL
    {
        List<BidderAttachmentRelationVM> GetBidderFileList(AttachmentDto dto);

        /// <summary>
        /// 投标人当前递交的密钥，没有返回null
        /// </summary>
        BidFileKeysVM GetBidFileKeyByDto(BidFileKeysDto dto);

        List<PublishBidder> PublishBidderListBySectinID(AttachDto dto);

        bool InsertBidderAttachment(BidderAttachDto dto);

        bool InsertBidderAttachmentEx(BidderAttachExDto dto);

        bool RevertBidAttRelationByBidFileKeyID(string bidFileKeyID);
    }
}
