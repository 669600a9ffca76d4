// Stand-in for AxCMSCOMLib.AxCMSCOM, the CA card's CMS ActiveX (a device), over the CA key
// stand-in (CryptoKitLib.CaKey). Mono's AxHost cannot be shown, so it is a plain control.
using System.Windows.Forms;

namespace AxCMSCOMLib
{
    public class AxCMSCOM : Control
    {
    }
}
