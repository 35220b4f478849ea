namespace Valvario.ClientTools
{
    using System.Windows.Controls;
    using Valvario.Window.Controls;

    /// <summary>
    /// 历史趋势窗口的点列表拖动：从列表拖出一个点（拖动数据为该项），放到趋势图上即加入该点。
    /// </summary>
    public class HisListViewDragDropManager<ItemType> : ListViewDragDropManager<ItemType> where ItemType : class
    {
        /// <summary>
        /// Adds nothing of its own; the list view is handed to the base manager unchanged.
        /// </summary>
        public HisListViewDragDropManager(ListView listView)
            : base(listView)
        {
        }
    }
}
