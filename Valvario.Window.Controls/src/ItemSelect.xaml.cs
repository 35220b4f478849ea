/*
 * Lets the user edit a list of Item objects in a window. Edits go to an ObservableCollection copy,
 * so the caller's collection changes only on confirmation. Window_Loaded binds the copy to
 * listView and wires a ListViewDragDropManager, whose ProcessDrop handler reorders entries.
 * button1 refills the original from the copy and closes, while button2 closes and leaves the
 * original as it was.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Valvario.Window.Controls.CustomType;

namespace Valvario.Window.Controls
{
    /// <summary>
    /// Interaction logic for ItemSelect.xaml
    /// </summary>
    public partial class ItemSelect : System.Windows.Window
    {
        ListViewDragDropManager<Item> dragMgr;
        private ObservableCollection<Item> items = new ObservableCollection<Item>();
        /// <summary>
        /// The caller's collection, kept so that button1 can overwrite its contents in place.
        /// </summary>
        private Collection<Item> olditems;
        public ItemSelect(Collection<Item> items)
        {
            this.olditems = items;
            foreach (Item item in items)
            {
                this.items.Add(item);
            }
            InitializeComponent();
        }

        #region OnDrop
        void OnListViewDrop(object sender, DragEventArgs e)
        {
            if (e.Effects == DragDropEffects.None) return;

            // get the drag data
            Item dataItem = e.Data.GetData(typeof(Item)) as Item;

            if (sender == this.listView)
            {
                if (dragMgr.IsDragInProgress) return;
            }
        }
        #endregion

        void dragMgr_ProcessDrop(object sender, ProcessDropEventArgs<Item> e)
        {
            // A drop swaps the dragged item with the target item, with oIndex as the larger index
            // and nIndex as the smaller. If either index is negative, the item is inserted at the
            // other index instead.
            int oIndex = Math.Max(e.OldIndex, e.NewIndex);
            int nIndex = Math.Min(e.OldIndex, e.NewIndex);
            if (nIndex < 0)
            {
                e.ItemsSource.Insert(oIndex, e.DataItem);
            }
            else
            {
                if (e.ItemsSource[nIndex] == null || e.ItemsSource[oIndex] == null) return;
                e.ItemsSource.Move(nIndex, oIndex);
                // After the first Move, the entries between the two indices shift down by one, so
                // the item that was at oIndex is now at oIndex-1. For example, A,B,C,D with
                // indices 0 and 2 becomes B,C,A,D and then C,B,A,D.
                e.ItemsSource.Move(oIndex-1, nIndex);
            }
            e.Effects = DragDropEffects.Move;
        }

        void OnListViewDragEnter(object sender, DragEventArgs e)
        {
            e.Effects = DragDropEffects.Move;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            listView.ItemsSource = items;
            dragMgr = new ListViewDragDropManager<Item>(listView);
            dragMgr.ProcessDrop += new EventHandler<ProcessDropEventArgs<Item>>(dragMgr_ProcessDrop);
            listView.DragEnter += new DragEventHandler(OnListViewDragEnter);
            listView.Drop += new DragEventHandler(OnListViewDrop);
        }

        private void additem_Click(object sender, RoutedEventArgs e)
        {
            items.Add(new Item("新增", ""));
        }

        private void delitem_Click(object sender, RoutedEventArgs e)
        {
            if (listView.SelectedItem != null)
            {
                items.Remove((Item)listView.SelectedItem);
            }
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // Clearing and refilling the same instance lets any holder of that reference see the
            // edited list.
            this.olditems.Clear();
            foreach (Item item in items)
            {
                this.olditems.Add(item);
            }
            this.Close();
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void cleitem_Click(object sender, RoutedEventArgs e)
        {
            this.items.Clear();
        }
    }
}
