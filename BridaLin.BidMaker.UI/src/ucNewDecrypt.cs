using System;
using System.Linq;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.IBLL;
using BridaLin.Interface.Utility;
using BridaLin.Model;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using VELTATEC.Model.Synchronous;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 在线解密（一阶段、二阶段技术标、二阶段商务标）
    /// </summary>
    public partial class ucNewDecrypt : UserControl
    {
        public event Action<int> GotoNext;

        private readonly int stage;

        public ucNewDecrypt(int stage)
        {
            InitializeComponent();
            this.stage = stage;
            if (stage == OpenBidEnum.DecryptTehBid.ToInt32())
            {
                labTitle.Text = "解密一阶段文件";
            }
            else if (stage == OpenBidEnum.DecryptBusinessBid.ToInt32())
            {
                labTitle.Text = "解密二阶段文件";
            }
        }

        private void btnDecrypt_Click(object sender, EventArgs e)
        {
            var frm = this.FindForm();
            IBidFileKeysBLL bidfilekeys = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.BLL);
            BidFileKeysVM bidFileKey = bidfilekeys.GetBidFileKeyByDto(new BidFileKeysDto { BidderID = GlobalVariableEx.CurrentUser.Companyid, SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID });
            if (bidFileKey == null)
            {
                MessageBoxWin.ShowTip("未找到递交的投标文件！", ConfirmButtonType.OK, frm);
                return;
            }
            string bidderFileKey = GlobalVariableEx.CurrentUser.Companyid;
            if (CommonHelperEx.getIsUseCAByAgencyID())
            {
                string msg = string.Empty;
                if (!CommonHelperEx.DecryptEnvelope(bidFileKey.BidderEncrypKey, ref bidderFileKey, ref msg))
                {
                    MessageBoxWin.ShowTip("解密密钥失败：" + msg, ConfirmButtonType.OK, frm);
                    return;
                }
            }
            bidFileKey.TenderDecryptKey = GlobalVariableEx.CurrentBidsection.TenderGuid;
            bidFileKey.TendProjectID = GlobalVariableEx.CurrentBidsection.TenderProjectID;
            bidFileKey.BidderDecryptKey = bidderFileKey;
            bidFileKey.BidderName = GlobalVariableEx.CurrentUser.UserCompany;
            bidFileKey.StageType = stage == OpenBidEnum.DecryptTehBid.ToInt32() ? 2 : stage == OpenBidEnum.DecryptBusinessBid.ToInt32() ? 3 : 1;
            ReturnDto returnDto = SynchronousHelper.Instace.DecryptBidFile(bidFileKey);
            if (!returnDto.Result)
            {
                MessageBoxWin.ShowTip(returnDto.Message, ConfirmButtonType.OK, frm);
                return;
            }
            GlobalVariableEx.DecryptState = 1;
            EvalNodeType nodeType = bidFileKey.StageType == 3 ? EvalNodeType.Node_BosBidDecrypt : EvalNodeType.Node_UploadDecrypt;
            var node = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == nodeType.ToInt32()).FirstOrDefault();
            CommonHelperEx.FinishSysNode(node);
            MessageBoxWin.ShowTip("解密成功！", ConfirmButtonType.OK, frm);
            if (GotoNext != null)
            {
                GotoNext(bidFileKey.StageType == 2 ? OpenBidEnum.CheckTehBidResult.ToInt32() : bidFileKey.StageType == 3 ? OpenBidEnum.CheckBusinessBidResult.ToInt32() : OpenBidEnum.CheckResult.ToInt32());
            }
        }
    }
}
