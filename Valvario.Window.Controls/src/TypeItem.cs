using System;

namespace Valvario.Window.Controls
{
    /// <summary>
    /// 脚本提示列表中的属性项：Text 显示，Value 为插入的脚本，Type 为属性的类型（选中后列出可选值）。
    /// </summary>
    public class TypeItem
    {
        public string Text { get; set; }

        public object Value { get; set; }

        public Type Type { get; set; }
    }
}
