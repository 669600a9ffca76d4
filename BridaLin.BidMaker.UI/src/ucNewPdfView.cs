/*
 * Shows a bid-document PDF in an embedded HWPostil viewer, in one of two modes chosen by
 * GlobalVariableEx.CurrentBidsection.IsSecondBid. When it is not 1, Init hides the left node panel
 * and the Load handler opens a single PDF found beside the first chapter file listed in the
 * OneStageSection chapter XML. When it is 1, Init builds two clickable rows in pnlNode whose tags
 * ClickAction maps to the technical or business section folder, and it opens the first row at
 * once. _picBox and _lab remember the highlighted row so that a later click can restore its idle
 * look. PrintFile prints whichever document the viewer holds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BridaLin.Common.Utility;
using System.IO;
using System.Collections;
using BridaLin.ViewModel;

namespace BridaLin.BidMaker.UI
{
    public partial class ucNewPdfView : UserControl
    {
        private string _pdfPath = string.Empty;
        /// <summary>
        /// Icon and label of the row that is highlighted now; the click handler turns them back to
        /// the NotStart image and black text before it highlights the new row.
        /// </summary>
        PictureBox _picBox = null;
        Label _lab = null;

        public ucNewPdfView()
        {
            try
            {
                InitializeComponent();
               
               
                this.axHWPostil1.ShowDefMenu = 0;
                this.axHWPostil1.ShowToolBar = 0;

                // Init reads CurrentBidsection, so that must be set before the control is built;
                // any exception, including one from the automatic first ClickAction, is logged and
                // the control is still created.
                this.Init();
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        private void ucNewPdfView_Load(object sender, EventArgs e)
        {
            try
            {
                // In two-stage mode Init has already opened the technical PDF, and returning here
                // stops Load from replacing it.
                if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
                {
                    return;
                }
                string recoveryPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID);
                string recoveryFilePath = Path.Combine(recoveryPath, "BidFiles", "OneStageSection");
                string xmlpath = Path.Combine(recoveryFilePath, GlobalVariableEx.XmlFileChapter);
                List<FileChapterVM> result = XMLHelp.LoadFromXml<List<FileChapterVM>>(xmlpath);
                string pdfPath = string.Empty;
                    // The PDF is expected in the folder of the first chapter's FilePath; an empty
                    // list makes First throw, the catch below logs it, and nothing is shown.
                    string dir = Path.GetDirectoryName(result.First().FilePath);
                 pdfPath = Path.Combine(dir, "投标文件.pdf");
                
              
                this.axHWPostil1.ShowDefMenu = 0;
                this.axHWPostil1.ShowToolBar = 0;

                if (pdfPath != "" && pdfPath != null)
                {
                    // Any open document is closed and a collection is forced before the new file
                    // is loaded into the same viewer instance.
                    axHWPostil1.CloseDoc(1);
                    GC.Collect();
                    axHWPostil1.LoadFile(pdfPath);
                }
              
              
            }
            catch (Exception ex)
            {
               
                LogHelper.WriteException(ex);
            }
        }

        void Init()
        {
            if(GlobalVariableEx.CurrentBidsection.IsSecondBid!=1)
            {
                this.panel1.Visible = false;
            }
            else
            {
            // Rows are rowPitch pixels apart, so icons sit at (35,20) for row 0 and (35,57) for
            // row 1; each label starts 20 px to the right of its icon.
            int rowPitch = 37;
            int index = 0;
            //技术标
            DictionaryEntry techEntry = new DictionaryEntry()
            {
                Key = "技术标投标文件",
                Value = "tehBid",
            };

            //商务标
            DictionaryEntry busEntry = new DictionaryEntry()
            {
                Key = "商务标投标文件",
                Value = "BusinessBid",
            };
            ArrayList entries = new ArrayList
            {
                techEntry,
                busEntry,
            };
            foreach (DictionaryEntry item in entries)
            {
                PictureBox picIcon = new PictureBox();
                picIcon.Size = new Size(16, 17);
                picIcon.Image = Properties.Resources.NotStart;
                this.pnlNode.Controls.Add(picIcon);
                picIcon.Location = new Point(35, 20 + index * rowPitch);
                // The same Value goes into the icon's Tag and the label's Tag, and ClickAction
                // switches on it.
                picIcon.Tag = item.Value;

                 Label lab = new Label();
                lab.AutoSize = true;
                lab.Text = item.Key.ToString();
                lab.Tag = item.Value;
                lab.ForeColor = Color.Black;
                lab.Font = new Font("微软雅黑", 13, GraphicsUnit.Pixel);
                this.pnlNode.Controls.Add(lab);
                lab.Location = new Point(picIcon.Location.X + 20, picIcon.Location.Y);
                // The lambda captures this iteration's lab and picIcon. It restores the previous
                // row, records this row as current, highlights it in orange, then opens the PDF
                // named by the label's Tag; errors are logged so a bad file leaves the panel
                // usable.
                lab.Click += (object sender, EventArgs e) =>
                {
                    if (lab.Enabled)
                    {
                        lab.Enabled = false;
                        if (_picBox != null) _picBox.Image = Properties.Resources.NotStart;
                        if (_lab != null) _lab.ForeColor = Color.Black;
                        _lab = lab; _picBox = picIcon;
                        picIcon.Image = Properties.Resources.processing;
                        lab.ForeColor = Color.FromArgb(255, 108, 38);
                        lab.Enabled = true;
                        try
                        {
                            ClickAction(null, (sender as Label).Tag);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteException(ex);
                        }
                    }
                };
                lab.Cursor = Cursors.Hand;
                // A separator is added after every row but the last. For row 0 it is a 1×18 line
                // at x 42, near the icon's center, running from y 35 to 53, which bridges the gap
                // to the next icon at y 57.
                if (index < entries.Count - 1)
                {
                    Panel pnlLine = new Panel();
                    pnlLine.Size = new Size(1, 18);
                    pnlLine.BackColor = Color.FromArgb(199, 203, 212);
                    this.pnlNode.Controls.Add(pnlLine);
                    pnlLine.Location = new Point(42, 35 + index * rowPitch);
                }
                // The first row starts highlighted to match the ClickAction call that runs after
                // the loop.
                if (index == 0)
                {
                    picIcon.Image = Properties.Resources.processing;
                    lab.ForeColor = Color.FromArgb(255, 108, 38);
                    _picBox = picIcon; _lab = lab;
                }
                index++;

            }
            //自动触发第一个节点的单击事件
            ClickAction(null, techEntry.Value.ToString());
            }

        }


        /// <summary>
        /// rowTag is a row's tag. Any value other than the two cases opens nothing.
        /// </summary>
        void ClickAction(object sender, object rowTag)
        {
            // Each case follows Load's path in its own section folder, TechnologySection or
            // BusinessSection, with a fixed PDF name; a null rowTag throws on ToString.
            string recoveryPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID);
            //获取显示文件的路径
            switch (rowTag.ToString())
            {
                //技术标
                case "tehBid":
                    string tecRecoveryFilePath = Path.Combine(recoveryPath, "BidFiles", "TechnologySection");
                    string xmlpath = Path.Combine(tecRecoveryFilePath, GlobalVariableEx.XmlFileChapter);
                    List<FileChapterVM> result = XMLHelp.LoadFromXml<List<FileChapterVM>>(xmlpath);
                    string pdfPath = string.Empty;
                    string dir = Path.GetDirectoryName(result.First().FilePath);
                    pdfPath = Path.Combine(dir, "投标文件（技术标）.pdf");
                    OpenPDFfile(pdfPath);
                    break;
                //商务标
                case "BusinessBid":
                    string busRecoveryFilePath = Path.Combine(recoveryPath, "BidFiles", "BusinessSection");
                    string xmlpath2 = Path.Combine(busRecoveryFilePath, GlobalVariableEx.XmlFileChapter);
                    List<FileChapterVM> result2 = XMLHelp.LoadFromXml<List<FileChapterVM>>(xmlpath2);
                    string pdfPath2 = string.Empty;
                    string dir2 = Path.GetDirectoryName(result2.First().FilePath);
                    pdfPath2 = Path.Combine(dir2, "投标文件（商务标）.pdf");
                    OpenPDFfile(pdfPath2);
                    break;
            }
        }

        /// <summary>
        /// 打开pdf文件预览
        /// </summary>
        /// <param name="pdfPath"></param>
        private void OpenPDFfile(string pdfPath)
        {
            try
            {
                // Null or empty paths are skipped, and viewer failures are logged rather than
                // thrown to the caller.
                if (pdfPath != "" && pdfPath != null)
                {
                    axHWPostil1.CloseDoc(1);
                    GC.Collect();
                    axHWPostil1.LoadFile(pdfPath);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }
        /// <summary>
        /// 调用华文文件打印方法进行pdf文件打印
        /// </summary>
        public void PrintFile()
        {
            // An empty PathName means no document is loaded, so printing is skipped.
            if (!string.IsNullOrEmpty(axHWPostil1.PathName))
            {
                this.axHWPostil1.PrintDoc(1, 1);
            }
        }
    }
}
