/*
 * Builds the Autofac container by scanning this assembly for interfaces in namespaces ending in
 * .IBLL. It registers a proxy from HttpServiceProxy.Create for each one and stores the result in
 * ContractMrg.Container. RunAutofac must run before anything resolves from that container.
 */
using System.Linq;
using Autofac;
using BridaLin.Proxy.Utility;

namespace BridaLin.Infrastructure.Utility
{
    /// <summary>
    /// 依赖注入配置：业务接口都由平台服务代理实现
    /// </summary>
    public static class AutofacConfig
    {
        public static void RunAutofac()
        {
            ContainerBuilder builder = new ContainerBuilder();
            var contracts = typeof(AutofacConfig).Assembly.GetTypes()
                .Where(t => t.IsInterface && t.Namespace != null && t.Namespace.EndsWith(".IBLL"));
            foreach (var contract in contracts)
            {
                builder.Register(c => HttpServiceProxy.Create(contract)).As(contract);
            }
            ContractMrg.Container = builder.Build();
        }
    }
}
