/*
 * Wraps MessageBox with a fixed caption. Every overload funnels into one of two calls: an
 * information box with a single OK button, or an OK/Cancel question box. Each of these returns
 * true only when the dialog result is OK.
 */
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
        /// 显示提示信息，确定返回true
        /// </summary>
        public static bool ShowTip(string msg, ConfirmButtonType buttonType, Form owner = null)
        {
            // Shows an information icon with a single OK button. The result is compared with
            // DialogResult.OK.
            return MessageBox.Show(owner, msg, Caption, MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK;
        }

        /// <summary>
        /// 显示提示信息
        /// </summary>
        public static void ShowTip(string msg, Form owner = null)
        {
            ShowTip(msg, ConfirmButtonType.OK, owner);
        }

        /// <summary>
        /// 询问，确定返回true
        /// </summary>
        public static bool ShowQuestion(string msg, Form owner = null)
        {
            // Defaults to a question icon. It passes false for isWarning, so only the
            // four-argument overload can show the warning icon.
            return ShowQuestion(msg, ConfirmButtonType.OkCancel, false, owner);
        }

        /// <summary>
        /// 询问，确定返回true
        /// </summary>
        public static bool ShowQuestion(string msg, ConfirmButtonType buttonType, Form owner = null)
        {
            return ShowQuestion(msg, buttonType, false, owner);
        }

        /// <summary>
        /// 询问，确定返回true；isWarning为警告图标
        /// </summary>
        public static bool ShowQuestion(string msg, ConfirmButtonType buttonType, bool isWarning, Form owner)
        {
            MessageBoxIcon icon = isWarning ? MessageBoxIcon.Warning : MessageBoxIcon.Question;
            // Always shows OK and Cancel. Cancel, or any other result than OK, returns false.
            return MessageBox.Show(owner, msg, Caption, MessageBoxButtons.OKCancel, icon) == DialogResult.OK;
        }

        /// <summary>
        /// 显示提示信息
        /// </summary>
        public static void Show(string msg)
        {
            // Has no owner parameter, so the tip is shown without an owner form.
            ShowTip(msg, ConfirmButtonType.OK);
        }
    }
}
