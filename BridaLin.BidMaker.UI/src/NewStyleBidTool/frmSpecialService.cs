/*
 * Borderless, centred dialog, kept off the taskbar, that shows a dedicated-service application in
 * one of two layouts. The constructor synchronously fetches the current company's member level and
 * recommender through an IGetMemberLevelBLL proxy and marks the user as VIP when IsShowVip is 0.
 * On load, a background task hands UI work to SafeInvoke. VIP users get the gold panel with
 * manager name and hotline. Others get the normal panels, a hint chosen by the current node's
 * name, and an account count from the BLL. The header label acts as the close button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BridaLin.Common.Utility;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    /// <summary>
    /// 专人服务申请
    /// </summary>
    public partial class frmSpecialService : Form
    {
        public frmSpecialService(SystemNodeVM currentNode)
        {
            InitializeComponent();
            // Keeps the designer's hint text so that Load can restore it before a node-specific
            // hint replaces it.
            this.normalUserHintText = this.ucSpecialService1.labelNormalHint1.Text;
            this._currentNode = currentNode;
            //窗口居中
            this.StartPosition = FormStartPosition.CenterParent;
            //不在任务栏显示
            this.ShowInTaskbar = false;
            // Both lookups run while the form is being constructed, keyed by the current user's
            // company id, and Load reuses the results.
            bll = ContractMrg.CreateProxy<IGetMemberLevelBLL>();
            biderLevelDto = bll.GetMemberLevelByCompanyId(GlobalVariableEx.CurrentUser.Companyid);
            recommenderDto = bll.GetSupplierRecommenderDtoById(GlobalVariableEx.CurrentUser.Companyid);
            // Only 0 selects the VIP layout; for example, 1 leaves isVip false and the normal
            // panels are shown.
            if (biderLevelDto.IsShowVip == 0)
            {
                this.isVip = true;
            }
        }

        private SystemNodeVM _currentNode;
        private string normalUserHintText = string.Empty;
        private bool isVip = false;
        IGetMemberLevelBLL bll = null;
        MsMemberLevelDto biderLevelDto = null;
        SupplierRecommenderDto recommenderDto = null;

        #region 窗体的其它事件
        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblColse_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 关闭--鼠标悬浮时的背景关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblColse_MouseHover(object sender, EventArgs e)
        {
            // With no window border, this label is the only close control; hovering swaps its
            // image and MouseLeave swaps it back.
            lblColse.Image = Properties.Resources.closecopy;
        }

        /// <summary>
        /// 关闭--离开鼠标时的背景关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblColse_MouseLeave(object sender, EventArgs e)
        {
            lblColse.Image = Properties.Resources.close;
        }
        #endregion
        #region 是否为VIP用户
        private void frmSpecialService_Load(object sender, EventArgs e)
        {
            try
            {
                // Exceptions thrown inside the task are logged by the OnlyOnFaulted continuation;
                // the outer catch sees only failures in starting the task.
                System.Threading.Tasks.Task taskVIPUser = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    if (isVip)
                    {
                        this.SafeInvoke(() =>
                        {
                            ucSpecialService1.panelGoldLevel.Visible = true;
                            // A null name or phone leaves that label with its designer text.
                            if (recommenderDto.Name != null) { ucSpecialService1.lblManageer.Text = string.Format("   客户经理：{0}", recommenderDto.Name); }
                            if (recommenderDto.Phone != null) { ucSpecialService1.lblHotline.Text = string.Format("   咨询热线：{0}", recommenderDto.Phone); }
                            ucSpecialService1.panelNormalLevel.Visible = false;
                            ucSpecialService1.panelTotalCompanyCount.Visible = false;
                        });
                    }
                    else
                    {
                        this.SafeInvoke(() =>
                        {
                            ucSpecialService1.panelGoldLevel.Visible = false;
                            ucSpecialService1.panelTotalCompanyCount.Visible = true;
                            ucSpecialService1.panelNormalLevel.Visible = true;
                            // Restores the saved default first, so a node whose name matches none
                            // of the cases below shows the original hint.
                            ucSpecialService1.labelNormalHint1.Text = normalUserHintText;
                            if (_currentNode != null)
                            {
                                // Exact string match on the node name; for example, "文件上传" selects
                                // the upload hint.
                                if (_currentNode.SysNodeName == "电子签章")
                                {
                                    ucSpecialService1.labelNormalHint1.Text = "如何正确操作投标文件签章\n\n\n避免操作失误，杜绝投标有误";
                                }
                                else if (_currentNode.SysNodeName == "评标办法索引")
                                {
                                    ucSpecialService1.labelNormalHint1.Text = "如何正确操作投标文件索引与签章\n\n\n避免操作失误，导致投标有误";
                                }
                                else if (_currentNode.SysNodeName == "文件上传")
                                {
                                    ucSpecialService1.labelNormalHint1.Text = "如果您在上传过程中存有顾虑\n\n\n投标过程中需要咨询其他细节问题";
                                }
                            }
                            // This count query runs inside the SafeInvoke delegate, not directly
                            // in the task body.
                            ucSpecialService1.labelCompanyNum.Text = bll.GetPlusAccountsNum().ToString();
                        });
                    }
                }).ContinueWith(t => LogHelper.WriteException(t.Exception), System.Threading.Tasks.TaskContinuationOptions.OnlyOnFaulted);
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }
        #endregion
    }
}
