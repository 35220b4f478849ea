/*
 * Builds the control's context menu once, as a single item that opens a modal window for editing
 * the control's item collection.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using WC = System.Windows.Controls;

namespace Valvario.Window.Controls
{
    public partial class A_ComboBox
    {
        /// <summary>
        /// 菜单
        /// </summary>
        private Object[] _contextMenuList;
        public override Object[] contextMenuList
        {
            get
            {
                // The array is built on first read and cached, so later reads return the same menu
                // item and the click handler is attached only once.
                if (_contextMenuList == null)
                {
                    MenuItem menuItem = new MenuItem();
                    menuItem.Header = "编辑项目集";
                    menuItem.Click += new RoutedEventHandler(menuItem_Click);
                    _contextMenuList = new Object[] { menuItem };
                }
                return _contextMenuList;
            }
        }

        void menuItem_Click(object sender, RoutedEventArgs e)
        {
            // The window receives the collection object the control holds, which still has the
            // control's add, remove and clear handlers attached.
            CustomType.ComboBoxItemCollection cbic = this.StringItems;
            System.Windows.Window mc = new ItemSelect(cbic);
            mc.WindowStyle = WindowStyle.ToolWindow;
            mc.ShowInTaskbar = true;
            mc.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // ShowDialog blocks until the window closes.
            mc.ShowDialog();
        }
    }
}
