/*
 * A DevExpress hyperlink repository item subclass that adds no members.
 */
using DevExpress.XtraEditors.Repository;

namespace BridaLin.BidMaker.UI
{
    public class RepositoryItemMyHyperLinkEdit : RepositoryItemHyperLinkEdit
    {
    }
}
