/*
 * Lets a grid column use any CustomControl subclass as its in-cell editor, and passes page-range
 * clicks from that editor on to the grid's owner. CreateEditor builds the editor by reflection and
 * gives it this item, and the editor later calls back through OnBindPageNumChanged to raise
 * BindPageNumChanged.
 */
using System;
using BridaLin.ViewModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace BridaLin.BidMaker.UI.Ctls
{
    /// <summary>
    /// 以 ControlType（CustomControl 的子类）作单元格编辑器的编辑项
    /// </summary>
    public class CustomRepositoryItem : RepositoryItem
    {
        public Type ControlType { get; set; }

        /// <summary>
        /// 选择页码范围时触发，sender 为所选的 BindPagePointVM
        /// </summary>
        public event EventHandler BindPageNumChanged;

        public override BaseEdit CreateEditor()
        {
            // ControlType must be a non-null CustomControl subclass with a public parameterless
            // constructor, otherwise CreateInstance or the cast throws.
            CustomControl control = (CustomControl)Activator.CreateInstance(ControlType);
            control.Repository = this;
            return control;
        }

        internal void OnBindPageNumChanged(BindPagePointVM page)
        {
            if (BindPageNumChanged != null)
            {
                BindPageNumChanged(page, EventArgs.Empty);
            }
        }
    }
}
