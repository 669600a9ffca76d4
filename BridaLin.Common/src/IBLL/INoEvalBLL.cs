using System.Collections.Generic;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// 招标文件
    /// </summary>
    public interface INoEvalBLL
    {
        /// <summary>
        /// 标段的招标文件附件
        /// </summary>
        List<AttachmentVM> GetTemplateAttachmentList(AttachDto dto);
    }
}
