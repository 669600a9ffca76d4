namespace BridaLin.QueryDTO
{
    /// <summary>
    /// 通用查询参数
    /// </summary>
    public class CommonDto
    {
    }
}
