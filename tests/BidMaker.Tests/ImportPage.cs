using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BridaLin.BidMaker.UI;
using BridaLin.BidMaker.UI.UserControls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace BidMaker.Tests
{
    /// <summary>
    /// Drives the bid file import page (node 文件编辑) as ucMain opens it and a bidder uses it.
    /// </summary>
    public static class ImportPage
    {
        public static readonly string Input = Directory.CreateDirectory(Path.Combine(TestEnvironment.BaseDir, "ImportInput")).FullName;

        /// <summary>
        /// Opens the page, imports the bid PDF into each stage and fills every empty opening-list
        /// item of each stage, as a bidder does before 去索引页码.
        /// </summary>
        public static void ImportAndFill(Form host, string pdf)
        {
            ucBidFileImport page = OpenPage(host);
            Fill(page, pdf);
            host.Controls.Remove(page.Parent);
        }

        /// <summary>
        /// Imports the bid PDF into each stage of a shown import page and fills every empty
        /// opening-list item of each stage.
        /// </summary>
        public static void Fill(ucBidFileImport page, string pdf)
        {
            Flag("IsImportEditable", true);
            foreach (ucImportFile panel in ImportPanels(page))
            {
                Choosing(pdf, () => Click(panel, "btn_ImportBidFile"));
            }
            ucOpenListUI list = OpenList(page);
            ucTabControl tabs = ProjectList.Field<Panel>(list, "plTop").Controls.OfType<ucTabControl>().Single();
            foreach (Label tab in tabs.Visible ? tabs.Controls[0].Controls.OfType<Label>().ToList() : new List<Label> { null })
            {
                if (tab != null)
                {
                    ProjectList.Call(tab, typeof(Control), "OnClick", EventArgs.Empty);
                }
                BandedGridView view = ListView(list);
                for (int row = 0; row < view.RowCount; row++)
                {
                    if (string.IsNullOrEmpty(view.GetDataRow(row)["Values"].ToString()))
                    {
                        Type(list, row, "100");
                    }
                }
            }
        }

        /// <summary>
        /// Reads (and sets, given a value) a static flag of the program's Program class.
        /// </summary>
        public static bool Flag(string name, bool? value = null)
        {
            FieldInfo field = typeof(frmHone).Assembly.GetType("BridaLin.BidMaker.UI.Program").GetField(name);
            if (value.HasValue)
            {
                field.SetValue(null, value.Value);
            }
            return (bool)field.GetValue(null);
        }

        public static ucBidFileImport OpenPage(Form host)
        {
            Panel panelContent = new Panel();
            panelContent.Dock = DockStyle.Fill;
            host.Controls.Add(panelContent);
            panelContent.BringToFront();
            return CommonHelperEx.getInstance<ucBidFileImport, Panel>(panelContent, DockStyle.Fill, true);
        }

        public static List<ucImportFile> ImportPanels(ucBidFileImport page)
        {
            return new[] { "plBidFile1", "plBidFile2" }
                .SelectMany(name => ProjectList.Field<Panel>(page, name).Controls.OfType<ucImportFile>()).ToList();
        }

        public static ucOpenListUI OpenList(ucBidFileImport page)
        {
            return ProjectList.Field<Panel>(page, "plOpenList").Controls.OfType<ucOpenListUI>().Single();
        }

        public static string Stage(string bidSectionID, string stage, string file)
        {
            return Path.Combine(ProjectList.SectionFolder(bidSectionID), "BidFiles", stage, file);
        }

        /// <summary>
        /// Picks the file in the open-file dialog (Mono's) that the click opens.
        /// </summary>
        public static void Choosing(string file, Action click)
        {
            Ui.When(f => f.GetType().Name == "DialogForm", dialog =>
            {
                dialog.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ElementAt(1).Text = file;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            });
            click();
        }

        public static void Click(Control owner, string button)
        {
            ProjectList.Field<Button>(owner, button).PerformClick();
        }

        public static void ClickLink(ucImportFile panel, int row, string column)
        {
            ProjectList.ClickCell(ProjectList.Field<GridControl>(panel, "gridControl1"), row, ProjectList.Field<BandedGridColumn>(panel, column));
        }

        public static List<BidFileAttr> Rows(ucImportFile panel)
        {
            return (List<BidFileAttr>)ProjectList.Field<GridControl>(panel, "gridControl1").DataSource;
        }

        public static BandedGridView ListView(ucOpenListUI list)
        {
            return ProjectList.Field<BandedGridView>(list, "gridView");
        }

        /// <summary>
        /// Types a value into the 内容/值 cell of a row of the opening list, as the user does.
        /// </summary>
        public static void Type(ucOpenListUI list, int row, string value)
        {
            BandedGridView view = ListView(list);
            GridControl grid = ProjectList.Field<GridControl>(list, "gridc");
            ProjectList.ClickCell(grid, row, view.Columns.First(c => c.FieldName == "Values"));
            grid.Controls.OfType<TextBox>().Single().Text = value;
            view.CloseEditor();
        }

        public static string Pdf(string name)
        {
            string path = Path.Combine(Input, name);
            File.Copy(Path.Combine(TestEnvironment.BaseDir, "data", "packages", "common", "Temp_000.pdf"), path, true);
            return path;
        }
    }
}
