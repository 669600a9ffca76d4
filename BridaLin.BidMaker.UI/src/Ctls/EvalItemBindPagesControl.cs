/*
 * In-cell editor that lists an evaluation item's page ranges as links and lets the user add or
 * remove ranges within the document's page count. Setting EditValue rebuilds the links from the
 * EvalItemBindPages it holds. Adding and removing change that object's PageList in place, rebuild,
 * then signal the edit-value change. Clicking a range link reports that range through the owning
 * CustomRepositoryItem.
 */
using System;
using System.Windows.Forms;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI.Ctls
{
    /// <summary>
    /// 评审项的索引页码：已索引的页码范围（点击跳转，× 删除），选起止页码后添加一个范围
    /// </summary>
    public partial class EvalItemBindPagesControl : CustomControl
    {
        public EvalItemBindPagesControl()
        {
            InitializeComponent();
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                base.EditValue = value;
                // Rebuilding on every assignment keeps the links in step with whichever value the
                // editor was last given.
                LoadPages();
            }
        }

        private EvalItemBindPages Pages
        {
            get { return EditValue as EvalItemBindPages; }
        }

        private void LoadPages()
        {
            // Old links are cleared first, so a value that is not shown leaves the cell empty.
            flpPages.Controls.Clear();
            EvalItemBindPages pages = Pages;
            // The add panel shows only for a non-null value marked IsShow; every other case stops
            // here with no links.
            pnlAdd.Visible = pages != null && pages.IsShow;
            if (!pnlAdd.Visible)
            {
                return;
            }
            // Math.Max keeps the upper limit at least 1, the spinners' minimum, when PageCount is
            // 0.
            nudPageFrom.Maximum = Math.Max(1, pages.PageCount);
            nudPageTo.Maximum = nudPageFrom.Maximum;
            foreach (BindPagePointVM page in pages.PageList)
            {
                // Each range gets a link holding its BindPagePointVM in Tag, followed by a × link
                // with the same Tag that removes it.
                LinkLabel lnkPage = new LinkLabel { AutoSize = true, Margin = new Padding(0, 4, 0, 0), Padding = Padding.Empty, Text = EvalItemBindPages.RangeText(page), Tag = page };
                lnkPage.LinkClicked += lnkPage_LinkClicked;
                LinkLabel lnkRemove = new LinkLabel { AutoSize = true, Margin = new Padding(0, 4, 2, 0), Padding = Padding.Empty, Text = "×", Tag = page };
                lnkRemove.LinkClicked += lnkRemove_LinkClicked;
                flpPages.Controls.Add(lnkPage);
                flpPages.Controls.Add(lnkRemove);
            }
        }

        private void lnkAdd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            EvalItemBindPages pages = Pages;
            int from = (int)nudPageFrom.Value;
            int to = (int)nudPageTo.Value;
            // The ends are put in order, so choosing 7 then 3 stores the range 3-7.
            pages.PageList.Add(new BindPagePointVM { ItemID = pages.ItemID, PageFrom = Math.Min(from, to), PageTo = Math.Max(from, to) });
            LoadPages();
            // The list was changed in place and the value object is still the same one, so the
            // change is reported explicitly.
            OnEditValueChanged();
        }

        private void lnkRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Pages.PageList.Remove((BindPagePointVM)((LinkLabel)sender).Tag);
            LoadPages();
            OnEditValueChanged();
        }

        private void lnkPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The repository item raises BindPageNumChanged with the clicked range as sender.
            Repository.OnBindPageNumChanged((BindPagePointVM)((LinkLabel)sender).Tag);
        }
    }
}
