// Stand-in for the bidding platform's server: a small HTTP server on 127.0.0.1.
// It answers the program's service calls (POST /api/{Interface}/{Method}, the JSON array of the
// arguments as body) from real classes over an in-memory store seeded from data/, echoes the
// caller's address (GET /ip), serves UpdateList.xml and the tender packages (GET /files/tender/{id}),
// receives the bidders' files (POST /files/upload/{project}/{company}?name=) and keeps the remote
// logs it is sent.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using BridaLin.Model;
using BridaLin.ViewModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BidMaker.Server
{
    public class ServerHost : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, object> services = new Dictionary<string, object>();
        private Thread thread;

        public ServerHost(int port, string dataDir)
        {
            Port = port;
            Store = new Store(dataDir);
            Synchronous = new SynchronousService(Store);
            TenderFiles = new TenderFileBLL(Store, Synchronous);
            Register(new CommonBLL());
            Register(new SystemConfigBLL(Store, BaseAddress + "/files"));
            Register(TenderFiles);
            Register(new MaterialListBLL(Store));
            Register(new BidFileKeysBLL(Store));
            Register(new BidderSigninOpenDataBLL(Store));
            Register(new LoginExBLL(Store));
            Register(new MemberLevelBLL(Store));
            services["Synchronous"] = Synchronous;
            listener.Prefixes.Add(BaseAddress + "/");
        }

        public int Port { get; private set; }

        public Store Store { get; private set; }

        public SynchronousService Synchronous { get; private set; }

        public TenderFileBLL TenderFiles { get; private set; }

        public string BaseAddress
        {
            get { return "http://127.0.0.1:" + Port; }
        }

        /// <summary>
        /// Serves every IBLL interface that the object implements, under the interface's name.
        /// </summary>
        public void Register(object service)
        {
            foreach (Type contract in service.GetType().GetInterfaces())
            {
                services[contract.Name] = service;
            }
        }

        public void Start()
        {
            listener.Start();
            thread = new Thread(Listen) { IsBackground = true };
            thread.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                string path = context.Request.Url.AbsolutePath.Trim('/');
                byte[] raw;
                using (MemoryStream buffer = new MemoryStream())
                {
                    context.Request.InputStream.CopyTo(buffer);
                    raw = buffer.ToArray();
                }
                string body = Encoding.UTF8.GetString(raw);
                string[] parts = path.Split('/');
                if (path == "ip")
                {
                    Write(response, context.Request.RemoteEndPoint.Address.ToString(), Encoding.UTF8);
                }
                else if (path.Equals("UpdateList.xml", StringComparison.OrdinalIgnoreCase))
                {
                    Write(response, File.ReadAllText(Store.DataFile("UpdateList.xml"), Encoding.UTF8), Encoding.GetEncoding("gb2312"));
                }
                else if (path == "api/Log/RemoteLogs")
                {
                    Store.Logs.Add(JsonConvert.DeserializeObject<LogVM>(body));
                    Write(response, "true", Encoding.UTF8);
                }
                else if (parts.Length == 3 && parts[0] == "api" && services.ContainsKey(parts[1]))
                {
                    Write(response, Invoke(services[parts[1]], parts[2], body), Encoding.UTF8);
                }
                else if (parts.Length == 4 && parts[0] == "files" && parts[1] == "upload")
                {
                    Write(response, JsonConvert.SerializeObject(Receive(parts[2], parts[3], context.Request.QueryString["name"], raw)), Encoding.UTF8);
                }
                else if (parts.Length == 3 && parts[0] == "files" && parts[1] == "tender")
                {
                    byte[] package = TenderFiles.Package(parts[2]);
                    if (package == null)
                    {
                        response.StatusCode = 404;
                    }
                    else
                    {
                        response.ContentLength64 = package.Length;
                        response.OutputStream.Write(package, 0, package.Length);
                    }
                }
                else if (path == "test/PlatformFeePaid")
                {
                    // Only a test (or a try by hand) marks a fee paid; the program never calls this.
                    Store.PaidFees.Add(JsonConvert.DeserializeObject<PlatformFeeModel>(body));
                    Write(response, "true", Encoding.UTF8);
                }
                else if (path == "test/MoveOpening")
                {
                    // Only a test (or a try by hand) moves a section's deadline and opening time
                    // (minutes from the server's start), so that the opening can follow an upload.
                    Section moved = JsonConvert.DeserializeObject<Section>(body);
                    Section section = Store.Section(moved.BidSectionID);
                    section.SubmitEndMinutes = moved.SubmitEndMinutes;
                    section.OpenMinutes = moved.OpenMinutes;
                    Write(response, "true", Encoding.UTF8);
                }
                else if (path == "test/TenderFileChanged")
                {
                    // A test (or a try by hand) changes a section's tender file: {"BidSectionID":..,"NewTenderFileChangeId":..}.
                    JObject change = JObject.Parse(body);
                    Section section = Store.Section((string)change["BidSectionID"]);
                    if (section == null)
                    {
                        response.StatusCode = 404;
                    }
                    else
                    {
                        section.NewTenderFileChangeId = (string)change["NewTenderFileChangeId"] ?? Guid.NewGuid().ToString();
                        Write(response, "true", Encoding.UTF8);
                    }
                }
                else
                {
                    response.StatusCode = 404;
                }
            }
            catch (Exception ex)
            {
                response.StatusCode = 500;
                Write(response, (ex.InnerException ?? ex).Message, Encoding.UTF8);
            }
            finally
            {
                response.Close();
            }
        }

        /// <summary>
        /// Keeps a file a bidder sent and answers where the platform holds it.
        /// </summary>
        private object Receive(string tendProjectId, string companyId, string name, byte[] content)
        {
            string attID = Guid.NewGuid().ToString();
            string attPath = string.Join("/", "bidfiles", tendProjectId, companyId, attID, name);
            lock (Store)
            {
                Store.ReceivedFiles[attPath] = content;
            }
            return new { AttID = attID, FileName = name, AttPath = attPath };
        }

        private static string Invoke(object service, string methodName, string body)
        {
            JArray args = string.IsNullOrEmpty(body) ? new JArray() : JArray.Parse(body);
            MethodInfo method = service.GetType().GetMethods().First(m => m.Name == methodName && m.GetParameters().Length == args.Count);
            object[] values = method.GetParameters().Select((p, i) => args[i].ToObject(p.ParameterType)).ToArray();
            try
            {
                return JsonConvert.SerializeObject(method.Invoke(service, values));
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        private static void Write(HttpListenerResponse response, string text, Encoding encoding)
        {
            byte[] bytes = encoding.GetBytes(text);
            response.ContentEncoding = encoding;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
