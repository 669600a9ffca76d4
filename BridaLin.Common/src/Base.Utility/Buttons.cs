/*
 * Three Button subclasses swap their colors on mouse enter and leave. They keep the resting color
 * and the hover color as separate properties. SubmitButton is a flat, borderless filled button.
 * RoundBorderButton shows a colored border and text on a white face, and becomes a solid fill
 * while hovered. GoNextButton reuses SubmitButton unchanged. ImageButton is borderless with its
 * image before the text, and it recolors only the text while hovered.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BridaLin.Base.Utility
{
    /// <summary>
    /// 提交按钮：底色BaseColor，鼠标移入时为HoverColor
    /// </summary>
    public class SubmitButton : Button
    {
        /// <summary>
        /// Holds the resting color. BackColor differs from it while the pointer is over the button.
        /// </summary>
        private Color baseColor = Color.FromArgb(46, 131, 255);

        public SubmitButton()
        {
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            this.ForeColor = Color.White;
            this.Cursor = Cursors.Hand;
            this.BackColor = baseColor;
        }

        public Color BaseColor
        {
            get { return baseColor; }
            set
            {
                baseColor = value;
                // Transparent is never drawn as the resting fill. Setting BaseColor to
                // Color.Transparent paints HoverColor instead, so the button looks the same
                // hovered or not.
                this.BackColor = value == Color.Transparent ? HoverColor : value;
            }
        }

        public Color HoverColor { get; set; } = Color.FromArgb(46, 131, 255);

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.BackColor = HoverColor;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Goes back through the BaseColor setter rather than assigning BackColor, so the
            // Transparent-to-HoverColor rule also applies on every mouse leave.
            this.BaseColor = baseColor;
        }
    }

    /// <summary>
    /// 圆角边框按钮：白底、HoverColor边框，鼠标移入时填充HoverColor
    /// </summary>
    public class RoundBorderButton : Button
    {
        public RoundBorderButton()
        {
            this.FlatStyle = FlatStyle.Flat;
            this.Cursor = Cursors.Hand;
            this.BackColor = Color.White;
            // The border takes the default hover color here. ForeColor follows HoverColor only
            // once the HoverColor setter runs.
            this.FlatAppearance.BorderColor = HoverColor;
        }

        public Color BaseColor { get; set; } = Color.White;

        private Color hoverColor = Color.FromArgb(46, 131, 255);

        public Color HoverColor
        {
            get { return hoverColor; }
            set
            {
                hoverColor = value;
                // Keeps the border and the resting text in the hover color, so the two stay
                // matched whenever HoverColor changes.
                this.FlatAppearance.BorderColor = value;
                this.ForeColor = value;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.BackColor = HoverColor;
            // Enter inverts the look: the fill becomes HoverColor and the text turns white, so the
            // text stays readable on the fill.
            this.ForeColor = Color.White;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // A Transparent BaseColor is shown as white. Leave then restores the text to
            // HoverColor, undoing the inversion done on enter.
            this.BackColor = BaseColor == Color.Transparent ? Color.White : BaseColor;
            this.ForeColor = HoverColor;
        }
    }
}

namespace BridaLin.Base.Utility
{
    /// <summary>
    /// 下一步按钮：同提交按钮
    /// </summary>
    public class GoNextButton : SubmitButton
    {
    }

    /// <summary>
    /// 图片按钮：无边框，图片在文字前
    /// </summary>
    public class ImageButton : Button
    {
        public ImageButton()
        {
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            this.Cursor = Cursors.Hand;
            this.TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public Color BaseColor
        {
            // Passes straight through to BackColor, with no separate stored value. The hover
            // effect therefore never touches the background.
            get { return this.BackColor; }
            set { this.BackColor = value; }
        }

        public Color HoverColor { get; set; } = Color.FromArgb(46, 131, 255);

        private Color normalForeColor;

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Saves the current text color on each enter and restores it on leave. A ForeColor set
            // while the pointer is over the button is replaced on leave by the value saved at
            // enter.
            normalForeColor = this.ForeColor;
            this.ForeColor = HoverColor;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.ForeColor = normalForeColor;
        }
    }
}
