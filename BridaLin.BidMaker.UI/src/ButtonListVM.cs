namespace BridaLin.BidMaker.UI
{
    /// <summary>
    /// 功能菜单按钮列表信息
    /// </summary>
    public class ButtonListVM
    {
        /// <summary>
        /// 按钮ID
        /// </summary>
        public string BtnID { set; get; }
        /// <summary>
        /// 按钮名称
        /// </summary>
        public string BtnName { set; get; }
        /// <summary>
        /// 按钮类型、菜单类型
        /// </summary>
        public EmButtonType BtnType { set; get; }
        /// <summary>
        /// 操作类型
        /// </summary>
        public EmButtonOperType OperType { set; get; }
        /// <summary>
        /// 标签
        /// </summary>
        public object Tag { set; get; }
        /// <summary>
        /// Defaults to true, so a button is enabled unless IsEnable is set to false.
        /// </summary>
        private bool _IsEnable = true;
        /// <summary>
        /// 是否可用
        /// </summary>
        public bool IsEnable { set { _IsEnable = value; } get { return _IsEnable; } }
    }
}
