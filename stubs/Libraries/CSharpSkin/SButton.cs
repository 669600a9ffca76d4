// Stand-in for CSharp.SkinControls.SButton (a skinned button from a third-party skin library):
// a plain Windows Forms button, whose members are all the designer sets.
using System.Windows.Forms;

namespace CSharp.SkinControls
{
    public class SButton : Button
    {
    }
}
