/*
 * Implements the _DMakeSealV6Events interface in a class that keeps a reference to its
 * AxMakeSealV6 owner.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace AxMAKESEALV6Lib
{
    [ClassInterface(ClassInterfaceType.None)]
    public class AxMakeSealV6EventMulticaster : MAKESEALV6Lib._DMakeSealV6Events
    {
        /// <summary>
        /// Assigned only in the constructor, with no null check.
        /// </summary>
        private AxMakeSealV6 parent;
        public AxMakeSealV6EventMulticaster(AxMakeSealV6 parent)
        {
            this.parent = parent;
        }
    }
}
