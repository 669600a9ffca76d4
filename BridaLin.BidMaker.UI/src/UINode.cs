/*
 * Draws one step of a progress strip: a filled circle whose color and mark follow the node's
 * state, lines to the neighbouring steps, and the node name in a label docked at the bottom.
 * UpdateNodeStage sets the state and repaints. Init and SetPressedForeColor switch the label
 * between the normal and the selected style, and clicks on the control or on its label raise
 * ClientEvent.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BridaLin.Model;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 进度节点：圆点、左右连接线和节点名称
    /// </summary>
    public partial class UINode : UserControl
    {
        private static readonly Color NotBeginColor = Color.FromArgb(190, 190, 190);
        private static readonly Color HandlingColor = Color.FromArgb(46, 131, 255);
        private static readonly Color HandledColor = Color.FromArgb(43, 182, 115);
        private static readonly Color PressedColor = Color.FromArgb(255, 128, 0);

        /// <summary>
        /// Fixed at construction, these decide which connector lines OnPaint draws.
        /// </summary>
        private readonly bool hasLeft;
        private readonly bool hasRight;
        private BidFlowNodeState nodeStage = BidFlowNodeState.NotBegin;

        /// <summary>
        /// 点击节点
        /// </summary>
        public event Action<object, MouseEventArgs> ClientEvent;

        public UINode(string nodeName, bool hasLeft, bool hasRight)
        {
            InitializeComponent();
            this.hasLeft = hasLeft;
            this.hasRight = hasRight;
            lblNodeName.Text = nodeName;
            // The label covers the bottom of the control, so its clicks are forwarded through
            // OnMouseClick. The coordinates in e are then relative to the label, not to the node.
            lblNodeName.MouseClick += (s, e) => OnMouseClick(e);
            Init();
        }

        /// <summary>
        /// 更新节点状态：0未开始，1进行中，2已完成
        /// </summary>
        public void UpdateNodeStage(int state)
        {
            // Any int is accepted. Values other than the Handling and Handled states paint gray
            // because StageColor falls back to NotBeginColor.
            nodeStage = (BidFlowNodeState)state;
            // While the node is shown as selected, a state change keeps the orange label color;
            // Init restores the state color later.
            if (lblNodeName.ForeColor != PressedColor)
            {
                lblNodeName.ForeColor = StageColor(nodeStage);
            }
            Invalidate();
        }

        /// <summary>
        /// 恢复未选中时的样式
        /// </summary>
        public void Init()
        {
            lblNodeName.ForeColor = StageColor(nodeStage);
            lblNodeName.Font = new Font(lblNodeName.Font, FontStyle.Regular);
        }

        /// <summary>
        /// 选中节点的样式
        /// </summary>
        public void SetPressedForeColor()
        {
            lblNodeName.ForeColor = PressedColor;
            lblNodeName.Font = new Font(lblNodeName.Font, FontStyle.Bold);
        }

        /// <summary>
        /// Raises ClientEvent with this node as sender, both for direct clicks and for clicks
        /// forwarded from the label.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (ClientEvent != null)
            {
                ClientEvent(this, e);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int radius = 11;
            // The circle is centred in the area above the label. With the 96x60 designer size and
            // a 26-pixel label, the centre is (48, 17) and the circle spans x 37 to 59 and y 6 to
            // 28.
            int centerX = Width / 2;
            int centerY = (Height - lblNodeName.Height) / 2;
            if (hasLeft)
            {
                // The incoming line turns green as soon as this node has started. The outgoing
                // line below turns green only once the node is Handled.
                using (Pen pen = new Pen(nodeStage == BidFlowNodeState.NotBegin ? NotBeginColor : HandledColor, 3))
                {
                    g.DrawLine(pen, 0, centerY, centerX - radius, centerY);
                }
            }
            if (hasRight)
            {
                using (Pen pen = new Pen(nodeStage == BidFlowNodeState.Handled ? HandledColor : NotBeginColor, 3))
                {
                    g.DrawLine(pen, centerX + radius, centerY, Width, centerY);
                }
            }
            using (Brush brush = new SolidBrush(StageColor(nodeStage)))
            {
                g.FillEllipse(brush, centerX - radius, centerY - radius, radius * 2, radius * 2);
            }
            // Handled shows a check mark and Handling an ellipsis, both drawn in white in the
            // circle's bounds; other states show no mark.
            string mark = nodeStage == BidFlowNodeState.Handled ? "✓" : nodeStage == BidFlowNodeState.Handling ? "…" : "";
            TextRenderer.DrawText(g, mark, Font, new Rectangle(centerX - radius, centerY - radius, radius * 2, radius * 2), Color.White,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        /// <summary>
        /// Maps each state to its color, and any unlisted value maps to gray.
        /// </summary>
        private static Color StageColor(BidFlowNodeState state)
        {
            switch (state)
            {
                case BidFlowNodeState.Handling:
                    return HandlingColor;
                case BidFlowNodeState.Handled:
                    return HandledColor;
                default:
                    return NotBeginColor;
            }
        }
    }
}
