using System.Collections.Generic;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// 投标文件
    /// </summary>
    public interface IBidFileKeysBLL
    {
        /// <summary>
        /// 投标人在标段已上传的文件
        /// </summary>
        List<BidderAttachmentRelationVM> GetBidderFileList(AttachmentDto dto);
    }
}
