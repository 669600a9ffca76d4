/*
 * A user control that, on load, fetches the applicant or bidder list for the current bid section
 * from a remote service while a modal waiting dialog runs, then either shows a tip or shows the
 * list in the grid, sorted by SortNumber. BindData does the fetching and gating, and
 * HandleBidderListData fills the display text on each record. The bound list in
 * gridBidderList.DataSource is the state that ExportToWord later reads. Export turns that list
 * into a DataTable, fills bookmarks in a Word template with Aspose.Words, saves the result and
 * opens it in a signature form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.IBLL;
using BridaLin.Interface.Utility;
using BridaLin.Model;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI
{
    public partial class UCNewPreOpenResult : UserControl
    {
        /// <summary>
        /// Created with no columns or rows here and passed to SignOpenResult as its second table,
        /// which is only written when it has rows.
        /// </summary>
        DataTable dtOpenResult = new DataTable();
        public UCNewPreOpenResult()
        {
            InitializeComponent();
        }

        private void UCNewPreOpenResult_Load(object sender, EventArgs e)
        {
            // Loading blocks on BindData's modal waiting dialog until the fetch ends.
            this.BindData();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Export failures are only logged; the user sees no message from this handler.
                this.ExportToWord();
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData()
        {
            // Assigned inside the background action and read after ShowDialog returns. It stays
            // null if the fetch never assigns it, and then the grid is not bound.
            List<PublishBidder> lstBidder = null;
            frmWaiting _waiting = new frmWaiting(true, 30000);
            _waiting.DoAction += new Action<BackgroundWorker>((bgw) =>
            {
                // IsPrePart "1" marks a prequalification section. It selects both the progress
                // wording and the query parameters below.
                if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                {
                    bgw.ReportProgress(1, "正在获取申请人名单...");
                }
                else
                {
                    bgw.ReportProgress(1, "正在获取投标人名单...");
                }

                IBidFileKeysBLL client = ContractMrg.CreateProxy<IBidFileKeysBLL>(EnumConnectMode.Remote);
                BridaLin.QueryDTO.AttachDto selBidderDto = new AttachDto();
                selBidderDto.SectionSourceID = GlobalVariableEx.CurrentBidsection.bidSectionID;
                // Defaults query ordinary bid files with AuditType 2. The prequalification branch
                // overrides both values.
                selBidderDto.AttFileType = (int)AttFileType.投标文件;
                selBidderDto.AuditType = 2;
                if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                {
                    selBidderDto.AttFileType = (int)AttFileType.预审投标文件;
                    selBidderDto.AuditType = (int)AuditType.资格预审;
                }
                lstBidder = client.PublishBidderListBySectinID(selBidderDto);

                // The current company must have a record that is signed in (IsSign 1) and
                // decrypted (IsBidderDecrypt 1). Otherwise the grid is hidden and the tip is
                // shown. lstBidder still holds the fetched list, so it is bound after the dialog
                // without display text filled.
                var bidder = lstBidder.Where(a => a.BidderID == GlobalVariableEx.CurrentUser.Companyid && a.IsSign == 1 && a.IsBidderDecrypt == 1).FirstOrDefault();
                if (bidder == null)
                {
                    this.SafeInvoke(() =>
                    {
                        this.gridBidderList.Visible = false;
                        this.lblTips.Visible = true;
                    });
                }
                else
                {
                    if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                    {
                        // In prequalification mode the list shrinks to the current company's own
                        // signed record. For example, 5 fetched applicants become 1 row. In other
                        // modes every bidder stays.
                        lstBidder = lstBidder.Where(a => a.BidderID == GlobalVariableEx.CurrentUser.Companyid && a.IsSign == 1).ToList();
                    }
                    this.SafeInvoke(() =>
                    {
                        this.lblTips.Visible = false;
                        this.gridBidderList.Visible = true;
                    });
                    // Runs on the worker thread and only mutates the records. Visible control
                    // changes go through SafeInvoke.
                    this.HandleBidderListData(lstBidder);
                    // Closing the dialog from the worker lets ShowDialog below return.
                    _waiting.SafeInvoke(() =>
                    {
                        _waiting.Close();
                        _waiting.Dispose();
                    });
                }


            });

            _waiting.ShowDialog(this);
            if (lstBidder == null) return;
            // Sorting and binding happen after the dialog closes, so the grid receives the final
            // filtered list.
            lstBidder = lstBidder.OrderBy(item => item.SortNumber).ToList();
            this.SafeInvoke(() =>
            {
                gridBidderList.DataSource = lstBidder;
            });

        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void HandleBidderListData(List<PublishBidder> lstBidder)
        {
            // Fills display strings from status codes. IsSign null or 0 means not signed in.
            // IsSubmitFile must be exactly 1 to count as submitted, so null counts as not
            // submitted. For IsBidderDecrypt, 2 is failure, 1 is success, and any other value
            // reads "not opened" in prequalification mode or "not decrypted" otherwise.
            lstBidder.ForEach(a =>
            {
                if (a.UpLoadTime.HasValue)
                {
                    // The pre-formatted time is what the export uses. The grid column formats the
                    // raw UpLoadTime itself.
                    a.openDateStringFormat = a.UpLoadTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
                }

                if (a.IsSign == null || a.IsSign == 0)
                {
                    a.IssignDescription = "未签到";
                }
                else
                {
                    a.IssignDescription = "已签到";
                }

                if (a.IsSubmitFile == 1)
                {
                    a.UploadDescription = "已递交";
                }
                else
                {
                    a.UploadDescription = "未递交";
                }
                if (a.IsBidderDecrypt == 2)
                {
                    a.DecryptDescription = "解密失败";
                }
                else if (a.IsBidderDecrypt == 1)
                {
                    a.DecryptDescription = "解密成功";
                }
                else
                {
                    if (GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
                    {
                        a.DecryptDescription = "未开启";
                    }
                    else
                    {
                        a.DecryptDescription = "未解密";
                    }
                }
            });

        }

        private void ExportToWord()
        {
            Form curForm = this.FindForm();
            // The as-cast yields null when the grid is not bound to a List<PublishBidder>.
            List<PublishBidder> lstDataSource = this.gridBidderList.DataSource as List<PublishBidder>;
            // Keys are PublishBidder property names and values are the headings meant for the Word
            // table. The time comes from the pre-formatted openDateStringFormat string rather than
            // UpLoadTime.
            Dictionary<String, String> dicTitle = new Dictionary<String, String>();
            dicTitle.Add("BidderName", "申请人");
            dicTitle.Add("UploadDescription", "申请文件递交情况");
            dicTitle.Add("DecryptDescription", "文件开启/解密情况");
            dicTitle.Add("openDateStringFormat", "文件开启时间");
            DataTable table = ModelToVMHelpers.ConvertToDataTable(dicTitle, lstDataSource);
            // The output lives in the application base directory. SignOpenResult also looks there
            // for the template, because it takes the directory of this path.
            string wordPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProjectEncrypTmp.doc");
            string msg = string.Empty;

            if (SignOpenResult(wordPath, GlobalVariableEx.CurrentProject, ref msg, table, dtOpenResult))
            {

                frmSignature wordViewFrm = new frmSignature(wordPath, 1);
                wordViewFrm.Owner = this.FindForm();
                wordViewFrm.StartPosition = FormStartPosition.CenterScreen;
                wordViewFrm.ShowInTaskbar = true;
                wordViewFrm.ShowDialog(this);
            }
            else
            {
                MessageBoxWin.ShowTip(msg, ConfirmButtonType.OK, curForm);
            }
        }

        /// <summary>
        /// Fills the template PreProjectEncryp.doc, which must sit beside wordPath, and saves the
        /// result over wordPath. Bookmark names are matched case-insensitively via ToLower. Any
        /// exception, including a null dt at the po_decryptable bookmark, is logged and returned as
        /// false with msg set to "异常：" plus the exception message.
        /// </summary>
        public static bool SignOpenResult(string wordPath, BridaLin.ViewModel.TenderViewModel project, ref string msg, DataTable dt = null, DataTable dt2 = null)
        {
            try
            {
                string tplPath = Path.Combine(Path.GetDirectoryName(wordPath), "PreProjectEncryp.doc");
                if (!File.Exists(tplPath))
                {
                    msg = "未发现打印模板";
                    return false;
                }
                Aspose.Words.Document doc = new Aspose.Words.Document(tplPath);
                Aspose.Words.DocumentBuilder builder = new Aspose.Words.DocumentBuilder(doc);
                foreach (Aspose.Words.Bookmark bookmarkItem in doc.Range.Bookmarks)
                {
                    #region 书签替换

                    if (bookmarkItem.Name.ToLower() == "po_decryptable")
                    {
                        // The bookmark text is cleared first so the table replaces its placeholder
                        // content. MoveToBookmark with isStart and isAfter true puts the cursor
                        // just after the bookmark start.
                        bookmarkItem.Text = "";
                        builder.MoveToBookmark(bookmarkItem.Name, true, true);
                        ImportTableFromDataTable(builder, dt, true);
                        if (dt2 != null && dt2.Rows != null && dt2.Rows.Count > 0)
                        {
                            // Set explicitly so the label is not written with the bold or
                            // alignment left behind by the previous table.
                            builder.Font.Bold = false;
                            builder.ParagraphFormat.Alignment = Aspose.Words.ParagraphAlignment.Left;
                            builder.Writeln("资格预审文件开启结果:");

                            ImportTableFromDataTable(builder, dt2, true);
                        }
                    }
                    else if (bookmarkItem.Name.ToLower() == "po_projectname")
                    {
                        bookmarkItem.Text = project.TendProjectName;
                    }
                    else if (bookmarkItem.Name.ToLower() == "po_projectid")
                    {
                        bookmarkItem.Text = project.TendProjectNo;
                    }
                    else if (bookmarkItem.Name.ToLower() == "po_date")
                    {
                        // Uses CommonHelperEx.GetCurrentTime rather than the local clock.
                        bookmarkItem.Text = CommonHelperEx.GetCurrentTime().ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    else if (bookmarkItem.Name.ToLower() == "po_bidderlist")
                    {
                        bookmarkItem.Text = "申请人名单";
                    }
                    #endregion
                }

                // Overwrites any earlier export at the same path.
                doc.Save(wordPath);

                return true;
            }
            catch (Exception ex)
            {
                msg = "异常：" + ex.Message;
                LogHelper.WriteException(ex);
                return false;
            }
        }
        /// <summary>
        /// 导入表格
        /// </summary>
        /// <param name="builder"></param>
        /// <param name="dataTable"></param>
        /// <param name="importColumnHeadings"></param>
        /// <returns></returns>
        public static Aspose.Words.Tables.Table ImportTableFromDataTable(Aspose.Words.DocumentBuilder builder, System.Data.DataTable dataTable, bool importColumnHeadings)
        {
            // Writes an optional heading row from the DataTable's column names, then one row per
            // DataRow in column order. Cell borders and alignment are set once on the builder, so
            // they apply to every cell inserted afterwards.
            Aspose.Words.Tables.Table table = builder.StartTable();

            builder.CellFormat.Borders.LineStyle = Aspose.Words.LineStyle.Single;
            builder.CellFormat.Borders.Color = System.Drawing.Color.Black;
            builder.CellFormat.VerticalMerge = Aspose.Words.Tables.CellMerge.First;
            builder.CellFormat.VerticalAlignment = Aspose.Words.Tables.CellVerticalAlignment.Center;
            builder.CellFormat.WrapText = true;
            if (importColumnHeadings)
            {
                bool oldBold = builder.Font.Bold;
                Aspose.Words.ParagraphAlignment oldAlignment = builder.ParagraphFormat.Alignment;
                builder.Font.Bold = true;
                // Headings are bold and centered. The alignment stays centered for the data rows
                // too.
                builder.ParagraphFormat.Alignment = Aspose.Words.ParagraphAlignment.Center;
                foreach (System.Data.DataColumn column in dataTable.Columns)
                {
                    builder.InsertCell();
                    builder.Write(column.ColumnName);
                }
                builder.EndRow();
            }

            foreach (System.Data.DataRow row in dataTable.Rows)
            {
                foreach (var cell in row.ItemArray)
                {
                    // Bold is reset per cell so data rows do not inherit the bold headings.
                    builder.Font.Bold = false;
                    builder.InsertCell();
                    // The switch matches on the exact type name. Only DateTime values get the
                    // fixed format; a DBNull value writes as an empty string through ToString.
                    switch (cell.GetType().Name)
                    {
                        case "DateTime":
                            builder.Write(((DateTime)cell).ToString("yyyy-MM-dd HH:mm:ss"));
                            break;
                        default:
                            builder.Write(cell.ToString());
                            break;
                    }
                }
                builder.EndRow();
            }

            builder.EndTable();

            return table;
        }

        /// <summary>
        /// These widths total 813 px, against the designer's 336+187+153+117 = 793 px.
        /// </summary>
        private void SetColumnWidths()
        {
            this.BidderName.Width = 296;
            this.UploadDescription.Width = 207;
            this.UpLoadTime.Width = 206;
            this.DecryptDescription.Width = 104;
        }
    }
}
