/*
 * Starts the application through its real entry point and checks what happens at startup. The
 * tests cover the main window and signed-in user for a login argument, the embedded browser
 * depending on a registry key, and the gates that stop startup with a message. Start runs
 * Program.Main by reflection inside Ui.Run, with handlers registered beforehand that record and
 * close every message box and that close the main window through the quit confirmation, so Main
 * returns and the collected texts can be read. Afterwards it pumps the remaining messages and
 * releases the single-instance mutex, so the next Start in the same process is not refused as a
 * second instance. Tests that rewrite environment files, keys or settings restore them in finally
 * blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BridaLin.BidMaker.UI;
using Microsoft.Win32;
using Xunit;

namespace BidMaker.Tests
{
    public class StartUpTests
    {
        /// <summary>
        /// Uninstall key under HKEY_LOCAL_MACHINE whose presence the tests tie to the embedded
        /// browser starting; it is created and deleted by the test that needs it.
        /// </summary>
        private const string VC2013 = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{5e4b593b-ca3c-429c-bc49-b51cbf46e72a}";

        /// <summary>
        /// Runs Program.Main as the platform's page starts it; records every message box (and
        /// closes it) and what the main window shows, then quits it through QuitForm's 是.
        /// </summary>
        private static List<string> Start(Action<frmHone> onMainWindow, params string[] args)
        {
            List<string> messages = new List<string>();
            Ui.Run(() =>
            {
                AnswerMessages(messages);
                Ui.When(Ui.IsIdleMainWindow, hone =>
                {
                    // A marker in the same list shows when the main window appeared relative to
                    // the message boxes; a clean start yields exactly this one entry.
                    messages.Add("frmHone");
                    onMainWindow?.Invoke((frmHone)hone);
                    // Registered before Close because closing the main window raises the quit
                    // confirmation, which is answered with its Certain button.
                    Ui.When(f => f is QuitForm, quit => Ui.Find<Button>(quit, "Certain").PerformClick());
                    hone.Close();
                });
                // Main is non-public, so it is looked up by type name and invoked with the given
                // arguments.
                typeof(frmHone).Assembly.GetType("BridaLin.BidMaker.UI.Program")
                    .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { args });
                // Main ends with Application.Exit, which leaves a quit message for this thread,
                // and keeps its single-instance mutex until the process ends.
                Application.DoEvents();
                Mutex running;
                if (Mutex.TryOpenExisting(Application.ProductName, out running))
                {
                    try
                    {
                        // When this thread does not own the mutex, for example because Main
                        // stopped before taking it, ReleaseMutex throws ApplicationException; that
                        // case is ignored and the handle is still disposed.
                        running.ReleaseMutex();
                    }
                    catch (ApplicationException)
                    {
                    }
                    running.Dispose();
                }
            });
            return messages;
        }

        private static void AnswerMessages(List<string> messages)
        {
            Ui.When(Ui.IsMessageBox, box =>
            {
                // Records the box's text before closing it, so the list keeps the order in which
                // the boxes appeared.
                messages.Add(Ui.MessageOf(box));
                // Registers itself again before closing, so every later box in the same run is
                // recorded too.
                AnswerMessages(messages);
                box.Close();
            });
        }

        [Fact]
        public void LoginArgumentStartsMainWindowForSeededUser()
        {
            var server = TestEnvironment.Server;
            string title = null, company = null;
            bool cefStarted = true;
            var messages = Start(hone =>
            {
                title = hone.Text;
                company = Ui.Find<Label>(hone, "lblUser").Text;
                // Read inside the callback because by the time Start returns the browser has been
                // shut down again, as the next test checks.
                cefStarted = CefSharp.Cef.IsInitialized;
            }, TestEnvironment.LoginArgument("bidder01"));

            Assert.Equal(new[] { "frmHone" }, messages);
            Assert.Equal("优质采投标工具", title);
            Assert.Equal("深圳市华建工程有限公司", company);
            Assert.Equal("C0001", GlobalVariableEx.CurrentUser.Companyid);
            // The Word library's global user must be the very object the UI uses as its current
            // user.
            Assert.Same(GlobalVariableEx.CurrentUser, BridaLin.Word.Utility.GlobalVariable.User);
            Assert.Equal(server.BaseAddress, BridaLin.ServiceLib.Utility.ServiceConfig.ToolAzureAddr);
            // Without the VC2013 registry key the embedded browser stays off.
            Assert.False(cefStarted);
        }

        [Fact]
        public void VC2013PresentStartsEmbeddedBrowser()
        {
            TestEnvironment.PointAt(TestEnvironment.Server.BaseAddress);
            // CreateSubKey followed by Close only makes the key exist; it is deleted in finally so
            // later starts run without the browser.
            Registry.LocalMachine.CreateSubKey(VC2013).Close();
            try
            {
                bool cefStarted = false;
                Start(hone => cefStarted = CefSharp.Cef.IsInitialized, TestEnvironment.LoginArgument("bidder02"));
                Assert.True(cefStarted);
                // After the run the application has shut the browser down again.
                Assert.False(CefSharp.Cef.IsInitialized);
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKey(VC2013);
            }
        }

        [Fact]
        public void StartGatesStopWithTheirMessage()
        {
            var server = TestEnvironment.Server;
            string login = TestEnvironment.LoginArgument("bidder01");

            // Holding a mutex under the product name, created owned, makes this start look like a
            // second instance; it is released before the next gate.
            using (Mutex running = new Mutex(true, Application.ProductName))
            {
                Assert.Equal(new[] { "软件已运行，不能重复开启" }, Start(null, login));
                running.ReleaseMutex();
            }

            // Nothing listens on a free port, so the server cannot be reached.
            TestEnvironment.PointAt("http://127.0.0.1:" + TestEnvironment.FreePort());
            Assert.Equal(new[] { "网络异常！请检查网络！" }, Start(null, login));

            TestEnvironment.PointAt(server.BaseAddress, "0.9.0.0");
            Assert.Equal(new[] { "当前版本不是最新程序,请重新打开应用程序！" }, Start(null, login));

            string updateList = Path.Combine(TestEnvironment.BaseDir, "UpdateList.xml");
            string saved = File.ReadAllText(updateList);
            // Without the local update list, startup reports the configuration error and then
            // still ends with the version message; the file is written back in finally.
            File.Delete(updateList);
            try
            {
                Assert.Equal(new[] { "自动更新配置文件出错!", "当前版本不是最新程序,请重新打开应用程序！" }, Start(null, login));
            }
            finally
            {
                File.WriteAllText(updateList, saved);
            }
        }

        [Fact]
        public void UpdateVersionsAreComparedAsNumbers()
        {
            var server = TestEnvironment.Server;
            string list = server.Store.DataFile("UpdateList.xml");
            string saved = File.ReadAllText(list);
            File.WriteAllText(list, saved.Replace("0.9.0.0", "1.9.0.0").Replace("\"1.0.0.0\"", "\"1.10.0.0\""));
            try
            {
                TestEnvironment.PointAt(server.BaseAddress, "1.10.0.0");
                Assert.Equal(new[] { "frmHone" }, Start(null, TestEnvironment.LoginArgument("bidder01")));
            }
            finally
            {
                File.WriteAllText(list, saved);
                // Points the client back at the server with no version argument for the tests that
                // follow.
                TestEnvironment.PointAt(server.BaseAddress);
            }
        }

        [Fact]
        public void UiThreadCrashKeepsEmbeddedBrowser()
        {
            var server = TestEnvironment.Server;
            CefSharp.Cef.Initialize(new CefSharp.CefSettings());
            try
            {
                // The handler is private and static; it is called directly with a null sender and
                // a wrapped exception to simulate an unhandled UI-thread exception.
                typeof(frmHone).Assembly.GetType("BridaLin.BidMaker.UI.Program")
                    .GetMethod("Application_ThreadException", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { null, new ThreadExceptionEventArgs(new InvalidOperationException("crash")) });
                Assert.True(CefSharp.Cef.IsInitialized);
            }
            finally
            {
                // Shut down in finally so the browser is not left initialized for later tests that
                // expect it to be off.
                CefSharp.Cef.Shutdown();
            }
        }

        [Fact]
        public void CrashesAreLoggedRemotelyAndLocally()
        {
            var server = TestEnvironment.Server;
            string marker = "crash-" + Guid.NewGuid();
            Start(hone =>
            {
                PaintEventHandler crash = null;
                crash = (s, e) =>
                {
                    // Detaches before throwing so only the first paint throws; later repaints go
                    // through normally and Start can still close the window.
                    hone.Paint -= crash;
                    throw new InvalidOperationException(marker);
                };
                hone.Paint += crash;
                // Invalidate queues the paint that runs the throwing handler.
                hone.Invalidate();
            }, TestEnvironment.LoginArgument("bidder01"));
            // The crash must reach the server's log store under the application's name, identified
            // by the unique marker.
            Assert.Contains(server.Store.Logs.ToList(), l => l.AppName == "BridaLin.BidMaker.UI" && l.Message.Contains(marker));

            string logFile = Path.Combine(TestEnvironment.BaseDir, "Log", DateTime.Now.ToString("yyyyMMdd") + ".log");
            // Splitting on "FormatException" gives one more piece than there are occurrences: a
            // file with 2 occurrences splits into 3, and a missing file counts as 1, meaning none.
            int before = File.Exists(logFile) ? File.ReadAllText(logFile).Split(new[] { "FormatException" }, StringSplitOptions.None).Length : 1;
            // An argument whose payload is not valid Base64 must fail without any message box and
            // add exactly one FormatException to today's local log.
            Assert.Empty(Start(null, "youzcbidtool:not*base64"));
            Assert.Equal(before + 1, File.ReadAllText(logFile).Split(new[] { "FormatException" }, StringSplitOptions.None).Length);
        }
    }
}
