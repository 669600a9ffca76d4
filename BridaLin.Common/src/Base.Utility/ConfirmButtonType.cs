/*
 * Lists dialog button kinds. Several names share one value, such as OK, Ok, OKOnly and Tip all
 * being 0, so converting a value back to a name may give any of its aliases.
 */
namespace BridaLin.Base.Utility
{
    /// <summary>
    /// 提示框按钮类型
    /// </summary>
    public enum ConfirmButtonType
    {
        OK = 0,
        Ok = 0,
        OKOnly = 0,
        Tip = 0,
        双按钮 = 1,
        OkCancel = 1,
        OKCancel = 1,
        OKAndCancel = 1,
        YesOrNo = 1,
        单按钮_涉及打包 = 2,
        单按钮_涉及保存 = 3,
        修改 = 4,
        确定 = 5,
        Cancel = 6,
        CancelButton = 6,
        OnlyCancel = 6,
        Close = 6
    }
}
