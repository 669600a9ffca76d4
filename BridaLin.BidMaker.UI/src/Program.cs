/*
 * Starts the tool as a single, elevated instance. A named mutex stops a second copy, and a launch
 * without administrator rights relaunches itself with the runas verb. An administrator launch
 * checks that the network is reachable and that the update manifest is current. It then swaps in
 * any staged helper executables, builds the logged-in user from an optional Base64 JSON argument,
 * registers COM components, starts the embedded browser and runs the home form. UI and non-UI
 * exceptions are sent to the remote log, and CEF is shut down on exit or on a fatal exception.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using BridaLin.Base.Utility;
using BridaLin.Common.Utility;
using BridaLin.IBLL;
using BridaLin.Infrastructure.Utility;
using BridaLin.Model;
using BridaLin.QueryDTO;
using BridaLin.ServiceLib.Utility;
using BridaLin.ViewModel;
using BridaLin.Word.Utility;

namespace BridaLin.BidMaker.UI
{
    static class Program
    {
        public static bool IsSaved = false;

        public static bool IsEdit = false;

        /// <summary>
        /// 导入按钮默认可用
        /// </summary>
        public static bool IsImportEditable = true;

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            bool createdNew;
            // The mutex is created already owned and is keyed on the product name. createdNew is
            // false only when another running process already holds a mutex with that name.
            System.Threading.Mutex mutex = new System.Threading.Mutex(true, Application.ProductName, out createdNew);
            if (!createdNew)
            {
                MessageBox.Show(null, "软件已运行，不能重复开启", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // No message loop runs yet, so the return below is what actually leaves Main. None
                // of the setup steps run for the second copy.
                Application.Exit();

                return;
            }

            // Runs before any form is built, so forms created later can rely on the container
            // already being configured.
            AutofacConfig.RunAutofac();

            // Both calls have to come before the first window is created, because WinForms throws
            // if compatible text rendering is changed after that.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            //设置应用程序处理异常方式：ThreadException处理
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            //处理非UI线程异常
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            // On a normal exit this handler shuts down CEF, which RegeditDll may have started.
            Application.ApplicationExit += Application_ApplicationExit;
            try
            {
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("zh-CN");

                // Everything below runs only for an administrator, because the later steps
                // overwrite executables in the program folder, register COM components and may run
                // an installer.
                WindowsIdentity identity = WindowsIdentity.GetCurrent();
                WindowsPrincipal principal = new WindowsPrincipal(identity);
                if (principal.IsInRole(WindowsBuiltInRole.Administrator))
                {
                    // The network counts as unavailable only when both public-IP lookups come back
                    // empty. Either one succeeding is enough to continue.
                    if (GetSystemInfo.GetOutIP() == "" && GetSystemInfo.GetOutIPEx() == "")
                    {
                        MessageBoxWin.ShowTip("网络异常！请检查网络！", ConfirmButtonType.OK);
                        Application.Exit();
                        return;
                    }
                    // CheckUpdate also returns false when the local config cannot be read or the
                    // server manifest cannot be fetched. Every one of those cases stops startup
                    // here.
                    if (!CheckUpdate())
                    {
                        MessageBoxWin.ShowTip("当前版本不是最新程序,请重新打开应用程序！", ConfirmButtonType.OK);
                        Application.Exit();
                        return;
                    }
                    // Applies a staged update: AutoUpdate_New.exe is copied over AutoUpdate.exe
                    // and then deleted. Any running process with that name is killed first so the
                    // target file is not locked, but only when the old file exists.
                    string filePath = System.AppDomain.CurrentDomain.BaseDirectory + "\\AutoUpdate_New.exe";
                    if (System.IO.File.Exists(filePath))
                    {
                        if (System.IO.File.Exists(filePath.Replace("_New.exe", ".exe")))
                        {
                            System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName("AutoUpdate");
                            foreach (var item in processes)
                            {
                                item.Kill();
                            }
                        }
                        System.IO.File.Copy(filePath, filePath.Replace("_New.exe", ".exe"), true);
                        System.IO.File.Delete(filePath);
                    }
                    // Applies the same staged-file swap to the second helper executable.
                    filePath = System.AppDomain.CurrentDomain.BaseDirectory + "\\valberix_New.exe";
                    if (System.IO.File.Exists(filePath))
                    {
                        if (System.IO.File.Exists(filePath.Replace("_New.exe", ".exe")))
                        {
                            System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName("valberix");
                            foreach (var item in processes)
                            {
                                item.Kill();
                            }
                        }
                        System.IO.File.Copy(filePath, filePath.Replace("_New.exe", ".exe"), true);
                        System.IO.File.Delete(filePath);
                    }
                    // Only the first argument is read. A leading scheme prefix is removed, the
                    // rest is Base64-decoded to JSON and the JSON is deserialized into
                    // ConnectionDto. A payload that fails to decode or parse ends in the outer
                    // catch and is only logged.
                    if (args != null && args.Length > 0)
                    {
                        var jsondata = args[0];
                        if (jsondata.ToLower().Contains("youzcbidtool:"))
                        {
                            jsondata = jsondata.Replace("youzcbidtool:", "");
                        }
                        jsondata = jsondata.FromBase64String();
                        ConnectionDto dto = Newtonsoft.Json.JsonConvert.DeserializeObject<ConnectionDto>(jsondata);
                        var resultUser = dto.userinfo;
                        // A payload without userinfo makes Main return here, so the home form is
                        // never shown.
                        if (resultUser == null)
                            return;

                        // EnterpriseID is filled from Companyid as well. The one instance is
                        // stored in both global user slots, so both slots refer to the same
                        // object.
                        UserInfoModel user = new UserInfoModel();
                        user.Companyid = resultUser.Companyid;
                        user.EnterpriseID = resultUser.Companyid;
                        user.LoginId = resultUser.LoginId;
                        user.LoginType = resultUser.LoginType;
                        user.Memo = resultUser.Memo;
                        user.NodeAuthority = resultUser.NodeAuthority;
                        user.UserCode = resultUser.UserCode;
                        user.UserCompany = resultUser.UserCompany;
                        user.UserGroup = resultUser.UserGroup;
                        user.UserId = resultUser.UserId;
                        user.UserName = resultUser.UserName;
                        user.UserPwd = resultUser.UserPwd;

                        GlobalVariable.User = user;
                        GlobalVariableEx.CurrentUser = user;
                    }
                    // Must run before the home form is created, because CEF is initialized inside
                    // RegeditDll.
                    RegeditDll();
                    // A default service address is set first and replaced by GlobalInI.ToolAzure
                    // only when GlobalInI.ToolTest is "1".
                    BridaLin.ServiceLib.Utility.ServiceConfig.ToolAzureAddr = "http://203.0.113.10:44444";
                    GlobalInI.ProxyModeDefault = "Api";
                    if (BridaLin.Common.Utility.GlobalInI.ToolTest == "1")
                    {
                        BridaLin.ServiceLib.Utility.ServiceConfig.ToolAzureAddr = BridaLin.Common.Utility.GlobalInI.ToolAzure;
                    }
                    // Blocks until the home form closes.
                    Application.Run(new frmHone());
                }
                else
                {
                    // Relaunches the same executable with the runas verb, which asks for
                    // elevation, and passes the arguments joined by spaces. If the user declines
                    // the prompt, Process.Start throws and the catch logs the error.
                    ProcessStartInfo startInfo = new ProcessStartInfo();
                    startInfo.FileName = Application.ExecutablePath;
                    startInfo.Arguments = string.Join(" ", args);
                    startInfo.Verb = "runas";
                    Process.Start(startInfo);
                    Application.Exit();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the startup steps or from constructing the home form are only
                // logged, and then Main returns.
                CSharp.Common.LogManager.Instance.Log(ex);
            }
            // Keeps the mutex reachable until Main ends. Without this call the collector could
            // finalize it while the form is running, and a second instance could then start.
            GC.KeepAlive(mutex);
        }

        /// <summary>
        /// Reads the local version and the updater URL from UpdateList.xml in the startup folder.
        /// Any read failure shows an error and returns false; otherwise the comparison is delegated
        /// to IsLastVersionApplication.
        /// </summary>
        public static bool CheckUpdate()
        {
            XmlFiles xmlFile;
            string xmlName = System.IO.Path.Combine(Application.StartupPath, "UpdateList.xml");

            string localVersion = string.Empty;
            string updateAddress = string.Empty;

            try
            {
                xmlFile = new XmlFiles(xmlName);

                localVersion = xmlFile.GetNodeValue("//Application//Version");
                updateAddress = xmlFile.GetNodeValue("//Updater//Url");
            }
            catch
            {
                MessageBox.Show("自动更新配置文件出错!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return IsLastVersionApplication(localVersion, updateAddress);
        }

        /// <summary>
        /// 判断是否为最新程序
        /// </summary>
        /// <param name="currentVersion"></param>
        /// <param name="UrlAddr"></param>
        /// <returns></returns>
        public static bool IsLastVersionApplication(string currentVersion, string UrlAddr)
        {
            // Downloads UpdateList.xml from UrlAddr and requires its entry point to contain a
            // fixed name. It keeps the Ver attribute of each AutoUpdater/Versions node that is
            // above Application/Version (all of them when that value is empty) and takes the
            // highest. The result is true only when currentVersion equals that string exactly.
            // Example: Application/Version 2.0.0 with Ver values 1.9, 2.1.0 and 2.2.0 keeps 2.1.0
            // and 2.2.0, so the local version must be exactly "2.2.0". When no Ver is higher, the
            // result is null and the method returns false.
            bool isLatest;
            try
            {
                string serverListXml = string.Empty;
                using (System.Net.WebClient wc = new System.Net.WebClient())
                {
                    // The manifest text is decoded as GB2312.
                    wc.Encoding = System.Text.Encoding.GetEncoding("gb2312");
                    string url = UrlAddr + "/UpdateList.xml";
                    serverListXml = wc.DownloadString(url);
                }

                XmlFiles serverList = new XmlFiles();
                serverList.LoadXMLString(serverListXml);
                string serverName = serverList.GetNodeValue("//Application//EntryPoint");
                // A manifest whose entry point lacks the fixed name is reported as not latest.
                if (!serverName.Contains("投标工具"))
                {
                    return false;
                }
                else
                {
                    List<string> lstVersion = new List<string>();
                    var xNodes = serverList.GetNodeList("AutoUpdater/Versions");
                    string maxVersion = serverList.GetNodeValue("AutoUpdater/Application/Version");
                    for (int i = 0; i < xNodes.Count; i++)
                    {
                        string nodeVersion = xNodes.Item(i).Attributes["Ver"].Value.Trim();
                        if (string.IsNullOrEmpty(maxVersion) || new Version(nodeVersion).CompareTo(new Version(maxVersion)) > 0)
                        {
                            lstVersion.Add(nodeVersion);
                        }
                    }
                    string version = lstVersion.OrderByDescending(l => new Version(l)).FirstOrDefault();
                    if (currentVersion == version)
                    {
                        isLatest = true;
                    }
                    else
                    {
                        isLatest = false;
                    }
                }
            }
            catch(Exception ex)
            {
                LogHelper.WriteException(ex);
                // Any failure, such as a network error, a missing Ver attribute or a version
                // string that does not parse, is logged and counts as not latest.
                isLatest = false;
            }
            return isLatest;
        }

        /// <summary>
        /// 关闭应用程序事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        static void Application_ApplicationExit(object sender, EventArgs e)
        {
            try
            {
                // Errors during CEF shutdown are swallowed so that the exit can finish.
                CefSharp.Cef.Shutdown();
            }
            catch { }
        }

        /// <summary>
        /// 程序未处理异常
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Shuts CEF down first and then posts the exception's text, tagged with the app name,
            // to the remote log.
            CefSharp.Cef.Shutdown();

            LogVM logs = new LogVM();
            logs.Message = Convert.ToString(e.ExceptionObject);
            logs.AppName = "BridaLin.BidMaker.UI";
            LogHelper.RemoteLogs(logs);
        }

        /// <summary>
        /// 程序线程异常
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // Because this handler is attached, exceptions on the UI thread come here instead of
            // showing the default WinForms error dialog, and the application keeps running after
            // they are logged.
            LogVM logs = new LogVM();
            logs.Message = Convert.ToString(e.Exception);
            logs.AppName = "BridaLin.BidMaker.UI";
            LogHelper.RemoteLogs(logs);
        }

        /// <summary>
        /// Registers two COM components only when their class IDs are missing, and registers a
        /// third OCX on every start. If the runtime check fails and the bundled installer exists,
        /// it tells the user, runs the installer minimized and waits for it to finish. CEF is
        /// initialized only if the runtime is present after that step. Any failure is logged and
        /// startup continues.
        /// </summary>
        private static void RegeditDll()
        {
            try
            {
                if (!COMUtils.IsRegistered("00460182-9E5E-11d5-B7C8-B8269041DD57"))
                {
                    COMUtils.Register(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dsoframer.ocx"));
                }

                COMUtils.Register(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HWPostil.ocx"));
                if (!COMUtils.IsRegistered("59311870-843D-402E-AFE0-318E95C48B72"))
                    COMUtils.Register(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CryptoKit.CEBPS.x86.dll"));

                if (!COMUtils.IsHaveVC("5e4b593b-ca3c-429c-bc49-b51cbf46e72a"))
                {
                    string vcFilePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vcredist2013_x86.exe");
                    if (File.Exists(vcFilePath))
                    {
                        MessageBoxWin.ShowTip("投标工具有重要更新，请务必安装VC2013组件！", ConfirmButtonType.OK);
                        ProcessStartInfo psi = new ProcessStartInfo();
                        psi.FileName = vcFilePath;
                        psi.Arguments = "";
                        psi.WindowStyle = ProcessWindowStyle.Minimized;

                        //启动
                        Process proc = Process.Start(psi);

                        //等待结束
                        proc.WaitForExit();
                        // Pauses briefly after the installer exits, before the presence check
                        // below runs again.
                        Thread.Sleep(800);
                    }
                }

                // Checked again so that CEF starts only if the runtime was already present or the
                // installer succeeded.
                if (COMUtils.IsHaveVC("5e4b593b-ca3c-429c-bc49-b51cbf46e72a"))
                {
                    CefExample.InitCEF();
                }
            }
            catch (Exception ex)
            {
                BridaLin.Common.Utility.LogHelper.WriteException(ex);
            }
        }
    }
}
