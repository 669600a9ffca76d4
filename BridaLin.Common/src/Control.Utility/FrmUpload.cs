/*
 * Dialog that uploads one file. UpLoad must be called before the form is shown, to set the file
 * and the target URL. When the form is shown, the whole file is posted with WebClient. On
 * completion the JSON reply is parsed and UploadOver is raised with its AttID, FileName and
 * AttPath. Errors go to UploadOverExceptionEvent. Both the Cancel button and UploadTask.Stop
 * cancel the same WebClient.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace BridaLin.Control.Utility
{
    /// <summary>
    /// 文件上传：窗体显示后把文件POST到 上传地址/upload/项目/投标人，完成后触发UploadOver(附件ID, 文件名, 文件路径)并返回OK
    /// </summary>
    public partial class FrmUpload : Form
    {
        private readonly string baseUrl;
        private readonly WebClient client = new WebClient();
        private string localPath;
        private string url;

        /// <summary>
        /// Holds the form's own WebClient, so calling Stop from outside cancels this form's upload.
        /// </summary>
        public UploadTask uploadTask;

        public event Action ProgressChangedEvent;

        public event Action<string, string, string> UploadOver;

        public event Action<Exception> UploadOverExceptionEvent;

        public FrmUpload(string baseUrl, string actionText)
        {
            InitializeComponent();
            this.Text = actionText;
            this.lblFile.Text = "正在" + actionText + "...";
            this.baseUrl = baseUrl;
            uploadTask = new UploadTask(client);
            client.UploadProgressChanged += client_UploadProgressChanged;
            client.UploadDataCompleted += client_UploadDataCompleted;
        }

        /// <summary>
        /// 设置要上传的文件，窗体显示时开始上传
        /// </summary>
        public void UpLoad(string localPath, string remoteDir, string tendProjectId, string companyId)
        {
            this.localPath = localPath;
            // Every part is URL-escaped, so "a b.pdf" is sent as "a%20b.pdf", and a null remoteDir
            // is sent as an empty dir.
            this.url = string.Format("{0}/upload/{1}/{2}?name={3}&dir={4}", baseUrl.TrimEnd('/'), Uri.EscapeDataString(tendProjectId),
                Uri.EscapeDataString(companyId), Uri.EscapeDataString(Path.GetFileName(localPath)), Uri.EscapeDataString(remoteDir ?? string.Empty));
        }

        private void FrmUpload_Shown(object sender, EventArgs e)
        {
            // The whole file is read into memory before sending; if UpLoad was never called, url
            // is null and new Uri throws.
            client.UploadDataAsync(new Uri(url), "POST", File.ReadAllBytes(localPath));
        }

        private void client_UploadProgressChanged(object sender, UploadProgressChangedEventArgs e)
        {
            // Multiplying before dividing keeps integer precision: 512 of 2048 bytes gives 25. A
            // zero total shows 0.
            progressBar1.Value = e.TotalBytesToSend > 0 ? (int)(e.BytesSent * 100 / e.TotalBytesToSend) : 0;
            if (ProgressChangedEvent != null)
            {
                ProgressChangedEvent();
            }
        }

        private void client_UploadDataCompleted(object sender, UploadDataCompletedEventArgs e)
        {
            // Returns early on cancel, or if the form is already disposed, since there is no form
            // left to update or close.
            if (e.Cancelled || this.IsDisposed)
            {
                return;
            }
            if (e.Error != null)
            {
                if (UploadOverExceptionEvent != null)
                {
                    UploadOverExceptionEvent(e.Error);
                }
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }
            // The reply must be a JSON object; missing fields come through as null, and text that
            // is not JSON throws from this handler.
            JObject result = JObject.Parse(System.Text.Encoding.UTF8.GetString(e.Result));
            if (UploadOver != null)
            {
                UploadOver((string)result["AttID"], (string)result["FileName"], (string)result["AttPath"]);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancels through the shared client; the completion handler then sees Cancelled and
            // returns without acting.
            uploadTask.Stop();
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }

    /// <summary>
    /// 正在进行的上传
    /// </summary>
    public class UploadTask
    {
        /// <summary>
        /// The same WebClient instance the form uploads with.
        /// </summary>
        private readonly WebClient client;

        public UploadTask(WebClient client)
        {
            this.client = client;
        }

        public void Stop()
        {
            client.CancelAsync();
        }
    }
}
