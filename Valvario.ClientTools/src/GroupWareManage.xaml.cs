/*
 * Remote service manager window: on load it asks Login.netClient for the service names and builds
 * one outer tab per service, each holding an inner TabControl with four tabs for components, log,
 * connections and alarms. Only the components list is built up front. The other three lists are
 * built the first time their tab is selected, and their data is loaded on selection. A one-second
 * DispatcherTimer then re-polls whichever of the components or alarm tab is showing for the
 * selected service. Context menus start, stop or kill components, reboot the control centre, clear
 * logs and pick alarm directories. Log data comes back as a binary stream deserialized through a
 * binder that limits which types may be created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using Valvario.DataContract.FileData;
using System.Diagnostics;
using Valvario.Common;
using System.Windows.Threading;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Valvario.ClientTools
{
    using Window = System.Windows.Window;
    /// <summary>
    /// GroupWareManage.xaml 的交互逻辑
    /// </summary>
    public partial class GroupWareManage : Window
    {
        /// <summary>
        /// Maps each service name to the components ListView built for it; Add throws if the server
        /// returns the same service name twice.
        /// </summary>
        Dictionary<string, ListView> listviews = new Dictionary<string, ListView>();
        /// <summary>
        /// Poll timer, set to one second in Window_Loaded; each tick stops it while working and
        /// restarts it only if no remote call failed.
        /// </summary>
        DispatcherTimer snydate = new DispatcherTimer();
        /// <summary>
        /// Index of the inner tab last handled by tabstakeout_SelectionChanged, with -1 meaning
        /// none, so the next selection change always loads.
        /// </summary>
        int tabSelIndex = -1;
        /// <summary>
        /// Inner TabControl paired with tabSelIndex; the index alone cannot tell apart the same tab
        /// under two different services.
        /// </summary>
        TabControl tabSelControl = null;
        public GroupWareManage()
        {
            InitializeComponent();

        }
        
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // This first fetch is not inside a try, so a failure here escapes the Loaded handler
            // before any tab or the timer is set up.
            string[] servicenames = Login.netClient.GetServiceNameList();
            foreach (var item in servicenames)
            {
                createServiceGroupWare(item);
            }
            // Selecting index 0 only when there is at least one service avoids an out-of-range
            // selection on an empty list.
            if (servicenames.Count() > 0)
            {
                stackControls.SelectedIndex = 0;
            }

            snydate.Interval = new TimeSpan(0, 0, 1);
            snydate.Tick += new EventHandler(snydate_Tick);
            // The timer is enabled only after every tab exists, so the first tick always finds the
            // tab structure in place.
            snydate.IsEnabled = true;
        }
        
        void snydate_Tick(object sender, EventArgs e)
        {
            // Stopping first measures the interval from the end of this work, so a slow remote
            // call cannot pile up ticks behind it.
            snydate.Stop();
            bool disconnected = false;
            try
            {
                
                if (stackControls.SelectedIndex != -1)
                {
                    // 服务
                    if ((((TabControl)((TabItem)stackControls.SelectedItem).Content).SelectedIndex == 0))
                    {
                        var data = Login.netClient.GetServiceRunInfo(((TabItem)stackControls.SelectedItem).Tag.ToString());
                        foreach (var item in data)
                        {
                            // The server keys run info by process name, so the key is copied into
                            // ProcessName, which the first column and the start, stop and kill
                            // calls read.
                            item.Value.ProcessName = item.Key;
                        }
                        var view = ((TabItem)((TabControl)((TabItem)stackControls.SelectedItem).Content).SelectedItem).Content as ListView;
                        // Row selection is kept by position: if row 2 was selected, row 2 of the
                        // new list is selected again, even if the order changed.
                        var selectIndex = view.SelectedIndex;
                        view.ItemsSource = data.Values;
                        view.SelectedIndex = selectIndex;
                        view.ScrollIntoView(view.SelectedItem);
                    }//告警
                    else if ((((TabControl)((TabItem)stackControls.SelectedItem).Content).SelectedIndex == 3))
                    {
                        var view = ((TabItem)((TabControl)((TabItem)stackControls.SelectedItem).Content).SelectedItem).Content as ListView;
                        // The alarm list's Tag is empty until ShowAlarm has loaded a directory
                        // once, so nothing is polled before the user picks one.
                        var tag = view.Tag;
                        if (tag != null && !String.IsNullOrEmpty(tag.ToString()))
                        {
                            ShowAlarm(view, tag.ToString());
                        }
                    }
                }
                

            }
            catch (Exception)
            {
                MessageBox.Show("远程服务器断开连接,请检测网络", "断开", MessageBoxButton.OK, MessageBoxImage.Error);
                snydate.Stop();
                // Once set, the finally block skips the restart, so polling stays off; nothing in
                // this class turns it back on.
                disconnected = true;
            }
            finally
            {
                if (!disconnected)
                {
                    snydate.Start();
                }
            }
           
        }
          
        /// <summary>
        /// The Tag on the outer tab, inner TabControl and menu items all carry the service name,
        /// because each handler reads it back from there to address the remote calls.
        /// </summary>
        void createServiceGroupWare(string servicename)
        {
            
            TabItem item = new TabItem();
            item.Header = servicename;
            item.Tag = servicename;
            stackControls.Items.Add(item);
            TabControl tabstakeout = new TabControl();
            tabstakeout.Tag = servicename;
            tabstakeout.SelectionChanged += new SelectionChangedEventHandler(tabstakeout_SelectionChanged);
            TabItem tbiServer = new TabItem();
            tbiServer.Header = "服务";
            tabstakeout.Items.Add(tbiServer);
            TabItem tbilog = new TabItem();
            tbilog.Header = "日志";
            tabstakeout.Items.Add(tbilog);

            TabItem tbiGuest = new TabItem();
            tbiGuest.Header = "连接";
            tabstakeout.Items.Add(tbiGuest);

            TabItem tbalarm = new TabItem();
            tbalarm.Header = "告警";
            tabstakeout.Items.Add(tbalarm);

            var listview = new ListView();
            listview.ContextMenu = new ContextMenu();
            MenuItem menuitem = new MenuItem();
            menuitem.Header = "停止";
            menuitem.Tag = servicename;
            menuitem.Click += new RoutedEventHandler(menuitem_Click);
            listview.ContextMenu.Items.Add(menuitem);

            tbiServer.Content = listview;
            var menuitem2 = new MenuItem();
            menuitem2.Header = "Kill";
            menuitem2.Tag = servicename;
            // Kill starts disabled and is enabled only when the menu opens over a running
            // component.
            menuitem2.IsEnabled = false;
            menuitem2.Click += new RoutedEventHandler(menuitemKill_Click);
            var rebootddm = new MenuItem();
            rebootddm.Header = "重启DDM控制中心";
            rebootddm.Tag = servicename;
            rebootddm.Click += new RoutedEventHandler(rebootddm_Click);
            // Menu order is fixed at stop/start, reboot, then Kill, because
            // listview_ContextMenuOpening reaches items by position 0 and 2.
            listview.ContextMenu.Items.Add(rebootddm);
            listview.ContextMenu.Items.Add(menuitem2);
            listview.ContextMenuOpening += new ContextMenuEventHandler(listview_ContextMenuOpening);

            //新建表头
            var gridview = new GridView();
            gridview.AllowsColumnReorder = true;
            //列模板0
            GridViewColumn gvch = new GridViewColumn();
            gvch.Header = "组件名";
            gvch.Width = 150;
            gvch.DisplayMemberBinding = new Binding("ProcessName");
            //列模板1
            GridViewColumn gvct = new GridViewColumn();
            gvct.DisplayMemberBinding = new Binding("StartTime");
            gvct.Width = 150;
            gvct.Header = "运行时间";
            // Setting StringFormat on the binding after assigning it formats the start time as a
            // date; the other columns show their raw values.
            gvct.DisplayMemberBinding.StringFormat = "yyyy-MM-dd HH:mm:ss";
            //列模板2
            GridViewColumn gview2 = new GridViewColumn();
            gview2.DisplayMemberBinding = new Binding("RunState");
            gview2.Width = 50;
            gview2.Header = "状态";
            //列模板3
            GridViewColumn gview3 = new GridViewColumn();
            gview3.DisplayMemberBinding = new Binding("PagedMemorySize");
            gview3.Width = 80;
            gview3.Header = "物理内存";
            //列模板4
            GridViewColumn gview4 = new GridViewColumn();
            gview4.DisplayMemberBinding = new Binding("PeakPagedMemorySize");
            gview4.Width = 80;
            gview4.Header = "虚拟内存";
            //列模板5
            GridViewColumn gview5 = new GridViewColumn();
            gview5.DisplayMemberBinding = new Binding("PrivilegedProcessorTime");
            gview5.Header = "PrivilegedProcessorTime";
            //列模板6
            GridViewColumn gview6 = new GridViewColumn();
            gview6.DisplayMemberBinding = new Binding("Threads");
            gview6.Width = 50;
            gview6.Header = "线程数";
            //列模板7
            GridViewColumn gview7 = new GridViewColumn();
            gview7.DisplayMemberBinding = new Binding("UserProcessorTime");
            gview7.Header = "UserProcessorTime";
            //列模板8
            GridViewColumn gview8 = new GridViewColumn();
            gview8.DisplayMemberBinding = new Binding("TotalProcessorTime");
            gview8.Header = "TotalProcessorTime";
            //把列模板添加到表头
            gridview.Columns.Add(gvch);
            gridview.Columns.Add(gvct);
            gridview.Columns.Add(gview2);
            gridview.Columns.Add(gview3);
            gridview.Columns.Add(gview4);
            gridview.Columns.Add(gview5);
            gridview.Columns.Add(gview6);
            gridview.Columns.Add(gview7);
            gridview.Columns.Add(gview8);

            //把表头绑定到ListView
            listview.View = gridview;

            // Fills the components list at once rather than waiting for the first timer tick.
            var data = Login.netClient.GetServiceRunInfo(servicename);

            foreach (var item1 in data)
            {
                item1.Value.ProcessName = item1.Key;
            }
            listview.ItemsSource = data.Values;
            item.Content = tabstakeout;
            listviews.Add(servicename, listview);
        }
        void clearlog_Click(object sender, RoutedEventArgs e)
        { 
            try
            {
                var tag = ((MenuItem)sender).Tag.ToString();
                Login.netClient.GetSonDDMClient(tag).ClearLog();
                // Resetting the remembered index makes the next selection change that reaches
                // tabstakeout_SelectionChanged reload the log, even if it stays on the log tab.
                tabSelIndex = -1;
                // The clicked MenuItem's Parent is the ContextMenu, and PlacementTarget is the
                // ListView it was opened over.
                var listview = ((ContextMenu)((MenuItem)sender).Parent).PlacementTarget as ListView;
                listview.ItemsSource = null;
            }
            catch
            { }
        }
         
        void rebootddm_Click(object sender, RoutedEventArgs e)
        { 
            try
            {
                var tag = ((MenuItem)sender).Tag.ToString();
                Login.netClient.GetSonDDMClient(tag).ReBootDDM();
            }
            catch
            { }
        }
        /// <summary>
        /// Loads data for the inner tab that became selected, first building its ListView, columns
        /// and menu if the tab has no content yet.
        /// </summary>
        void tabstakeout_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListView view =null;
            var tag = ((TabControl)sender).Tag.ToString();
            var tabItem = ((TabControl)sender).SelectedItem as TabItem;
            // SelectionChanged bubbles up from ListView rows inside this TabControl too. When the
            // control and index match the last call, nothing changed, so the handler returns
            // instead of reloading the log or connections.
            if (tabSelControl == sender && tabSelIndex == ((TabControl)sender).SelectedIndex)
            {
                return;
            }
            tabSelControl = (TabControl)sender;
            tabSelIndex = ((TabControl)sender).SelectedIndex;
            
            //日志
            if (((TabControl)sender).SelectedIndex == 1)
            {
                // Built once per service: later selections reuse the existing ListView and only
                // refetch the data.
                if (tabItem.Content == null)
                {
                    view = new ListView();
                    //新建表头
                    var gridview = new GridView();
                    gridview.AllowsColumnReorder = true;
                    //列模板0
                    GridViewColumn gvch = new GridViewColumn();
                    gvch.Header = "类型";
                    gvch.Width = 50;
                    // The column bindings name properties of EventLogEntry, the type the log
                    // stream is deserialized into below.
                    gvch.DisplayMemberBinding = new Binding("EntryType");
                    gridview.Columns.Add(gvch);
                    //列模板1
                    GridViewColumn gvct = new GridViewColumn();
                    gvct.DisplayMemberBinding = new Binding("Source");
                    gvct.Width = 100;
                    gvct.Header = "来源";
                    gridview.Columns.Add(gvct);

                    GridViewColumn gview2 = new GridViewColumn();
                    gview2.DisplayMemberBinding = new Binding("TimeGenerated");
                    gview2.Width = 150;
                    gview2.Header = "时间";
                    gview2.DisplayMemberBinding.StringFormat = "yyyy-MM-dd HH:mm:ss";
                    gridview.Columns.Add(gview2);
                    //列模板3
                    GridViewColumn gview3 = new GridViewColumn();
                    gview3.DisplayMemberBinding = new Binding("Message");
                    gview3.Header = "内容";
                    gridview.Columns.Add(gview3);
                    view.View = gridview;
                    tabItem.Content = view;

                    view.ContextMenu = new ContextMenu();
                    MenuItem menuitemclear = new MenuItem();
                    menuitemclear.Header = "清除日志";
                    menuitemclear.Click += new RoutedEventHandler(clearlog_Click);
                    menuitemclear.Tag = tag;
                    view.ContextMenu.Items.Add(menuitemclear);
                }
                else
                {
                    view = tabItem.Content as ListView;

                }
                try
                { 
                    var iostream = Login.netClient.GetSonDDMClient(tag).GetLogInfo();
                    // The remote stream goes through BaseConfig.ReadNetStreamToMemory before the
                    // formatter reads it.
                    iostream = BaseConfig.ReadNetStreamToMemory(iostream, false);
                    BinaryFormatter binform = new BinaryFormatter();
                    // The binder limits deserialization to the event-log list types and primitives
                    // or strings; anything else throws inside this try.
                    binform.Binder = new LogEntryBinder();

                    // If the payload is not that list type, the as-cast gives null and the view is
                    // emptied; a thrown error leaves the previous list shown.
                    List<System.Diagnostics.EventLogEntry> eet = binform.Deserialize(iostream) as List<System.Diagnostics.EventLogEntry>;
                    view.ItemsSource = eet;
                }
                catch
                {
                    
                }
            }//连接
            else if (((TabControl)sender).SelectedIndex == 2)
            {
                // The connections list has no context menu; it is refetched on every selection
                // that passes the guard above.
                if (tabItem.Content == null)
                {
                    view = new ListView();
                    //新建表头
                    var gridview = new GridView();
                    gridview.AllowsColumnReorder = true;
                    //列模板0
                    GridViewColumn gvch = new GridViewColumn();
                    gvch.Header = "用户地址";
                    gvch.Width = 150;
                    gvch.DisplayMemberBinding = new Binding("IpAddress");
                    gridview.Columns.Add(gvch);
                    //列模板1
                    GridViewColumn gvct = new GridViewColumn();
                    gvct.DisplayMemberBinding = new Binding("Port");
                    gvct.Width = 100;
                    gvct.Header = "端口";
                    gridview.Columns.Add(gvct);

                    GridViewColumn gview2 = new GridViewColumn();
                    gview2.DisplayMemberBinding = new Binding("BindStime");
                    gview2.Width = 150;
                    gview2.Header = "开始时间";
                    gview2.DisplayMemberBinding.StringFormat = "yyyy-MM-dd HH:mm:ss";
                    gridview.Columns.Add(gview2);
                    //列模板3
                    GridViewColumn gview3 = new GridViewColumn();
                    gview3.DisplayMemberBinding = new Binding("AppName");
                    gview3.Header = "应用名称";
                    gridview.Columns.Add(gview3);

                    view.View = gridview;
                    tabItem.Content = view; 
                }
                else
                {
                    view = tabItem.Content as ListView;
                }
                try
                {
                    var views = Login.netClient.GetSonDDMClient(tag).GetAllConnectinfo();
                    view.ItemsSource = views;
                }
                catch
                {
                    
                }
            }
            //告警
            else if (((TabControl)sender).SelectedIndex == 3)
            {
                if (tabItem.Content == null)
                {
                    // The alarm tab is built with no data. Rows appear only after a directory is
                    // chosen, and then the timer refreshes them each second.
                    view = new ListView();
                    //新建表头
                    var gridview = new GridView();
                    gridview.AllowsColumnReorder = true;
                    //列模板0
                    GridViewColumn gvch = new GridViewColumn();
                    gvch.Header = "告警标示";
                    gvch.Width = 150;
                    gvch.DisplayMemberBinding = new Binding("AlarmCode");
                    gridview.Columns.Add(gvch);
                    //列模板1
                    GridViewColumn gvct = new GridViewColumn();
                    gvct.DisplayMemberBinding = new Binding("TriggerTime");
                    gvct.Width = 200;
                    gvct.Header = "发生时间";
                    gvct.DisplayMemberBinding.StringFormat = "yyyy-MM-dd HH:mm:ss";
                    gridview.Columns.Add(gvct);

                    GridViewColumn gview2 = new GridViewColumn();
                    gview2.DisplayMemberBinding = new Binding("AppCode");
                    gview2.Width = 150;
                    gview2.Header = "应用标示";
                    gview2.DisplayMemberBinding.StringFormat = "yyyy-MM-dd HH:mm:ss";
                    gridview.Columns.Add(gview2);
                    //列模板3
                    GridViewColumn gview3 = new GridViewColumn();
                    gview3.DisplayMemberBinding = new Binding("Describe");
                    gview3.Width = 150;
                    gview3.Header = "告警描述";
                    gridview.Columns.Add(gview3);

                    view.View = gridview;
                    tabItem.Content = view;

                    view.ContextMenu = new ContextMenu();
                    MenuItem menuitem = new MenuItem();
                    menuitem.Header = "目录(_D)";
                    // The directory list is fetched once, when the alarm tab is first built, and
                    // is not refreshed afterwards.
                    var dirs = Login.netClient.GetServiceDirCollect(tag);
                    foreach (var item in dirs)
                    {
                        MenuItem menuitem1 =new MenuItem();
                        menuitem1.Header = item;
                        // Each directory item's Tag joins service and directory with a dot, e.g.
                        // service "svcA" and directory "d1" give "svcA.d1", which ShowAlarm passes
                        // to GetAllAlarmMessage.
                        menuitem1.Tag = string.Format("{0}.{1}", tag, item);
                        menuitem1.Click +=new RoutedEventHandler(itemDir_Click);
                        menuitem.Items.Add(menuitem1);
                    }

                    MenuItem menuitemclear = new MenuItem();
                    menuitemclear.Header = "查看告警(_L)";
                    menuitemclear.Click += new RoutedEventHandler(lookalarm_Click);
                    view.ContextMenu.Items.Add(menuitem);
                    view.ContextMenu.Items.Add(menuitemclear);
                }
                else
                {
                    view = tabItem.Content as ListView;
                }
                
            }
        }

        /// <summary>
        /// Opens a modal detail window for the selected alarm, built from its AlarmTarge value;
        /// with no row selected it does nothing.
        /// </summary>
        void lookalarm_Click(object sender, RoutedEventArgs e)
        {
            var view = ((ContextMenu)((MenuItem)sender).Parent).PlacementTarget as ListView;
            if (view.SelectedItem!=null)
            {
                var ss = new Valvario.ClientTools.ddm.ShowAlarmInfo(((AlarmMessage)view.SelectedItem).AlarmTarge);
                ss.WindowStyle = WindowStyle.ToolWindow;
                ss.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                ss.ShowDialog();
            }

        }

        void itemDir_Click(object sender, RoutedEventArgs e)
        {
            var menuitem = (MenuItem)sender; 
            // Directory items sit inside the "目录" submenu, so it takes two Parent hops to reach
            // the ContextMenu and its target ListView.
            var view = ((ContextMenu)((MenuItem)menuitem.Parent).Parent).PlacementTarget as ListView;
            ShowAlarm(view, menuitem.Tag.ToString());
        }

        /// <summary>
        /// Called both from a directory menu click and from every timer tick while the alarm tab is
        /// showing.
        /// </summary>
        public void ShowAlarm(ListView view, string ServiceDirName)
        {
            try
            {
                
                var data  = Login.netClient.GetAllAlarmMessage(ServiceDirName);
                var selectIndex = view.SelectedIndex;
                view.ItemsSource = data;
                // Restores the previous row position, the same way the components refresh does.
                view.SelectedIndex = selectIndex;
                view.ScrollIntoView(view.SelectedItem);
                // Tag is written only after a successful fetch, so a failing directory does not
                // replace the one the timer is polling.
                view.Tag = ServiceDirName;
            }
            catch
            {
                // Because this catch handles the error here, a failed alarm fetch during a tick
                // shows this box but does not stop the timer.
                MessageBox.Show("获取告警信息错误，服务拒绝访问。", "告警", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        void menuitemKill_Click(object sender, RoutedEventArgs e)
        {
            var servicename = ((MenuItem)sender).Tag.ToString();
            var listview = ((ContextMenu)((MenuItem)sender).Parent).PlacementTarget as ListView;
            // SelectedValue is the ProcessRunInfo row under the menu; the kill request goes out
            // only when that row reports the process still running.
            if (!((ProcessRunInfo)listview.SelectedValue).HasExited)
            {
                Login.netClient.KillServiceGroupWare(servicename, ((ProcessRunInfo)listview.SelectedValue).ProcessName);
            } 
           
        }
        /// <summary>
        /// Relabels the first item to match the selected row: "启动" (start) for an exited process,
        /// "停止" (stop) for a running one, and enables Kill only for running ones. With nothing
        /// selected the menu keeps its last state.
        /// </summary>
        void listview_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            var listview = (ListView)sender; 
            
            if (listview.SelectedValue!=null)
            {
                if (((ProcessRunInfo)listview.SelectedValue).HasExited)
                {
                    ((MenuItem)listview.ContextMenu.Items[0]).Header = "启动";
                    ((MenuItem)listview.ContextMenu.Items[2]).IsEnabled = false;
                }
                else
                {
                    ((MenuItem)listview.ContextMenu.Items[0]).Header = "停止";
                    ((MenuItem)listview.ContextMenu.Items[2]).IsEnabled = true;
                }
            }
        }

        void menuitem_Click(object sender, RoutedEventArgs e)
        {
            var tag = ((MenuItem)sender).Tag.ToString();
            var listview = ((ContextMenu)((MenuItem)sender).Parent).PlacementTarget as ListView;

            if (listview == null || listview.SelectedValue == null)
            {
                return;
            }

            // The action is chosen from HasExited on the row, not from the menu label, with the
            // same test that set the label on opening.
            if (((ProcessRunInfo)listview.SelectedValue).HasExited)
            {
                Login.netClient.RunServiceGroupWare(tag, ((ProcessRunInfo)listview.SelectedValue).ProcessName);
            }
            else
            {
                Login.netClient.StopServiceGroupWare(tag, ((ProcessRunInfo)listview.SelectedValue).ProcessName); 
            }
        }
        private void Window_Closed(object sender, EventArgs e)
        {
            // Disabling the timer stops ticks from polling after the window has closed.
            snydate.IsEnabled = false;
        }

        /// <summary>
        /// 只允许反序列化日志列表所需的类型
        /// </summary>
        sealed class LogEntryBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                var allowed = new Type[]
                {
                    typeof(List<System.Diagnostics.EventLogEntry>),
                    typeof(System.Diagnostics.EventLogEntry),
                    typeof(System.Diagnostics.EventLogEntry[])
                };
                foreach (var type in allowed)
                {
                    // Needs both the full type name and the full assembly name, version included,
                    // to match; on any mismatch the type falls through to the checks below.
                    if (type.FullName == typeName && type.Assembly.FullName == assemblyName)
                    {
                        return type;
                    }
                }
                // Resolves whatever the stream names, but returns it only if it is a primitive or
                // string; for example System.Int32 from the core library passes, while any other
                // class is rejected.
                var resolved = Type.GetType(string.Format("{0}, {1}", typeName, assemblyName), false);
                if (resolved != null && (resolved.IsPrimitive || resolved == typeof(string)))
                {
                    return resolved;
                }
                throw new SerializationException("不允许的类型: " + typeName);
            }
        }
    }
}
