/*
 * A list of selected UI elements that raises SelectItemChanged after each Add, Remove or Clear,
 * passing the new Count as sender and null event args. These methods hide the List members with
 * new, so calls made through a List<UIElement> reference raise no event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Valvario.Window.Controls
{
    public class SelectUIManage : List<UIElement>
    {
        public event EventHandler SelectItemChanged;

        public new void Add(UIElement ui)
        {
            base.Add(ui);
            if (SelectItemChanged != null)
                SelectItemChanged(this.Count, null);
        }

        public new void Remove(UIElement ui)
        {
            // The event fires even when ui was not in the list.
            base.Remove(ui);
            if (SelectItemChanged != null)
                SelectItemChanged(this.Count, null);
        }

        public new void Clear()
        {
            base.Clear();
            if (SelectItemChanged != null)
                SelectItemChanged(this.Count, null);
        }
    }
}
