namespace Valvario.Window.Controls.CustomType
{
    /// <summary>
    /// 脚本中 eventArgs 的成员（浏览器事件对象），只供脚本编辑器列出提示。
    /// </summary>
    public class HtmlEvent
    {
        public string type { get; set; }
        public object srcElement { get; set; }
        public int button { get; set; }
        public int keyCode { get; set; }
        public int clientX { get; set; }
        public int clientY { get; set; }
        public bool altKey { get; set; }
        public bool ctrlKey { get; set; }
        public bool shiftKey { get; set; }
    }
}
