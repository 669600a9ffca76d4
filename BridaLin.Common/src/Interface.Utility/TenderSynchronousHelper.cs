/*
 * Client wrappers that reach the platform through ServiceClient.Post. Each names the remote method
 * by string under the Synchronous service and passes its arguments in order.
 * TenderSynchronousHelper holds the static project calls and the shared service name.
 * SynchronousHelper, reached through its single Instace, covers fee status, file checks and
 * decryption. No wrapper catches anything, so an exception from Post passes straight to the
 * caller.
 */
using System.Collections.Generic;
using BridaLin.Model;
using BridaLin.Model.Synchronous;
using BridaLin.Proxy.Utility;
using BridaLin.QueryDTO;
using BridaLin.ViewModel;
using VELTATEC.Model.Synchronous;

namespace BridaLin.Interface.Utility
{
    /// <summary>
    /// 与平台同步招标项目数据
    /// </summary>
    public static class TenderSynchronousHelper
    {
        /// <summary>
        /// Every call in this file uses this service name, so changing it reroutes all of them at
        /// once.
        /// </summary>
        public const string Service = "Synchronous";

        /// <summary>
        /// 投标人已报名项目的一页（pageIndex从1开始），totalNum为总数
        /// </summary>
        public static List<TenderViewModel> GetApplyTendProjectList(string companyId, string queryType, string content, int pageSize, int pageIndex, ref int totalNum, string departmentId)
        {
            // totalNum is not sent, and departmentId goes after pageIndex. With pages counted from
            // 1, pageSize 20 and pageIndex 2 ask for rows 21 to 40.
            PageResult<TenderViewModel> page = ServiceClient.Post<PageResult<TenderViewModel>>(Service, "GetApplyTendProjectList", companyId, queryType, content, pageSize, pageIndex, departmentId);
            // The total is written back before the rows are returned, so one request fills both.
            totalNum = page.TotalNum;
            return page.Data;
        }

        /// <summary>
        /// 标段信息
        /// </summary>
        public static ToolBidSectionInfoDto GetBidSectionInfo(TenderViewModel project)
        {
            // Only the project's BidSectionID is sent; its other fields play no part.
            return ServiceClient.Post<ToolBidSectionInfoDto>(Service, "GetBidSectionInfo", project.BidSectionID);
        }

        /// <summary>
        /// 向平台登记投标人递交的文件
        /// </summary>
        public static bool AddBidFile(string bidSectionID, string isPrePart, string attID, string companyId)
        {
            // isPrePart is passed as a string, unchanged.
            return ServiceClient.Post<bool>(Service, "AddBidFile", bidSectionID, isPrePart, attID, companyId);
        }

        /// <summary>
        /// 向平台撤回投标人递交的文件
        /// </summary>
        public static bool RevertBidFile(string bidSectionID, string isPrePart, string companyId)
        {
            // Unlike AddBidFile, no attachment ID is sent. The withdrawal is named only by
            // section, part flag and company.
            return ServiceClient.Post<bool>(Service, "RevertBidFile", bidSectionID, isPrePart, companyId);
        }

        /// <summary>
        /// 意见反馈：返回平台的XML应答（operDesc为结果说明）
        /// </summary>
        public static string SetOpinionCollect(OpinionCollectDto dto)
        {
            // The reply comes back as raw text, so the caller must parse it to read operDesc.
            return ServiceClient.Post<string>(Service, "SetOpinionCollect", dto);
        }
    }

    /// <summary>
    /// 分页结果
    /// </summary>
    public class PageResult<T>
    {
        public List<T> Data { get; set; }

        public int TotalNum { get; set; }
    }

    /// <summary>
    /// 平台服务费
    /// </summary>
    public class SynchronousHelper
    {
        /// <summary>
        /// The runtime runs this initializer once, so every caller of Instace shares the same
        /// object.
        /// </summary>
        private static readonly SynchronousHelper instance = new SynchronousHelper();

        public static SynchronousHelper Instace
        {
            get { return instance; }
        }

        /// <summary>
        /// 平台服务费是否已支付
        /// </summary>
        public bool QueryPlatformFeePayStatus(PlatformFeeModel model)
        {
            // frmPay treats a false result and a thrown exception the same way, as unpaid.
            return ServiceClient.Post<bool>(TenderSynchronousHelper.Service, "QueryPlatformFeePayStatus", model);
        }

        /// <summary>
        /// 校验平台收到的文件与本地文件的大小和MD5
        /// </summary>
        public FileCheckReturn FileCheckService(FileCheckDto dto)
        {
            // The local size and MD5 travel with the section and path. Success and any message
            // come back in FileCheckReturn.
            return ServiceClient.Post<FileCheckReturn>(TenderSynchronousHelper.Service, "FileCheckService", dto);
        }

        /// <summary>
        /// 模拟解密：平台用投标人密钥解密已递交的文件
        /// </summary>
        public ReturnDto PreDecryptBidFile(BidFileKeysVM dto)
        {
            // PreDecryptBidFile and DecryptBidFile post the same key model and differ only in the
            // remote method named.
            return ServiceClient.Post<ReturnDto>(TenderSynchronousHelper.Service, "PreDecryptBidFile", dto);
        }

        /// <summary>
        /// 开标解密：平台用投标人密钥解密已递交的该阶段文件并记录解密结果
        /// </summary>
        public ReturnDto DecryptBidFile(BidFileKeysVM dto)
        {
            return ServiceClient.Post<ReturnDto>(TenderSynchronousHelper.Service, "DecryptBidFile", dto);
        }
    }
}
