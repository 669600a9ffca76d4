using System.Windows.Forms;

namespace BridaLin.Base.Utility
{
    /// <summary>
    /// 系统提示框
    /// </summary>
    public static class MessageBoxWin
    {
        public const string Caption = "系统提示";

        /// <summary>
        /// 显示提示信息
        /// </summary>
        public static void ShowTip(string msg, ConfirmButtonType buttonType, Form owner = null)
        {
            MessageBox.Show(owner, msg, Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 显示提示信息
        /// </summary>
        public static void Show(string msg)
        {
            ShowTip(msg, ConfirmButtonType.OK);
        }
    }
}
