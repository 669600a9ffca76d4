/*
 * Re-confirms the signed-in account: OK closes with DialogResult.OK only when the trimmed login ID
 * matches GlobalVariableEx.CurrentUser and the password matches too.
 */
using System;
using System.Windows.Forms;
using BridaLin.Base.Utility;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 企业账号登录确认
    /// </summary>
    public partial class frmUserLogin : Form
    {
        public frmUserLogin()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (GlobalVariableEx.CurrentUser == null || txtLoginId.Text.Trim() != GlobalVariableEx.CurrentUser.LoginId)
            {
                MessageBoxWin.ShowTip("账号与当前登录用户不一致！", this);
                return;
            }
            // When the stored UserPwd is null or empty, any password is accepted once the account
            // matches.
            if (!string.IsNullOrEmpty(GlobalVariableEx.CurrentUser.UserPwd) && txtPassWord.Text != GlobalVariableEx.CurrentUser.UserPwd)
            {
                MessageBoxWin.ShowTip("密码错误！", this);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
