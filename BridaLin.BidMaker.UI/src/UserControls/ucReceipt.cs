/*
 * Shows a bid file receipt. A Word template is filled from a ReceiptInfo through its bookmarks
 * with Aspose.Words, saved to a temporary folder, and opened in an AxHWPostil ActiveX viewer
 * created at run time. A BackgroundWorker starts the load when the form loads, and creating the
 * viewer and opening the file are passed through SafeInvoke. Printing stays disabled until the
 * file is open. The temporary folder is cleared before each save and deleted again when the form
 * closes.
 */
using Aspose.Words;
using CSharp.Common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.Control.Utility;
using BridaLin.Infrastructure.Utility;
using BridaLin.Interface.Utility;
using BridaLin.Model;
using BridaLin.ViewModel;


namespace BridaLin.BidMaker.UI.UserControls
{
    public partial class ucReceipt : frmOut
    {
        /// <summary>
        /// Created in LoadPDFControl rather than InitializeComponent, so it is null until the
        /// background load reaches that step.
        /// </summary>
        private AxHWPOSTILLib.AxHWPostil axHWPostil1;
        private ReceiptInfo receInfo = null;

        private string pdfPath = string.Empty;
        /// <summary>
        /// Runs LoadDocument off the UI thread; it is wired and started in ucReceipt_Load.
        /// </summary>
        BackgroundWorker bkw = new BackgroundWorker();
        public ucReceipt(ReceiptInfo receipt)
        {
            InitializeComponent();
            // Printing is enabled only after the viewer has opened the filled document.
            this.btnPint.Enabled = false;
            receInfo = receipt;
            this.Padding = new Padding(1);
            // The title depends on IsPrePart: "1" selects the prequalification application receipt
            // title, and any other value selects the bid file receipt title.
            string title = GlobalVariableEx.CurrentBidsection.IsPrePart == "1" ? "资格预审申请文件回执单" : "投标文件回执单";
            this.SetTitle(title);
        }

        /// <summary>
        /// 保存回执单到本地
        /// </summary>
        public void LoadDocument()
        {
            try
            {
                Document doc = new Document(GlobalVariableEx.ReceiptTemplate);
               
                SetBookMarkValue(ref doc);// 给书签赋值
                
                // The folder is deleted and recreated so it holds only the current receipt, and
                // the saved copy keeps the template's file name.
                if (Directory.Exists(GlobalVariableEx.TempReceipt))
                {
                    IOHelper.DeleteDirectory(GlobalVariableEx.TempReceipt);
                }
                Directory.CreateDirectory(GlobalVariableEx.TempReceipt);
                string docxPath = System.IO.Path.Combine(GlobalVariableEx.TempReceipt, System.IO.Path.GetFileName(GlobalVariableEx.ReceiptTemplate));
                doc.Save(docxPath);
                // The viewer has to exist before LoadFile is called on it below.
                LoadPDFControl();

                // Loading the file and enabling btnPint share one delegate, so the button is
                // enabled only after LoadFile has returned.
                axHWPostil1.SafeInvoke(new ExtensionMethod.InvokeHandler(() =>
                {
                    this.axHWPostil1.LoadFile(docxPath);
                    this.btnPint.Enabled = true;
                }));
            }
            catch (Exception ex)
            {
                // A failure here is only logged, which can leave the viewer empty and btnPint
                // disabled.
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 加载PDF控件
        /// </summary>
        private void LoadPDFControl()
        {
            this.SafeInvoke(new ExtensionMethod.InvokeHandler(() =>
            {
                // This resource manager supplies the ActiveX control's saved OcxState from this
                // form's resources.
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucReceipt));
                this.axHWPostil1 = new AxHWPOSTILLib.AxHWPostil();
                ((System.ComponentModel.ISupportInitialize)(this.axHWPostil1)).BeginInit();
                this.axHWPostil1.Enabled = true;
                this.axHWPostil1.Size = panel2.Size;
                this.axHWPostil1.Name = "axHWPostil1";
                this.axHWPostil1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axHWPostil1.OcxState")));
                this.axHWPostil1.TabIndex = 4;
                this.axHWPostil1.Visible = true;
                axHWPostil1.Dock = DockStyle.Fill;
                // The control is added to panel2 between BeginInit and EndInit, as in the designer
                // pattern for ActiveX hosts.
                this.panel2.Controls.Add(this.axHWPostil1);
                ((System.ComponentModel.ISupportInitialize)(this.axHWPostil1)).EndInit();

                axHWPostil1.ShowToolBar = 0;//(1表示显示工具栏,0表示不显示工具栏)  
                axHWPostil1.ShowDefMenu = 0;//不显示菜单  
            }));
        }

