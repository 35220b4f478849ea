using System;

namespace Valvario.Window.Controls.CustomType
{
    /// <summary>
    /// 文本/值对：组合框的项目、脚本事件（Text=事件名，Value=脚本）、属性绑定。
    /// </summary>
    [Serializable]
    public class Item
    {
        public Item()
        {
        }

        public Item(string text, object value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; set; }

        public object Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
