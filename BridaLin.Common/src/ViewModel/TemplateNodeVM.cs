/*
 * Bookmark node from BookMark.xml: an ID, a name and a value, grouped by Group and tied to a
 * Field.
 */
namespace BridaLin.ViewModel
{
    /// <summary>
    /// 书签节点（BookMark.xml）
    /// </summary>
    public class TemplateNodeVM
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        public string Group { get; set; }
        public string Field { get; set; }
    }
}
