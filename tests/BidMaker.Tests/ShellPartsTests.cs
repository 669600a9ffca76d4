/*
 * Tests smaller shell pieces on their own: QuitForm's captions, result and frame painting,
 * ucLeft's reset, the embedded browser's LifeSpanHandler for popups and closing, and the registry
 * lookup CheckOfficeWord uses to find Word. Forms and controls are built inside Ui.Run so they
 * live on a UI thread, and private or protected members are reached through reflection. Registry
 * keys, the global URL list and the browser engine are put back in finally blocks.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.BidMaker.UI;
using BridaLin.Model;
using CefSharp;
using Microsoft.Win32;
using Xunit;

namespace BidMaker.Tests
{
    public class ShellPartsTests
    {
        [Theory]
        [InlineData(ConfirmButtonType.双按钮, "是", "否", true)]
        [InlineData(ConfirmButtonType.单按钮_涉及打包, "确认", "取消", true)]
        [InlineData(ConfirmButtonType.单按钮_涉及保存, "保存", "取消", true)]
        [InlineData(ConfirmButtonType.修改, "修改", "取消", false)]
        [InlineData(ConfirmButtonType.确定, "确定", "取消", false)]
        public void QuitFormButtonsFollowButtonType(ConfirmButtonType type, string first, string second, bool secondShown)
        {
            Ui.Run(() =>
            {
                using (QuitForm form = new QuitForm("系统提示", "确定退出系统？", type))
                {
                    Assert.Equal(first, Ui.Find<Button>(form, "Certain").Text);
                    Assert.Equal(second, Ui.Find<Button>(form, "btnCancel").Text);
                    form.Show();
                    // Visible is read only after Show because in WinForms a child reports Visible
                    // as false while its form is not shown.
                    Assert.Equal(secondShown, Ui.Find<Button>(form, "btnCancel").Visible);
                }
            });
        }

        [Fact]
        public void QuitFormResultIsTrueOnlyAfterFirstButton()
        {
            // Each call builds a fresh dialog, acts on it once it appears, and returns the pair
            // (result, went home).
            Func<Action<QuitForm>, Tuple<bool, bool>> answer = act =>
            {
                bool result = false, wentHome = false;
                Ui.Run(() =>
                {
                    QuitForm form = new QuitForm("系统提示", "确定退出系统？");
                    form.gotoHomePage += () => wentHome = true;
                    Ui.When(f => f == form, f => act(form));
                    form.ShowDialog();
                    result = form.result;
                });
                return Tuple.Create(result, wentHome);
            };

            // Only the first button sets result. The home label leaves result false but raises
            // gotoHomePage, and Cancel does neither.
            Assert.Equal(Tuple.Create(true, false), answer(f => Ui.Find<Button>(f, "Certain").PerformClick()));
            Assert.Equal(Tuple.Create(false, false), answer(f => Ui.Find<Button>(f, "btnCancel").PerformClick()));
            Assert.Equal(Tuple.Create(false, true), answer(f =>
            {
                Label home = Ui.Find<Label>(f, "lblGoHomePage");
                // OnClick is protected on Control, so it is raised through reflection.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(home, new object[] { EventArgs.Empty });
            }));
        }

        [Fact]
        public void QuitFormFrameIsDrawnRoundTheBodyWhateverIsRepainted()
        {
            Ui.Run(() =>
            {
                using (QuitForm form = new QuitForm("系统提示", "确定退出系统？"))
                using (Bitmap bitmap = new Bitmap(320, 166))
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    // The paint handler gets a clip rectangle of (50,50,20,20) that does not reach
                    // the edge. The edge pixel at (0,60) must still take the border colour, while
                    // (50,60) inside the body must not.
                    typeof(QuitForm).GetMethod("pnlForm_Paint", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(form, new object[] { Ui.Find<Panel>(form, "pnlBody"), new PaintEventArgs(graphics, new Rectangle(50, 50, 20, 20)) });
                    Assert.Equal(form.BorderColor.ToArgb(), bitmap.GetPixel(0, 60).ToArgb());
                    Assert.NotEqual(form.BorderColor.ToArgb(), bitmap.GetPixel(50, 60).ToArgb());
                }
            });
        }

        [Fact]
        public void LeftMenuResetKeepsTheDownloadButtonColours()
        {
            Color kept = Color.Empty, after = Color.Black;
            Ui.Run(() =>
            {
                using (ucLeft menu = new ucLeft())
                {
                    // The download label's colour is read after Init with a single menu entry, and
                    // the reset must not change it.
                    menu.Init(OperationMenuType.FileInfo, new ArrayList { new DictionaryEntry("投标函", 1) }, true, true);
                    Label download = Ui.Find<Label>(menu, "lblDownAllFile");
                    kept = download.ForeColor;
                    menu.InitializationState();
                    after = download.ForeColor;
                }
            });
            Assert.Equal(kept, after);
        }

        [Fact]
        public void ListedPopupOpensOutsideEmbeddedBrowser()
        {
            ILifeSpanHandler handler = new LifeSpanHandler();
            int x = 0, y = 0, width = 800, height = 600;
            // An address the system can open here: a program file, run by the shell.
            GlobalVariableEx.ListURL.Add("/bin/true");
            try
            {
                // A listed address returns true from OnBeforePopup. Matching is case-sensitive, so
                // the upper-case variant is not listed and returns false.
                Assert.True(handler.OnBeforePopup(null, "http://127.0.0.1/", "/bin/true", ref x, ref y, ref width, ref height));
                Assert.False(handler.OnBeforePopup(null, "http://127.0.0.1/", "/bin/TRUE", ref x, ref y, ref width, ref height));
            }
            finally
            {
                // Removed in finally so the global list is unchanged for other tests.
                GlobalVariableEx.ListURL.Remove("/bin/true");
            }
        }

        [Fact]
        public void ClosingBrowserKeepsEngineRunning()
        {
            // The engine is started for this test only and shut down in finally; OnBeforeClose
            // must leave it initialized.
            Cef.Initialize(new CefSettings());
            try
            {
                ((ILifeSpanHandler)new LifeSpanHandler()).OnBeforeClose(new Browser());
                Assert.True(Cef.IsInitialized);
            }
            finally
            {
                Cef.Shutdown();
            }
        }

        /// <summary>
        /// Supplies only an address and an empty Dispose, which is enough for OnBeforeClose here.
        /// </summary>
        private class Browser : IWebBrowser
        {
            public string Address => "about:blank";

            public void Dispose()
            {
            }
        }

        [Fact]
        public void WordFoundOnlyWhenMostRecentProgramOfBothExtensionsIsKnown()
        {
            const string exts = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\FileExts\";
            // Writes an OpenWithList where value a is notepad.exe and value b is the given
            // program. MRUList orders those letters from most recent, so "ba" makes b the most
            // recent.
            Action<string, string, string> openWith = (ext, mru, program) =>
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(exts + ext + @"\OpenWithList"))
                {
                    key.SetValue("MRUList", mru);
                    key.SetValue("a", "notepad.exe");
                    key.SetValue("b", program);
                }
            };
            try
            {
                // With neither extension's key present, Word is not found.
                Assert.False(CheckOfficeWord.IsExistWord());

                openWith(".doc", "ba", "WINWORD.EXE");
                // .doc alone, with Word most recent, is not enough while .docx has no entry.
                Assert.False(CheckOfficeWord.IsExistWord());

                // With "ab", value a, notepad.exe, is the most recent for .docx, and wps.exe is
                // second.
                openWith(".docx", "ab", "wps.exe");
                // .docx opens with notepad.exe most recently; .doc with winword.exe is enough.
                Assert.True(CheckOfficeWord.IsExistWord());
            }
            finally
            {
                // Passing false means a missing key does not throw, so cleanup also works when the
                // test stopped early.
                Registry.CurrentUser.DeleteSubKeyTree(exts + ".doc", false);
                Registry.CurrentUser.DeleteSubKeyTree(exts + ".docx", false);
            }
        }
    }
}
