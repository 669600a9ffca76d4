/*
 * Collects a feedback text and a source choice, fills an OpinionCollectDto from the text and from
 * the current project, bid section and user globals, and sends it through
 * TenderSynchronousHelper.SetOpinionCollect. The reply is read as XML and its operDesc text is
 * shown. A reply that contains the success phrase clears the text box and hides the form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.Interface.Utility;
using BridaLin.Model;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;

namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    public partial class frmAdvise : Form
    {
        public frmAdvise()
        {
            InitializeComponent();
            // Preselecting the bid-tool option means one source button is already checked, so
            // sType gets a value on submit.
            rdBidTool.Checked = true;
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            OpinionCollectDto ocDto = new OpinionCollectDto();
            ocDto.Suggest = txtOpinion.Text.Trim();
            // Whitespace-only input trims to empty and stops here with a tip, before any global
            // state is read or a request is sent.
            if (string.IsNullOrEmpty(ocDto.Suggest))
            {
                MessageBoxWin.ShowTip("建议不能为空！");
                return;
            }
            if (GlobalVariableEx.CurrentProject!=null&& GlobalVariableEx.CurrentProject.ProjectNumber!=null)
            {
                ocDto.TendProjectNo = GlobalVariableEx.CurrentProject.ProjectNumber;
            }
            if (GlobalVariableEx.CurrentProject!=null&& GlobalVariableEx.CurrentBidsection.bidOpeningTime!=null)
            {
                ocDto.KbDate = GlobalVariableEx.CurrentBidsection.bidOpeningTime;
            }
            ocDto.MethodCode = "P019";//方法号 有则传值
            ocDto.MethodName = "意见反馈接口";//有则传值
            //反馈来源
            if (rdOther.Checked)
            {
                // The three options map to fixed source codes: other sends "4", bid tool "5" and
                // platform "1".
                ocDto.sType = "4";
            }
            else if (rdBidTool.Checked)
            {
                ocDto.sType = "5";
            }
            else if (rdPlatform.Checked)
            {
                ocDto.sType = "1";
            }
            ocDto.ByDept = GlobalVariableEx.CurrentUser.Department;
            // Falls back to UserCode when UserName is null or empty.
            ocDto.ByMan = string.IsNullOrEmpty(GlobalVariableEx.CurrentUser.UserName) ? GlobalVariableEx.CurrentUser.UserCode: GlobalVariableEx.CurrentUser.UserName;
            if (GlobalVariableEx.CurrentProject != null)
            {
                // IsWhole is "1" only when IsUseCA equals 1, and "0" otherwise; when there is no
                // current project it is left unset.
                ocDto.IsWhole = GlobalVariableEx.CurrentBidsection.IsUseCA == 1 ? "1" : "0";
            }
            string result = TenderSynchronousHelper.SetOpinionCollect(ocDto);

            if (!string.IsNullOrEmpty(result))
            {
                System.Xml.XmlDataDocument xDom = new System.Xml.XmlDataDocument();
                // With XmlResolver set to null, the reply is loaded without resolving external
                // references.
                xDom.XmlResolver = null;
                xDom.LoadXml(result);
                // Only the first operDesc element is used. The indexer yields null when the reply
                // has none, and the next check handles that case.
                System.Xml.XmlNode xNode = xDom.GetElementsByTagName("operDesc")[0];
                if (xNode != null)
                {
                    MessageBoxWin.Show(xNode.InnerText);

                    if (xNode.InnerText != null && xNode.InnerText.Contains("提交成功"))
                    {
                        txtOpinion.Text = "";
                        // Hide keeps the form instance alive instead of disposing it, and the text
                        // is cleared first so the form is empty when shown again.
                        Hide();
                    }
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // This also hides rather than closes, so any typed text is still there at the next
            // Show.
            Hide();
        }
    }
}
