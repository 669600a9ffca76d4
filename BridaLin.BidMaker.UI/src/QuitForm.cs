/*
 * A borderless confirmation dialog: the constructor puts the title, message and button captions
 * into the designer-built controls, and the buttons then store the answer in the public result
 * field and close the form. The caller reads result after the dialog closes. The blue title strip
 * can be dragged with the left mouse button. Its three mouse handlers share downPosition and the
 * down flag, so MouseDown must come first. The go-home link also closes the form and then raises
 * gotoHomePage.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using System.Drawing.Drawing2D;

namespace BridaLin.BidMaker.UI
{
    public partial class QuitForm : Form
    {
        public QuitForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Title and content always replace the designer text, so the empty defaults give an empty
        /// caption and message. The owner is only set when frm is given.
        /// </summary>
        public QuitForm(string title="", string content = "", ConfirmButtonType buttonType =  ConfirmButtonType.双按钮, bool IsEvalStep = false, bool picBoxType = false,Form frm=null)
        {
            InitializeComponent();
            this.lblTitle.Text = title;
            this.textBox.Text = content;
            switch(buttonType)
            {
                case ConfirmButtonType.双按钮 :
                    this.Certain.Text = "是";
                    this.btnCancel.Text = "否";
                    break;
                case ConfirmButtonType.单按钮_涉及打包 :
                    this.Certain.Text = "确认";
                    this.btnCancel.Text = "取消";
                    break;
                case ConfirmButtonType.单按钮_涉及保存:
                    this.Certain.Text = "保存";
                    this.btnCancel.Text = "取消";
                break;

                // In the one-button layouts the confirm button moves to (237, 129) and cancel is
                // hidden. The only way left to set result to true is the confirm button, and any
                // other close leaves result at its initial false.
                case ConfirmButtonType.修改 :
                     this.Certain.Text = "修改";
                     this.Certain.Location = new Point(237, 129);
                     this.btnCancel.Visible = false;
                    break;
                case ConfirmButtonType.确定 :
                     this.Certain.Text = "确定";
                     this.Certain.Location = new Point(237, 129);
                     this.btnCancel.Visible = false;
                    break;
            }
            if (frm != null)
            this.Owner = frm;
        }
        static Point downPosition;

        public double Time { get; set; }


        /// <summary>
        /// The press point is kept in pnlTitle client coordinates. pnlTitle sits at the form's
        /// top-left, so this is also the grab offset inside the form.
        /// </summary>
        private void pnlTitle_MouseDown(object sender, MouseEventArgs e)
        {
            downPosition = new Point(e.X, e.Y);
            down = true;
        }

        private void pnlTitle_MouseMove(object sender, MouseEventArgs e)
        {
            // The form is placed at the screen cursor minus the grab offset, so the grabbed point
            // stays under the cursor. For example, a press at (40, 10) with the cursor at screen
            // (500, 300) moves the form to (460, 290).
            if (down && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Point p = System.Windows.Forms.Control.MousePosition;
                p.Offset(-downPosition.X, -downPosition.Y);
                this.Location = p;
            }
        }

        private void pnlTitle_MouseUp(object sender, MouseEventArgs e)
        {
            downPosition = new Point(e.X, e.Y);
            down = false;
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lblClose_MouseEnter(object sender, EventArgs e)
        {
        }

        private void lblClose_MouseLeave(object sender, EventArgs e)
        { }

        /// <summary>
        /// The designer wires this to pnlBody.Paint. It draws a 1-pixel solid line in BorderColor
        /// on all four sides of pnlBody's client area.
        /// </summary>
        private void pnlForm_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.pnlBody.ClientRectangle, this.BorderColor, 1, ButtonBorderStyle.Solid, this.BorderColor,
                1, ButtonBorderStyle.Solid, this.BorderColor, 1, ButtonBorderStyle.Solid, this.BorderColor, 1, ButtonBorderStyle.Solid);
        }

        #region 变量
        public bool result = false;
        bool down = false;
        public string Caption = "";
        public Color BorderColor = Color.FromArgb(46, 131, 255);
        public Color TitleColor = Color.FromArgb(46, 131, 255);
        #endregion

        #region 方法
        #endregion

        #region 事件
        private void Certain_Click(object sender, EventArgs e)
        {
            this.result = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.result = false;
            this.Close();
        }

        #endregion

        public event Action gotoHomePage;

        /// <summary>
        /// Close runs before result is set and the event is raised. Subscribers therefore run after
        /// the dialog has started closing.
        /// </summary>
        private void lblGoHomePage_Click(object sender, EventArgs e)
        {
            this.Close();
            this.result = false;
            if (gotoHomePage != null)
            {
                gotoHomePage();
            }
        }
    }
}
