/*
 * Signs the current bidder in for the current bid section and, on success, marks sign-in done and
 * moves the host on to decryption. The click sends the company and section IDs to the service. A
 * false result shows a failure tip and stops there.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;

namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    /// <summary>
    /// 在线签到
    /// </summary>
    public partial class ucNewSignin : UserControl
    {
        public event Action<int> GotoDecrypt;

        public ucNewSignin()
        {
            InitializeComponent();
            lblBidder.Text = GlobalVariableEx.CurrentUser.UserCompany;
        }

        private void btnSignin_Click(object sender, EventArgs e)
        {
            IBidFileKeysBLL bidFileKeysBll = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.BLL);
            BidFileKeysDto dto = new BidFileKeysDto();
            dto.BidderID = GlobalVariableEx.CurrentUser.Companyid;
            dto.SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID;
            if (!bidFileKeysBll.BidderSignin(dto))
            {
                MessageBoxWin.ShowTip("签到失败，未递交投标文件！", ConfirmButtonType.OK, this.FindForm());
                return;
            }
            // A successful sign-in is recorded globally, and the user-sign system node is marked
            // finished.
            GlobalVariableEx.SigninState = 1;
            var node = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == EvalNodeType.Node_UserSign.ToInt32()).FirstOrDefault();
            CommonHelperEx.FinishSysNode(node);
            if (GotoDecrypt != null)
            {
                // Listeners get the technical-bid decryption step when IsSecondBid is 1, and the
                // plain decryption step otherwise.
                GotoDecrypt(GlobalVariableEx.CurrentBidsection.IsSecondBid == 1 ? OpenBidEnum.DecryptTehBid.ToInt32() : OpenBidEnum.Decrypt.ToInt32());
            }
        }
    }
}
