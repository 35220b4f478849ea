using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Valvario.Window.Controls
{
    /// <summary>
    /// 在 ListView 内拖动项目以调整次序。ItemsSource 须为 ObservableCollection&lt;ItemType&gt;。
    /// 放下时由 ProcessDrop 的处理者调整次序。
    /// </summary>
    public class ListViewDragDropManager<ItemType> where ItemType : class
    {
        private ListView listView;
        private int indexToSelect = -1;
        private Point startPoint;

        public ListViewDragDropManager(ListView listView)
        {
            this.listView = listView;
            listView.AllowDrop = true;
            listView.PreviewMouseLeftButtonDown += listView_PreviewMouseLeftButtonDown;
            listView.PreviewMouseMove += listView_PreviewMouseMove;
            listView.DragOver += listView_DragOver;
            listView.Drop += listView_Drop;
        }

        public event EventHandler<ProcessDropEventArgs<ItemType>> ProcessDrop;

        /// <summary>
        /// 是否正在拖动。
        /// </summary>
        public bool IsDragInProgress { get; private set; }

        private void listView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            indexToSelect = IndexUnderDragCursor;
            startPoint = MouseUtilities.GetMousePosition(listView);
        }

        private void listView_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (IsDragInProgress || indexToSelect < 0 || e.LeftButton != MouseButtonState.Pressed) return;
            Vector moved = MouseUtilities.GetMousePosition(listView) - startPoint;
            if (Math.Abs(moved.X) < SystemParameters.MinimumHorizontalDragDistance && Math.Abs(moved.Y) < SystemParameters.MinimumVerticalDragDistance)
                return;
            ItemType item = listView.Items[indexToSelect] as ItemType;
            if (item == null) return;
            listView.SelectedIndex = indexToSelect;
            IsDragInProgress = true;
            try
            {
                DragDrop.DoDragDrop(listView, item, DragDropEffects.Move | DragDropEffects.Link);
            }
            finally
            {
                IsDragInProgress = false;
                indexToSelect = -1;
            }
        }

        private void listView_DragOver(object sender, DragEventArgs e)
        {
            e.Effects = DragDropEffects.Move;
        }

        private void listView_Drop(object sender, DragEventArgs e)
        {
            ItemType item = e.Data.GetData(typeof(ItemType)) as ItemType;
            ObservableCollection<ItemType> items = listView.ItemsSource as ObservableCollection<ItemType>;
            if (item == null || items == null) return;
            int oldIndex = items.IndexOf(item);
            int newIndex = IndexUnderDragCursor;
            if (newIndex < 0)
            {
                if (oldIndex < 0) newIndex = items.Count;
                else return;
            }
            if (oldIndex == newIndex) return;
            if (ProcessDrop != null)
            {
                ProcessDropEventArgs<ItemType> args = new ProcessDropEventArgs<ItemType>(items, item, oldIndex, newIndex, e.AllowedEffects);
                ProcessDrop(this, args);
                e.Effects = args.Effects;
            }
        }

        /// <summary>
        /// 鼠标所在项目的序号，不在任何项目上为 -1。
        /// </summary>
        private int IndexUnderDragCursor
        {
            get
            {
                for (int i = 0; i < listView.Items.Count; i++)
                {
                    ListViewItem container = listView.ItemContainerGenerator.ContainerFromIndex(i) as ListViewItem;
                    if (container == null) continue;
                    Point p = MouseUtilities.GetMousePosition(container);
                    if (new Rect(container.RenderSize).Contains(p))
                        return i;
                }
                return -1;
            }
        }
    }
}
