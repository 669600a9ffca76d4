using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 确认唱标结果（一阶段、二阶段技术标、二阶段商务标）
    /// </summary>
    public partial class ucNewCheckOpenResult : UserControl
    {
        public event Action<bool, int> GotoNextPage;

        private readonly int stage;

        public ucNewCheckOpenResult(int stage)
        {
            InitializeComponent();
            this.stage = stage;
            if (stage == OpenBidEnum.CheckTehBidResult.ToInt32())
            {
                labTitle.Text = "确认一阶段结果";
            }
            else if (stage == OpenBidEnum.CheckBusinessBidResult.ToInt32())
            {
                labTitle.Text = "确认二阶段结果";
            }
            BindData();
        }

        private void BindData()
        {
            var attrDto = new AttachDto();
            attrDto.SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID;
            attrDto.AttFileType = (int)AttFileType.投标文件;
            attrDto.AuditType = 2;
            var lstBidder = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.BLL).PublishBidderListBySectinID(attrDto);
            var fileDto = new AttachmentDto();
            fileDto.SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID;
            fileDto.FileTitle = stage == OpenBidEnum.CheckTehBidResult.ToInt32() ? "投标文件（技术标）" : stage == OpenBidEnum.CheckBusinessBidResult.ToInt32() ? "投标文件（商务标）" : "投标文件";
            var lstResult = ContractMrg.CreateProxy<IBidderSigninOpenDataBLL>(EnumConnectMode.BLL).GetOpenListResult(fileDto);

            DataTable table = new DataTable();
            table.Columns.Add("投标人");
            foreach (var fieldName in lstResult.Select(a => a.FieldID).Distinct())
            {
                table.Columns.Add(fieldName);
            }
            foreach (var bidder in lstBidder.Where(a => lstResult.Any(b => b.BidderID == a.BidderID)).OrderBy(a => a.SortNumber))
            {
                DataRow row = table.NewRow();
                row["投标人"] = bidder.BidderName;
                foreach (var item in lstResult.Where(a => a.BidderID == bidder.BidderID))
                {
                    row[item.FieldID] = item.Value;
                }
                table.Rows.Add(row);
            }
            gridOpenResult.DataSource = table;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            if (GlobalVariableEx.DecryptState == 0)
            {
                MessageBoxWin.ShowTip("请解密文件！", ConfirmButtonType.OK, this.FindForm());
                return;
            }
            OpenBidFileType openBidType = stage == OpenBidEnum.CheckTehBidResult.ToInt32() ? OpenBidFileType.技术标 : stage == OpenBidEnum.CheckBusinessBidResult.ToInt32() ? OpenBidFileType.商务标 : OpenBidFileType.技术标与商务标;
            BidderSigninOpenDataVM model = new BidderSigninOpenDataVM();
            model.ID = Guid.NewGuid().ToString();
            model.BidderID = GlobalVariableEx.CurrentUser.Companyid;
            model.SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID;
            model.AuditType = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? 1 : 0;
            model.OpenBidType = openBidType.ToInt32();
            if (!ContractMrg.CreateProxy<IBidderSigninOpenDataBLL>(EnumConnectMode.BLL).Insert(model))
            {
                MessageBoxWin.ShowTip("确认失败，请先解密文件！", ConfirmButtonType.OK, this.FindForm());
                return;
            }
            EvalNodeType nodeType = openBidType == OpenBidFileType.商务标 ? EvalNodeType.Node_Lvl2OpenDec : EvalNodeType.Node_OpenDecrypt;
            var node = GlobalVariableEx.lstSystemNode.Where(a => a.NodeType == nodeType.ToInt32()).FirstOrDefault();
            CommonHelperEx.FinishSysNode(node);
            if (GotoNextPage != null)
            {
                if (openBidType == OpenBidFileType.技术标)
                {
                    GotoNextPage(false, OpenBidEnum.DecryptBusinessBid.ToInt32());
                }
                else
                {
                    GotoNextPage(true, stage);
                }
            }
        }
    }
}
