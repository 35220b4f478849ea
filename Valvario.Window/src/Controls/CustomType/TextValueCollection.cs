using System.Collections.ObjectModel;

namespace Valvario.Window.Controls.CustomType
{
    /// <summary>
    /// 以 Text 为键的 Item 集合（脚本事件、属性绑定）；再加同名 Item 时替换原项。
    /// </summary>
    public class TextValueCollection : Collection<Item>
    {
        public object this[string text]
        {
            get
            {
                int index = IndexOf(text);
                return index == -1 ? null : this[index].Value;
            }
        }

        public bool ContainsEvent(string text)
        {
            return IndexOf(text) != -1;
        }

        private int IndexOf(string text)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Text == text) return i;
            }
            return -1;
        }

        protected override void InsertItem(int index, Item item)
        {
            int old = IndexOf(item.Text);
            if (old != -1) SetItem(old, item);
            else base.InsertItem(index, item);
        }
    }
}
