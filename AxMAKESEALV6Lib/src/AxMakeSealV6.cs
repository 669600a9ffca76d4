namespace AxMAKESEALV6Lib
{
    using System.Windows.Forms;

    /// <summary>
    /// ActiveX host of the seal-making control: the host part only. No part calls the control
    /// through it, and its event interface declares no events to forward.
    /// </summary>
    [AxHost.ClsidAttribute("{3f1a0364-ad32-4e2f-b550-14b878e2ecb1}")]
    public class AxMakeSealV6 : AxHost
    {
        public AxMakeSealV6() :
                base("3f1a0364-ad32-4e2f-b550-14b878e2ecb1")
        {
        }
    }
}
