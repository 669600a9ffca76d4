/*
 * Shows the chapters of the current bid section in one or two left-hand menus and renders the
 * selected chapter as a PDF in the embedded viewer axHWPostil1. The constructor calls GetLeftMenu,
 * which reads chapter lists from XML under GlobalVariableEx.DocumentTemp, moves each chapter path
 * into its section folder, may append an opening-list chapter, saves the list back and wires every
 * menu click to DoAction. DoAction stores the chosen chapter in _file and its PDF path in
 * pdfTempPath, and the edit, import, export, reload and tips-closing paths all work from those two
 * fields. Editing paths hand the Word file to an external editor, wait for it, rebuild the PDF
 * with OfficeWordHelper.SavePdf and load it again, while ChapterChanged and OpenListEvt tell the
 * host what is being shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BridaLin.ViewModel;
using BridaLin.Infrastructure.Utility;
using CSharp.Common;
using System.Collections;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.Model;
using BridaLin.Model.Word;
using System.Diagnostics.Eventing.Reader;
using System.Threading;
using Microsoft.Office.Interop.Word;
using Newtonsoft.Json;
using BridaLin.Word.Utility;
using Aspose.Words.Saving;
using AxHWPOSTILLib;
using BridaLin.Proxy.Utility;
using BridaLin.IBLL;
using BridaLin.Control.Utility;
using PictureBox = System.Windows.Forms.PictureBox;
using DevExpress.XtraEditors;
using BridaLin.ServiceLib.Utility;

namespace BridaLin.BidMaker.UI
{
    public partial class ucNewPdfEditEx : UserControl
    {
        /// <summary>
        /// PDF shown in the viewer; DoAction sets it from the chapter file by swapping the
        /// extension, and every Word path below is derived back from it.
        /// </summary>
        string pdfTempPath = "";
        /// <summary>
        /// Word file beside pdfTempPath with the same base name; EditFile and ExportFile pick the
        /// .doc form if it exists and the .docx form otherwise, and ImportFile sets it to the
        /// imported file's copy.
        /// </summary>
        string wordTempPath = "";
        Microsoft.Office.Interop.Word.Application m_word;
        /// <summary>
        /// Owner passed to several tips; CloseTipsForm hides and closes it and sets it back to
        /// null.
        /// </summary>
        frmTips tipsForm = null;
        /// <summary>
        /// editorProcess is the editor process that the tips form waits on before it may close.
        /// </summary>
        Process editorProcess = null;
        /// <summary>
        /// Chapter last loaded into the viewer by DoAction; null until then, and EditFile and
        /// tipsForm_FormClosing both choose their work by its FileChapterType.
        /// </summary>
        FileChapterVM _file = null;
        /// <summary>
        /// First menu's chapter list, filled by GetLeftMenu; OpenFirstChapterFile opens its first
        /// entry.
        /// </summary>
        List<FileChapterVM> lstFile = new List<FileChapterVM>();
        /// <summary>
        /// GetLeftMenu reads GlobalVariableEx.CurrentBidsection, so a current bid section must be
        /// set before this control is built; any exception is only logged, leaving the control
        /// partly set up.
        /// </summary>
        public ucNewPdfEditEx()
        {
            try
            {
                InitializeComponent();
                // This is a static switch on Control, so it turns off the cross-thread access
                // check for every control in the process, not just this one.
                CheckForIllegalCrossThreadCalls = false;
                GetLeftMenu();

                // A value of 0 hides the viewer's own context menu and toolbar, leaving the left
                // menu and the public methods as the way to act on the document.
                axHWPostil1.ShowDefMenu = 0;
                axHWPostil1.ShowToolBar = 0;
                // A wheel turn also moves panel1 one step its way, within the scroll range.
                panel1.MouseWheel += (sender, e) =>
                {
                    // A negative Delta is a turn towards the user, which moves the scroll position
                    // down by one unit per event, stopping at Maximum or Minimum.
                    if (e.Delta < 0 && panel1.VerticalScroll.Value < panel1.VerticalScroll.Maximum)
                    {
                        panel1.VerticalScroll.Value += 1;
                    }
                    else if (e.Delta > 0 && panel1.VerticalScroll.Value > panel1.VerticalScroll.Minimum)
                    {
                        panel1.VerticalScroll.Value -= 1;
                    }
                };
            }
            catch (Exception e) { LogHelper.WriteException(e); }
        }

        /// <summary>
        /// The viewer host is disposed here and nothing in this class creates it again, so every
        /// later method that uses axHWPostil1 depends on this being the last call on it.
        /// </summary>
        public void ClosePDF()
        {
            try
            {
                axHWPostil1.CloseDoc(0);
                axHWPostil1.Dispose();
                GC.Collect();
            }
            catch (Exception e) { LogHelper.WriteException(e); }
        }

        /// <summary>
        /// 检查开标项是否都已填写
        /// </summary>
        /// <returns>true:通过,false:未通过</returns>
        public bool CheckOpenListResult()
        {
            // The folder is BidFiles/BusinessSection under the bid section's temp folder when
            // IsSecondBid is 1, and BidFiles/OneStageSection for any other value.
            string dir = string.Empty;
            string dirBase = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles");
            if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                dir = Path.Combine(dirBase, "BusinessSection");

            }
            else
            {
                dir = Path.Combine(dirBase, "OneStageSection");
            }

            string filePath = Path.Combine(dir, "OpenListResult.xml");
            // OpenListResult.xml holds the entered values and OpenList.xml the item definitions; a
            // missing one stops the check with the same prompt.
            if (!File.Exists(filePath))
            {
                MessageBoxWin.ShowTip("请填写开标项!", ConfirmButtonType.CancelButton, this.FindForm());
                return false;
            }
            string openFilePath = Path.Combine(dir, "OpenList.xml");
            if (!File.Exists(openFilePath))
            {
                MessageBoxWin.ShowTip("请填写开标项!", ConfirmButtonType.CancelButton, this.FindForm());
                return false;
            }
            OpeningList openModel = XMLHelp.LoadFromXml<OpeningList>(openFilePath);
            //检查开标一览项是否都已填写
            List<OpenListResultVM> list = XMLHelp.LoadFromXml<List<OpenListResultVM>>(filePath);

            // Each defined item is matched to the first result whose RealFieldID equals its
            // FieldID; result entries with no matching definition are ignored, and the method
            // stops at the first item that fails.
            foreach (BidItem model in openModel.BidItems)
            {
                OpenListResultVM vm = list.Where(item => item.RealFieldID == model.FieldID).FirstOrDefault();
                if (vm == null)
                {
                    MessageBoxWin.ShowTip(string.Format("开标项[{0}],未填写!", model.FieldName), ConfirmButtonType.CancelButton, this.FindForm());
                    return false;
                }
                string txt = vm.Value;
                // A value that is empty or only whitespace counts as not filled in.
                if (string.IsNullOrEmpty(txt.Trim()))
                {
                    MessageBoxWin.ShowTip(string.Format("开标项[{0}],未填写!", model.FieldName), ConfirmButtonType.CancelButton, this.FindForm());
                    return false;
                }

                // The three field types checked here must parse as a decimal under the current
                // culture, so "1200.50" passes while "abc" shows the type-specific message and
                // returns false.
                if (model.FieldType == FieldType.报价)
                {
                    decimal number = 0;
                    if (!decimal.TryParse(vm.Value, out number))
                    {
                        MessageBoxWin.ShowTip(string.Format("报价开标项[{0}]必须为数字!", model.FieldName), ConfirmButtonType.CancelButton, this.FindForm());
                        return false;
                    }
                }
                else if (model.FieldType == FieldType.下浮率)
                {
                    decimal number = 0;
                    if (!decimal.TryParse(vm.Value, out number))
                    {
                        MessageBoxWin.ShowTip(string.Format("下浮率开标项[{0}]必须为数字!", model.FieldName), ConfirmButtonType.CancelButton, this.FindForm());
                        return false;
                    }

                }
                else if (model.FieldType == FieldType.费率)
                {
                    decimal number = 0;
                    if (!decimal.TryParse(vm.Value, out number))
                    {
                        MessageBoxWin.ShowTip(string.Format("费率开标项[{0}]必须为数字!", model.FieldName), ConfirmButtonType.CancelButton, this.FindForm());
                        return false;
                    }
                }
            }
            // Reached only when every defined item has a filled, and where required numeric,
            // value; an OpenList.xml with no BidItems also returns true.
            return true;
        }

        /// <summary>
        /// pdf控件响应左侧菜单
        /// </summary>
        /// <param name="menuType"></param>
        /// <param name="key"></param>
        public void DoAction(OperationMenuType menuType, object key)
        {
            try
            {
                // The current document is closed before anything else, so the viewer is left empty
                // if a later step returns early or throws.
                axHWPostil1.CloseDoc(0);
                GC.Collect();
                // Only FileInfo clicks are handled; any other menu type just closes the current
                // document.
                if (menuType == OperationMenuType.FileInfo)
                {
                    FileChapterVM file = key as FileChapterVM;
                    // ChapterChanged is raised for every selected chapter, including the
                    // opening-list one, before the file is checked.
                    if (ChapterChanged != null)
                    {
                        ChapterChanged(file);
                    }
                    //开标一览表
                    if (file.FileChapterType == FileChapterType.开标一览表.ToInt32())
                    {

                        // The opening-list chapter is not a PDF: ucOpenListResult is placed over
                        // pnlMain and initialised from the chapter's folder, while _file and
                        // pdfTempPath keep their previous values.
                        ucOpenListResult uc = CommonHelperEx.getInstance<ucOpenListResult, Panel>(pnlMain, DockStyle.Fill, true);
                        uc.Init(file.FileDir);
                        if (OpenListEvt != null)
                        {
                            OpenListEvt(true);
                        }
                        return;
                    }

                    _file = file;

                    if (_file == null)
                    {
                        return;
                    }
                    // Only the chapter's own file is checked; the PDF derived from it is loaded
                    // without an existence check.
                    if (!File.Exists(_file.FilePath))
                    {
                        MessageBoxWin.ShowTip("文件未找到，请重新选择项目进行编制！", ConfirmButtonType.CancelButton, this.FindForm());
                        return;
                    }
                    // Example: a FilePath of "D:\t\ch2.doc" gives "D:\t\ch2.pdf"; Replace swaps
                    // every occurrence of the extension text in the path, not only the last one.
                    pdfTempPath = _file.FilePath.Replace(Path.GetExtension(_file.FilePath), ".pdf");
                    axHWPostil1.LoadFile(pdfTempPath);
                    axHWPostil1.BringToFront();
                    // Focus returns to panel1, whose MouseWheel handler set up in the constructor
                    // scrolls the menu.
                    panel1.Focus();
                    if (OpenListEvt != null)
                    {
                        // False tells the host a PDF chapter, not the opening-list view, is now
                        // shown.
                        OpenListEvt(false);
                    }
                }
            }
            catch (Exception ex)
            {

                LogHelper.WriteException(ex);
            }
        }

        private void ucNewPdfEditEx_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Logs in to the viewer with fixed arguments and then sets its current action; a non-zero
        /// login result only shows an error, and CurrAction is still set.
        /// </summary>
        void PdfNotes()
        {
            int iRet = axHWPostil1.Login("HWSEALDEMO", 4, 65535, "DEMO", "");
            if (iRet != 0)
            {
                MessageBoxWin.ShowTip("登录出错！", ConfirmButtonType.CancelButton, null);
            }

            axHWPostil1.CurrAction = 0x0A08;
        }

        #region 编制投标文件招标文件查看

        /// <summary>
        /// Needs a current project with a non-empty TendProjectName; the view form is shown modally
        /// only when its IsShowForm is true, otherwise a tip says there is no local tender file.
        /// </summary>
        public void CheckTendFile()
        {
            try
            {
                if (GlobalVariableEx.CurrentProject == null || string.IsNullOrEmpty(GlobalVariableEx.CurrentProject.TendProjectName))
                {
                    MessageBoxWin.ShowTip("请先选择项目！", ConfirmButtonType.CancelButton, tipsForm);
                    return;
                }
                frmTendFileView tendFileView = new frmTendFileView();
                if (tendFileView.IsShowForm)
                {
                    tendFileView.Activate();
                    tendFileView.Owner = this.FindForm();
                    tendFileView.ShowInTaskbar = false;
                    tendFileView.StartPosition = FormStartPosition.CenterScreen;
                    tendFileView.ShowDialog(this);
                }
                else
                {
                    MessageBoxWin.ShowTip("本地暂无招标文件！", ConfirmButtonType.CancelButton, tipsForm);
                }
            }
            catch (Exception e) { LogHelper.WriteException(e); }
        }
        #endregion

        #region others
        //外部激活窗口相关===============================
        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        /// <summary>
        /// GetClassName returns the number of characters copied into the 100-character buffer, or 0
        /// on failure, in which case the window never matches; the comparison is exact and
        /// case-sensitive.
        /// </summary>
        static bool CheckClassName(IntPtr hWnd, string className)
        {
            StringBuilder sb = new StringBuilder(100);
            int nRet = GetClassName(hWnd, sb, sb.Capacity);

            if (nRet != 0)
            {
                return string.Compare(sb.ToString(), className, false) == 0;
            }

            return false;
        }

        /// <summary>
        /// Scans the main window handle of every running process and keeps those whose window class
        /// is OpusApp and that are not in previousOfficeInstances; with null, every such window is
        /// returned.
        /// </summary>
        private List<IntPtr> GetNewOfficeInstances(List<IntPtr> previousOfficeInstances)
        {
            List<IntPtr> newInstances = new List<IntPtr>();

            Process[] currentProcesses = Process.GetProcesses();

            foreach (Process process in currentProcesses)
            {
                // Processes without a main window report a zero handle, for which GetClassName
                // fails, so they never reach the list.
                if (previousOfficeInstances == null ||
                    !previousOfficeInstances.Contains(process.MainWindowHandle))
                {
                    if (CheckClassName(process.MainWindowHandle, "OpusApp"))
                    {
                        newInstances.Add(process.MainWindowHandle);
                    }
                }
            }

            return newInstances;
        }

        /// <summary>
        /// Overloads Control.BringToFront; the list passed in is a snapshot taken before
        /// activation, so only a window that appeared after that snapshot is raised, and the first
        /// one found wins.
        /// </summary>
        private void BringToFront(List<IntPtr> previousOfficeInstances)
        {
            List<IntPtr> newInstances = GetNewOfficeInstances(previousOfficeInstances);

            if (newInstances.Count > 0)
            {
                SetForegroundWindow(newInstances[0]);
            }
        }
        //=================================================================

        private void WordOnOpen()
        {
            // Every optional argument of Documents.Open is passed as Type.Missing so the editor
            // uses its own default for each.
            object fileName = wordTempPath;
            object missing = Type.Missing;
            object readOnly = Type.Missing;
            object isVisible = Type.Missing;
            object addToRecentFiles = Type.Missing;
            object passwordDocument = Type.Missing;
            object passwordTemplate = Type.Missing;
            object revert = Type.Missing;
            object writePasswordDocument = Type.Missing;
            object format = Type.Missing;
            object encoding = Type.Missing;
            object visible = Type.Missing;
            object openAndRepair = Type.Missing;
            object documentDirection = Type.Missing;
            object noEncodingDialog = Type.Missing;
            object xmlTransform = Type.Missing;
            Process[] processes = null;
            bool opened = false;
            // Processes named WINWORD are searched first, then processes named wps; a matching
            // title on either ends the method after the warning.
            processes = Process.GetProcessesByName("WINWORD");
            for (int i = 0; i < processes.Length; i++)
            {
                // A document counts as already open when any process's window title contains the
                // file name without its extension. That process is kept in editorProcess so the tips form
                // waits for it.
                if (processes[i].MainWindowTitle.Contains(Path.GetFileNameWithoutExtension(wordTempPath)))
                {
                    opened = true;
                    editorProcess = processes[i];
                    MessageBox.Show("请勿重复打开该文档");
                    // When an application object is held, its document is shown and activated,
                    // DoEvents lets pending window messages run, and the new editor window is
                    // raised with a snapshot taken just before.
                    if (m_word != null)
                    {
                        List<IntPtr> existing = GetNewOfficeInstances(null);
                        m_word.Visible = true;
                        m_word.ActiveDocument.Activate();
                        m_word.Application.Activate();
                        System.Windows.Forms.Application.DoEvents();
                        BringToFront(existing);
                    }
                    return;
                }
            }

            if (!opened)
            {
                processes = Process.GetProcessesByName("wps");
                for (int i = 0; i < processes.Length; i++)
                {
                    // Same title match as the WINWORD search, keeping the matching process in
                    // editorProcess.
                    if (processes[i].MainWindowTitle.Contains(System.IO.Path.GetFileNameWithoutExtension(wordTempPath)))
                    {
                        editorProcess = processes[i];
                        MessageBox.Show("请勿重复打开该文档");
                        if (m_word != null)
                        {
                            List<IntPtr> existing = GetNewOfficeInstances(null);
                            m_word.Visible = true;
                            m_word.ActiveDocument.Activate();
                            m_word.Application.Activate();
                            System.Windows.Forms.Application.DoEvents();
                            BringToFront(existing);
                        }
                        return;
                    }
                }
            }
            // Reached only when no running editor shows this document in its title.
            try
            {
                m_word.Documents.Open(ref fileName, ref missing, ref readOnly, ref isVisible, ref addToRecentFiles, ref passwordDocument,
                    ref passwordTemplate, ref revert, ref writePasswordDocument, ref format, ref encoding, ref visible, ref openAndRepair,
                    ref documentDirection, ref noEncodingDialog, ref xmlTransform);
                if (m_word != null)
                {
                    List<IntPtr> existing = GetNewOfficeInstances(null);
                    m_word.Visible = true;
                    m_word.ActiveDocument.Activate();
                    m_word.Application.Activate();
                    System.Windows.Forms.Application.DoEvents();
                    BringToFront(existing);
                }
            }
            catch (Exception)
            {
                // On failure a message is shown and the process held in editorProcess, if any and
                // still running, is killed.
                MessageBox.Show("打开Word文档出错");
                if (editorProcess != null && !editorProcess.HasExited)
                {
                    editorProcess.Kill();
                }
            }
        }


        /// <summary>
        /// The order of steps matters: opening-list values are read from the Word file first, then
        /// the editor is killed, the old PDF is released and deleted, and a new PDF is built from
        /// the Word file and loaded.
        /// </summary>
        private void tipsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Form owner = this.FindForm();
            try
            {
                // The close is refused for as long as the editor process stored in editorProcess is still
                // running. Any exception below lets the close go ahead.
                if (editorProcess != null)
                {
                    if (!editorProcess.HasExited)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        e.Cancel = false;
                    }
                }
                else
                {
                    e.Cancel = false;
                }

                // The tips form is hidden at once so it is gone while the slower steps below run.
                frmTips tips = sender as frmTips;
                tips.Hide();
                // The opening-list entries are read from the Word file into OpenListResult.xml
                // next to the chapter file. This runs before the editor process is killed.
                if (_file != null && _file.FileChapterType == (int)FileChapterType.投标文件格式)
                {
                    string checkResult = string.Empty;
                    string openListModelPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(_file.FilePath), "OpenList.xml");
                    string openListResultPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(_file.FilePath), "OpenListResult.xml");
                    // On failure checkResult holds the message that is shown; the steps after it
                    // still run.
                    if (!CommonHelper.AnalysisOpenListResult(wordTempPath, openListModelPath, openListResultPath, ref checkResult))
                    {
                        MessageBoxWin.ShowTip(checkResult, ConfirmButtonType.CancelButton,owner);
                    }
                }
                if (editorProcess != null && !editorProcess.HasExited)
                {
                    editorProcess.Kill();
                }

                // The viewer closes its document before the delete so the PDF file is no longer
                // held open by it.
                if (File.Exists(pdfTempPath))
                {
                    axHWPostil1.CloseDoc(0);
                    File.Delete(pdfTempPath);
                }
                frmWaiting _waiting = new frmWaiting(true, 30000);
                // This work runs on the frmWaiting BackgroundWorker, so the viewer calls are
                // passed to the UI thread with SafeInvoke.
                _waiting.DoAction += (BackgroundWorker bgw) =>
                    {
                        bgw.ReportProgress(0, "正在保存数据,请稍等...");
                        OfficeWordHelper.SavePdf(wordTempPath);
                        axHWPostil1.SafeInvoke(() =>
                        {
                            axHWPostil1.CloseDoc(0);
                            GC.Collect();
                            Thread.Sleep(100);
                            axHWPostil1.LoadFile(pdfTempPath);
                        });
                        // Closing the waiting form from inside the work ends the ShowDialog call
                        // that follows.
                        _waiting.SafeInvoke(() =>
                        {
                            _waiting.Close();
                            _waiting.Dispose();
                        });
                    };
                _waiting.ShowDialog(this);

            }
            catch (Exception ex)
            {
                e.Cancel = false;
                LogHelper.WriteException(ex);
            }
        }


        #endregion

        #region 右键菜单

        /// <summary>
        /// 导入文件
        /// </summary>
        public void ImportFile()
        {
            try
            {
                // Only file names whose extension starts with .doc are offered, covering .doc and
                // .docx.
                OpenFileDialog oFile = new OpenFileDialog();
                oFile.Filter = "word文件|*.doc*";
                if (oFile.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                frmWaiting _waiting = new frmWaiting(false, 30000);
                _waiting.DoAction += (BackgroundWorker bkw) =>
                    {
                        bkw.ReportProgress(0, "正在导入文件，请稍等...");
                        // If the chosen file is in use, only a tip is shown and nothing is
                        // imported.
                        if (CommonHelper.IsFileInUse(oFile.FileName))
                        {
                            _waiting.SafeInvoke(() =>
                            {
                                MessageBoxWin.ShowTip("文件被进程占用，请稍候...", ConfirmButtonType.CancelButton, tipsForm);
                            });
                        }
                        else
                        {
                            Aspose.Words.Document doc = new Aspose.Words.Document(oFile.FileName);
                            axHWPostil1.SafeInvoke(() =>
                            {
                                // The viewer closes its document so it releases pdfTempPath before
                                // the file is written over.
                                axHWPostil1.CloseDoc(1);
                            });
                            GC.Collect();
                            if (CommonHelper.IsFileInUse(pdfTempPath))
                            {
                                _waiting.SafeInvoke(() =>
                                    {
                                        MessageBoxWin.ShowTip("文件被进程占用，请稍候...", ConfirmButtonType.CancelButton, null);
                                    });
                            }
                            else
                            {
                                // The imported document is rendered over the current chapter PDF,
                                // and the source is copied beside it with its own extension, e.g.
                                // "D:\t\ch2.pdf" and an imported "x.docx" give "D:\t\ch2.docx".
                                doc.Save(pdfTempPath, Aspose.Words.SaveFormat.Pdf);
                                wordTempPath = pdfTempPath.Replace(".pdf", Path.GetExtension(oFile.FileName));
                                File.Copy(oFile.FileName, wordTempPath, true);
                                //新投标文件编制工具，只支持.doc格式，所以将.docx文件另存为.doc
                                string ext = Path.GetExtension(wordTempPath);
                                // A .docx copy is saved as the .doc of the same name, replacing
                                // any existing one, and then deleted, so EditFile and ExportFile
                                // later find the .doc first.
                                if (ext.Contains(".docx"))
                                {
                                    string docFileName = wordTempPath.Replace(ext, ".doc");
                                    if (File.Exists(docFileName))
                                    {
                                        File.Delete(docFileName);
                                    }
                                    OfficeWordHelper.SaveDocByStream(wordTempPath, docFileName);
                                    File.Delete(wordTempPath);
                                }
                                axHWPostil1.SafeInvoke(() =>
                                {
                                    // The new PDF is loaded on the UI thread once it and the Word
                                    // copy are in place.
                                    axHWPostil1.LoadFile(pdfTempPath);
                                });
                            }
                        }
                    };
                _waiting.ShowDialog(this);
            }
            catch (Exception ex)
            {

                LogHelper.WriteException(ex);
            }

        }
        /// <summary>
        /// 导出
        /// </summary>
        public void ExportFile()
        {
            try
            {
                SaveFileDialog oFile = new SaveFileDialog();
                oFile.Filter = "Word文件|*.doc*";
                // The .doc beside the PDF is preferred and the .docx is used only when no .doc
                // exists.
                wordTempPath = pdfTempPath.Replace(".pdf", ".doc");
                if (!File.Exists(wordTempPath))
                {
                    wordTempPath = pdfTempPath.Replace(".pdf", ".docx");
                }
                // Example: a pdfTempPath of "D:\t\ch2.pdf" with only "ch2.docx" present suggests
                // "ch2.docx" as the export name.
                oFile.FileName = Path.GetFileName(pdfTempPath).Replace(".pdf", Path.GetExtension(wordTempPath));

                if (oFile.ShowDialog(this) == DialogResult.OK)
                {
                    IOHelper.CopyFileTo(wordTempPath, oFile.FileName);
                    MessageBoxWin.Show("导出成功！");
                }
            }
            catch (Exception ex)
            {

                LogHelper.WriteException(ex);
            }
        }

        #region 临时保存

        /// <summary>
        /// CreateBidInfo runs before the default name is taken; the suggested name swaps .pdf for
        /// .bzcTemp, and the dialog only offers that extension.
        /// </summary>
        public void SaveToLocaMachine()
        {
            CommonHelperEx.CreateBidInfo();
            string defaultName = CommonHelperEx.GetDefaultFileName();
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = string.Format("投标文件|*{0}", ".bzcTemp");
            dialog.FileName = defaultName.Replace(".pdf", ".bzcTemp");
            if (dialog.ShowDialog() != DialogResult.OK)
                return;
            string errMsg = string.Empty;
            frmWaiting _waiting = new frmWaiting(true, 30000);
            try
            {
                // errMsg is a captured local, so the message written into it through the ref
                // argument is the one the UI-thread tip shows.
                _waiting.DoAction += (BackgroundWorker bkg) =>
                {
                    bkg.ReportProgress(0, "正在压缩文件...");
                    if (CommonHelperEx.CompressFileDirToLocal("", "", dialog.FileName, ref errMsg,false))
                    {
                        this.SafeInvoke(() =>
                        {
                            MessageBoxWin.Show("保存成功！");
                        });
                        // IsEdit is cleared only after a successful save.
                        Program.IsEdit = false;
                    }
                    else
                    {
                        this.SafeInvoke(() =>
                        {
                            MessageBoxWin.ShowTip(errMsg, ConfirmButtonType.CancelButton,FindForm());
                        });
                    }
                };
                _waiting.ShowDialog();
            }
            catch (Exception e)
            {
                LogHelper.WriteException(e);
                _waiting.Dispose();
                _waiting.Close();
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Raised by DoAction with the chapter the user selected.
        /// </summary>
        public event Action<FileChapterVM> ChapterChanged;
        /// <summary>
        /// True when the opening-list view replaces the PDF, false when a PDF chapter is loaded.
        /// </summary>
        public event Action<bool> OpenListEvt;

        /// <summary>
        /// Does nothing when GetLeftMenu found no chapters.
        /// </summary>
        public void OpenFirstChapterFile()
        {
            if (lstFile != null && lstFile.Count > 0)
            {
                DoAction(OperationMenuType.FileInfo, lstFile.First());
            }
        }

        /// <summary>
        /// Does nothing before a chapter has been loaded, and returns at once for the bid-format
        /// chapter type.
        /// </summary>
        public void EditFile()
        {
            if (_file != null)
            {
                if (_file.FileChapterType == (int)FileChapterType.投标文件格式)
                {
                    return;
                }
                // Same .doc-first, .docx-fallback choice as ExportFile.
                wordTempPath = pdfTempPath.Replace(".pdf", ".doc");
                if (!File.Exists(wordTempPath))
                {
                    wordTempPath = pdfTempPath.Replace(".pdf", ".docx");
                }


                // The file is opened with whatever application the system associates with its
                // extension.
                editorProcess = Process.Start(wordTempPath);
                // The first loop spins until the editor has the file open, the second until it
                // lets go of it; both run on the calling thread with no pause, so the method
                // returns only after editing ends.
                while (!CommonHelper.IsFileInUse(wordTempPath))
                {
                }
                while (CommonHelper.IsFileInUse(wordTempPath))
                {
                }
                //开始编辑保存以后..
                if (_file.FileChapterType == (int)FileChapterType.评标办法)
                {
                    EvalMethodVM model = null;
                    string line = string.Empty;
                    string path = Path.Combine(GlobalVariableEx.DocumentTemp, "EvalMethod.xml");
                    OfficeWordHelper.AsposeAnalysisEvalMethod(_file.FilePath.Replace(".pdf", ".doc"), path, ref model, ref line);
                }
                else if (_file.FileChapterType == (int)FileChapterType.资料清单)
                {
                    string errMsg = string.Empty;
                    List<MaterialListVM> lst = new List<MaterialListVM>();
                    OfficeWordHelper.AsposeAnalysisMaterialListResult(_file.FilePath.Replace(".pdf", ".doc"), ref lst, ref errMsg);
                    lst = lst.Where(item => !string.IsNullOrEmpty(item.MaterialCode)).ToList();
                    lst.ForEach(m =>
                    {
                        m.BidderID = GlobalVariable.User.UserId;
                        m.BidderName = GlobalVariable.User.UserName;
                        m.BidsectionID = GlobalVariableEx.CurrentProject.BidSectionID;
                    });
                    ContractMrg.CreateProxy<IMaterialListBLL>(EnumConnectMode.ModelBLL).InsertMaterialList(lst);
                }
                // The viewer lets go of the old PDF, and the code waits until the Word file is
                // free again before it rebuilds the PDF from it and reloads it.
                axHWPostil1.CloseDoc(1);
                GC.Collect();
                while (CommonHelper.IsFileInUse(wordTempPath))
                {
                }
                OfficeWordHelper.SavePdf(wordTempPath);
                axHWPostil1.LoadFile(pdfTempPath);
            }
        }
        /// <summary>
        /// 显示左侧目录事件
        /// </summary>
        private void GetLeftMenu()
        {
            // This local shadows the field of the same name and is copied into it only after the
            // section-specific loading.
            List<FileChapterVM> lstFile = new List<FileChapterVM>();
            //获取当前章节列表
            string dirBase = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID);
            string title = "投标文件格式";

            // A pre-qualification bid section, marked by IsPrePart "1", gets a different menu
            // title.
            if (GlobalVariableEx.CurrentBidsection != null && GlobalVariableEx.CurrentBidsection.IsPrePart == "1")
            {
                title = "资格申请文件格式";
            }

            //一阶段
            if (GlobalVariableEx.CurrentBidsection.IsSecondBid != 1)
            {
                string oneStage = Path.Combine(dirBase, "BidFiles", "OneStageSection");
                string filePath = Path.Combine(oneStage, GlobalVariableEx.XmlFileChapter);

                // Chapter file paths are moved into the section folder by file name, e.g.
                // "E:\old\ch1.doc" becomes "<OneStageSection>\ch1.doc", and the corrected list is
                // saved back to the same XML.
                lstFile = XMLHelp.LoadFromXml<List<FileChapterVM>>(filePath);

                lstFile.ForEach(item =>
                {
                    item.FilePath = Path.Combine(oneStage, Path.GetFileName(item.FilePath));
                });

                // When no PO_BidOpeningList bookmark is found and the list has neither an
                // opening-list nor a bid-format chapter, a generated opening-list chapter pointing
                // at OpenListGraph.doc is appended.
                bool hasOpenList = CommonHelperEx.IsExistOpenListBookmark(ref lstFile, "PO_BidOpeningList");

                if (!hasOpenList)
                {
                    var any = lstFile.Where(item => item.FileChapterType == FileChapterType.开标一览表.ToInt32() || item.FileChapterType == FileChapterType.投标文件格式.ToInt32());
                    if (any.Count() == 0)
                    {
                        FileChapterVM chapterVM = new FileChapterVM();
                        chapterVM.ChapterID = Guid.NewGuid().ToString();
                        chapterVM.ChapterName = "开标一览表";
                        chapterVM.FilePath = Path.Combine(oneStage, "OpenListGraph.doc");
                        chapterVM.FileDir = oneStage;
                        chapterVM.FileChapterType = FileChapterType.开标一览表.ToInt32();
                        chapterVM.IsCreate = "未生成";
                        chapterVM.IsSign = "未签章";
                        chapterVM.IsMust = 0;
                        chapterVM.IsUseSign = 0;
                        lstFile.Add(chapterVM);
                    }

                }
                XMLHelp.SaveToXML(filePath, lstFile);
            }
            else
            {
                // For a two-stage section the first menu lists the technology chapters; when that
                // folder is absent the list stays empty and the first menu has no entries.
                if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
                {
                    string technologySection = Path.Combine(dirBase, "BidFiles", "TechnologySection");
                    if (Directory.Exists(technologySection))
                    {
                        string techPath = Path.Combine(technologySection, GlobalVariableEx.XmlFileChapter);

                        lstFile = XMLHelp.LoadFromXml<List<FileChapterVM>>(techPath);
                        lstFile.ForEach(item =>
                        {
                            item.FilePath = Path.Combine(technologySection, Path.GetFileName(item.FilePath));
                        });
                        XMLHelp.SaveToXML(techPath, lstFile);
                        title = "技术标投标文件格式";
                    }
                }
            }

            this.lstFile = lstFile;

            ArrayList aryList = new ArrayList();
            foreach (var item in lstFile)
            {
                DictionaryEntry dic = new DictionaryEntry();
                // A name containing the bid-format title after its first character is shortened to
                // just that title; IndexOf must be greater than 0, so a name starting with the
                // title is left as it is.
                item.ChapterName = item.ChapterName.IndexOf("投标文件格式") > 0 ? "投标文件格式" : item.ChapterName;
                dic.Key = item.ChapterName;
                dic.Value = item;
                aryList.Add(dic);
            }
            // Removing the handler before adding it keeps one subscription even if this runs more
            // than once.
            myucLeft1.ClickAction -= DoAction;
            myucLeft1.ClickAction += DoAction;
            myucLeft1.Location = new System.Drawing.Point(0, 0);
            myucLeft1.Init(OperationMenuType.FileInfo, aryList, true);
            myucLeft1.HeadText(title);
            //加载商务标信息
            if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
            {
                // A second menu for the business section is added only when that folder exists; it
                // is built with the same rebasing and opening-list rules as the one-stage list.
                string busSection = Path.Combine(dirBase, "BidFiles", "BusinessSection");
                //如果不存在直接返回、如技术标不存在、或者直接懒访问技术标、则其他章节开标一览表不存在
                if (!Directory.Exists(busSection))
                {
                    return;
                }

                string filePath = Path.Combine(busSection, GlobalVariableEx.XmlFileChapter);

                List<FileChapterVM> lstFile2 = XMLHelp.LoadFromXml<List<FileChapterVM>>(filePath);
                lstFile2.ForEach(item =>
                {
                    item.FilePath = Path.Combine(busSection, Path.GetFileName(item.FilePath));
                });
                bool hasOpenList = CommonHelperEx.IsExistOpenListBookmark(ref lstFile2, "PO_BidOpeningList");
                if (!hasOpenList)
                {
                    var any = lstFile2.Where(item => item.FileChapterType == FileChapterType.开标一览表.ToInt32() || item.FileChapterType == FileChapterType.投标文件格式.ToInt32());
                    if (any.Count() == 0)
                    {
                        FileChapterVM chapterVM = new FileChapterVM();
                        chapterVM.ChapterID = Guid.NewGuid().ToString();
                        chapterVM.ChapterName = "开标一览表";
                        chapterVM.FilePath = Path.Combine(busSection, "OpenListGraph.doc");
                        chapterVM.FileDir = busSection;
                        chapterVM.FileChapterType = FileChapterType.开标一览表.ToInt32();
                        chapterVM.IsCreate = "未生成";
                        chapterVM.IsSign = "未签章";
                        chapterVM.IsMust = 0;
                        chapterVM.IsUseSign = 0;
                        lstFile2.Add(chapterVM);
                    }
                }
                XMLHelp.SaveToXML(filePath, lstFile2);

                ArrayList aryList2 = new ArrayList();
                foreach (var item in lstFile2)
                {
                    DictionaryEntry dic = new DictionaryEntry();
                    item.ChapterName = item.ChapterName.IndexOf("投标文件格式") > 0 ? "投标文件格式" : item.ChapterName;
                    dic.Key = item.ChapterName;
                    dic.Value = item;
                    aryList2.Add(dic);
                }
                // The business menu is placed directly below the first menu, uses the same
                // DoAction handler, and the first menu is widened to match it when narrower.
                ucLeft ucLeftBusiness = new ucLeft();
                ucLeftBusiness.MinimumSize = new System.Drawing.Size(200, 30);
                panel1.Controls.Add(ucLeftBusiness);
                ucLeftBusiness.ClickAction -= DoAction;
                ucLeftBusiness.ClickAction += DoAction;
                ucLeftBusiness.Location = new System.Drawing.Point(0, myucLeft1.Height);
                ucLeftBusiness.Init(OperationMenuType.FileInfo, aryList2, true);
                ucLeftBusiness.HeadText("商务标投标文件格式");
                if (ucLeftBusiness.Width > myucLeft1.Width)
                {
                    myucLeft1.Width = ucLeftBusiness.Width;
                }
            }
        }


        #region 临时打开关闭方法
        /// <summary>
        /// Does nothing when no tips form is held; otherwise the form is hidden, closed and
        /// forgotten.
        /// </summary>
        private void CloseTipsForm(object sender, EventArgs e)
        {
            if (tipsForm != null)
            {
                tipsForm.Hide();
                tipsForm.Close();
                tipsForm = null;
            }
        }

        /// <summary>
        /// Closes and reloads the same pdfTempPath so the viewer shows the PDF as it now is on
        /// disk.
        /// </summary>
        private void ReloadPdf()
        {
            axHWPostil1.CloseDoc(0);
            GC.Collect();
            // There is a 100 ms pause between closing and reloading the same PDF, as in the save
            // path of tipsForm_FormClosing.
            Thread.Sleep(100);
            axHWPostil1.LoadFile(pdfTempPath);
        }
        #endregion


    }
}
