// Stand-in for CSharp.SkinControls.STabControl (a skinned tab control from a third-party skin
// library): a plain Windows Forms tab control with the arrow colour the designer sets.
using System.Drawing;
using System.Windows.Forms;

namespace CSharp.SkinControls
{
    public class STabControl : TabControl
    {
        public Color ArrowColor { get; set; }
    }
}
