/*
 * Holds the certificate's timeout as raw text, with no date parsing.
 */
namespace VELTATEC.Model
{
    /// <summary>
    /// 加密证书信息（属性名即证书信息项名）
    /// </summary>
    public class SignCertInfo
    {
        public string CertTimeOut { get; set; }
    }
}
