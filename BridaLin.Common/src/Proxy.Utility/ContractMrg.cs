/*
 * Service access for the client. Interfaces are resolved from an Autofac container, and platform
 * calls go out as JSON over HTTP POST. ServiceClient builds the URL from
 * ServiceConfig.ToolAzureAddr plus service and method names, posts the argument array and
 * deserializes the reply into the requested type. HttpServiceProxy turns any call on a contract
 * interface into such a post, using the interface name as the service.
 */
using System;
using System.Net;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text;
using Autofac;
using BridaLin.ServiceLib.Utility;
using Newtonsoft.Json;

namespace BridaLin.Proxy.Utility
{
    /// <summary>
    /// 连接方式
    /// </summary>
    public enum EnumConnectMode
    {
        Server = 0,
        InvokeSC = 1,
        Business = 2,
        SingleConnect = 3,
        TcpIp = 4,
        ModelBLL = 5,
        BLL = 6,
        Remote = 7
    }

    /// <summary>
    /// 服务代理
    /// </summary>
    public static class ContractMrg
    {
        /// <summary>
        /// Must be assigned before any CreateProxy call, because resolving goes straight through
        /// it.
        /// </summary>
        public static IContainer Container { get; set; }

        /// <summary>
        /// 取得接口T的代理；每种连接方式都调用平台服务
        /// </summary>
        public static T CreateProxy<T>(EnumConnectMode mode = EnumConnectMode.Server)
        {
            return Container.Resolve<T>();
        }
    }

    /// <summary>
    /// 平台服务调用：POST {ToolAzureAddr}/api/{服务}/{方法}，参数数组的JSON为请求体，应答为返回值的JSON
    /// </summary>
    public static class ServiceClient
    {
        public static T Post<T>(string service, string method, params object[] args)
        {
            return (T)Post(service, method, typeof(T), args);
        }

        public static object Post(string service, string method, Type resultType, object[] args)
        {
            // TrimEnd avoids a double slash: address "X/" with service "IFoo" and method "Get"
            // gives "X/api/IFoo/Get".
            string url = ServiceConfig.ToolAzureAddr.TrimEnd('/') + "/api/" + service + "/" + method;
            string response;
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                // The whole args array is serialized, so a two-argument call posts a two-element
                // JSON array; an HTTP error status makes UploadString throw a WebException.
                response = client.UploadString(url, JsonConvert.SerializeObject(args));
            }
            // For void methods the reply body is not deserialized and null is returned.
            return resultType == typeof(void) ? null : JsonConvert.DeserializeObject(response, resultType);
        }
    }

    /// <summary>
    /// 把接口调用以JSON提交到 {ToolAzureAddr}/api/{接口}/{方法}，参数数组为请求体，返回值为应答体
    /// </summary>
    public class HttpServiceProxy : RealProxy
    {
        private readonly Type contract;

        public HttpServiceProxy(Type contract) : base(contract)
        {
            this.contract = contract;
        }

        public static object Create(Type contract)
        {
            // The transparent proxy can be cast to the contract interface, and every call on it
            // lands in Invoke.
            return new HttpServiceProxy(contract).GetTransparentProxy();
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            MethodInfo method = (MethodInfo)call.MethodBase;
            try
            {
                // The declared return type drives deserialization; out arguments are passed as
                // null with count 0, so ref and out parameters are not written back.
                object result = ServiceClient.Post(contract.Name, method.Name, method.ReturnType, call.Args);
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
            catch (Exception ex)
            {
                // Wrapping the exception makes it surface at the caller of the interface method,
                // as if that method had thrown.
                return new ReturnMessage(ex, call);
            }
        }
    }
}
