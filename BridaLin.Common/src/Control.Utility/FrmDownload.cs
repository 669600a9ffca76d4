/*
 * Dialog that downloads one file with WebClient. The constructor builds the URL and wires the
 * progress and completion handlers, and the download starts when the form is shown. On completion
 * it raises DownloadOver, then sets the dialog result and closes. Cancel stops the transfer and
 * closes with Cancel.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;
using BridaLin.Base.Utility;

namespace BridaLin.Control.Utility
{
    /// <summary>
    /// responseData is passed by ref so a handler can set it; the form does not read it after the
    /// call.
    /// </summary>
    public delegate void DownloadOverHandler(object sender, string fileName, string url, ref object responseData);

    /// <summary>
    /// 文件下载：从 下载地址/文件路径 下载到本地文件，完成后触发DownloadOver并返回OK
    /// </summary>
    public partial class FrmDownload : Form
    {
        private readonly string url;
        private readonly string localPath;
        private readonly WebClient client = new WebClient();

        public event DownloadOverHandler DownloadOver;

        public FrmDownload(string baseUrl, string title, string projectId, string remotePath, string localPath)
        {
            InitializeComponent();
            this.Text = title;
            this.lblFile.Text = "正在下载" + title + "...";
            // Joins the parts with exactly one slash: base "x/" and path "\files\a.pdf" give
            // "x/files/a.pdf".
            this.url = baseUrl.TrimEnd('/') + "/" + remotePath.Replace('\\', '/').TrimStart('/');
            this.localPath = localPath;
            // The download starts from the Shown handler on the UI thread, so these events come
            // back on that thread and the bar can be set directly.
            client.DownloadProgressChanged += (s, e) => progressBar1.Value = e.ProgressPercentage;
            client.DownloadFileCompleted += client_DownloadFileCompleted;
        }

        private void FrmDownload_Shown(object sender, EventArgs e)
        {
            // Creates the target folder; a folder that already exists is left as it is.
            Directory.CreateDirectory(Path.GetDirectoryName(localPath));
            client.DownloadFileAsync(new Uri(url), localPath);
        }

        private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                // A cancelled download returns without touching the form, because btnCancel_Click
                // has already closed it.
                return;
            }
            if (e.Error != null)
            {
                BridaLin.Common.Utility.LogHelper.WriteException(e.Error);
                MessageBoxWin.ShowTip("文件下载失败：" + e.Error.Message, ConfirmButtonType.OKOnly, this);
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }
            object responseData = null;
            if (DownloadOver != null)
            {
                DownloadOver(this, localPath, url, ref responseData);
            }
            // Set after DownloadOver, so handlers finish before the code that called ShowDialog
            // sees OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            client.CancelAsync();
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
