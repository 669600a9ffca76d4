/*
 * Contract for the records by which bidders confirm the opening result, and for reading
 * opening-list rows from decrypted bid files. It is bound to a service proxy like the other .IBLL
 * interfaces.
 */
using System.Collections.Generic;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// 投标人确认开标结果
    /// </summary>
    public interface IBidderSigninOpenDataBLL
    {
        List<BidderSigninOpenDataVM> GetVMByBidder(BidderSigninOpenDataVM model);

        bool Insert(BidderSigninOpenDataVM model);

        /// <summary>
        /// 已解密投标文件中的开标一览表（FileTitle为该阶段的文件）
        /// </summary>
        List<OpenListResultVM> GetOpenListResult(AttachmentDto dto);
    }
}
