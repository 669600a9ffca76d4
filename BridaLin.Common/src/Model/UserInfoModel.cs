/*
 * Holds the logged-in user's identity and account fields; ConnectionDto carries one when the
 * platform web page launches the tool, and every field is a plain string with no checks.
 */
namespace BridaLin.Model
{
    /// <summary>
    /// 登录用户信息
    /// </summary>
    public class UserInfoModel
    {
        public string Companyid { get; set; }
        public string Department { get; set; }
        public string EnterpriseID { get; set; }
        public string LoginId { get; set; }
        public string LoginType { get; set; }
        public string Memo { get; set; }
        public string NodeAuthority { get; set; }
        public string UserCode { get; set; }
        public string UserCompany { get; set; }
        public string UserGroup { get; set; }
        public string UserId { get; set; }
        public string UserName { get; set; }
        public string UserPwd { get; set; }
    }
}
