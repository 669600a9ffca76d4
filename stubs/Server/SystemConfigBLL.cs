/*
 * Answers config lookups from the store by enterprise, module and key; only FTP_AliYun yields the
 * files address.
 */
using System.Linq;
using BridaLin.IBLL;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;

namespace BidMaker.Server
{
    public class SystemConfigBLL : ISystemConfigBLL
    {
        private readonly Store store;
        private readonly string filesAddress;

        public SystemConfigBLL(Store store, string filesAddress)
        {
            this.store = store;
            this.filesAddress = filesAddress;
        }

        public SystemConfigVM GetSystemEncryptKey(SystemConfigDto dto)
        {
            var config = store.Configs.FirstOrDefault(c => c.EnterpriseID == dto.EnterpriseID && c.Modular == dto.Modular && c.KeyValue == dto.KeyValue);
            return config == null ? null : new SystemConfigVM { Parameter = config.Parameter };
        }

        public SystemConfigVM GetVMByName(string name)
        {
            return name == "FTP_AliYun" ? new SystemConfigVM { Parameter = filesAddress } : null;
        }
    }
}
