/*
 * Carries one drop that reorders an item within an ObservableCollection: the collection, the
 * dragged item, its old and new indexes, and the effects the drag source allows. Only this
 * assembly can create instances, and a handler reads the values and writes back Effects.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;

namespace Valvario.Window.Controls
{
    public class ProcessDropEventArgs<ItemType> : EventArgs where ItemType : class
    {
        private ObservableCollection<ItemType> itemsSource;
        private ItemType dataItem;
        private int oldIndex;
        private int newIndex;
        private DragDropEffects allowedEffects = DragDropEffects.None;
        /// <summary>
        /// Effects starts as None until a handler sets it.
        /// </summary>
        private DragDropEffects effects = DragDropEffects.None;
        internal ProcessDropEventArgs(ObservableCollection<ItemType> itemsSource, ItemType dataItem, int oldIndex, int newIndex, DragDropEffects allowedEffects)
        {
            this.itemsSource = itemsSource;
            this.dataItem = dataItem;
            this.oldIndex = oldIndex;
            this.newIndex = newIndex;
            this.allowedEffects = allowedEffects;
        }
        public ObservableCollection<ItemType> ItemsSource { get { return itemsSource; } }
        public ItemType DataItem { get { return dataItem; } }
        public int OldIndex { get { return oldIndex; } }
        public int NewIndex { get { return newIndex; } }
        public DragDropEffects AllowedEffects { get { return allowedEffects; } }
        /// <summary>
        /// Effects is the only writable member, and it is how a handler returns its chosen outcome.
        /// </summary>
        public DragDropEffects Effects { get { return effects; } set { effects = value; } }
    }
}
