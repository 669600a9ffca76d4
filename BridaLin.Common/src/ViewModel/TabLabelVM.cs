/*
 * A tab with ID, key, display name, type and selection state.
 */
namespace BridaLin.ViewModel
{
    /// <summary>
    /// 页签
    /// </summary>
    public class TabLabelVM
    {
        public string LabelID { get; set; }
        public string LabelKey { get; set; }
        public string LabelName { get; set; }
        public int LabelType { get; set; }
        public bool IsSelect { get; set; }
    }
}
