/*
 * A modal choice box that shows a message and three buttons. Each button's click handler passes
 * its choice to Choose, which stores it in result, sets DialogResult and closes the form. Call
 * Init before showing it, because the first button has no text of its own.
 */
using System;
using System.Windows.Forms;

namespace BridaLin.Control.Utility
{
    /// <summary>
    /// 三按钮选择结果
    /// </summary>
    public enum Result
    {
        None = 0,
        First = 1,
        Second = 2,
        Third = 3
    }

    /// <summary>
    /// 三个选项的提示框
    /// </summary>
    public partial class ThreeItemMessage : Form
    {
        /// <summary>
        /// Stays None if the form is closed without a button, for example by the title-bar close
        /// box.
        /// </summary>
        public Result result = Result.None;

        public ThreeItemMessage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 提示信息和第一个按钮的文字
        /// </summary>
        public void Init(string msg, string firstText)
        {
            this.lblMsg.Text = msg;
            this.btnFirst.Text = firstText;
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            Choose(Result.First);
        }

        private void btnSecond_Click(object sender, EventArgs e)
        {
            Choose(Result.Second);
        }

        private void btnThird_Click(object sender, EventArgs e)
        {
            Choose(Result.Third);
        }

        private void Choose(Result choice)
        {
            this.result = choice;
            // Only the third button gives Cancel. First and Second both give OK, so callers must
            // read result to tell them apart.
            this.DialogResult = choice == Result.Third ? DialogResult.Cancel : DialogResult.OK;
            this.Close();
        }
    }
}
