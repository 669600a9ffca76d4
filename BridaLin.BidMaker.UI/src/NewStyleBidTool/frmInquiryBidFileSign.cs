/*
 * Loads a reply file into the HWPostil viewer, lets the user log in with a password and apply a
 * seal, and on send saves the viewer's document as a PDF next to the loaded file. The file path
 * must come through the one-argument constructor so that Load has something to open. Load fills
 * isUseCA from the agency setting, and the send button depends on it to decide whether a seal is
 * required. DialogResult becomes OK only after the PDF save succeeds, and Cancel when the user
 * declines to send.
 */
using Aspose.Words;
using Aspose.Words.Saving;
using System;
using System.IO;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.IBLL;
using BridaLin.Model;
using BridaLin.Proxy.Utility;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI.NewStyleBidTool
{
    public partial class frmInquiryBidFileSign : frmOut
    {
        private string fileName;

        public frmInquiryBidFileSign()
        {
            InitializeComponent();
            this.axHWPostil1.ShowDefMenu = 0;
            this.axHWPostil1.ShowToolBar = 0;
            this.axHWPostil1.ShowScrollBarButton = 0; //滚动条 
            this.SetTitle("询标函回复文件签章");

            // Until Load replaces it with the agency setting, the send check assumes a CA is in
            // use.
            isUseCA = true;
        }

        /// <summary>
        /// Chains to the parameterless constructor so the viewer is set up before the path is
        /// stored; with that constructor alone, fileName stays null.
        /// </summary>
        public frmInquiryBidFileSign(string file) : this()
        {
            this.fileName = file;
        }

        private bool isUseCA = true;
        private void frmInquiryBidFileSign_Load(object sender, EventArgs e)
        {
            // When CA is not in use, the sign button is hidden and sending skips the seal-count
            // check.
            isUseCA = CommonHelperEx.getIsUseCAByAgencyID();

            if (!isUseCA)
            {
                goSign.Visible = false;
            }

            // Captured by the background action; it stays 0 if LoadFile throws, so an exception is
            // reported as a load failure.
            int isLoadSuccess = 0;

            frmWaiting frm = new frmWaiting(true, 30000);

            frm.DoAction += (bw) =>
            {
                try
                {
                    bw.ReportProgress(1, "正在加载回复文件");

                    isLoadSuccess = axHWPostil1.LoadFile(fileName);
                }
                catch (Exception ec)
                {
                    LogHelper.WriteException(ec);
                }

            };

            frm.ShowDialog(this);

            // The viewer's LoadFile returns nonzero on success.
            if (isLoadSuccess != 0)
            {
                MessageBoxWin.Show("加载完成");
            }
            else
            {
                MessageBoxWin.ShowTip("加载失败，请重试！");
            }
        }
         
        private void goSign_Click(object sender, EventArgs e)
        { 
            frmPassWord frm = new frmPassWord();
            frm.SetTitle("询标函回复文件签章");
           
            // Cancelling the password prompt leaves the viewer untouched.
            if (frm.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
            {
                return;
            } 
            else
            {
                // Logs in with the entered password; when IsLogin reports 0, the user is told to
                // insert the CA and the command below is not run.
                axHWPostil1.Login("", 1, 0xffff, frm.PassWord, "");

                if (axHWPostil1.IsLogin() == 0)
                {
                    MessageBoxWin.ShowTip("请先插入CA!", this.FindForm());
                    return;
                }

                axHWPostil1.RunCommand(0, 0x8075, 0);
                 
            }

        }

        private void buttonUpload_Click(object sender, EventArgs e)
        {
            if (isUseCA)
            {
                // With CA in use, sending is blocked until the viewer reports at least one note of
                // this kind.
                int sealCount = axHWPostil1.GetNoteNum(3);

                if (sealCount < 1)
                {
                    MessageBoxWin.ShowTip("询标函回复文件未签章，请签章！", this);
                    return;
                }
            }

            // Declining sets Cancel, which closes the dialog without saving.
            if (MessageBoxWin.ShowQuestion("确定发送回复文件？\n如需添加附件，请先添加附件"))
            {
                //保存签章文件转换为pdf格式
                string strPdf = Path.Combine(Path.GetDirectoryName(axHWPostil1.PathName), Path.GetFileNameWithoutExtension(axHWPostil1.PathName) + ".pdf");

                // The target keeps the loaded file's folder and base name, e.g. C:\r\reply.doc
                // becomes C:\r\reply.pdf; a 0 result keeps the form open so the user can retry.
                int saveResult = axHWPostil1.SaveTo(strPdf, "pdf", 1);
                if (saveResult == 0)
                {
                    MessageBoxWin.ShowTip("回复文件保存失败，请重试！", this);
                    return;
                }

                this.DialogResult = System.Windows.Forms.DialogResult.OK;

            }
            else
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            
        }
    }
}
