/*
 * Lets the user browse the memory control block points of a chosen service directory and pick one,
 * copying the picked point name into an outside text box. LoadUser fetches the directory list,
 * hooks each directory client's completion events once, fills the combo box and builds the list
 * columns. Choosing a directory starts an asynchronous full load whose handler decompresses the
 * stream and rebinds the list. The keyword and expression filter buttons replace the shared datas
 * dictionary, and the find button steps through matches kept in findobject and FindCurrently.
 * Close detaches the handlers and clears the shared state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.IO;
using Valvario.DataContract.FileData;
using Valvario.Client.McbService;
using Valvario.Common;
using Valvario.Compress;

namespace Valvario.ClientTools
{
    /// <summary>
    ///  选择内存控制块
    /// </summary>
    public partial class SelectMCBPoint : UserControl
    {
        /// <summary>
        /// Points keyed by point name; every load or filter replaces it, and the list view is bound
        /// to its Values.
        /// </summary>
        IDictionary<string, McbData> datas;
        /// <summary>
        /// Match currently selected by the find button; null before a search or when nothing
        /// matched.
        /// </summary>
        private McbData FindCurrently;
        /// <summary>
        /// All points whose name contains findtext, in datas.Values order; the find button walks
        /// this list.
        /// </summary>
        private List<McbData> findobject;
        /// <summary>
        /// Clients whose completion events are already hooked, so a client is subscribed only once;
        /// Close uses this list to unsubscribe.
        /// </summary>
        private List<RealTimeContractClient> eventclient = new List<RealTimeContractClient>();
        /// <summary>
        /// Last searched text; the find button compares it with the box to choose between a new
        /// search and stepping to the next match.
        /// </summary>
        string findtext = String.Empty;

        /// <summary>
        /// Set by the host; it receives the point name of the selected row and may stay null.
        /// </summary>
        public TextBox OutTextbox { get; set; }

        /// <summary>
        /// Wraps the lambdas queued with Dispatcher.BeginInvoke below.
        /// </summary>
        public delegate void LoadMcbDataDelegate();

        public delegate void UpdateViewDataDelegate();
        public SelectMCBPoint()
        {
            InitializeComponent();
        }
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }
        /// <summary>
        /// 加载服务目录并初始化列表视图
        /// </summary>
        public void LoadUser()
        {
            // A failure fetching directories or clients only shows a warning; execution then
            // continues after the catch and still builds the columns.
            try
            {    
                //加载所有服务目录
                String[] dirs =Login.netClient.GetDDMAllServiceDir();
                // Returning here leaves the method entirely, so the column setup below is also
                // skipped.
                if (dirs == null || dirs.Length == 0)
                {
                    return;
                }
                ServiceDirRule dirrule;
                foreach (String s in dirs)
                {
                    dirrule = BaseConfig.GetServieDirRule(s);
                    // Keeps a client from being subscribed twice when LoadUser runs again,
                    // provided GetMcbClient returns the same instance for the same rule.
                    if (!eventclient.Contains(Login.netClient.GetMcbClient(dirrule)))
                    {
                        Login.netClient.GetMcbClient(dirrule).GetAllPointStreamCompleted += new EventHandler<GetAllPointStreamCompletedEventArgs>(McbViewForm_GetAllPointInfoStreamCompleted);
                        Login.netClient.GetMcbClient(dirrule).GetPointsStreamCompleted += new EventHandler<GetPointsStreamCompletedEventArgs>(McbViewForm_GetPointsCompleted);
                        eventclient.Add(Login.netClient.GetMcbClient(dirrule));
                    }
                }           
                ServiceDirsCombox.ItemsSource = dirs;
                // Moving the selection to the first directory raises
                // ServiceDirsCombox_SelectionChanged, which starts the full point load.
                ServiceDirsCombox.SelectedIndex = 0;
            }
            catch
            {
                MessageBox.Show("分布式管理服务器错误，目标服务器拒绝访问", "加载数据", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            //根据McbData类型创建GridView把属性和列对应
            GridView gridView = new GridView() { AllowsColumnReorder = true };
            GridViewColumn Column1 = new GridViewColumn() { Header = "名称", Width = 150, DisplayMemberBinding = new System.Windows.Data.Binding("BindingName") };
            GridViewColumn Column2 = new GridViewColumn() { DisplayMemberBinding = new System.Windows.Data.Binding("PointDescribe"), Width = 100, Header = "描述" };
            GridViewColumn Column3 = new GridViewColumn() { DisplayMemberBinding = new System.Windows.Data.Binding("PointUnit"), Width = 50, Header = "单位" };
            GridViewColumn Column4 = new GridViewColumn() { DisplayMemberBinding = new System.Windows.Data.Binding("Time") { StringFormat = "yyyy-MM-dd HH:mm:ss" }, Width = 140, Header = "时间" };
            GridViewColumn Column5 = new GridViewColumn() { HeaderStringFormat = "f2", DisplayMemberBinding = new System.Windows.Data.Binding("PointValue"), Width = 100, Header = "值" };
            GridViewColumn Column6 = new GridViewColumn() { DisplayMemberBinding = new System.Windows.Data.Binding("State"), Width = 50, Header = "状态" };
            gridView.Columns.Add(Column1);
            gridView.Columns.Add(Column2);
            gridView.Columns.Add(Column3);
            gridView.Columns.Add(Column4);
            gridView.Columns.Add(Column5);
            gridView.Columns.Add(Column6);
            McbListView.View = gridView;
            // Typing while the list has focus jumps to a matching item.
            McbListView.IsTextSearchEnabled = true;
            McbListView.SelectionMode = SelectionMode.Single;
        }

        //加载界面
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// The finalizer falls back on Close so data and handlers are released even when the owner
        /// never called it.
        /// </summary>
        ~SelectMCBPoint()
        {
            this.Close();
        }
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// Clears the point data and unsubscribes every hooked client. Removing with a new delegate
        /// instance works because delegate equality compares target and method. The list is cleared
        /// only after the loop, since it is what names the clients.
        /// </summary>
        public void Close()
        {
            if (datas != null)
            {
                datas.Clear();
            }
            foreach (RealTimeContractClient client in eventclient)
            {
                client.GetAllPointStreamCompleted -= new EventHandler<GetAllPointStreamCompletedEventArgs>(McbViewForm_GetAllPointInfoStreamCompleted);
                client.GetPointsStreamCompleted -= new EventHandler<GetPointsStreamCompletedEventArgs>(McbViewForm_GetPointsCompleted);
            }
            eventclient.Clear();
        }
        /// <summary>
        /// Applies a partial refresh: copies state, time, value, unit and description onto the
        /// existing entries with the same point name, ignoring names not already loaded, then
        /// redraws the visible rows. Any exception is swallowed without a message.
        /// </summary>
        void McbViewForm_GetPointsCompleted(object sender, GetPointsStreamCompletedEventArgs e)
        {
            try
            {
                // Unlike the full load, this stream is read without being decompressed.
                Stream stream = BaseConfig.ReadNetStreamToMemory(e.Result, false);
                IDictionary<string, McbData> dats = McbData.ReadAllKeyValue(stream);
                foreach (McbData data in dats.Values)
                {
                    if (datas.ContainsKey(data.PointName))
                    {
                        datas[data.PointName].PointState = data.PointState;
                        datas[data.PointName].PointTime = data.PointTime;
                        datas[data.PointName].PointValue = data.PointValue;
                        datas[data.PointName].PointUnit = data.PointUnit;
                        datas[data.PointName].PointDescribe = data.PointDescribe;
                    }
                }
                // Only rows found on screen by hit testing are redrawn; off-screen rows share the
                // same McbData objects and show the new values once scrolled into view.
                foreach (System.Windows.Controls.GridViewRowPresenter presenter in GetRectViewGridRow())
                {
                    McbData info = (McbData)presenter.Content;
                    if (dats.ContainsKey(info.PointName))
                    {
                        // Clearing Content first forces the presenter to rebind, since assigning
                        // the same object again would not register as a change.
                        presenter.Content = null;
                        presenter.Content = datas[info.PointName];
                    }
                }
            }
            catch 
            {
            }
        }
        //查找内存控制块
        private void FindButton_Click(object sender, RoutedEventArgs e)
        {
            if (!McbListView.HasItems)
            {
                return;
            }
            if (FindNameBox.Text != "")
            {
                // A new text starts a new search; the same text steps to the next match and wraps.
                // With matches A, B, C, repeated clicks select A, B, C, A.
                if (FindNameBox.Text != findtext)
                {
                    findtext = FindNameBox.Text;
                    FindCurrently = null;
                    // String.IndexOf with a string argument is case-sensitive and
                    // culture-sensitive, so "ai" does not match "AI01".
                    findobject = (from info in datas.Values where info.PointName.IndexOf(findtext) != -1 select info).ToList();
                    //判断是否有查询到的数据
                    if (findobject.Count() > 0)
                    {
                        FindCurrently = findobject.First();
                    }
                }
                else
                {
                    if (findobject.Count > 0)
                    {
                        //已经是最后一个了
                        if (FindCurrently == findobject.Last())
                        {
                            FindCurrently = findobject.First();
                        }
                        else
                        {
                            // The step relies on FindCurrently being an element of findobject.
                            FindCurrently = findobject[findobject.IndexOf(FindCurrently) + 1];
                        }
                    }
                }
                if (FindCurrently != null)
                {
                    // With no SelectedValuePath, setting SelectedValue selects the item equal to
                    // this object.
                    McbListView.SelectedValue = FindCurrently;
                    McbListView.ScrollIntoView(McbListView.SelectedItem);
                }
            }
        }
        private void ServiceDirsCombox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The combo box holds the directory strings; the results arrive in
            // McbViewForm_GetAllPointInfoStreamCompleted.
            ServiceDirRule dirrule = BaseConfig.GetServieDirRule(ServiceDirsCombox.SelectedValue.ToString());
            Login.netClient.GetMcbClient(dirrule).GetAllPointStreamAsync();
        }
        /// <summary>
        /// The completion may come off the UI thread, so the work is queued on the list's
        /// dispatcher. There the stream is decompressed, datas is replaced and the list and row
        /// count are rebound. A service error is rethrown so the same catch shows the message.
        /// </summary>
        void McbViewForm_GetAllPointInfoStreamCompleted(object sender, GetAllPointStreamCompletedEventArgs e)
        {
            LoadMcbDataDelegate load = new LoadMcbDataDelegate(() =>
            {
                try
                {
                    Mouse.SetCursor(Cursors.Wait);
                    if (e.Error == null)
                    {
                        Stream stream = BaseConfig.ReadNetStreamToMemory(e.Result, false);
                        // Full-load streams are compressed, unlike the partial refresh in
                        // McbViewForm_GetPointsCompleted.
                        stream = ZipCompress.ValvarioDeCompressStream(stream);
                        datas = McbData.ReadAllKeyValue(stream);
                        McbListView.ItemsSource = datas.Values;
                        labelRowCount.Content = datas.Count;
                    }
                    else
                    {
                        throw e.Error;
                    }
                }
                catch
                {
                    MessageBox.Show("加载远程内存控制块数据失败", "加载数据", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                finally
                {
                    Mouse.SetCursor(Cursors.Arrow);
                    // Capturing with CaptureMode.None releases any mouse capture, so the cursor
                    // returns to normal handling.
                    Mouse.PrimaryDevice.Capture(this, CaptureMode.None);
                }

            });
            // Queues the work and returns at once; the UI update runs later on the dispatcher
            // thread.
            McbListView.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, load);
        }
        /// <summary>
        /// 附加属性搜索
        /// </summary>
        private void KeyleachButton_Click(object sender, RoutedEventArgs e)
        {
            // Filtering needs a chosen directory. The find state is reset so the next find click
            // searches the new result set instead of stepping through stale matches.
            if (ServiceDirsCombox.SelectedValue == null)
            {
                return;
            }
            FindCurrently = null;
            findtext = String.Empty;
            if (findobject != null && findobject.Count() > 0)
            {
                findobject.Clear();
            }
            ServiceDirRule dirrule = BaseConfig.GetServieDirRule(ServiceDirsCombox.SelectedValue.ToString());
            LoadMcbDataDelegate load = new LoadMcbDataDelegate(() =>
            {
                try
                {
                    KeyleachButton.IsEnabled = false;
                    // An empty key reloads the whole directory; otherwise the checked radio button
                    // picks the query, and the last branch runs the operation-type search when
                    // none of the first four is checked.
                    if (KeyText.Text == string.Empty)
                    {
                        // These server calls run synchronously inside the dispatcher operation, so
                        // the UI thread waits for each reply.
                        datas = ArrayToDictionary(Login.netClient.GetServiceDirPoint(dirrule.ServiceName, dirrule.DirName));
                    }
                    else
                    {
                        if (datas != null && datas.Count > 0)
                        {
                            datas.Clear();
                        }
                        Mouse.SetCursor(Cursors.Wait);
                        if (radioKeyName.IsChecked == true)
                        {
                            datas = ArrayToDictionary(Login.netClient.FindPointName(dirrule.ServiceName, dirrule.DirName, KeyText.Text));
                        }
                        else if (radioKeyDesc.IsChecked == true)
                        {
                            datas = ArrayToDictionary(Login.netClient.FindPointDescribe(dirrule.ServiceName, dirrule.DirName, KeyText.Text));
                        }
                        else if (radioKeyState.IsChecked == true)
                        {
                            // Enum.Parse accepts a PointValueState member name (case-sensitive) or
                            // a number; any other text throws and the catch shows the format
                            // error.
                            datas = ArrayToDictionary(Login.netClient.FindPointState(dirrule.ServiceName, dirrule.DirName, (PointValueState)Enum.Parse(typeof(PointValueState), KeyText.Text)));
                        }
                        else if (radioKeyCode.IsChecked == true)
                        {
                            datas = ArrayToDictionary(Login.netClient.FindOperationCode(dirrule.ServiceName, dirrule.DirName, KeyText.Text));
                        }
                        else
                        {
                            datas = ArrayToDictionary(Login.netClient.FindOperationType(dirrule.ServiceName, dirrule.DirName, KeyText.Text));
                        }
                    }
                    // If a query or the dictionary build throws, these lines are skipped and the
                    // list keeps its previous source.
                    McbListView.ItemsSource = datas.Values;
                    labelRowCount.Content = datas.Count;
                }
                catch
                {
                    MessageBox.Show("数据格式错误", "加载数据", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                finally
                {
                    KeyleachButton.IsEnabled = true;
                    Mouse.SetCursor(Cursors.Arrow);
                    Mouse.PrimaryDevice.Capture(this, CaptureMode.None);
                }
            });

            McbListView.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, load);

        }
        /// <summary>
        /// 点击简单表达式
        /// </summary>

        private void RexLeachButton_Click(object sender, RoutedEventArgs e)
        {
            // Same flow as the keyword filter, but with expression searches on name or
            // description.
            if (ServiceDirsCombox.SelectedValue == null)
            {
                return;
            }
            FindCurrently = null;
            findtext = String.Empty;
            if (findobject != null && findobject.Count() > 0)
            {
                findobject.Clear();
            }
            ServiceDirRule dirrule = BaseConfig.GetServieDirRule(ServiceDirsCombox.SelectedValue.ToString());
            LoadMcbDataDelegate load = new LoadMcbDataDelegate(() =>
            {
                try
                {
                    Mouse.SetCursor(Cursors.Wait);
                    RexLeachButton.IsEnabled = false;
                    if (RexText.Text == string.Empty)
                    {
                        datas = ArrayToDictionary(Login.netClient.GetServiceDirPoint(dirrule.ServiceName, dirrule.DirName));
                    }
                    else
                    {
                        if (datas != null && datas.Count > 0)
                        {
                            datas.Clear();
                        }
                        // The name expression search runs when radioRexName is checked; in every
                        // other case the description is searched.
                        if (radioRexName.IsChecked == true)
                        {
                            datas = ArrayToDictionary(Login.netClient.FindPointNameRegex(dirrule.ServiceName, dirrule.DirName, RexText.Text));
                        }
                        else
                        {
                            datas = ArrayToDictionary(Login.netClient.FindPointDescribeRegex(dirrule.ServiceName, dirrule.DirName, RexText.Text));
                        }
                    }
                    McbListView.ItemsSource = datas.Values;
                    labelRowCount.Content = datas.Count;
                }
                catch
                {
                    MessageBox.Show("数据格式错误", "加载数据", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                finally
                {
                    RexLeachButton.IsEnabled = true;
                    Mouse.SetCursor(Cursors.Arrow);
                    Mouse.PrimaryDevice.Capture(this, CaptureMode.None);
                }
            });
            McbListView.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, load);
        }
        /// <summary>
        /// 选择的点改变时输出点名称
        /// </summary>
        private void McbListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The selected item is an McbData; an empty selection leaves the text box unchanged.
            if (OutTextbox != null && McbListView.SelectedValue != null) OutTextbox.Text = ((McbData)McbListView.SelectedValue).PointName;
        }
        /// <summary>
        /// 指示将返回该页MCB的字典集合 
        /// </summary>
        /// <param name="datas">将转换成字典结构的McbData集合</param>
        /// <returns></returns>
        private IDictionary<String,McbData> ArrayToDictionary(McbData[] datas)
        {
            // ToDictionary throws on a null array, a null PointName or two points with the same
            // name; the callers' catch turns these into the format error message.
            IDictionary<String, McbData> temp = datas.ToDictionary(info=>info.PointName);
            return temp;
        }
        /// <summary>
        /// 获取ListView中滚动区域的行表现形态数组
        /// </summary>
        /// <returns></returns>
        private GridViewRowPresenter[] GetRectViewGridRow()
        {
            // Finds the rows on screen by probing the list at x = 15 every 10 pixels down to
            // ActualHeight and keeping each distinct row presenter whose element is hit. For an
            // ActualHeight of 95 it probes y = 10, 20, …, 90. The do-while always probes y = 10 at
            // least once, even for a shorter list.
            double step = 10;//以10像素增加
            List<GridViewRowPresenter> index = new List<GridViewRowPresenter>();
            do
            {
                // The point is in list view coordinates; the result is the topmost input element
                // at that spot, or null.
                Object onobj = McbListView.InputHitTest(new Point(15, step));
                if (onobj is FrameworkElement && ((FrameworkElement)onobj).Parent is GridViewRowPresenter)
                {
                    //如果这个控件是属于GridViewRowPresenter且存储数组中没有存储则添加
                    if (!index.Contains((GridViewRowPresenter)((FrameworkElement)onobj).Parent))
                    {
                        index.Add((GridViewRowPresenter)((FrameworkElement)onobj).Parent);
                    }
                }
                //step 累加
                step += 10;
            }
            while (step <= McbListView.ActualHeight);
            return index.ToArray();
        }

        /// <summary>
        /// 获取Mcb列表视图可见区域的点名称
        /// </summary>
        /// <returns></returns>
        private String[] GetRectViewPointNames()
        {
            // Uses the same 10-pixel probe as GetRectViewGridRow but collects the distinct point
            // names of rows whose content is an McbData.
            double step = 10;
            List<String> index = new List<String>();
            do
            {
                Object onobj = McbListView.InputHitTest(new Point(15, step));
                if (onobj is FrameworkElement &&
                    ((FrameworkElement)onobj).Parent is GridViewRowPresenter
                    && (((GridViewRowPresenter)((FrameworkElement)onobj).Parent).Content is McbData))
                {
                    //如果这个控件是属于GridViewRowPresenter且存储数组中没有存储则添加
                    McbData info = (McbData)(((GridViewRowPresenter)((FrameworkElement)onobj).Parent).Content);
                    if (!index.Contains(info.PointName))
                    {
                        index.Add(info.PointName);
                    }
                }
                //step 累加
                step += 10;
            }
            while (step <= McbListView.ActualHeight);
            return index.ToArray();
        }
        //文本框追加菜单项内容
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Focus goes to the expression box so the user can keep typing after the inserted
            // text; AppendText always adds at the end, whatever the caret position.
            Keyboard.Focus(RexText);//获取控制权
            RexText.AppendText(((MenuItem)sender).Tag.ToString());//添加内容
        }
        private void UserControl_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
        }

        private void UserControl_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            // Marking the press handled keeps it from bubbling to the control's parents.
            e.Handled = true;//驳接事件往上面传
        }

        private void UserControl_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            // The release is marked handled too, so press and release both stop at this control.
            e.Handled = true;
        }
    }
}
