/*
 * Test helpers that open the evaluation-method index page in a host form and act on it as a bidder
 * does. Open loads the bid PDF and then the step list. The other helpers reach the page's private
 * navigator, tree and range editor by field name. They click group headers and range cells at
 * bounds read from the controls' non-public methods, and they bind ranges by filling the editor's
 * page boxes and following its links. SavedBinding reads EvalItemBind.xml back from the section
 * folder, so a test sees the last saved state after each action.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxHWPOSTILLib;
using BridaLin.BidMaker.UI;
using BridaLin.BidMaker.UI.Ctls;
using BridaLin.Common.Utility;
using BridaLin.ViewModel;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using static BidMaker.Tests.ProjectList;

namespace BidMaker.Tests
{
    /// <summary>
    /// Drives the evaluation-method index page (node 评标办法索引) as ucMain opens it and a bidder
    /// uses it.
    /// </summary>
    public static class IndexPage
    {
        /// <summary>
        /// Shows the page in a content panel of the host as ucMain does after 去索引页码.
        /// </summary>
        public static ucBindEvalMethod Open(Form host)
        {
            Panel panelContent = new Panel { Dock = DockStyle.Fill };
            host.Controls.Add(panelContent);
            panelContent.BringToFront();
            ucBindEvalMethod page = CommonHelperEx.getInstance<ucBindEvalMethod, Panel>(panelContent, DockStyle.Fill, true);
            // The bid PDF is loaded before the step list, so the steps are built on a page that
            // already has its PDF open.
            page.LoadBidFile(string.Empty);
            page.GetEvalStepList();
            return page;
        }

        /// <summary>
        /// Binds a page range to every item of every step, as a bidder does before 去签章.
        /// </summary>
        public static void BindAll(ucBindEvalMethod page)
        {
            NavBarControl navBar = Field<NavBarControl>(page, "navBarControl1");
            // The captions are copied to a list first, so clicking groups while looping cannot
            // change the sequence being looped over.
            foreach (string caption in navBar.Groups.Select(g => g.Caption).ToList())
            {
                ClickGroup(page, caption);
                List<TreeListNode> nodes = Tree(page).GetNodeList().ToList();
                // Binds only leaf nodes, those that are no other node's parent, because group rows
                // such as C1 are not bound themselves.
                foreach (TreeListNode node in nodes.Where(n => !nodes.Any(child => child.ParentNode == n)))
                {
                    // Every leaf gets page 1 to 1, which is enough to make CheckBindEvalMethod
                    // pass.
                    Bind(page, (string)node.GetValue("ID"), 1, 1);
                }
            }
        }

        public static AxHWPostil Viewer(ucBindEvalMethod page)
        {
            return page.axHWPostil1;
        }

        public static TreeList Tree(ucBindEvalMethod page)
        {
            return Field<TreeList>(page, "activeTreeList");
        }

        public static TreeListNode Node(ucBindEvalMethod page, string id)
        {
            return Tree(page).GetNodeList().Single(n => (string)n.GetValue("ID") == id);
        }

        public static List<string> Ids(ucBindEvalMethod page)
        {
            return Tree(page).GetNodeList().Select(n => (string)n.GetValue("ID")).ToList();
        }

        public static void ClickGroup(ucBindEvalMethod page, string caption)
        {
            NavBarControl navBar = Field<NavBarControl>(page, "navBarControl1");
            int index = navBar.Groups.IndexOf(navBar.Groups.Single(g => g.Caption == caption));
            // The header rectangle comes from NavBarControl's non-public HeaderBounds. The click
            // lands 20 pixels in from its left edge, halfway down.
            Rectangle header = (Rectangle)typeof(NavBarControl).GetMethod("HeaderBounds", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(navBar, new object[] { index });
            Call(navBar, typeof(Control), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, header.X + 20, header.Y + header.Height / 2, 0));
        }

        /// <summary>
        /// Clicks an item's page-range cell, as the mouse does, and returns the editor it opens.
        /// </summary>
        public static EvalItemBindPagesControl OpenEditor(ucBindEvalMethod page, string id)
        {
            TreeList tree = Tree(page);
            // The cell rectangle comes from TreeList's non-public CellBounds for the item's node
            // in the EvalItemPages column, and the mouse goes down at its centre.
            Rectangle cell = (Rectangle)typeof(TreeList).GetMethod("CellBounds", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(tree, new object[] { Node(page, id), tree.Columns["EvalItemPages"] });
            Call(tree, typeof(Control), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0));
            return Editor(page);
        }

        public static EvalItemBindPagesControl Editor(ucBindEvalMethod page)
        {
            // Single throws unless exactly one range editor is open in the tree.
            return Tree(page).Controls.OfType<EvalItemBindPagesControl>().Single();
        }

        public static void Bind(ucBindEvalMethod page, string id, int from, int to)
        {
            EvalItemBindPagesControl editor = OpenEditor(page, id);
            // From is set before To. Clicking 添加 then adds the range and saves the binding.
            Ui.Find<NumericUpDown>(editor, "nudPageFrom").Value = from;
            Ui.Find<NumericUpDown>(editor, "nudPageTo").Value = to;
            ClickLink(editor, "添加");
        }

        public static void ClickLink(EvalItemBindPagesControl editor, string text)
        {
            // Only the editor's direct children are searched for link labels, and the first link
            // whose text matches is used.
            LinkLabel link = editor.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<LinkLabel>()).First(l => l.Text == text);
            Call(link, typeof(LinkLabel), "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
        }

        public static List<EvalItemBindPageVM> SavedBinding(string bidSectionID)
        {
            // Read from disk on every call, so the result is whatever the page last saved.
            return XMLHelp.LoadFromXml<List<EvalItemBindPageVM>>(Path.Combine(SectionFolder(bidSectionID), "EvalItemBind.xml"));
        }
    }
}
