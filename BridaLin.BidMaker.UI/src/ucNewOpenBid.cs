/*
 * Shows the bid-opening steps as a vertical list of status icons and clickable labels, built from
 * the current bid section and the global system-node list. Init must run before the other methods.
 * It creates the controls and ties each one to a system node ID through AccessibleDescription and
 * to a step value through Tag. A label click, or a call to GotoNextStage, passes that step value
 * to ClickAction and moves the orange highlight. UpdateUINode and GotoNextStage read node states
 * from GlobalVariableEx.lstSystemNode again to redraw the icons.
 */
namespace BridaLin.BidMaker.UI
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using BridaLin.Base.Utility;
    using BridaLin.BidMaker.UI.Properties;
    using BridaLin.Common.Utility;
    using BridaLin.Model;
    using BridaLin.ViewModel;

    /// <summary>
    /// 开标流程
    /// </summary>
    public class ucNewOpenBid : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Receives the Tag of the chosen step, which is the OpenBidEnum value boxed as an int. It
        /// is called only when set.
        /// </summary>
        public Action<object> ClickAction;

        /// <summary>
        /// Icon and label of the highlighted step. Init points them at the first step, and each
        /// accepted click replaces them.
        /// </summary>
        System.Windows.Forms.PictureBox _picBox;

        System.Windows.Forms.Label _lab;

        private System.Windows.Forms.Label labTitle;

        private System.Windows.Forms.Panel panel1;

        private DevExpress.XtraEditors.XtraScrollableControl pnlTop;

        private System.Windows.Forms.Panel pnlTopSub;

        private System.Windows.Forms.ToolTip toolTip1;

        private System.ComponentModel.IContainer components = null;

        public ucNewOpenBid()
        {
            InitializeComponent();
        }

        public void HeadText(string title)
        {
            labTitle.Text = title;
        }

        /// <summary>
        /// Rebuilds every step control from scratch, so it can be called again when the section or
        /// its nodes change.
        /// </summary>
        public void Init()
        {
            // Old controls are removed from the tooltip and disposed before Clear, because Clear
            // alone only detaches them.
            for (int i = pnlTopSub.Controls.Count - 1; i >= 0; i--)
            {
                toolTip1.SetToolTip(pnlTopSub.Controls[i], null);
                pnlTopSub.Controls[i].Dispose();
            }
            pnlTopSub.Controls.Clear();
            int space = 40;
            var index = 0;
            ArrayList list = null;
            // Takes the children of the level-1 bid-opening node and sorts them by SortNum. The
            // children are then paired with steps by position, so index 0 goes with BidderSign,
            // index 1 with Decrypt, and so on.
            var lstSystemNode = (from a in GlobalVariableEx.lstSystemNode
                                 join b in GlobalVariableEx.lstSystemNode on a.ID equals b.ParentID
                                 where a.Level == 1 && a.NodeType == (int)BidFlowNodeType.开标
                                 select b).ToList();

            lstSystemNode = lstSystemNode.OrderBy(a => a.SortNum).ToList();

            DictionaryEntry signEntry = new DictionaryEntry("在线签到", (int)OpenBidEnum.BidderSign);
            DictionaryEntry decryptEntry = new DictionaryEntry("在线解密", (int)OpenBidEnum.Decrypt);
            string checkResultText = "确认唱标结果";
            // When IsPrePart is "1", only the caption of the CheckResult step changes; its step
            // value stays the same.
            if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
            {
                checkResultText = "确认文件开启记录";
            }
            DictionaryEntry checkResultEntry = new DictionaryEntry(checkResultText, (int)OpenBidEnum.CheckResult);

            list = new ArrayList() 
            { signEntry, decryptEntry, checkResultEntry };

            //是否包含二阶段（GlobalVariableEx.CurrentBidsection.IsSecondBid == 1）
            if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                // Two-stage sections replace the three steps with five: sign-in first, then a
                // decrypt step and a confirm step for each stage, each with its own OpenBidEnum
                // value.
                decryptEntry = new DictionaryEntry("解密一阶段文件", (int)OpenBidEnum.DecryptTehBid);
                checkResultEntry = new DictionaryEntry("确认一阶段结果", (int)OpenBidEnum.CheckTehBidResult);
                var decryptSecondEntry = new DictionaryEntry("解密二阶段文件", (int)OpenBidEnum.DecryptBusinessBid);
                var checkResultSecondEntry = new DictionaryEntry("确认二阶段结果", (int)OpenBidEnum.CheckBusinessBidResult);
                list = new ArrayList() { signEntry, decryptEntry, checkResultEntry, decryptSecondEntry, checkResultSecondEntry };
            }

            foreach (DictionaryEntry entry in list)
            {
                var picIcon = new PictureBox();
                picIcon.Size = new Size(16, 17);
                picIcon.Image = Resources.NotStart;
                pnlTopSub.Controls.Add(picIcon);
                // Rows are 40 pixels apart. At index 2 the icon sits at y = 22 + 2 × 40 = 102, and
                // its label below sits at x 40, y 101.
                picIcon.Location = new Point(20, 22 + index * space);
                picIcon.Tag = entry.Value;
                // The system node is looked up by the same index, so there must be at least as
                // many sorted child nodes as steps.
                picIcon.AccessibleDescription = lstSystemNode[index].ID;

                var lab = new Label();
                lab.AutoSize = true;
                var formatIndex = entry.Key.ToString().IndexOf("投标文件格式");
                lab.Text = formatIndex >= 0 ? "投标文件格式" : entry.Key.ToString();
                lab.Tag = entry.Value;
                lab.ForeColor = System.Drawing.Color.Black;
                lab.Font = new Font("微软雅黑", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                lab.AccessibleDescription = lstSystemNode[index].ID;
                toolTip1.SetToolTip(lab, lab.Text);
                pnlTopSub.Controls.Add(lab);
                lab.Location = new Point(picIcon.Location.X + 20, picIcon.Location.Y - 1);

                UpdatePictureBox(lstSystemNode[index], picIcon);

                // The click is ignored while the label is disabled or its node has not started.
                // The label stays disabled while ClickAction runs and is enabled again afterwards.
                lab.Click += (sender, e) =>
                {
                    if (lab.Enabled)
                    {
                        if (!CanGoNext(lab.AccessibleDescription))
                        {
                            return;
                        }

                        lab.Enabled = false;
                        if (ClickAction != null)
                        {
                            ClickAction((sender as Label).Tag);
                        }

                        // Only the previous label goes back to black; its icon keeps its state
                        // image.
                        if (_lab != null) _lab.ForeColor = System.Drawing.Color.Black;

                        _lab = lab;
                        _picBox = picIcon;

                        lab.ForeColor = System.Drawing.Color.FromArgb(255, 108, 38);

                        lab.Enabled = true;
                    }
                };
                lab.Cursor = Cursors.Hand;

                // A 1×26 connector is drawn under every step but the last. At index 0 it spans y
                // 35 to 61, which fills the gap between the first icon (y 22 to 39) and the second
                // (y 62).
                if (index < list.Count - 1)
                {
                    //Line
                    var line = new System.Windows.Forms.Panel();
                    line.Size = new System.Drawing.Size(1, 26);
                    line.BackColor = Color.FromArgb(199, 203, 212);
                    pnlTopSub.Controls.Add(line);
                    line.Location = new Point(27, 35 + index * space);
                }

                if (index == 0)
                {
                    lab.ForeColor = System.Drawing.Color.FromArgb(255, 108, 38);
                    _picBox = picIcon;
                    _lab = lab;
                }
                index++;
            }
            // The height adds 20 pixels to the rows: 3 steps give 140 and 5 steps give 220.
            pnlTopSub.Height = 20 + list.Count * space;
        }

        /// <summary>
        /// An unknown node ID returns true. Only a node whose state is not-started blocks the
        /// click, and a tip is shown first.
        /// </summary>
        private bool CanGoNext(string nodeId)
        {
            var node = GlobalVariableEx.lstSystemNode.Where(a => a.ID == nodeId).FirstOrDefault();
            if (node == null)
            {
                return true;
            }

            if (node.SysNodeState == BidFlowNodeState.未开始.ToInt32())
            {
                MessageBoxWin.ShowTip("此步骤尚未开始", ConfirmButtonType.Ok, this.FindForm());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Resets every icon to not-started and every label to black, including the highlighted
        /// one. Node states in the global list are left unchanged.
        /// </summary>
        public void InitializationState()
        {
            foreach (var control in this.pnlTopSub.Controls)
            {
                if (control is System.Windows.Forms.PictureBox)
                {
                    (control as System.Windows.Forms.PictureBox).Image = Resources.NotStart;
                }
                if (control is System.Windows.Forms.Label)
                {
                    (control as System.Windows.Forms.Label).ForeColor = System.Drawing.Color.Black;
                }
            }
        }

        /// <summary>
        /// Calls ClickAction as a click would, but without the not-started check. It then moves the
        /// highlight to the label whose Tag equals stage and redraws every icon from the current
        /// node states.
        /// </summary>
        public void GotoNextStage(int stage)
        {
            if (ClickAction != null)
            {
                ClickAction(stage);
            }

            SystemNodeVM node = null;

            foreach (object control in pnlTopSub.Controls)
            {
                if (!(control is System.Windows.Forms.Label))
                    continue;

                var label = (System.Windows.Forms.Label)control;
                // Tag holds a boxed int, so comparing the string forms matches when stage has the
                // same value.
                if (label.Tag.ToString() == stage.ToString())
                {
                    _lab.ForeColor = System.Drawing.Color.Black;
                    _lab = label;
                    label.ForeColor = System.Drawing.Color.FromArgb(255, 108, 38);
                }
            }

            foreach (object control in pnlTopSub.Controls)
            {
                if (!(control is System.Windows.Forms.PictureBox))
                    continue;
                var pic = (System.Windows.Forms.PictureBox)control;
                node = GlobalVariableEx.lstSystemNode.Where(a => a.ID == pic.AccessibleDescription).FirstOrDefault();
                UpdatePictureBox(node, pic);
            }
        }

        /// <summary>
        /// 更新左侧导航工具条
        /// </summary>
        public void UpdateUINode()
        {
            foreach (object control in pnlTopSub.Controls)
            {
                if (!(control is System.Windows.Forms.PictureBox))
                    continue;
                var pic = (System.Windows.Forms.PictureBox)control;
                var node = GlobalVariableEx.lstSystemNode.Where(a => a.ID == pic.AccessibleDescription).FirstOrDefault();
                UpdatePictureBox(node, pic);
            }
        }

        /// <summary>
        /// Chooses the icon from SysNodeState. Not-started and any unrecognised state both show
        /// NotStart.
        /// </summary>
        private void UpdatePictureBox(SystemNodeVM node, System.Windows.Forms.PictureBox pic)
        {
            //0 未开始 1 进行中 2已完成
            if (node.SysNodeState == (int)SysNodeState.未开始)
            {
                pic.Image = Resources.NotStart;
            }
            else if (node.SysNodeState == (int)SysNodeState.进行中)
            {
                pic.Image = Resources.processing;
            }
            else if (node.SysNodeState == (int)SysNodeState.办结)
            {
                pic.Image = Resources.NavigationSeparator;
            }
            else
            {
                pic.Image = Resources.NotStart;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A 23-pixel title bar is docked at the top, and a scrollable area fills the rest. That
        /// area hosts pnlTopSub, where Init places the step controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlTop = new DevExpress.XtraEditors.XtraScrollableControl();
            this.pnlTopSub = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.BackColor = System.Drawing.Color.Transparent;
            this.labTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.labTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labTitle.Font = new System.Drawing.Font("宋体", 9F);
            this.labTitle.ForeColor = System.Drawing.Color.White;
            this.labTitle.Location = new System.Drawing.Point(0, 0);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(232, 23);
            this.labTitle.TabIndex = 0;
            this.labTitle.Text = "开标流程";
            this.labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(46, 132, 255);
            this.panel1.Controls.Add(this.labTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(232, 23);
            this.panel1.TabIndex = 1;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.pnlTopSub);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTop.Location = new System.Drawing.Point(0, 23);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(232, 355);
            this.pnlTop.TabIndex = 5;
            // 
            // pnlTopSub
            // 
            this.pnlTopSub.AutoScroll = true;
            this.pnlTopSub.BackColor = System.Drawing.Color.Transparent;
            this.pnlTopSub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTopSub.Location = new System.Drawing.Point(0, 0);
            this.pnlTopSub.Name = "pnlTopSub";
            this.pnlTopSub.Size = new System.Drawing.Size(232, 355);
            this.pnlTopSub.TabIndex = 0;
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // ucNewOpenBid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(235, 245, 253);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.panel1);
            this.Name = "ucOpenBid";
            this.Size = new System.Drawing.Size(232, 378);
            this.panel1.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
