/*
 * A node in the bid-flow tree with parent, level, sort order and predecessor list; SysNodeState
 * uses the same 0–2 numbers as the SysNodeState enum.
 */
namespace BridaLin.ViewModel
{
    /// <summary>
    /// 投标流程节点
    /// </summary>
    public class SystemNodeVM
    {
        public string ID { get; set; }
        public string SysNodeName { get; set; }
        public int NodeType { get; set; }
        /// <summary>
        /// 前置节点ID，多个以“|”分隔
        /// </summary>
        public string Pre_ID { get; set; }
        public string ParentID { get; set; }
        public int Level { get; set; }
        public int SortNum { get; set; }
        /// <summary>
        /// 0：未开始，1：进行中，2：已完成
        /// </summary>
        public int SysNodeState { get; set; }
    }
}
