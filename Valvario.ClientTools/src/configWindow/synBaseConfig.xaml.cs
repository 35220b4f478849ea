/*
 * Lets the user maintain six lists of entries held by a synchro object passed in through
 * ObjectAttr: RTDBS, FILES, UDPS, MSMQ, RDBMS and WebPage. Window_Loaded binds each ListView to
 * the Items of its collection. The add and delete handlers change those collections and then
 * rebind the matching list so it shows the change. Editing opens a modal dialog for that kind of
 * entry on the selected row, then rebinds the list and restores the selection. ObjectAttr must be
 * set before the window loads, because the handlers that touch data each cast it back to synchro.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Valvario.Common.ConfigWork.DDMConfig;
using Valvario.ClientTools.configWindow.syn;
using Valvario.Common.ConfigWork;

namespace Valvario.ClientTools.configWindow
{
    using Window = System.Windows.Window;
    /// <summary>
    /// synBaseConfig.xaml 的交互逻辑
    /// </summary>
    public partial class synBaseConfig : Window
    {
        public synBaseConfig()
        {
            // Builds the controls declared in the XAML, including the six list views the handlers
            // below use; none of them exist before this call.
            InitializeComponent();
        }

        /// <summary>
        /// Holds the synchro being edited. The caller sets it after construction and before showing
        /// the window. It is typed as object, so a value of another type passes unnoticed until a
        /// handler's "as synchro" cast gives null and the next member access throws.
        /// </summary>
        public object ObjectAttr { get; set; }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // If ObjectAttr is not a synchro, s is null here and the first line below throws.
            synchro s = ObjectAttr as synchro;
            this.ValvarioListView.ItemsSource = s.RTDBS.Items;
            this.FileListView.ItemsSource = s.FILES.Items;
            this.UDPListView.ItemsSource = s.UDPS.Items;
            this.MSMQListView.ItemsSource = s.MSMQ.Items;
            this.DBMSListView.ItemsSource = s.RDBMS.Items;
            this.WebPagesListView.ItemsSource = s.WebPage.Items;
        }

        /// <summary>
        /// Adds a new OnlyRTDBS entry to the RTDBS collection and moves the selection to it, so the
        /// user can edit it right away.
        /// </summary>
        private void additem_Click(object sender, RoutedEventArgs e)
        {
            synchro s = ObjectAttr as synchro;

            // AddItem takes the wanted entry type. If it returns an object of another type, the
            // "as" cast gives null and the selection below is cleared instead.
            OnlyRTDBS ins = s.RTDBS.AddItem(typeof(OnlyRTDBS)) as OnlyRTDBS;
            // Setting ItemsSource to the collection it already holds would not refresh the
            // ListView. Clearing it first forces the list to read Items again and show the new
            // entry.
            this.ValvarioListView.ItemsSource = null;
            this.ValvarioListView.ItemsSource = s.RTDBS.Items;
            this.ValvarioListView.SelectedValue = ins;
        }

        /// <summary>
        /// The edit button of the RTDBS list only forwards to editValvarioItem.
        /// </summary>
        private void cleitem_Click(object sender, RoutedEventArgs e)
        {
            editValvarioItem();
        }

        /// <summary>
        /// Opens the DBMSSyn dialog only when exactly one row is selected. With none or several
        /// selected, nothing happens.
        /// </summary>
        private void editDBMSItem()
        {
            synchro s = ObjectAttr as synchro;
            if (this.DBMSListView.SelectedItem != null && this.DBMSListView.SelectedItems.Count == 1)
            {
                DBMSSyn frm = new DBMSSyn();
                // The dialog receives the selected entry object itself through ObjectAttr, not a
                // copy made here.
                frm.ObjectAttr = this.DBMSListView.SelectedItem;
                frm.WindowStyle = System.Windows.WindowStyle.ToolWindow;
                frm.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                // Setting Owner keeps the dialog above this window. ShowDialog then blocks until
                // the dialog closes, so the rebind below runs only after editing ends.
                frm.Owner = this;
                frm.ShowDialog();
                this.DBMSListView.ItemsSource = null;
                this.DBMSListView.ItemsSource = s.RDBMS.Items;
                // Restores the selection to whatever the dialog's ObjectAttr holds once it has
                // closed.
                this.DBMSListView.SelectedValue = frm.ObjectAttr;
            }
        }

        /// <summary>
        /// Follows the same steps as editDBMSItem for the WebPage list and its WebPageSyn dialog.
        /// </summary>
        private void editWebPageItem()
        {
            synchro s = ObjectAttr as synchro;
            if (this.WebPagesListView.SelectedItem != null && this.WebPagesListView.SelectedItems.Count == 1)
            {
                WebPageSyn frm = new WebPageSyn();
                frm.ObjectAttr = this.WebPagesListView.SelectedItem;
                frm.WindowStyle = System.Windows.WindowStyle.ToolWindow;
                frm.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                frm.Owner = this;
                frm.ShowDialog();
                this.WebPagesListView.ItemsSource = null;
                this.WebPagesListView.ItemsSource = s.WebPage.Items;
                this.WebPagesListView.SelectedValue = frm.ObjectAttr;
            }
        }

        /// <summary>
        /// Follows the same steps as editDBMSItem for the FILES list and its FileSyn dialog.
        /// </summary>
        private void editFileItem()
        {
            synchro s = ObjectAttr as synchro;
            if (this.FileListView.SelectedItem != null && this.FileListView.SelectedItems.Count == 1)
            {
                FileSyn frm = new FileSyn();
                frm.ObjectAttr = this.FileListView.SelectedItem;
                frm.WindowStyle = System.Windows.WindowStyle.ToolWindow;
                frm.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                frm.Owner = this;
                frm.ShowDialog();
                this.FileListView.ItemsSource = null;
                this.FileListView.ItemsSource = s.FILES.Items;
                this.FileListView.SelectedValue = frm.ObjectAttr;
            }
        }

        /// <summary>
        /// Follows the same steps as editDBMSItem for the MSMQ list and its MSMQSyn dialog.
        /// </summary>
        private void editMSMQItem()
        {
            synchro s = ObjectAttr as synchro;
            if (this.MSMQListView.SelectedItem != null && this.MSMQListView.SelectedItems.Count == 1)
            {
                MSMQSyn frm = new MSMQSyn();
                frm.ObjectAttr = this.MSMQListView.SelectedItem;
                frm.WindowStyle = System.Windows.WindowStyle.ToolWindow;
                frm.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                frm.Owner = this;
                frm.ShowDialog();
                this.MSMQListView.ItemsSource = null;
                this.MSMQListView.ItemsSource = s.MSMQ.Items;
                this.MSMQListView.SelectedValue = frm.ObjectAttr;
            }
        }

        /// <summary>
        /// Follows the same steps as editDBMSItem for the UDPS list and its UDPSyn dialog.
        /// </summary>
        private void editUDPItem()
        {
            synchro s = ObjectAttr as synchro;
            if (this.UDPListView.SelectedItem != null && this.UDPListView.SelectedItems.Count == 1)
            {
                UDPSyn frm = new UDPSyn();
                frm.ObjectAttr = this.UDPListView.SelectedItem;
                frm.WindowStyle = System.Windows.WindowStyle.ToolWindow;
                frm.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                frm.Owner = this;
                frm.ShowDialog();
                this.UDPListView.ItemsSource = null;
                this.UDPListView.ItemsSource = s.UDPS.Items;
                this.UDPListView.SelectedValue = frm.ObjectAttr;
            }
        }

        /// <summary>
        /// Unlike the other edit methods, this one checks only that something is selected. With
        /// several rows selected, the dialog gets SelectedItem, which is the first row of the
        /// selection.
        /// </summary>
        private void editValvarioItem()
        {
            synchro s = ObjectAttr as synchro;
            if (this.ValvarioListView.SelectedValue != null)
            {
                ValvarioSyn frm = new ValvarioSyn();
                frm.ObjectAttr = this.ValvarioListView.SelectedItem;
                frm.WindowStyle = System.Windows.WindowStyle.ToolWindow;
                frm.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                frm.Owner = this;
                frm.ShowDialog();
                this.ValvarioListView.ItemsSource = null;
                this.ValvarioListView.ItemsSource = s.RTDBS.Items;
                this.ValvarioListView.SelectedValue = frm.ObjectAttr;
            }
        }

        /// <summary>
        /// Removes every selected row from the RTDBS collection, then rebinds the list. With
        /// nothing selected, nothing changes. The loop casts each row to OnlyRTDBS, so every row in
        /// this list must be of that type.
        /// </summary>
        private void delitem_Click(object sender, RoutedEventArgs e)
        {
            synchro s = ObjectAttr as synchro;
            if (this.ValvarioListView.SelectedItems.Count > 0)
            {
                foreach (OnlyRTDBS ins in this.ValvarioListView.SelectedItems)
                {
                    s.RTDBS.RemoveItem(ins);
                }
                // The rebind sets no selection, so after a delete nothing is selected.
                this.ValvarioListView.ItemsSource = null;
                this.ValvarioListView.ItemsSource = s.RTDBS.Items;
            }
        }

        /// <summary>
        /// Adds an OnlydataSource entry to RDBMS and selects it. It follows the same
        /// null-and-rebind steps as additem_Click.
        /// </summary>
        private void DBMSadditem_Click(object sender, RoutedEventArgs e)
        {
            synchro s = ObjectAttr as synchro;

            OnlydataSource ins = s.RDBMS.AddItem(typeof(OnlydataSource)) as OnlydataSource;
            this.DBMSListView.ItemsSource = null;
            this.DBMSListView.ItemsSource = s.RDBMS.Items;
            this.DBMSListView.SelectedValue = ins;
        }

        private void DBMScleitem_Click(object sender, RoutedEventArgs e)
        {
            editDBMSItem();
        }

        /// <summary>
        /// Deletes the selected rows from RDBMS in the same way delitem_Click does for RTDBS. Each
        /// row must be an OnlydataSource.
        /// </summary>
        private void DBMSdelitem_Click(object sender, RoutedEventArgs e)
        {
            synchro s = ObjectAttr as synchro;
            if (this.DBMSListView.SelectedItems.Count > 0)
            {
                foreach (OnlydataSource ins in this.DBMSListView.SelectedItems)
                {
                    s.RDBMS.RemoveItem(ins);
                }
                this.DBMSListView.ItemsSource = null;
                this.DBMSListView.ItemsSource = s.RDBMS.Items;
            }
        }

        private void MSMQcleitem_Click(object sender, RoutedEventArgs e)
        {
            editMSMQItem();
        }

        private void UDPcleitem_Click(object sender, RoutedEventArgs e)
        {
            editUDPItem();
        }

        private void filecleitem_Click(object sender, RoutedEventArgs e)
        {
            editFileItem();
        }

        /// <summary>
        /// Adds an OnlyFILE entry to FILES and selects it, following the same steps as the other
        /// add handlers.
        /// </summary>
        private void fileadditem_Click(object sender, RoutedEventArgs e)
        {
            synchro s = ObjectAttr as synchro;

            OnlyFILE ins = s.FILES.AddItem(typeof(OnlyFILE)) as OnlyFILE;
            this.FileListView.ItemsSource = null;
            this.FileListView.ItemsSource = s.FILES.Items;
            this.FileListView.SelectedValue = ins;
        }

        /// <summary>
        /// Deletes the selected OnlyFILE rows from FILES, then rebinds the list.
        /// </summary>
        private void filedelitem_Click(object sender, RoutedEventArgs e)
        {
            synchro s = ObjectAttr as synchro;
            if (this.FileListView.SelectedItems.Count > 0)
            {
                foreach (OnlyFILE ins in this.FileListView.SelectedItems)
                {
                    s.FILES.RemoveItem(ins);
                }
                this.FileListView.ItemsSource = null;
                this.FileListView.ItemsSource = s.FILES.Items;
            }
        }

        /// <summary>
        /// Adds an OnlyUDP entry to UDPS and selects it.
        /// </summary>
        private void UDPadditem_Click(object sender, RoutedEventArgs e)
        {
            synchro s = ObjectAttr as synchro;

            OnlyUDP ins = s.UDPS.AddItem(typeof(OnlyUDP)) as OnlyUDP;
            this.UDPListView.ItemsSource = null;
            this.UDPListView.ItemsSource = s.UDPS.Items;
            this.UDPListView.SelectedValue = ins;
        }

        /// <summary>
        /// Deletes the selected OnlyUDP rows from UDPS, then rebinds the list.
        /// </summary>
        private void UDPdelitem_Click(object sender, RoutedEventArgs e)
        {
            synchro s = ObjectAttr as synchro;
            if (this.UDPListView.SelectedItems.Count > 0)
            {
                foreach (OnlyUDP ins in this.UDPListView.SelectedItems)
                {
                    s.UDPS.RemoveItem(ins);
                }
                this.UDPListView.ItemsSource = null;
                this.UDPListView.ItemsSource = s.UDPS.Items;
            }
        }

        /// <summary>
        /// A double-click goes through the same path as the edit menu item, so the selection rules
        /// of editValvarioItem apply here too.
        /// </summary>
        private void ValvarioListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            editValvarioItem();
        }

        /// <summary>
        /// Like the other list double-click handlers, this one opens the same editor as the list's
        /// edit button, so the single-selection check applies.
        /// </summary>
        private void FileListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            editFileItem();
        }

        private void UDPListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            editUDPItem();
        }

        private void MSMQListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            editMSMQItem();
        }

        private void DBMSListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            editDBMSItem();
        }

        /// <summary>
        /// Adds an OnlyMSMQ entry to MSMQ and selects it.
        /// </summary>
        private void MSMQadditem_Click(object sender, RoutedEventArgs e)
        {
            synchro s = ObjectAttr as synchro;

            OnlyMSMQ ins = s.MSMQ.AddItem(typeof(OnlyMSMQ)) as OnlyMSMQ;
            this.MSMQListView.ItemsSource = null;
            this.MSMQListView.ItemsSource = s.MSMQ.Items;
            this.MSMQListView.SelectedValue = ins;
        }

        /// <summary>
        /// Deletes the selected OnlyMSMQ rows from MSMQ, then rebinds the list.
        /// </summary>
        private void MSMQdelitem_Click(object sender, RoutedEventArgs e)
        {
            synchro s = ObjectAttr as synchro;
            if (this.MSMQListView.SelectedItems.Count > 0)
            {
                foreach (OnlyMSMQ ins in this.MSMQListView.SelectedItems)
                {
                    s.MSMQ.RemoveItem(ins);
                }
                this.MSMQListView.ItemsSource = null;
                this.MSMQListView.ItemsSource = s.MSMQ.Items;
            }
        }

        private void WebPagesListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            editWebPageItem();
        }

        /// <summary>
        /// Adds an OnlyWebPage entry through the WebPage collection held in w, then rebinds and
        /// selects it like the other add handlers.
        /// </summary>
        private void WebPagesadditem_Click(object sender, RoutedEventArgs e)
        {
            synchro s = ObjectAttr as synchro;

            WebPage w = null;
            w = s.WebPage;

            OnlyWebPage ins = w.AddItem(typeof(OnlyWebPage)) as OnlyWebPage;
            this.WebPagesListView.ItemsSource = null;
            this.WebPagesListView.ItemsSource = s.WebPage.Items;
            this.WebPagesListView.SelectedValue = ins;
        }

        private void WebPagescleitem_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Deletes the selected OnlyWebPage rows from WebPage. Editing this list goes only through
        /// a double-click, which calls editWebPageItem.
        /// </summary>
        private void WebPagesdelitem_Click(object sender, RoutedEventArgs e)
        {
            synchro s = ObjectAttr as synchro;
            if (this.WebPagesListView.SelectedItems.Count > 0)
            {
                foreach (OnlyWebPage ins in this.WebPagesListView.SelectedItems)
                {
                    s.WebPage.RemoveItem(ins);
                }
                this.WebPagesListView.ItemsSource = null;
                this.WebPagesListView.ItemsSource = s.WebPage.Items;
            }
        }
    }
}
