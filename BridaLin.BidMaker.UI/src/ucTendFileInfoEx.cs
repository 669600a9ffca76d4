/*
 * Shows the current bid section's tender material in four tabs: the tender PDF in an ActiveX
 * viewer, a project-information panel, the evaluation steps and a grid of attachment files. Every
 * source is a file under GlobalVariableEx.DocumentTemp in a folder named by the current bid
 * section's bidSectionID, so a current bid section must exist before construction, because the
 * field initializers read it. Selecting a tab reloads that tab's content. FirstLoad loads the
 * evaluation method into the shared method field and then shows the PDF. Project information is
 * built from the bookmark XML and then completed from a key=value tender file, whose values name
 * properties of the current bid section that are read by reflection.
 */
using CSharp.Common;
using CSharp.SkinControls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using VELTATEC.Model.Synchronous;
using BridaLin.Base.Utility;
using BridaLin.BidMaker.UI.Properties;
using BridaLin.Common.Utility;
using BridaLin.Interface.Utility;
using BridaLin.Model;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;
using BridaLin.ViewModel.Attachment;
using BridaLin.Word.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace BridaLin.BidMaker.UI
{
    public partial class ucTendFileInfoEx : UserControl
    {
        /// <summary>
        /// Set to false by the constructors when the tender PDF is absent at construction time;
        /// LoadFile does not update it later.
        /// </summary>
        public bool IsHaveTendFile = true;
        bool IsBidOpenUI = false;
        /// <summary>
        /// Cached evaluation method, read by DoAction. FirstLoad fills it, and LoadMethod fills it
        /// lazily. It stays null if loading returned null, and LoadMethod then retries on each
        /// visit.
        /// </summary>
        EvalMethodVM method = null;
        #region 附件变量
        /// <summary>
        /// 附件信息
        /// </summary>
        List<FileAttachVM> attList = new List<FileAttachVM>();

        #endregion
        /// <summary>
        /// 招标文件正文 pdf路径
        /// </summary>
        string pdfTendFile = System.IO.Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "Temp_000.pdf");
        /// <summary>
        /// 项目基本信息 书签Xml路径
        /// </summary>
        string XmlBookMark = System.IO.Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BookMark.xml");
        #region 控件事件

        /// <summary>
        /// 构造函数
        /// </summary>
        public ucTendFileInfoEx()
        {
            InitializeComponent();
            this.axHWPostil1.ShowDefMenu = 0;
            this.axHWPostil1.ShowToolBar = 0;
            // The file checks run once per instance, so a PDF or bookmark XML created afterwards
            // does not change IsHaveTendFile or bring back a removed tab.
            if (!System.IO.File.Exists(this.pdfTendFile))
            {
                IsHaveTendFile = false;
            }
            if (!System.IO.File.Exists(this.XmlBookMark))
            {
                // Once removed, the project-information tab cannot be selected, so
                // sTabControl1_SelectedIndexChanged never calls LoadContent for this instance.
                this.sTabControl1.TabPages.Remove(this.tpProjectInfo);
            }

        }

        /// <summary>
        /// Same setup as the parameterless constructor, plus storing the flag. A call written as
        /// new ucTendFileInfoEx() binds to the parameterless constructor, because C# prefers the
        /// overload that needs no omitted optional arguments.
        /// </summary>
        public ucTendFileInfoEx(bool IsBidOpenUI = false)
        {
            InitializeComponent();
            this.IsBidOpenUI = IsBidOpenUI;
            this.axHWPostil1.ShowDefMenu = 0;
            this.axHWPostil1.ShowToolBar = 0;
            if (!System.IO.File.Exists(this.pdfTendFile))
            {
                IsHaveTendFile = false;
            }
            if (!System.IO.File.Exists(this.XmlBookMark))
            {
                this.sTabControl1.TabPages.Remove(this.tpProjectInfo);
            }

        }
        /// <summary>
        /// Exceptions are logged and swallowed. Because both steps share one try block, an
        /// exception while reading EvalMethod.xml also skips LoadFile.
        /// </summary>
        public void FirstLoad()
        {
            try
            {
                this.axHWPostil1.ShowToolBar = 0;
                this.axHWPostil1.ShowDefMenu = 0;

                #region 评标办法加载
                string xmlFileName = System.IO.Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "EvalMethod.xml");
                method = XMLHelp.LoadFromXml<EvalMethodVM>(xmlFileName);
                #endregion
                LoadFile();
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }
        /// <summary>
        /// Handles clicks from the left menu and is also called directly by LoadMethod for the
        /// first listed step. The key is compared through ToString with StepID, so a null key
        /// throws inside the try and is only logged.
        /// </summary>
        private void DoAction(OperationMenuType menuType, object key)
        {
            try
            {
                // Only one step view is kept in the right panel; the earlier one is disposed. If no
                // step ID matches the key, the panel stays empty.
                this.splitContainer1.Panel2.Controls.Cast<System.Windows.Forms.Control>().ToList().ForEach(c => c.Dispose());
                this.splitContainer1.Panel2.Controls.Clear();

                #region 评标办法
                if (method != null && method.EvalStepList != null)
                {
                    // Sorting again keeps the search order the same as the menu order built in
                    // LoadMethod. OrderBy is stable, so steps with equal SortNumber keep their
                    // relative order.
                    method.EvalStepList = method.EvalStepList.OrderBy(item => item.SortNumber).ToList();
                    foreach (EvalStepVM step in method.EvalStepList)
                    {
                        // The first step whose ID matches wins; later steps with the same ID are
                        // never shown.
                        if (step.StepID == key.ToString())
                        {
                            ucMethod stepContent = new ucMethod(step);
                            stepContent.Dock = DockStyle.Fill;
                            splitContainer1.Panel2.Controls.Add(stepContent);
                            break;
                        }
                    }
                }
                #endregion

            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }
        /// <summary>
        /// 切换页签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sTabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing is cached per tab: each selection reloads, so returning to the PDF tab
            // closes and reopens the document.
            if (this.sTabControl1.SelectedTab == tpEvalMethod)
            {
                LoadMethod();
            }
            else if (this.sTabControl1.SelectedTab == tpTendFile)
            {
                LoadFile();
            }
            else if (this.sTabControl1.SelectedTab == tpProjectInfo)
            {
                LoadContent();
            }
            else if (this.sTabControl1.SelectedTab == tpAttachment)
            {
                LoadFilesList();
            }
        }
        /// <summary>
        /// 加载评标办法
        /// </summary>
        private void LoadMethod()
        {
            try
            {
                this.Dock = DockStyle.Fill;
                // Each entry holds the step name as Key and the step ID as Value, the pair the
                // left menu is initialised with.
                ArrayList steps = new ArrayList();
                if (method == null)
                {
                    string xmlFileName = System.IO.Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "EvalMethod.xml");
                    method = XMLHelp.LoadFromXml<EvalMethodVM>(xmlFileName);
                }
                if (method != null && method.EvalStepList != null)
                {
                    int index = 0;
                    method.EvalStepList = method.EvalStepList.OrderBy(item => item.SortNumber).ToList();
                    foreach (EvalStepVM step in method.EvalStepList)
                    {
                        // Only these two step types are listed. For example, with sorted steps of
                        // SortNumber 1 (another type), 2 (FirValReview) and 3 (BidLevelScore), the
                        // menu gets two entries and step 2 is shown at once.
                        if (step.StepType == (int)StepType.FirValReview || step.StepType == (int)StepType.BidLevelScore)
                        {
                            DictionaryEntry entry;
                            entry = new DictionaryEntry();
                            entry.Key = step.StepName;
                            entry.Value = step.StepID;
                            steps.Add(entry);
                            // The first listed step is shown in the right panel before the menu is
                            // initialised, so the tab does not open empty.
                            if (index == 0)
                                DoAction(OperationMenuType.EvalContentMenu, step.StepID);
                            index++;
                        }
                    }
                }
                // Removing before adding keeps exactly one subscription; without the removal every
                // visit to the tab would add another handler and a click would run DoAction once
                // per visit.
                ucLeftMenu.ClickAction -= new Action<OperationMenuType, object>(DoAction);
                ucLeftMenu.ClickAction += new Action<OperationMenuType, object>(DoAction);
                ucLeftMenu.HeadText("评标步骤名称", false);
                ucLeftMenu.Init(OperationMenuType.EvalContentMenu, steps, true);

            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        public void LoadFile()
        {
            // The waiting dialog is shown only when the PDF exists, and ShowDialog blocks this
            // method until the callback closes it.
            frmWaiting _frmWaiting = new frmWaiting(false, 30000);
            _frmWaiting.ShowInTaskbar = false;
            try
            {
                _frmWaiting.SetProgressText("正在加载数据...");
                this.Dock = DockStyle.Fill;
                // The path is rebuilt on every call, so it follows the bid section that is current
                // now, not the one current at construction.
                pdfTendFile = System.IO.Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "Temp_000.pdf");
                if (System.IO.File.Exists(this.pdfTendFile))
                {
                    // Any open document is closed first so the new load replaces it.
                    this.axHWPostil1.CloseDoc(1);
                    GC.Collect();
                    _frmWaiting.SetProgressText("正在加载请稍候...");
                    // The callback reports progress, waits 300 ms, and then hands the viewer load
                    // and the dialog close to SafeInvoke instead of running them directly in the
                    // callback.
                    _frmWaiting.DoAction += bgw =>
                    {
                        bgw.ReportProgress(1, "正在加载请稍候...");
                        Thread.Sleep(300);
                        _frmWaiting.SafeInvoke(() =>
                        {
                            this.axHWPostil1.LoadFile(this.pdfTendFile);
                            _frmWaiting.Close();
                            _frmWaiting.Dispose();
                        });
                    };
                    _frmWaiting.ShowDialog(this);
                }
                else
                {
                    // With no PDF the dialog is disposed without ever being shown, and only a
                    // message appears.
                    MessageBoxWin.Show("请先导入招标文件！");
                    _frmWaiting.Dispose();
                    return;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                _frmWaiting.Close();
                _frmWaiting.Dispose();
            }
            
        }

        /// <summary>
        /// 加载项目基本信息
        /// </summary>
        public void LoadContent()
        {
            // Disposes the earlier panel so that repeated visits to the tab do not stack panels.
            tpProjectInfo.Controls.Cast<System.Windows.Forms.Control>().ToList().ForEach(c => c.Dispose());
            tpProjectInfo.Controls.Clear();
            // Loading runs in the dialog's callback. A missing or unreadable bookmark XML shows a
            // message, closes the dialog and leaves the tab empty.
            frmWaiting _frmWaiting = new frmWaiting(false, 30000);
            _frmWaiting.SetProgressText("正在加载请稍候...");
            try
            {
                this.Dock = DockStyle.Fill;

                _frmWaiting.DoAction += bgw =>
                {
                    bgw.ReportProgress(1, "正在加载项目文件...");
                    this.XmlBookMark = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BookMark.xml");
                    if (!File.Exists(this.XmlBookMark))
                    {
                        MessageBoxWin.Show("书签XML文件未找到!");
                        _frmWaiting.SafeInvoke(() => { _frmWaiting.Close(); _frmWaiting.Dispose(); });
                        return;
                    }

                    bgw.ReportProgress(1, "正在加载项目信息...");
                    List<TemplateNodeVM> lsNode = XMLHelp.LoadFromXml<List<TemplateNodeVM>>(this.XmlBookMark);
                    if (lsNode == null)
                    {
                        MessageBoxWin.Show("文件信息读取失败!");
                        _frmWaiting.SafeInvoke(() => { _frmWaiting.Close(); _frmWaiting.Dispose(); });
                        return;
                    }

                    bgw.ReportProgress(1, "正在加载请稍候...");
                    IEnumerable<IGrouping<string, TemplateNodeVM>> query = lsNode.GroupBy(node => node.Group);

                    tpProjectInfo.SafeInvoke(() =>
                    {
                        // The panel is added before AsynchronousSetProjectInfo runs, because
                        // FillTenderProject fills whatever panels the tab already holds.
                        var projectInfo = GetProjectInfo(lsNode);
                        ucNewItem ucProjectInfo = new ucNewItem(projectInfo);
                        ucProjectInfo.Dock = DockStyle.Top;
                        tpProjectInfo.Controls.Add(ucProjectInfo);
                        ucProjectInfo.BringToFront();
                    });

                    // GetProjectInfo reuses node objects from lsNode when their IDs are present,
                    // so values set here on lsNode also reach the panel's nodes when they are
                    // filled.
                    AsynchronousSetProjectInfo(lsNode);

                    _frmWaiting.SafeInvoke(() =>
                    {
                        _frmWaiting.Close();
                        _frmWaiting.Dispose();
                    });

                };
                _frmWaiting.ShowDialog(this);
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
                _frmWaiting.Close();
                _frmWaiting.Dispose();
            }
        }

        /// <summary>
        /// 异步方法赋方案进项目基本信息中
        /// </summary>
        private void AsynchronousSetProjectInfo(List<TemplateNodeVM> lsTemp)
        {
            try
            {
                // Both globals must be set; otherwise nodes keep the values read from XML and
                // nothing is filled. An exception in ReadTender, such as a missing file, is logged
                // and skips the whole fill.
                if (GlobalVariableEx.CurrentProject != null && GlobalVariableEx.CurrentBidsection != null)
                {
                    //读取项目文件Field与TemplateNodeVM的id匹配值
                    Dictionary<string, string> dic = ReadTender(GlobalVariable.TenderProject);
                    PropertyInfo[] pinfo = GetPropertyInfoArray();

                    if (lsTemp != null)
                    {
                        lsTemp.ForEach(node =>
                        {
                            // Matching ignores case on both sides. For example, the line
                            // "ProjectCode=TenderProjectCode" gives key "projectcode" and value
                            // "tenderprojectcode". A node with ID "ProjectCode" then gets that
                            // Field, and its Value comes from the bid-section property named
                            // tenderProjectCode. Nodes without a key keep their values.
                            if (dic.ContainsKey(node.ID.ToLower()))
                            {
                                node.Field = dic[node.ID.ToLower()];
                                node.Value = GetValue(node.Field.ToLower(), GlobalVariableEx.CurrentBidsection, pinfo);
                            }
                        });
                    }
                    FillTenderProject(lsTemp);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        #region 项目信息赋值
        private void FillTenderProject(List<TemplateNodeVM> lsTemp)
        {
            // Runs on the control's thread through SafeInvoke. It relies on the tab holding only
            // ucNewItem panels, which LoadContent ensures by clearing the tab and adding one.
            tpProjectInfo.SafeInvoke(() =>
            {
                foreach (var control in tpProjectInfo.Controls)
                {
                    ucNewItem item = control as ucNewItem;//强制类型转换
                    //根据区域标示为文本框赋值
                    item.FillTender(lsTemp);

                }
            });
        }

        /// <summary>
        /// 根据字段名赋值
        /// </summary>
        /// <param name="field"></param>
        /// <param name="model"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        private string GetValue(string field, ToolBidSectionInfoDto model, PropertyInfo[] info)
        {
            try
            {
                if (info == null) return "";

                foreach (PropertyInfo pi in info)
                {
                    if (pi.Name.ToLower() == field)
                    {
                        Object val = pi.GetValue(model, null);

                        if (val != null) return val.ToString().Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }

            return null;
        }
        /// <summary>
        /// 获取属性值
        /// </summary>
        /// <returns></returns>
        private PropertyInfo[] GetPropertyInfoArray()
        {
            PropertyInfo[] props = null;
            try
            {
                Type mytype = typeof(ToolBidSectionInfoDto);
                object obj = Activator.CreateInstance(mytype);
                props = mytype.GetProperties(BindingFlags.Public | BindingFlags.Instance);
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
            return props;
        }
        /// <summary>
        /// 读取招标文件
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public Dictionary<string, string> ReadTender(string file)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            using (StreamReader sr = new StreamReader(file, Encoding.UTF8))
            {
                String line;
                while ((line = sr.ReadLine()) != null)
                {
                    string[] parts = line.Split('=');

                    if (parts.Length == 2)
                    {
                        if (!dic.ContainsKey(parts[0].ToLower().Trim()))
                        {
                            dic.Add(parts[0].ToLower().Trim(), parts[1].ToLower().Trim());
                        }
                    }
                }
            }

            return dic;
        }
        #endregion

        /// <summary>
        /// 导出招标文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportTendFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Exports whatever file the viewer currently has open. When the viewer has no
                // path, the click does nothing.
                if (!string.IsNullOrEmpty(this.axHWPostil1.PathName))
                {
                    using (System.Windows.Forms.SaveFileDialog save = new System.Windows.Forms.SaveFileDialog())
                    {
                        save.Filter = string.Format("招标文件|*{0}", ".pdf");
                        save.FileName = "招标文件.pdf";
                        if (GlobalVariableEx.CurrentBidsection != null
                            && !string.IsNullOrEmpty(GlobalVariableEx.CurrentBidsection.tenderProjectCode))
                        {
                            // For example, with project code ABC-01 the suggested name becomes
                            // 招标文件（ABC-01）.pdf; without a code it stays 招标文件.pdf.
                            save.FileName = "招标文件（" + GlobalVariableEx.CurrentBidsection.tenderProjectCode + "）.pdf";
                        }
                        if (save.ShowDialog(this) != DialogResult.OK)
                            return;

                        // Overwriting is allowed here because the save dialog, by default, already
                        // asks before replacing an existing file.
                        System.IO.File.Copy(this.axHWPostil1.PathName, save.FileName, true);
                        MessageBoxWin.Show("导出成功!");
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteException(ex);
            }
        }

        /// <summary>
        /// Lets the owning code close the viewer's document, with the same close-then-collect steps
        /// as LoadFile plus a 100 ms pause.
        /// </summary>
        internal void ClosePdf()
        {
            this.axHWPostil1.CloseDoc(1);
            GC.Collect();
            Thread.Sleep(100);
        }
        #region 附件视图

        private void LoadFilesList()
        {
            // The list is cleared on every visit, but the grid is rebound only when the folder
            // exists.
            this.attList.Clear();
            string folder = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "BidFiles","Attachment");
            if (Directory.Exists(folder))
            {
                DirectoryInfo dir = new DirectoryInfo(folder);
                foreach (FileInfo f in dir.GetFiles())
                {
                    FileAttachVM att = new FileAttachVM();
                    // attAddTime is the time of listing, not a time read from the file.
                    att.attName = Path.GetFileName(f.FullName);
                    att.attPath = f.FullName;
                    att.attAddTime = CommonHelperEx.GetCurrentTime().ToDbString();
                    this.attList.Add(att);
                }
                InitLoadGrid();
            }
        }
        private void InitLoadGrid()
        {
            // Clearing the DataSource first forces a rebind, because the same List instance is
            // bound again and List<T> raises no change notifications of its own.
            this.gridControl1.DataSource = null;
            this.gridControl1.DataSource = attList;
            this.gridControl1.Refresh();
        }
        private void repositoryItemHyperLinkEdit1_Click(object sender, EventArgs e)
        {
            // The view maps the focused row handle to its record, whatever the sort or filter.
            FileAttachVM att = this.bandedGridView1.GetRow(this.bandedGridView1.FocusedRowHandle) as FileAttachVM;
            #region 文件下载
            using (SaveFileDialog fileDialog = new SaveFileDialog())
            {
                fileDialog.Filter = "所有文件 (*.*)|*.*";
                fileDialog.FilterIndex = 0;
                fileDialog.RestoreDirectory = true;
                fileDialog.Title = "导出文件保存路径";
                // The suggested name is the attachment's own file name, and the file is copied
                // from attPath to the chosen location.
                fileDialog.FileName = Path.GetFileName(att.attPath);
                if (fileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    IOHelper.CopyFileTo(att.attPath, fileDialog.FileName);
                    MessageBoxWin.Show("下载成功");
                }
            }

            #endregion
        }

        #endregion

        /// <summary>
        /// 获取项目基本信息
        /// </summary>
        /// <param name="lsNode"></param>
        /// <returns></returns>
        private List<TemplateNodeVM> GetProjectInfo(List<TemplateNodeVM> lsNode)
        {
            List<TemplateNodeVM> list = new List<TemplateNodeVM>();
            TemplateNodeVM tenderProjectCode = lsNode.Where(a => a.ID.ToLower() == "tenderprojectcode").FirstOrDefault();
            TemplateNodeVM tenderProjectName = lsNode.Where(a => a.ID.ToLower() == "tenderprojectname").FirstOrDefault();
            TemplateNodeVM tenderName = lsNode.Where(a => a.ID.ToLower() == "tendername").FirstOrDefault();
            TemplateNodeVM tenderAgencyName = lsNode.Where(a => a.ID.ToLower() == "tenderagencyname").FirstOrDefault();
            TemplateNodeVM tenderContent = lsNode.Where(a => a.ID.ToLower() == "tendercontent").FirstOrDefault();

            if (tenderProjectCode == null)
            {
                tenderProjectCode = new TemplateNodeVM();
                tenderProjectCode.Name = "招标项目编号";
                tenderProjectCode.ID = "tenderProjectCode";
                tenderProjectCode.Value = GlobalVariableEx.CurrentBidsection.tenderProjectCode;
            }
            if (tenderProjectName == null)
            {
                tenderProjectName = new TemplateNodeVM();
                tenderProjectName.Name = "招标项目名称";
                tenderProjectName.ID = "tenderProjectName";
                tenderProjectName.Value = GlobalVariableEx.CurrentBidsection.tenderProjectName;
            }
            if (tenderName == null)
            {
                tenderName = new TemplateNodeVM();
                tenderName.Name = "招标人名称";
                tenderName.ID = "tenderName";
                tenderName.Value = GlobalVariableEx.CurrentBidsection.TenderName;
            }
            if (tenderAgencyName == null)
            {
                tenderAgencyName = new TemplateNodeVM();
                tenderAgencyName.Name = "招标代理机构名称";
                tenderAgencyName.ID = "tenderAgencyName";
                tenderAgencyName.Value = GlobalVariableEx.CurrentBidsection.tenderAgencyName;
            }
            if (tenderContent == null)
            {
                tenderContent = new TemplateNodeVM();
                tenderContent.Name = "招标范围";
                tenderContent.ID = "tenderContent";
                tenderContent.Value = GlobalVariableEx.CurrentBidsection.tenderContent;
            }
            list.Add(tenderProjectCode);
            list.Add(tenderProjectName);
            list.Add(tenderName);
            list.Add(tenderAgencyName);
            list.Add(tenderContent);
            // This also changes Group on the nodes taken from lsNode, since they are the same
            // objects rather than copies.
            list.ForEach(a => a.Group = "项目基本信息");
            return list;
        }
        #endregion
    }
}
