/*
 * Checks the read-only tender file view for section S001: the tender PDF in the viewer and its
 * export, the project information tab, the evaluation method steps with their scored items, and
 * the attachment list and download. WithView shows the view modally over the main window and runs
 * the test's action from a handler that fires once loading is over, then closes the view so
 * ShowDialog returns. Private controls are reached by field name. The last test removes the
 * section's files before building the view, to check that the view then refuses to show.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxHWPOSTILLib;
using BridaLin.BidMaker.UI;
using BridaLin.Common.Utility;
using BridaLin.ViewModel.Attachment;
using CSharp.SkinControls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using Xunit;
using static BidMaker.Tests.ProjectList;

namespace BidMaker.Tests
{
    public class TenderFileViewTests
    {
        /// <summary>
        /// Receives the text of each message box raised while the view is open, in order.
        /// </summary>
        private readonly List<string> messages = new List<string>();

        private static bool IsLoadedView(Form form)
        {
            return form is frmTendFileView && !Application.OpenForms.OfType<frmWaiting>().Any(w => w.Visible);
        }

        /// <summary>
        /// Enters S001, opens the tender file view as ucMain does and acts on its page once loaded.
        /// </summary>
        private void WithView(Action<frmTendFileView, ucTendFileInfoEx> act)
        {
            Enter("bidder01", "S001", messages, hone =>
            {
                frmTendFileView view = new frmTendFileView();
                // The view must agree to show before it is opened; the last test covers the case
                // where it does not.
                Assert.True(view.IsShowForm);
                Ui.When(IsLoadedView, f =>
                {
                    try
                    {
                        act(view, Field<ucTendFileInfoEx>(view, "ucTendFileInfoEx1"));
                    }
                    finally
                    {
                        // Closing in finally ends ShowDialog even when the action throws, so the
                        // test fails instead of hanging.
                        f.Close();
                    }
                });
                // Modal, with the main window as owner; the handler registered above runs while
                // this call blocks.
                view.ShowDialog(hone);
            });
        }

        private static void ShowTab(ucTendFileInfoEx page, string tab)
        {
            Field<STabControl>(page, "sTabControl1").SelectedTab = Field<TabPage>(page, tab);
        }

        private static DataTable ShownStep(ucTendFileInfoEx page)
        {
            // The right panel of the split holds exactly one ucMethod, for the step chosen in the
            // left menu; Single fails if there are none or several.
            ucMethod method = Field<SplitContainer>(page, "splitContainer1").Panel2.Controls.OfType<ucMethod>().Single();
            // The step's items are the DataTable bound to that control's only grid.
            return (DataTable)method.Controls.OfType<GridControl>().Single().DataSource;
        }

        [Fact]
        public void TenderFileIsShownExportedAndReleasedOnClose()
        {
            string export = Path.Combine(Path.GetTempPath(), "tender-export.pdf");
            // Removing an earlier export ensures the byte comparison below checks a file written
            // in this run.
            File.Delete(export);
            AxHWPostil viewer = null;
            string opened = null, proposed = null;
            WithView((view, page) =>
            {
                viewer = Field<AxHWPostil>(page, "axHWPostil1");
                opened = viewer.PathName;
                // SaveAs returns the file name the dialog proposed, kept to check the default name
                // built from the project number.
                Ui.When(Ui.IsFileDialog, dialog => proposed = Ui.SaveAs(dialog, export));
                Field<Button>(page, "btnSave").PerformClick();
            });
            // The view loads the tender file from Temp_000.pdf in the section folder.
            Assert.Equal(Path.Combine(SectionFolder("S001"), "Temp_000.pdf"), opened);
            Assert.Equal("招标文件（ZB2026-001）.pdf", proposed);
            Assert.Equal(File.ReadAllBytes(opened), File.ReadAllBytes(export));
            Assert.Equal(new[] { "导出成功!" }, messages);
            // After the view has closed the viewer holds no file path, so the tender file has been
            // let go.
            Assert.Equal("", viewer.PathName);
        }

        [Fact]
        public void ProjectInfoTabShowsTheSectionsValues()
        {
            List<string> shown = null;
            WithView((view, page) =>
            {
                ShowTab(page, "tpProjectInfo");
                ucNewItem item = Field<TabPage>(page, "tpProjectInfo").Controls.OfType<ucNewItem>().Single();
                // Labels and values sit two levels below the item control, so the texts of its
                // children's children are collected.
                shown = item.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).Select(c => c.Text).ToList();
            });
            Assert.Contains("招标项目编号：", shown);
            Assert.Contains("ZB2026-001", shown);
            Assert.Contains("市政道路改造工程", shown);
            Assert.Contains("王工", shown);
        }

        [Fact]
        public void EvaluationMethodTabListsScoredStepsAndShowsTheirItems()
        {
            List<string> steps = null;
            DataTable first = null, chosen = null;
            WithView((view, page) =>
            {
                ShowTab(page, "tpEvalMethod");
                ucLeft left = Field<ucLeft>(page, "ucLeftMenu");
                List<Label> labels = Field<Panel>(left, "pnlTopSub").Controls.OfType<Label>().ToList();
                steps = labels.Select(l => l.Text).ToList();
                first = ShownStep(page);
                // Raising the protected OnClick of the third step's label switches the step shown
                // on the right.
                Call(labels.Single(l => l.Text == "详细评审"), typeof(Control), "OnClick", EventArgs.Empty);
                chosen = ShownStep(page);
            });
            Assert.Equal(new[] { "形式评审", "资格评审", "详细评审" }, steps);
            // The first step shown is the form review, and its item names are read from the 评审项2
            // column.
            Assert.Equal(new[] { "投标人名称", "投标函签字盖章", "投标文件格式" }, first.Rows.Cast<DataRow>().Select(r => r["评审项2"]));
            Assert.Equal("形式评审标准", first.Rows[2]["评审项1"]);
            // The detailed review lists its scores as text in the 分值 column, one row per item.
            Assert.Equal(new[] { "10", "5", "60", "10" }, chosen.Rows.Cast<DataRow>().Select(r => r["分值"]));
            Assert.Equal("商务部分", chosen.Rows[2]["评审项1"]);
        }

        [Fact]
        public void AttachmentsTabListsAndDownloadsFiles()
        {
            string target = Path.Combine(Path.GetTempPath(), "attachment-download.pdf");
            File.Delete(target);
            List<string> names = null;
            WithView((view, page) =>
            {
                ShowTab(page, "tpAttachment");
                GridControl grid = Field<GridControl>(page, "gridControl1");
                // The grid is bound to the attachment list itself, so a row index equals the list
                // index.
                List<FileAttachVM> files = (List<FileAttachVM>)grid.DataSource;
                names = files.Select(f => f.attName).OrderBy(n => n).ToList();
                Ui.When(Ui.IsFileDialog, dialog => Ui.SaveAs(dialog, target));
                // Clicks the download column cell on the named file's row; the save dialog handler
                // registered above answers with target.
                ClickCell(grid, files.FindIndex(f => f.attName == "工程量清单.pdf"), Field<GridColumn>(page, "gcDown"));
            });
            Assert.Equal(new[] { "工程量清单.pdf", "补充说明.txt" }, names);
            // The download must equal the copy kept under the section's attachment folder.
            Assert.Equal(File.ReadAllBytes(Path.Combine(SectionFolder("S001"), "BidFiles", "Attachment", "工程量清单.pdf")), File.ReadAllBytes(target));
            Assert.Equal(new[] { "下载成功" }, messages);
        }

        [Fact]
        public void MissingFilesHideTheViewAndTheProjectInfoTab()
        {
            bool shown = true, infoTab = true;
            Enter("bidder01", "S001", messages, hone =>
            {
                // Both files are removed before the view is built, so its constructor already sees
                // them missing.
                File.Delete(Path.Combine(SectionFolder("S001"), "Temp_000.pdf"));
                File.Delete(Path.Combine(SectionFolder("S001"), "BookMark.xml"));
                // The view is built and disposed without ever being shown.
                using (frmTendFileView view = new frmTendFileView())
                {
                    shown = view.IsShowForm;
                    ucTendFileInfoEx page = Field<ucTendFileInfoEx>(view, "ucTendFileInfoEx1");
                    // The project info tab must be gone from the tab control's pages, not merely
                    // hidden.
                    infoTab = Field<STabControl>(page, "sTabControl1").TabPages.Contains(Field<TabPage>(page, "tpProjectInfo"));
                }
            });
            Assert.False(shown);
            Assert.False(infoTab);
        }
    }
}
