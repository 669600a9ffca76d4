/*
 * Shows a row of tab labels built from TabLabelVM items and keeps the items' IsSelect flags
 * matched to clicks. Init rebuilds the labels for one menu type and highlights whichever items are
 * already flagged. A click flags only the clicked item, repaints, then passes the menu type and
 * the item to ClickAction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BridaLin.Model;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI.UserControls
{
    /// <summary>
    /// 页签：点击页签时选中它并调用ClickAction(菜单类型, 页签)
    /// </summary>
    public partial class ucTabControl : UserControl
    {
        /// <summary>
        /// The second argument is always the clicked TabLabelVM. The field may be left null, since
        /// it is invoked null-safely.
        /// </summary>
        public Action<OperationMenuType, dynamic> ClickAction;

        private OperationMenuType menuType;

        public ucTabControl()
        {
            InitializeComponent();
        }

        public void Init(OperationMenuType menuType, List<TabLabelVM> lstLabel)
        {
            this.menuType = menuType;
            // Init can be called again, because the old labels are removed first and the tabs then
            // show only the new list.
            flpTabs.Controls.Clear();
            foreach (TabLabelVM item in lstLabel)
            {
                Label lab = new Label();
                lab.AutoSize = false;
                // Every tab has a fixed 160x36 size, and the panel does not wrap, so extra tabs
                // run past the visible row.
                lab.Size = new Size(160, 36);
                lab.Margin = new Padding(0, 4, 2, 0);
                lab.TextAlign = ContentAlignment.MiddleCenter;
                lab.Font = new Font("微软雅黑", 12F);
                lab.Cursor = Cursors.Hand;
                lab.Text = item.LabelName;
                // Selection state lives in the view models kept in Tag, not in the labels
                // themselves.
                lab.Tag = item;
                lab.Click += Lab_Click;
                flpTabs.Controls.Add(lab);
            }
            ShowSelect();
        }

        private void Lab_Click(object sender, EventArgs e)
        {
            TabLabelVM select = (TabLabelVM)((Label)sender).Tag;
            // Compares by reference, so after a click exactly one item is flagged, even if several
            // were flagged before.
            foreach (Label lab in flpTabs.Controls)
            {
                ((TabLabelVM)lab.Tag).IsSelect = lab.Tag == select;
            }
            ShowSelect();
            ClickAction?.Invoke(menuType, select);
        }

        /// <summary>
        /// Selected tabs get a white background with blue text; the others blend into the strip
        /// with black text.
        /// </summary>
        private void ShowSelect()
        {
            foreach (Label lab in flpTabs.Controls)
            {
                bool isSelect = ((TabLabelVM)lab.Tag).IsSelect;
                lab.BackColor = isSelect ? Color.White : Color.FromArgb(237, 242, 245);
                lab.ForeColor = isSelect ? Color.FromArgb(3, 132, 255) : Color.Black;
            }
        }
    }
}