        private void ucReceipt_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Removes the temporary copy written by LoadDocument. Errors are only logged, so
                // closing goes ahead.
                if (Directory.Exists(GlobalVariableEx.TempReceipt))
                {
                    IOHelper.DeleteDirectory(GlobalVariableEx.TempReceipt);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 给书签赋值
        /// </summary>
        /// <param name="doc"></param>
        public void SetBookMarkValue(ref Document doc)
        {
            try
            {
                Type type = typeof(ReceiptInfo);

                // Each bookmark is matched by substring against every public property of
                // ReceiptInfo. For example, a bookmark named "BidderName1" contains "BidderName"
                // and receives that property's value. A null property writes an empty string, and
                // a bookmark that matches no property is left unchanged.
                foreach (Bookmark bookmark in doc.Range.Bookmarks)
                {
                    PropertyInfo[] properties = type.GetProperties();
                    foreach (var item in properties)
                    {
                        if (bookmark.Name.Contains(item.Name))
                        {
                            string pvalue = (item.GetValue(receInfo, null) ?? "").ToString();
                            // The bookmark is looked up again by name in doc.Range.Bookmarks
                            // before its text is set.
                            doc.Range.Bookmarks[bookmark.Name].Text = pvalue;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, so LoadDocument still saves the document with whatever
                // bookmarks were filled before the failure.
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 属性
        /// </summary>
        public class ReceiptInfo
        {

            /// <summary>
            /// SetBookMarkValue searches bookmark names for these property names, so renaming a
            /// property stops any bookmark that contains the old name from being filled.
            /// </summary>
            public ReceiptInfo()
            {

            }
            /// <summary>
            /// 文件标识号
            /// </summary>
            public string ReceiptNum
            {
                get;
                set;
            }
            /// <summary>
            /// 项目名称
            /// </summary>
            public string ProjectName
            {
                get;
                set;
            }
            /// <summary>
            /// 项目编号
            /// </summary>
            public string ProjectNum
            {
                get;
                set;
            }
            /// <summary>
            /// 文件密封时间
            /// </summary>
            public string CreateTime
            {
                get;
                set;
            }
            /// <summary>
            /// 投标人/潜在投标人名称
            /// </summary>
            public string BidderName
            {
                get;
                set;
            }
            /// <summary>
            /// 密封文件类型
            /// </summary>
            public string FileType
            {
                get;
                set;
            }
        }

        private void ucReceipt_Load(object sender, EventArgs e)
        {
            bkw.DoWork += bkw_DoWork;
            bkw.RunWorkerCompleted += bkw_RunWorkerCompleted;
            // DoWork calls LoadDocument on a worker thread, and RunWorkerCompleted does nothing
            // further.
            bkw.RunWorkerAsync();

        }

        private void bkw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        private void bkw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // LoadDocument catches its own exceptions, so this catch is a second guard.
                LoadDocument();
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        private void btnPint_Click(object sender, EventArgs e)
        {
            try
            {
                // Printing happens only when a document has been opened in the viewer, that is,
                // when PathName is not empty.
                if (!String.IsNullOrEmpty(axHWPostil1.PathName))
                {
                    axHWPostil1.PrintDoc(1, 1);
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }
    }
}
