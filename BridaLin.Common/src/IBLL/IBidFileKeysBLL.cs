/*
 * Contract for bidder-side data about submitted files and their keys, from upload records through
 * sign-in to the decryption state of each file. Interfaces in a namespace ending in .IBLL are
 * picked up by AutofacConfig and bound to a proxy from HttpServiceProxy.Create.
 */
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

        /// <summary>
        /// 投标人签到（须已递交文件）
        /// </summary>
        bool BidderSignin(BidFileKeysDto dto);

        /// <summary>
        /// 标段中各投标人该阶段文件的解密情况
        /// </summary>
        List<BidFileKeysDto> GetDecryptBidFileList(AttachmentDto dto);

        bool InsertBidderAttachment(BidderAttachDto dto);

        bool InsertBidderAttachmentEx(BidderAttachExDto dto);

        /// <summary>
        /// Keyed only by the key record's ID, not by section or bidder.
        /// </summary>
        bool RevertBidAttRelationByBidFileKeyID(string bidFileKeyID);
    }
}
