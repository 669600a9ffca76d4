using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BidMaker.Server;
using BridaLin.BidMaker.UI;
using BridaLin.BidMaker.UI.UserControls;
using BridaLin.Model;
using BridaLin.ViewModel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BidMaker.Tests
{
    /// <summary>
    /// Drives the main window's project list as a bidder does.
    /// </summary>
    public static class ProjectList
    {
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Call(object target, Type type, string method, params object[] args)
        {
            type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        /// <summary>
        /// Opens the main window as the program does for the seeded user (null: nobody logged in)
        /// and acts on its project list once it has loaded; message boxes are recorded and answered
        /// with their first button (OK), or with Cancel where decline says so.
        /// </summary>
        public static void Open(string loginId, List<string> messages, Action<frmHone, ucTenderProject> act, Func<string, bool> decline = null)
        {
            GlobalVariableEx.CurrentUser = TestEnvironment.Server.Store.Users.FirstOrDefault(u => u.LoginId == loginId);
            GlobalVariableEx.CurrentProject = null;
            GlobalVariableEx.CurrentBidsection = null;
            Ui.Run(() =>
            {
                AnswerMessages(messages, decline);
                Ui.When(f => Ui.IsIdleMainWindow(f) && (GlobalVariableEx.CurrentUser == null || Rows(Field<ucTenderProject>(f, "ucTenderProject1")) != null), hone =>
                {
                    try
                    {
                        act((frmHone)hone, Field<ucTenderProject>(hone, "ucTenderProject1"));
                    }
                    finally
                    {
                        Ui.When(f => f is QuitForm, quit => Ui.Find<Button>(quit, "Certain").PerformClick());
                        hone.Close();
                    }
                });
                Application.Run(new frmHone());
            });
        }

        /// <summary>
        /// Enters a section from a fresh download, with its platform fee marked paid by the test
        /// call, and acts while the main window is open; the workspace that frmHone opens is hidden
        /// unless asked for, so that a page test shows its page the way the workspace does.
        /// </summary>
        public static void Enter(string loginId, string bidSectionID, List<string> messages, Action<frmHone> act, bool workspace = false, Func<string, bool> decline = null)
        {
            UserInfoModel user = TestEnvironment.Server.Store.Users.First(u => u.LoginId == loginId);
            MarkFeePaid(bidSectionID, user.Companyid);
            BridaLin.Common.Utility.IOHelper.DeleteDirectory(SectionFolder(bidSectionID));
            Open(loginId, messages, (hone, list) =>
            {
                ClickEnter(list, bidSectionID);
                if (!workspace)
                {
                    Field<Panel>(hone, "pnlContent").Controls.OfType<ucMain>().ToList().ForEach(main => main.Visible = false);
                }
                act(hone);
            }, decline);
        }

        public static void AnswerMessages(List<string> messages, Func<string, bool> decline = null)
        {
            Ui.When(Ui.IsMessageBox, box =>
            {
                string message = Ui.MessageOf(box);
                messages.Add(message);
                AnswerMessages(messages, decline);
                List<Button> buttons = box.Controls.OfType<Button>().ToList();
                (decline != null && decline(message) ? buttons.Single(b => b.Text == "Cancel") : buttons.First()).PerformClick();
            });
        }

        public static List<TenderViewModel> Rows(ucTenderProject list)
        {
            return Field<GridControl>(list, "gridControl1").DataSource as List<TenderViewModel>;
        }

        /// <summary>
        /// Clicks the "进入项目" link of a section's row, as the mouse does.
        /// </summary>
        public static void ClickEnter(ucTenderProject list, string bidSectionID)
        {
            ClickCell(Field<GridControl>(list, "gridControl1"), Rows(list).FindIndex(r => r.BidSectionID == bidSectionID), Field<GridColumn>(list, "bgcSelect"));
        }

        /// <summary>
        /// Clicks a grid cell with the mouse.
        /// </summary>
        public static void ClickCell(GridControl grid, int row, GridColumn column)
        {
            Rectangle cell = (Rectangle)typeof(GridView).GetMethod("CellBounds", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid.MainView, new object[] { row, column });
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            Call(grid, typeof(Control), "OnMouseDown", click);
            Call(grid, typeof(Control), "OnMouseClick", click);
        }

        public static void Search(ucTenderProject list, string text)
        {
            Field<DevExpress.XtraEditors.TextEdit>(list, "txtSearch").Text = text;
            Call(list, typeof(ucTenderProject), "btnQuery_Click", null, EventArgs.Empty);
        }

        public static string SectionFolder(string bidSectionID)
        {
            return Path.Combine(GlobalVariableEx.DocumentTemp, bidSectionID);
        }

        public static void MarkFeePaid(string bidSectionID, string companyId)
        {
            Section s = TestEnvironment.Server.Store.Section(bidSectionID);
            TestEnvironment.Server.Store.PaidFees.Add(new PlatformFeeModel { BidSectionID = bidSectionID, CompanyId = companyId, IndentType = int.Parse(s.IsPrePart) });
        }
    }
}
