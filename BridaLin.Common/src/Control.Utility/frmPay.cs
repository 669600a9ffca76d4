/*
 * A fee prompt that shows a project's number, name, open date and submission deadline. Pressing
 * the paid button asks the platform whether the fee in feeModel has been paid, and the form closes
 * with OK only when the answer is true. Cancel always closes with Cancel.
 */
using System;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.Interface.Utility;
using BridaLin.Model;

namespace BridaLin.Control.Utility
{
    /// <summary>
    /// 平台服务费支付提示：在平台支付后，再次查询支付状态为已支付才返回OK
    /// </summary>
    public partial class frmPay : Form
    {
        /// <summary>
        /// Kept from the constructor and sent unchanged with every later status query.
        /// </summary>
        private readonly PlatformFeeModel feeModel;

        public frmPay(PlatformFeeModel feeModel, PayProjectInfo projectInfo)
        {
            InitializeComponent();
            this.feeModel = feeModel;
            this.lblProjectNumber.Text = projectInfo.ProjectNumber;
            this.lblProjectName.Text = projectInfo.ProjectName;
            this.lblOpenDate.Text = projectInfo.OpenDate;
            this.lblBidEndDate.Text = projectInfo.BidEndDate;
        }

        private void btnPaid_Click(object sender, EventArgs e)
        {
            // Starts false, so a failed query counts as unpaid.
            bool paid = false;
            try
            {
                paid = SynchronousHelper.Instace.QueryPlatformFeePayStatus(feeModel);
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown. The user sees the same tip as for an
                // unpaid fee, and the dialog stays open so the user can try again.
                BridaLin.Common.Utility.LogHelper.WriteException(ex);
            }
            if (!paid)
            {
                MessageBoxWin.ShowTip("未查询到平台服务费支付记录，请完成支付后再试！", ConfirmButtonType.OKOnly, this);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
