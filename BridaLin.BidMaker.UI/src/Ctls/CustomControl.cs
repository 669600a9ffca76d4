using DevExpress.XtraEditors;

namespace BridaLin.BidMaker.UI.Ctls
{
    /// <summary>
    /// 由 CustomRepositoryItem 承载在单元格中的编辑控件；值改变时调用 OnEditValueChanged，
    /// 以本控件为 sender 触发 CustomRepositoryItem.EditValueChanged
    /// </summary>
    public class CustomControl : BaseEdit
    {
        internal CustomRepositoryItem Repository { get; set; }
    }
}
