using System.Collections.Generic;
using BridaLin.ViewModel;

namespace BridaLin.IBLL
{
    /// <summary>
    /// 资料清单
    /// </summary>
    public interface IMaterialListBLL
    {
        /// <summary>
        /// 保存投标人在标段中的资料清单（替换其原有清单）
        /// </summary>
        bool InsertMaterialList(List<MaterialListVM> list);
    }
}
