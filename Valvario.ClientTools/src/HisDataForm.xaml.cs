/*
 * Lets a user pick a service directory, browse and search its points, watch the visible points'
 * live values refresh, and page through, edit or export one point's history. Window_Loaded
 * subscribes to each directory client's completion events and fills the directory combo box, which
 * starts an asynchronous load of all points into the shared dictionary `datas` that backs the
 * point list. A five-second timer requests values for only the on-screen points, and the reply
 * handler updates `datas` and restarts the timer. Selecting a point or a date loads history into a
 * header (`hishead`) and rows. The header's Prev/Next links drive paging, editing and the text,
 * CSV and XML exports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Data;
using System.Windows.Threading;
using Valvario.DataContract.FileData;
using Valvario.Client.McbService;
using Valvario.Common;
using System.Windows;
using Valvario.Client;
using System.Windows.Input;
using System.Windows.Controls;
using System.IO;
using System.Windows.Documents;
using System.Windows.Media.Media3D;
using System.Windows.Media.Animation;
using System.Security.Cryptography;

namespace Valvario.ClientTools
{
    using Window = System.Windows.Window;
    /// <summary>
    /// Interaction logic for HisDataForm.xaml
    /// </summary>
    public partial class HisDataForm : Window
    {
        #region 内部变量

        /// <summary>
        /// Clients whose completion events this form has subscribed to, so each is subscribed once
        /// and every handler can be detached again in Window_Closed.
        /// </summary>
        List<RealTimeContractClient> eventclient = new List<RealTimeContractClient>();
        /// <summary>
        /// Refresh timer for live values. Each tick stops it, and it is restarted either by the
        /// tick itself on an early return or by the finally block of McbViewForm_GetPointsCompleted
        /// once the reply arrives.
        /// </summary>
        DispatcherTimer update = new DispatcherTimer();
        
        /// <summary>
        /// Last text searched by FindButton_Click. Clicking again with the same text steps to the
        /// next match instead of searching again.
        /// </summary>
        string findtext = string.Empty;
        
        /// <summary>
        /// File number of the history page currently shown, copied from the old header's Next/Prev
        /// link while paging. 0 means no paged file, and the edit menu stays disabled while it is
        /// 0.
        /// </summary>
        int filename = 0;
        /// <summary>
        /// Offset paired with filename. It is written into the header's Position before the edit
        /// window is opened.
        /// </summary>
        long fileOffset = 0;
		#endregion

		#region 公开类

		/// <summary>
		/// Only builds the XAML content; all event wiring and data loading wait for Window_Loaded.
		/// </summary>
		public HisDataForm()
		{
            this.InitializeComponent();
		}

		#endregion

		#region 内部方法

        /// <summary>
        /// Points of the current directory keyed by PointName. McbListView shows its Values. Full
        /// loads and searches replace it, and the timed refresh updates its objects in place.
        /// </summary>
        private IDictionary<string, McbData>      datas        = null;
        /// <summary>
        /// Header of the history data now shown; null when nothing is shown.
        /// </summary>
        private HisData _hishead = null;
        /// <summary>
        /// Setting the header also sets the paging buttons, so every assignment keeps Prev/Next in
        /// step with what is shown.
        /// </summary>
        private HisData hishead
        {
            get 
            { 
                return this._hishead; 
            }
            set
            {
                this._hishead = value;
                // No header: both paging buttons are disabled and the paged file number is reset
                // to 0.
                if (value == null)
                {
                    this.buttonNext.IsEnabled = false;
                    this.buttonPrev.IsEnabled = false;
                    this.filename = 0;
                    return;
                }
                // A PrevDataFile of 0 is treated as having no earlier page.
                if (value.PrevDataFile == 0)
                {
                    this.buttonPrev.IsEnabled = false;
                }
                else
                {
                    this.buttonPrev.IsEnabled = true;
                }
                // A NextDataFile of -1 disables Next. A value of 0 still enables it, and
                // buttonNext_Click treats 0 as "continue into the buffered data".
                if (value.NextDataFile == -1)
                {
                    this.buttonNext.IsEnabled = false;
                }
                else
                {
                    this.buttonNext.IsEnabled = true;
                }
            }
        }

        //线程化处理
        public delegate void UpdateViewDataDelegate();
        public delegate void LoadMcbDataDelegate();
        /// <summary>
        /// Subscribes to every directory's client and fills the directory list, builds the column
        /// layouts of both list views, and starts the refresh timer.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            #region 加载数据

            try
            {
                // Hooks are added here rather than in XAML, so date changes only reach ShowHisData
                // after the window has loaded.
                this.selTime.CanEdit = true;
                this.selTime.ValueChanged += selTime_ValueChanged;
                this.selTime.DropDownClosed += selTime_DropDownClosed;

              
                //加载分布式服务
                string[] dirs = Login.netClient.GetDDMAllServiceDir();

                // Returning here also skips the column setup and the timer start below.
                if (dirs == null || dirs.Length ==0)
                {
                    return;
                }

                ServiceDirRule rule;
                foreach (var dir in dirs)
                {
                    // Each directory is turned into a rule and its client looked up. A client not
                    // yet in eventclient gets both completion handlers and is recorded for later
                    // detaching.
                    rule = BaseConfig.GetServieDirRule(dir);
                    if (eventclient.Contains(Login.netClient.GetMcbClient(rule)) == false)
                    {
                        Login.netClient.GetMcbClient(rule).GetAllPointStreamCompleted += McbViewForm_GetAllPointInfoStreamCompleted;
                        Login.netClient.GetMcbClient(rule).GetPointsStreamCompleted += McbViewForm_GetPointsCompleted;
                        eventclient.Add(Login.netClient.GetMcbClient(rule));
                    }
                }

                // Setting SelectedIndex to 0 raises SelectionChanged, which starts the
                // asynchronous load of all points for the first directory.
                this.ServiceDirsCombox.ItemsSource = dirs;
                this.ServiceDirsCombox.SelectedIndex = 0;
            }
            catch
            {
                // Any failure from the directory service or the subscriptions lands here; after
                // the message, the column setup below still runs.
                MessageBox.Show("分布式管理服务器错误，目标服务器拒绝访问" ,"加载数据", MessageBoxButton.OK , MessageBoxImage.Exclamation);
            }

            #endregion

            #region 历史数据表列表

            // History columns bind to the Time, PointValue and State members of the rows that
            // ShowHisData and the paging buttons put into HisListView.
            GridView gridview = new GridView();
            gridview.AllowsColumnReorder = true;
            
            GridViewColumn column = new GridViewColumn();
            column.Header = "时间";
            column.Width = 150;
            column.DisplayMemberBinding = new Binding("Time")
            {
                StringFormat = "yyyy-MM-dd HH:mm:ss"
            };
            gridview.Columns.Add(column);

            GridViewColumn column1 = new GridViewColumn();
            column1.DisplayMemberBinding = new Binding("PointValue");
            column1.Width = 50;
            column1.Header = "值";
            gridview.Columns.Add(column1);

            GridViewColumn column2 = new GridViewColumn();
            column2.DisplayMemberBinding = new Binding("State");
            column2.Width = 50;
            column2.Header = "状态";
            gridview.Columns.Add(column2);
            
            this.HisListView.View = gridview;

            #endregion

            #region 内存控制块列表

            // Point list columns bind to members of McbData, whose objects are updated in place by
            // the timed refresh.
            GridView contractview = new GridView();
            contractview.AllowsColumnReorder = true;

            GridViewColumn column11 = new GridViewColumn();
            column11.Header = "名称";
            column11.Width = 150;
            column11.DisplayMemberBinding = new Binding("BindingName");
            contractview.Columns.Add(column11);

            GridViewColumn column22 = new GridViewColumn();
            column22.DisplayMemberBinding = new Binding("PointDescribe");
            column22.Width = 100;
            column22.Header = "描述";
            contractview.Columns.Add(column22);

            GridViewColumn column33 = new GridViewColumn();
            column33.DisplayMemberBinding = new Binding("PointUnit");
            column33.Width = 50;
            column33.Header = "单位";
            contractview.Columns.Add(column33);

            GridViewColumn column44 = new GridViewColumn();
            column44.DisplayMemberBinding = new Binding("Time")
            {
                StringFormat = "yyyy-MM-dd HH:mm:ss"
            };
            column44.Width = 140;
            column44.Header = "时间";
            contractview.Columns.Add(column44);

            GridViewColumn column55 = new GridViewColumn();
            // HeaderStringFormat applies to the header content, so the values in this column
            // appear as PointValue converts to text.
            column55.HeaderStringFormat = "f2";
            column55.DisplayMemberBinding = new Binding("PointValue") ;
            column55.Width = 100;
            column55.Header = "值";
            contractview.Columns.Add(column55);

            GridViewColumn column66 = new GridViewColumn();
            column66.DisplayMemberBinding = new Binding("State"); 
            column66.Width = 50;
            column66.Header = "状态";
            contractview.Columns.Add(column66);

            this.McbListView.View = contractview;
            // Typing while the list has focus jumps to a matching item; the Find button gives a
            // substring search instead.
            this.McbListView.IsTextSearchEnabled = true;
            this.McbListView.SelectionMode = SelectionMode.Single;
            #endregion

            // A five-second interval; setting IsEnabled to true starts the timer.
            this.update.Interval = new TimeSpan(0, 0, 5);
            this.update.Tick += update_Tick;
            this.update.IsEnabled = true;
        }

        /// <summary>
        /// Picking from the calendar loads history once the drop-down closes.
        /// </summary>
        private void selTime_DropDownClosed(object sender, RoutedEventArgs e)
        {
            this.ShowHisData();
        }

        /// <summary>
        /// ValueChanged is ignored while the calendar is open, so browsing dates in it does not
        /// query the server; typed edits load at once.
        /// </summary>
        private void selTime_ValueChanged(object sender, RoutedPropertyChangedEventArgs<Nullable<DateTime>> e)
        {
            if (this.selTime.IsDropDownOpen == true)
                return;
            this.ShowHisData();
        }

        /// <summary>
        /// Loads history for the selected point into HisListView. Nothing happens when no point is
        /// selected.
        /// </summary>
        private void ShowHisData()
        {
            // With a date, history for that day is loaded; with no date, the second branch loads
            // the point's buffered data instead. In both branches a server failure is caught and
            // reported.
            if (this.McbListView.SelectedItem != null && this.selTime.Value != null)
            {
                try
                {
                    string name = ((McbData)this.McbListView.SelectedItem).PointName;
                    var rule = BaseConfig.GetPointRule(name);
                    // The chosen date is passed as both start and end of the range.
                    var datas = Login.netClient.GetHisClient(rule.ServiceName, rule.DirName).GetHisData(name, this.selTime.Value.Value, this.selTime.Value.Value);

                    datas = BaseConfig.ReadNetStreamToMemory(datas, false);
                    // On an empty reply, the header is cleared (disabling paging) and the count
                    // set to 0, but the rows already in HisListView stay as they were.
                    if (datas.Length == 0)
                    {
                        this.hishead = null;
                        this.HisrowCounttext.Content = "0";
                        MessageBox.Show("没有找到对应的历史数据", this.selTime.Value.ToString(), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                    else
                    {
                        // The header is read first because ReadAll needs it to read the rows from
                        // the same stream.
                        this.hishead = HisData.ReadOnly(datas);
                        var rows = HisRowData.ReadAll(datas, this.hishead);
                        this.HisListView.ItemsSource = rows;
                        this.HisrowCounttext.Content = rows.Count().ToString();
                    }
                }
                catch
                {
                    MessageBox.Show("历史服务器拒绝访问", "服务", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
            // With no date chosen, the point's buffered data is asked for instead of a day's
            // history.
            if (this.McbListView.SelectedItem != null && this.selTime.Value == null)
            {
                try
                {
                string name = ((McbData)this.McbListView.SelectedItem).PointName;
                var rule = BaseConfig.GetPointRule(name);
                var datas = Login.netClient.GetHisClient(rule.ServiceName, rule.DirName).GetBufferData(name);
                datas = BaseConfig.ReadNetStreamToMemory(datas, false);
                if (datas.Length == 0)
                {
                    this.hishead = null;
                    this.HisrowCounttext.Content = "0";
                    MessageBox.Show("没有找到对应的历史数据", this.selTime.Value.ToString(), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                else
                {
                    this.hishead = HisData.ReadOnly(datas);
                    var rows = HisRowData.ReadAll(datas, this.hishead);
                    this.HisListView.ItemsSource = rows;
                    this.HisrowCounttext.Content = rows.Count().ToString();
                }
                }
                catch
                {
                    MessageBox.Show("历史服务器拒绝访问", "服务", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }

           
        }

        /// <summary>
        /// Reply to the timed request for visible points. The handler copies the new fields onto
        /// the existing objects in `datas`, then rebinds the visible rows.
        /// </summary>
        private void McbViewForm_GetPointsCompleted(object sender, GetPointsStreamCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    var stream = BaseConfig.ReadNetStreamToMemory(e.Result, false);
                    var result = McbData.ReadAllKeyValue(stream);
                    foreach (var item in result.Values)
                    {
                        // Only points already in `datas` are updated; names in the reply that the
                        // list does not hold are ignored.
                        if (this.datas.ContainsKey(item.PointName))
                        {
                            this.datas[item.PointName].PointState = item.PointState;
                            this.datas[item.PointName].PointTime = item.PointTime;
                            this.datas[item.PointName].PointValue = item.PointValue;
                            //工程单位
                            this.datas[item.PointName].PointUnit = item.PointUnit;
                            this.datas[item.PointName].PointDescribe = item.PointDescribe;
                        }
                    }
                    // Because the objects are updated in place, each visible row's Content is set
                    // to null and then back, so the row sees a change and re-reads its bindings.
                    foreach (var row in this.GetRectViewGridRow())
                    {
                        McbData info = (McbData)row.Content;
                        if (result.ContainsKey(info.PointName))
                        {
                            row.Content = null;
                            row.Content = this.datas[info.PointName];
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // The timer restarts whether the reply succeeded or failed. The null check covers
                // replies that arrive after Window_Closed has dropped the timer.
                if (this.update != null && this.update.IsEnabled == false)
                {
                    this.update.Start();
                }
            }
        }
 
        /// <summary>
        /// Stops the timer first, so no new request is sent until the current one is answered.
        /// </summary>
        private void update_Tick(object sender, EventArgs e)
        {
            this.update.Stop();
            try
            {
                // While the left mouse button is held, the refresh is skipped and retried on the
                // next tick.
                if (Mouse.LeftButton == MouseButtonState.Pressed)
                {
                    this.update.Start();
                    return;
                }

                // Only rows currently visible are refreshed; an empty list restarts the timer and
                // returns, so refresh is tried again on the next tick.
                var items = GetRectViewPointNames();
                if (items.Length == 0)
                {
                    this.update.Start();
                    return;
                }
                // Values are requested from the client of the directory now selected in the combo
                // box.
                var rule = BaseConfig.GetServieDirRule(this.ServiceDirsCombox.SelectedValue.ToString());
                Login.netClient.GetMcbClient(rule).GetPointsStreamAsync(items);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Case-sensitive substring search on PointName over `datas`. A new text selects the first
        /// match; repeating the same text moves to the next match and wraps to the first. For
        /// example, with matches [A, B, C], clicks give A, B, C, A.
        /// </summary>
        private void FindButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.McbListView.HasItems == false)
                return;
            if (FindNameBox.Text != "")
            {
                if (FindNameBox.Text != findtext)
                {
                    findtext = FindNameBox.Text;
                    FindCurrently = null;
                    // Matches keep the order of `datas.Values`. The list is rebuilt only when the
                    // text changes.
                    findobject = this.datas.Values.Where(info => info.PointName.IndexOf(findtext) == -1 ? false : true).ToList();
                    if (findobject.Count() > 0)
                    {
                        FindCurrently = findobject.First();
                    }
                }
                else
                {
                    //最后一条
                    if (findobject.Count > 0)
                    {
                        // After the last match, the search wraps to the first.
                        if (FindCurrently == findobject.Last())
                        {
                            FindCurrently = findobject.First();
                        }
                        else
                        {
                            // Moves to the match after the current one, found by its index in
                            // findobject.
                            FindCurrently = findobject[findobject.IndexOf(FindCurrently) + 1];
                        }
                    }
                }

                // Selecting the match also triggers McbListView_SelectionChanged, which loads its
                // history.
                if (FindCurrently != null)
                {
                    this.McbListView.SelectedItem = FindCurrently;
                    this.McbListView.ScrollIntoView(McbListView.SelectedItem);
                }
            }
        }

        /// <summary>
        /// Matches of the last search; cleared by both filter buttons because they replace `datas`.
        /// </summary>
        private List<Valvario.DataContract.FileData.McbData> findobject;

        /// <summary>
        /// Match now selected by the Find button; null when there is none.
        /// </summary>
        private Valvario.DataContract.FileData.McbData FindCurrently = null;

        /// <summary>
        /// Starts the asynchronous load of all points for the chosen directory. The result arrives
        /// in McbViewForm_GetAllPointInfoStreamCompleted.
        /// </summary>
        private void ServiceDirsCombox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //解决UI卡死，开子线程加载
            var dirrule = BaseConfig.GetServieDirRule(this.ServiceDirsCombox.SelectedValue.ToString());
            Login.netClient.GetMcbClient(dirrule).GetAllPointStreamAsync();
        }
        
        /// <summary>
        /// The reply is handled by an action queued on the list's dispatcher, so the list and
        /// `datas` are only touched on the UI thread. The reply is decompressed, replaces `datas`,
        /// and becomes the list's source.
        /// </summary>
        private void McbViewForm_GetAllPointInfoStreamCompleted(object sender, GetAllPointStreamCompletedEventArgs e)
        {
            Action action = new Action(delegate()
            {
                try
                {
                    Mouse.SetCursor(Cursors.Wait);
                    
                    // A reply that carries an error is rethrown so it reaches the same failure
                    // message as a bad stream.
                    if (e.Error == null)
                    {
                        var datastream = BaseConfig.ReadNetStreamToMemory(e.Result, false);
                        datastream = Compress.ZipCompress.ValvarioDeCompressStream(datastream);
                        this.datas = McbData.ReadAllKeyValue(datastream);
                        
                        this.McbListView.ItemsSource = this.datas.Values;
                        this.labelRowCount.Content = this.datas.Count;
                    }
                    else
                        throw e.Error;
                }
                catch
                {
                    MessageBox.Show("加载远程内存控制块数据失败", "加载数据", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                finally 
                {
                    Mouse.SetCursor(Cursors.Arrow);
                    // Releases any mouse capture held by the window once loading ends.
                    Mouse.PrimaryDevice.Capture(this, CaptureMode.None);
                }
            });

            this.McbListView.Dispatcher.BeginInvoke(DispatcherPriority.Normal, action);
        }
        /// <summary>
        /// Replaces `datas` with a server-side filter of the selected directory. Empty key text
        /// loads all its points; otherwise the checked radio button chooses name, description,
        /// state, operation code or, when none of the first four is checked, operation type.
        /// </summary>
        private void KeyleachButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.ServiceDirsCombox.SelectedValue == null)
            {
                return;
            }

            // Find state is reset because it refers to objects of the `datas` about to be
            // replaced.
            this.FindCurrently = null;
            this.findtext = string.Empty;
            if (this.findobject != null && this.findobject.Count() > 0)
            {
                this.findobject.Clear();
            }
            ServiceDirRule dirrule = BaseConfig.GetServieDirRule( this.ServiceDirsCombox.SelectedValue.ToString() );
             // The queued action still runs on the UI thread, so the synchronous server calls
             // inside it block input while they run.
             Action action = new Action(delegate()
                {
                    try
                    {
                        this.KeyleachButton.IsEnabled = false;
                        if (this.KeyText.Text == string.Empty)
                        {
                            this.datas = ArrayToDictionary( Login.netClient.GetServiceDirPoint(dirrule.ServiceName, dirrule.DirName) );
                        }
                        else
                        {
                            //清除数据
                            if (this.datas != null && this.datas.Count > 0)
                                this.datas.Clear();

                             Mouse.SetCursor(Cursors.Wait);
                             if (this.radioKeyName.IsChecked.Value)
                             {
                                 this.datas = ArrayToDictionary(Login.netClient.FindPointName(dirrule.ServiceName, dirrule.DirName, this.KeyText.Text));
                             }
                             else if (this.radioKeyDesc.IsChecked.Value)
                             {
                                 this.datas = ArrayToDictionary(Login.netClient.FindPointDescribe(dirrule.ServiceName, dirrule.DirName, this.KeyText.Text));
                             }
                             else if (this.radioKeyState.IsChecked.Value)
                             {
                                 // The text must parse as a PointValueState name or number.
                                 // Enum.Parse is case-sensitive here, and any other text throws
                                 // and shows the data format message.
                                 this.datas = ArrayToDictionary(Login.netClient.FindPointState(dirrule.ServiceName, dirrule.DirName, (PointValueState)Enum.Parse( typeof(PointValueState) ,this.KeyText.Text)));
                             }
                             else if (this.radioKeyCode.IsChecked.Value)
                             {
                                 this.datas = ArrayToDictionary(Login.netClient.FindOperationCode(dirrule.ServiceName, dirrule.DirName, this.KeyText.Text));
                             }
                             else
                             {
                                 this.datas = ArrayToDictionary(Login.netClient.FindOperationType(dirrule.ServiceName, dirrule.DirName, this.KeyText.Text));
                             }
                        }
                        // Empty results still replace the list, so an unmatched search shows zero
                        // rows.
                        this.McbListView.ItemsSource = this.datas.Values;
                        this.labelRowCount.Content = this.datas.Count;
                    }
                    catch
                    {
                        MessageBox.Show("数据格式错误", "加载数据", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                    finally
                    {
                        this.KeyleachButton.IsEnabled = true;
                        Mouse.SetCursor(Cursors.Arrow);
                        Mouse.PrimaryDevice.Capture(this, CaptureMode.None);
                    }
             });

             this.McbListView.Dispatcher.BeginInvoke(DispatcherPriority.Normal, action);
            
        }

        /// <summary>
        /// Regex counterpart of KeyleachButton_Click. Empty text loads all points; otherwise the
        /// pattern is matched against names or descriptions on the server.
        /// </summary>
        private void RexLeachButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.ServiceDirsCombox.SelectedValue == null)
            {
                return;
            }

            this.FindCurrently = null;
            this.findtext = string.Empty;
            if (this.findobject != null && this.findobject.Count() > 0)
            {
                this.findobject.Clear();
            }
            ServiceDirRule dirrule = BaseConfig.GetServieDirRule( this.ServiceDirsCombox.SelectedValue.ToString() );
            Action action = new Action(delegate()
                {
                    try
                    {
                        Mouse.SetCursor(Cursors.Wait);
                        this.RexLeachButton.IsEnabled = false;
                        if (this.RexText.Text == string.Empty)
                        {
                            this.datas = ArrayToDictionary(Login.netClient.GetServiceDirPoint(dirrule.ServiceName, dirrule.DirName));
                        }
                        else
                        {
                            //清除数据
                            if (this.datas != null && this.datas.Count > 0)
                                this.datas.Clear();

                            if (this.radioRexName.IsChecked.Value)
                            {
                                this.datas = ArrayToDictionary(Login.netClient.FindPointNameRegex(dirrule.ServiceName, dirrule.DirName, this.RexText.Text));
                            }
                            else
                            {
                                this.datas = ArrayToDictionary(Login.netClient.FindPointDescribeRegex(dirrule.ServiceName, dirrule.DirName, this.RexText.Text));
                            }
                        }
                        this.McbListView.ItemsSource = this.datas.Values;
                        this.labelRowCount.Content = this.datas.Count;
                    }
                    catch
                    {
                        MessageBox.Show("数据格式错误", "加载数据", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                    finally
                    {
                        this.RexLeachButton.IsEnabled = true;
                        Mouse.SetCursor(Cursors.Arrow);
                        Mouse.PrimaryDevice.Capture(this, CaptureMode.None);
                    }
                });

            this.McbListView.Dispatcher.BeginInvoke(DispatcherPriority.Normal, action);
        }

        /// <summary>
        /// A newly chosen point starts with no paged file, and its history is loaded by the rules
        /// of ShowHisData.
        /// </summary>
        private void McbListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.filename = 0;
            this.ShowHisData();
        }

        /// <summary>
        /// 数组转字典
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        private IDictionary<string, McbData> ArrayToDictionary(McbData[] datas)
        {
            // Keys by PointName. Duplicate names or a null array throw, and callers report that as
            // a data format error.
            return datas.ToDictionary(info => info.PointName);
         }

        /// <summary>
        /// 获取可见的GridViewRowPrecenter
        /// </summary>
        /// <returns></returns>
        private GridViewRowPresenter[] GetRectViewGridRow()
        {
            // Collects the row presenters now on screen by hit-testing the list at x = 15 every 10
            // units from y = 10 down to its height. For a height of 95, that is 9 probes at y =
            // 10, 20, … 90. Each presenter is added once.
            double y = 10.0d;
            List<GridViewRowPresenter> items = new List<GridViewRowPresenter>();
            do
            {
                // A hit counts only when its direct parent is a GridViewRowPresenter, that is,
                // cell content under the probe point in the first column.
                object content = this.McbListView.InputHitTest(new Point(15.0d, y));
                if (content is FrameworkElement)
                {
                    if (((FrameworkElement)content).Parent is GridViewRowPresenter)
                    {
                        if (items.Contains((GridViewRowPresenter)((FrameworkElement)content).Parent) == false)
                        {
                            items.Add((GridViewRowPresenter)((FrameworkElement)content).Parent);
                        }
                    }
                }
                y += 10.0d;
            } while (y <= McbListView.ActualHeight);
            return items.ToArray();
        }

        /// <summary>
        /// Same probing as GetRectViewGridRow, but returns the distinct PointName of each visible
        /// McbData row. This is the list the timer asks the server to refresh.
        /// </summary>
        private string[] GetRectViewPointNames()
        {
            double y = 10.0d;
            var content = new List<string>();
            do
            {
                object log = this.McbListView.InputHitTest(new Point(15.0d, y));
                if (log is FrameworkElement)
                {
                    if (((FrameworkElement)log).Parent is GridViewRowPresenter)
                    {
                        if (((GridViewRowPresenter)((FrameworkElement)log).Parent).Content is McbData)
                        {
                            McbData rowinfo = (McbData)((GridViewRowPresenter)((FrameworkElement)log).Parent).Content;
                            if (content.Contains(rowinfo.PointName) == false)
                            { 
                                content.Add(rowinfo.PointName);
                            }
                        }
                    }
                }
                y += 10.0d;
            } while (y <= McbListView.ActualHeight);
            return content.ToArray();
        }

        /// <summary>
        /// Stops refreshing and detaches the handlers from every subscribed client. Setting the
        /// timer to null keeps a late reply's finally block from restarting it.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            this.update.Stop();
            this.update.IsEnabled = false;
            this.update = null;
            if (datas != null)
                datas.Clear();
            foreach (var item in eventclient)
            {
                item.GetAllPointStreamCompleted -= McbViewForm_GetAllPointInfoStreamCompleted;
                item.GetPointsStreamCompleted -= McbViewForm_GetPointsCompleted;
            }
            this.eventclient.Clear();
        }

        private void expander1_Expanded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Focuses the regex box and appends the clicked menu item's Tag text to it, building a
        /// pattern from menu pieces.
        /// </summary>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            Keyboard.Focus(RexText);
            this.RexText.AppendText(((MenuItem)sender).Tag.ToString());

        }

        private void button3_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shows the page after the current header. A NextDataFile of 0 means the files are
        /// exhausted, so the buffered data is fetched both as a stream from the history client and
        /// as rows from the net client. Any other value fetches the next file through the header.
        /// </summary>
        private void buttonNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string name = ((McbData)this.McbListView.SelectedItem).PointName;
                var rule = BaseConfig.GetPointRule(name);
                Stream datas = null;
                HisRowData[] bufferdatas = null;
                if ( this.hishead.NextDataFile == 0 )
                {
                     datas = Login.netClient.GetHisClient(rule.ServiceName, rule.DirName).GetBufferData(name);
                     bufferdatas = Login.netClient.GetBufferData( name) ;
                }
                else
                {
                    datas = Login.netClient.GetHisClient(rule.ServiceName, rule.DirName).GetNextHisData(this.hishead);
                }
                
                datas = BaseConfig.ReadNetStreamToMemory(datas, false);
                // File number and offset are copied before `hishead` is replaced below, so they
                // describe the page being shown.
                this.filename = this.hishead.NextDataFile;
                this.fileOffset = this.hishead.NextDataOffset;
                // Nothing in either source clears the header and count and reports no data.
                if (datas.Length == 0 && (bufferdatas == null || bufferdatas.Length == 0))
                {
                    this.hishead = null;
                    this.HisrowCounttext.Content = "0";
                    MessageBox.Show("没有找到对应的历史数据", this.selTime.Value.ToString(), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                else
                {
                    // Buffer rows only, with no file data: the rows are shown as they are and the
                    // header is kept.
                    if (this.hishead.NextDataFile == 0 && datas.Length == 0 && bufferdatas!= null && bufferdatas.Length > 0)
                    {
                        var rows = new List<HisRowData>(bufferdatas);
                        this.HisListView.ItemsSource = rows;
                        this.HisrowCounttext.Content = rows.Count().ToString();
                    }
                    else if (datas.Length > 0 && bufferdatas != null &&  bufferdatas.Length > 0)
                    {
                        this.hishead = HisData.ReadOnly(datas);
                        var rows = HisRowData.ReadAllNoName(datas).ToList();
                        rows.AddRange(bufferdatas);
                        this.HisListView.ItemsSource = rows;
                        this.HisrowCounttext.Content = rows.Count().ToString();
                    }
                    else if(this.hishead.NextDataFile == 0)
                    {
                        this.hishead = HisData.ReadOnly(datas);
                        var index = HisRowData.ReadAll(datas, this.hishead);
                        this.HisListView.ItemsSource = index;
                        this.HisrowCounttext.Content = index.Count().ToString();
                    }
                    else
                    {
                        // An ordinary next file is read with ReadAllNoName.
                        this.hishead = HisData.ReadOnly(datas);
                        var index = HisRowData.ReadAllNoName(datas);
                        this.HisListView.ItemsSource = index;
                        this.HisrowCounttext.Content = index.Count().ToString();
                    }
                }
            }
            catch
            {
                MessageBox.Show("历史服务器拒绝访问", "服务", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        /// <summary>
        /// Shows the page before the current header. The old header's PrevDataFile and
        /// PrevDataOffset are recorded first, then the new header replaces it and resets the paging
        /// buttons.
        /// </summary>
        private void buttonPrev_Click(object sender, RoutedEventArgs e)
        {
             try
            {
                string name = ((McbData)this.McbListView.SelectedItem).PointName;
                var rule = BaseConfig.GetPointRule(name);
                var datas = Login.netClient.GetHisClient(rule.ServiceName, rule.DirName).GetPreHisData(this.hishead);
                datas = BaseConfig.ReadNetStreamToMemory(datas, false);
                this.filename = this.hishead.PrevDataFile;
                this.fileOffset = this.hishead.PrevDataOffset;
                if (datas.Length == 0)
                {
                    this.hishead = null;
                    this.HisrowCounttext.Content = "0";
                    MessageBox.Show("没有找到对应的历史数据", this.selTime.Value.ToString(), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                else
                {
                    
                   
                        this.hishead = HisData.ReadOnly(datas);
                        var index = HisRowData.ReadAllNoName(datas);
                        this.HisListView.ItemsSource = index;
                        this.HisrowCounttext.Content = index.Count().ToString();
                    
                }
            }
            catch
            {
                MessageBox.Show("历史服务器拒绝访问", "服务", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        /// <summary>
        /// Opens the modal edit window for the shown page. The window is given the file number, the
        /// current rows, the selected point and the header. Its conditions match those that enable
        /// the menu item in HisListView_ContextMenuOpening, so pages whose next link is the buffer
        /// cannot be edited.
        /// </summary>
        private void MenuEditView_Click(object sender, RoutedEventArgs e)
        {
            if (this.hishead != null && this.filename != 0 && this.McbListView.SelectedValue != null && this.HisListView.ItemsSource != null && this.hishead.NextDataFile != 0)
            {
                // The header's Position is set to the offset where the shown file's page was
                // reached.
                this.hishead.Position = this.fileOffset;
                Window f = new EditHisDataForm(this.filename, ((IList<HisRowData>)this.HisListView.ItemsSource).ToArray(), (McbData)this.McbListView.SelectedValue, this.hishead);
                f.WindowStyle = WindowStyle.ToolWindow;
                f.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                f.ShowInTaskbar = false;
                f.Owner = this;
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Enables editing only for a paged, file-backed view of a selected point, and enables
        /// export only when rows are shown.
        /// </summary>
        private void HisListView_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            if (this.hishead != null && this.filename != 0  && this.McbListView.SelectedValue != null && this.HisListView.ItemsSource != null && this.hishead.NextDataFile != 0)
            {
                this.MenuEditView.IsEnabled = true;
            }
            else
            {
                this.MenuEditView.IsEnabled = false;
            }
            if (this.HisListView.ItemsSource != null && ((IList<HisRowData>)this.HisListView.ItemsSource).Count > 0)
            {
                this.MenuOutData.IsEnabled = true;
            }
            else
            {
                this.MenuOutData.IsEnabled = false;
            }
        }

        /// <summary>
        /// Enter runs the regex filter as if its button were clicked; the null event args are not
        /// read.
        /// </summary>
        private void RexText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                this.RexLeachButton_Click(this.RexLeachButton, null);
            }
        }

        /// <summary>
        /// Enter runs the key filter as if its button were clicked.
        /// </summary>
        private void KeyText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                this.KeyleachButton_Click(this.KeyleachButton, null);
            }
        }
        private void MenuOutData_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Writes the shown rows as tab-separated text in UTF-16 (Encoding.Unicode), a header line
        /// first. The suggested file name is the selected point's name. Only IO errors are
        /// reported; the writer is closed in every case.
        /// </summary>
        private void ExportText()
        {
            IList<HisRowData> datas = (IList<HisRowData>)this.HisListView.ItemsSource;
            string title = this.McbListView.SelectedItem != null ? ((McbData)this.McbListView.SelectedItem).PointName : string.Empty;
            if (datas != null && datas.Count > 0)
            {
                System.Windows.Forms.SaveFileDialog save = new System.Windows.Forms.SaveFileDialog();
                save.Filter = "文本文件(*.txt)|*.txt";
                save.FileName = title + ".txt";
                if (save.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    const string pattern = "{0}\t{1}\t{2}";
                    StreamWriter writer = null;
                    try
                    {
                        writer = new StreamWriter(save.FileName, false, Encoding.Unicode);
                        writer.WriteLine(pattern, "时间", "值", "状态");

                        foreach (var item in datas)
                        {
                            writer.WriteLine(pattern, item.Time.ToString("yyyy-MM-dd HH:mm:ss"), item.PointValue.ToString(), item.State.ToString());
                        }
                    }
                    catch(IOException ex)
                    {
                        MessageBox.Show(ex.Message, "导出", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                    finally
                    {
                        if (writer != null)
                        {
                            writer.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the shown rows into a DataTable named HisData and writes it as XML with its
        /// schema included. Any exception is shown to the user.
        /// </summary>
        private void ExportXML()
        {
            IList<HisRowData> datas = (IList<HisRowData>)this.HisListView.ItemsSource;
            string title = this.McbListView.SelectedItem != null ? ((McbData)this.McbListView.SelectedItem).PointName : string.Empty;
            if (datas != null && datas.Count > 0)
            {
                System.Windows.Forms.SaveFileDialog save = new System.Windows.Forms.SaveFileDialog();
                save.Filter = "XML(*.xml)|*.xml";
                save.FileName = title + ".xml";
                if (save.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        System.Data.DataTable table = new System.Data.DataTable();
                        // Columns created without a type are string columns, so the value and
                        // state are stored as their text.
                        table.Columns.AddRange(new System.Data.DataColumn[]{
                    new System.Data.DataColumn("Time"),
                    new System.Data.DataColumn("Value"),
                    new System.Data.DataColumn("State")});
                        foreach (var item in datas)
                        {
                            System.Data.DataRow row = table.NewRow();
                            row.ItemArray = new object[3] {
                        item.Time.ToString("yyyy-MM-dd HH:mm:ss"),
                        item.PointValue,
                        item.State
                    };
                            table.Rows.Add(row);
                        }
                        table.TableName = "HisData";
                        table.WriteXml(save.FileName, System.Data.XmlWriteMode.WriteSchema);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "导出", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the shown rows as comma-separated text in UTF-8 with a header line, for opening
        /// in a spreadsheet. Only IO errors are reported.
        /// </summary>
        private void ExportXSL()
        {
            IList<HisRowData> datas = (IList<HisRowData>)this.HisListView.ItemsSource;
            string title = this.McbListView.SelectedItem != null ? ((McbData)this.McbListView.SelectedItem).PointName : string.Empty;
            if (datas != null && datas.Count > 0)
            {
                System.Windows.Forms.SaveFileDialog save = new System.Windows.Forms.SaveFileDialog();
                save.Filter = "电子表格(*.csv)|*.csv";
                save.FileName = title + ".csv";
                if (save.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    const string pattern = "{0},{1},{2}";
                    StreamWriter writer = null;
                    try
                    {
                        writer = new StreamWriter(save.FileName, false, Encoding.UTF8);
                        writer.WriteLine(pattern, "时间", "值", "状态");

                        foreach (var item in datas)
                        {
                            writer.WriteLine(pattern, item.Time.ToString("yyyy-MM-dd HH:mm:ss"), item.PointValue.ToString(), item.State.ToString());
                        }
                    }
                    catch (IOException ex)
                    {
                        MessageBox.Show(ex.Message, "导出", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                    finally
                    {
                        if (writer != null)
                        {
                            writer.Close();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each export menu item calls its matching export method.
        /// </summary>
        private void MenuTxtOutData_Click(object sender, RoutedEventArgs e)
        {
            this.ExportText();
        }

        private void MenuExcleOutData_Click(object sender, RoutedEventArgs e)
        {
            this.ExportXSL();
        }

        private void MenuXmlOutData_Click(object sender, RoutedEventArgs e)
        {
            this.ExportXML();
        }
        #endregion
	}
}
