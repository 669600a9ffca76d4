/*
 * Builds a two-column list of name and value labels from template nodes, then lets FillTender
 * overwrite values by node ID. The constructor must run first, because FillTender only reaches
 * labels that the constructor registered.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 项目信息：每个书签节点一行（名称、值）
    /// </summary>
    public partial class ucNewItem : UserControl
    {
        /// <summary>
        /// Maps a node ID to its value label, ignoring letter case. If an ID repeats, the later
        /// label replaces the earlier one, so only that later label is refreshed.
        /// </summary>
        private readonly Dictionary<string, Label> values = new Dictionary<string, Label>(StringComparer.OrdinalIgnoreCase);

        public ucNewItem(List<TemplateNodeVM> lsNode)
        {
            InitializeComponent();
            // The caption comes from the first node's Group alone. An empty list gives no caption.
            labGroup.Text = lsNode.Select(a => a.Group).FirstOrDefault();
            foreach (TemplateNodeVM node in lsNode)
            {
                Label labName = new Label { AutoSize = true, Text = node.Name + "：", Anchor = AnchorStyles.Right, Margin = new Padding(3, 8, 3, 8) };
                Label labValue = new Label { AutoSize = true, Text = node.Value, Anchor = AnchorStyles.Left, Margin = new Padding(3, 8, 3, 8), MaximumSize = new Size(600, 0) };
                tlpItems.Controls.Add(labName);
                tlpItems.Controls.Add(labValue);
                values[node.ID] = labValue;
            }
        }

        /// <summary>
        /// 按节点ID填值
        /// </summary>
        public void FillTender(List<TemplateNodeVM> lsNode)
        {
            foreach (TemplateNodeVM node in lsNode)
            {
                Label labValue;
                // A node with a null ID or value, or with an ID the constructor never saw, is
                // skipped, so existing text is never cleared.
                if (node.ID != null && node.Value != null && values.TryGetValue(node.ID, out labValue))
                {
                    labValue.Text = node.Value;
                }
            }
        }
    }
}
