/*
 * Shows a row of UINode controls, one per SystemNodeVM in list order, and keeps them in step with
 * the view models. Nodes are built in the Load handler, and each node's ID is stored in
 * AccessibleDescription. A click on any node resets every node, marks the clicked one as pressed,
 * then raises ClickEvent. ClickOneNode finds a node by ID and runs the same click path in code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BridaLin.ViewModel;
using BridaLin.Base.Utility;

namespace BridaLin.BidMaker.UI
{
    public partial class ucNodePage : UserControl
    {
        /// <summary>
        /// Raised after the pressed node is marked; the MouseEventArgs is null when the click comes
        /// from ClickOneNode.
        /// </summary>
        public event Action<object, MouseEventArgs> ClickEvent;

        public ucNodePage()
        {
            InitializeComponent();
        }

        public ucNodePage(List<SystemNodeVM> lstNode)
        {
            InitializeComponent();

            // Nodes are created only when the control first loads, not in the constructor.
            this.Load += (s, e) =>
            {
                InitSystemNode(lstNode);
            };
        }

        /// <summary>
        /// 初始化节点
        /// </summary>
        /// <param name="lstNode"></param>
        private void InitSystemNode(List<SystemNodeVM> lstNode)
        {
            try
            {
                int index = 1;
                // Width starts at zero and grows by each node's width, so three nodes 80 wide give
                // a width of 240.
                this.Width = 0;
                foreach (var nodeVM in lstNode)
                {
                    // 创建节点 
                    UINode node = null;
                    // The first node gets (false, true), the last (true, false) and middle ones
                    // (true, true); a single node takes the first branch.
                    if (index == 1)
                    {
                        node = new UINode(nodeVM.SysNodeName, false, true);
                    }
                    else if (index == lstNode.Count)
                    {
                        node = new UINode(nodeVM.SysNodeName, true,false);
                    }
                    else
                    {
                        node = new UINode(nodeVM.SysNodeName, true,true );
                    }
                    node.Tag = nodeVM;
                    node.UpdateNodeStage(nodeVM.SysNodeState);

                    flowLayoutPanel1.Controls.Add(node);

                    this.Width += node.Width;
                    node.ClientEvent += node_ClientEvent;
                    // ClickOneNode looks nodes up by this ID.
                    node.AccessibleDescription = nodeVM.ID;
                    index += 1;
                }
            }
            catch (Exception ex)
            {
                BridaLin.Common.Utility.LogHelper.WriteException(ex);
            }
        }

        private void node_ClientEvent(object s, MouseEventArgs e)
        {
            // Every node is reset first so only the clicked node stays pressed.
            this.InitNode();
            var node = s as UINode;
            node.SetPressedForeColor();

            if (ClickEvent != null)
            {
                ClickEvent(s, e);
            }
        }

        public void RefreshNodeState(List<SystemNodeVM> lstNode)
        {
            foreach (UINode node in flowLayoutPanel1.Controls)
            {
                var nodeVM = node.Tag as SystemNodeVM;
                if (nodeVM == null) continue;

                // Nodes with no matching ID in the new list keep their old Tag and state.
                var model = lstNode.Where(a => a.ID == nodeVM.ID).FirstOrDefault();

                if (model == null)
                    continue;

                node.Tag = model;
                node.UpdateNodeStage(model.SysNodeState);
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitNode()
        {
            foreach (UINode node in flowLayoutPanel1.Controls)
            {
                node.Init();
            }
        }

        /// <summary>
        /// 执行点击节点动作
        /// </summary>
        /// <param name="nodevm"></param>
        public void ClickOneNode(SystemNodeVM nodevm)
        {
            if (nodevm == null) return;
            UINode uiNode = null;
            foreach (UINode node in flowLayoutPanel1.Controls)
            {
                if (node.AccessibleDescription == nodevm.ID)
                {
                    uiNode = node;
                    break;
                }
            }
            if (uiNode == null) return;

            // Passes null event args, so ClickEvent handlers must allow for them.
            node_ClientEvent(uiNode, null);
        }
    }
}
