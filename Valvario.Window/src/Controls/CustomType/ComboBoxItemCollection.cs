using System;
using System.Collections.ObjectModel;

namespace Valvario.Window.Controls.CustomType
{
    /// <summary>
    /// 组合框项目集合；OnAdd/OnRemove 以该项为 sender 通知控件。
    /// </summary>
    public class ComboBoxItemCollection : Collection<Item>
    {
        public event EventHandler OnAdd;
        public event EventHandler OnRemove;
        public event EventHandler OnClear;

        protected override void InsertItem(int index, Item item)
        {
            base.InsertItem(index, item);
            if (OnAdd != null) OnAdd(item, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            Item item = this[index];
            if (OnRemove != null) OnRemove(item, EventArgs.Empty);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            if (OnClear != null) OnClear(this, EventArgs.Empty);
        }
    }
}
