/*
 * Lists the points of a chosen service directory and plots the history of picked points in
 * histrendView. Points can be filtered by keyword or regex through Login.netClient, and a point is
 * plotted by double-click, menu or drag onto the chart, over the range built from the date pickers
 * and time boxes. The 5-second update timer asks the selected directory's client for current
 * values of the rows now visible in McbListView. McbViewForm_GetPointsCompleted then copies those
 * values into the shared datas dictionary and recolours the rows. The 1-second snydate timer, off
 * until ToolSynRun_Click, pushes live values for the charted points into histrendView.
 * Window_Loaded attaches the completion handlers once per client and records them in eventclient,
 * and Window_Closed stops the timers and detaches them.
 */
using Valvario.Client.McbService;
using Valvario.Common;
using Valvario.Compress;
using Valvario.DataContract.FileData;
using Valvario.Window.Controls;
using Microsoft.Samples.KMoore.WPFSamples.DateControls;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.Windows.Threading;

namespace Valvario.ClientTools
{
    /// <summary>
    /// ThrendViewForm.xaml 的交互逻辑
    /// </summary>
    public partial class ThrendViewForm : System.Windows.Window
    {
        /// <summary>
        /// Built over McbListView in Window_Loaded so rows can be dragged out of the list;
        /// OnListViewDrop reads IsDragInProgress from it.
        /// </summary>
        private HisListViewDragDropManager<McbData> dragMgr;
        /// <summary>
        /// Point name to row object; its Values are McbListView's ItemsSource. It stays null until
        /// the first load or search, each load or search replaces it, and
        /// McbViewForm_GetPointsCompleted updates its entries in place.
        /// </summary>
        private IDictionary<string, McbData> datas = null;
        //实时控制块事件用于 关闭时的射发
        private List<RealTimeContractClient> eventclient = new List<RealTimeContractClient>();
        /// <summary>
        /// Every 5 seconds requests current values for the visible list rows; Window_Loaded enables
        /// it.
        /// </summary>
        private DispatcherTimer update = new DispatcherTimer();
        /// <summary>
        /// Every second refreshes live values of the charted points; created disabled and switched
        /// by ToolSynRun_Click and ToolSynStop_Click.
        /// </summary>
        private DispatcherTimer snydate = new DispatcherTimer();
        /// <summary>
        /// Match currently selected by FindButton_Click; it moves one step through findobject per
        /// repeated click.
        /// </summary>
        private McbData FindCurrently;
        /// <summary>
        /// Text of the last FindButton_Click search; a click with the same text advances, and
        /// different text starts over. The keyword and regex searches reset it to empty.
        /// </summary>
        private string findtext = string.Empty;
        /// <summary>
        /// Matches for findtext in datas order; null until the first find.
        /// </summary>
        private List<McbData> findobject;

        //加载数据的委托
        public delegate void LoadMcbDataDelegate();
        public delegate void UpdateViewDataDelegate();

        public ThrendViewForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets up the default range (one day back to now), the time handlers, the service
        /// directory list and its clients' completion handlers, both list views' columns, the
        /// timers and the drag target, in that order.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // When a picker has no value, the time handlers join this text with the time box
                // text and parse it, so the format has to stay parseable by Convert.ToDateTime.
                starttime.NullValueText = DateTime.Now.AddDays(-1).ToString("yyyy/MM/dd");
                endtime.NullValueText = DateTime.Now.ToString("yyyy/MM/dd");
                // Gives the chart the same one-day window the pickers show before the user edits
                // anything.
                histrendView.StartTime = DateTime.Now.AddDays(-1);
                histrendView.EndTime = DateTime.Now;
                starttime.ValueChanged += new RoutedPropertyChangedEventHandler<DateTime?>(starttime_ValueChanged);
                endtime.ValueChanged += new RoutedPropertyChangedEventHandler<DateTime?>(endtime_ValueChanged);
                starttime2.TextChanged += new TextChangedEventHandler(starttime2_TextChanged);
                endtime2.TextChanged += new TextChangedEventHandler(endtime2_TextChanged);
                comboxStep.SelectedIndex = 1;
                this.PreviewKeyDown += new KeyEventHandler(ThrendViewForm_PreviewKeyDown);
                // A null or empty result returns from the whole method, so the columns, timers and
                // drag setup below are skipped as well. A thrown exception instead goes to the
                // catch and setup continues after it.
                var serviciedirs = Login.netClient.GetDDMAllServiceDir();
                if (serviciedirs == null || serviciedirs.Length == 0)
                    return;

                ServiceDirRule rule;
                foreach (var servicedir in serviciedirs)
                {
                    // Each directory string is turned into a rule, and the rule selects the client
                    // used for that directory.
                    rule = BaseConfig.GetServieDirRule(servicedir);
                    // If two rules yield the same client object, this check keeps its handlers
                    // from being attached twice, which would run every completion twice.
                    // eventclient also gives Window_Closed the list to detach from.
                    if (!eventclient.Contains(Login.netClient.GetMcbClient(rule)))
                    {
                        Login.netClient.GetMcbClient(rule).GetAllPointStreamCompleted += new EventHandler<GetAllPointStreamCompletedEventArgs>(McbViewForm_GetAllPointInfoStreamCompleted);
                        Login.netClient.GetMcbClient(rule).GetPointsStreamCompleted += McbViewForm_GetPointsCompleted;

                        eventclient.Add(Login.netClient.GetMcbClient(rule));
                    }
                }

                ServiceDirsCombox.ItemsSource = serviciedirs;
                // Setting the index raises the combo box's SelectionChanged event for the first
                // directory.
                ServiceDirsCombox.SelectedIndex = 0;
            }
            catch
            {
                // Any failure in the directory or client setup lands here; the message is shown
                // and the view setup below still runs.
                MessageBox.Show("分布式管理服务器错误，目标服务器拒绝访问", "加载数据", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
            //初始化列表显示
            GridView gridView = new GridView { AllowsColumnReorder = true };
            // Columns for the per-point history rows shown in HisListView on the data tab.
            GridViewColumn TimeCol = new GridViewColumn { Header = "时间", Width = 150, DisplayMemberBinding = new Binding("Time") };
            // The format applies to the cell binding, so times show as, for example, 2000-01-02
            // 03:04:05.
            TimeCol.DisplayMemberBinding.StringFormat = "yyyy-MM-dd HH:mm:ss";
            GridViewColumn PointValue = new GridViewColumn { DisplayMemberBinding = new Binding("PointValue"), Width = 50, Header = "值" };
            GridViewColumn PointState = new GridViewColumn { DisplayMemberBinding = new Binding("State"), Width = 50, Header = "状态" };

            gridView.Columns.Add(TimeCol);
            gridView.Columns.Add(PointValue);
            gridView.Columns.Add(PointState);
            HisListView.View = gridView;

            GridView gridView1 = new GridView { AllowsColumnReorder = true };
            // Columns for the point rows of McbListView; the first column is the one
            // GetRectViewGridRow and GetRectViewPointNames probe at x = 15.
            GridViewColumn PointNameCol = new GridViewColumn { Header = "名称", Width = 150, DisplayMemberBinding = new Binding("BindingName") };
            GridViewColumn PointDescrCol = new GridViewColumn { DisplayMemberBinding = new Binding("PointDescribe"), Width = 100, Header = "描述" };
            GridViewColumn PointUnitCol = new GridViewColumn { DisplayMemberBinding = new Binding("PointUnit"), Width = 50, Header = "单位" };
            GridViewColumn PointTimeCol = new GridViewColumn { DisplayMemberBinding = new Binding("Time"), Width = 140, Header = "时间" };
            PointTimeCol.DisplayMemberBinding.StringFormat = "yyyy-MM-dd HH:mm:ss";
            GridViewColumn PointValueCol = new GridViewColumn { HeaderStringFormat = "f2", DisplayMemberBinding = new Binding("PointValue"), Width = 100, Header = "值" };
            GridViewColumn PointStateCol = new GridViewColumn { DisplayMemberBinding = new Binding("State"), Width = 50, Header = "状态" };

            gridView1.Columns.Add(PointNameCol);
            gridView1.Columns.Add(PointDescrCol);
            gridView1.Columns.Add(PointUnitCol);
            gridView1.Columns.Add(PointTimeCol);
            gridView1.Columns.Add(PointValueCol);
            gridView1.Columns.Add(PointStateCol);
            McbListView.View = gridView1;
            McbListView.IsTextSearchEnabled = true;
            // Single selection matters because AddHisPointThrend and the drop handler work from
            // SelectedValue.
            McbListView.SelectionMode = SelectionMode.Single;

            //加载数据的时间定时器间隔
            update.Interval = new TimeSpan(0, 0, 5);
            update.Tick += new EventHandler(update_Tick);
            // Enabling starts the timer right away, so the first request goes out about 5 seconds
            // after load.
            update.IsEnabled = true;
            //同步数据定时器间隔
            snydate.Interval = new TimeSpan(0, 0, 1);
            snydate.Tick += new EventHandler(snydate_Tick);
            // Stays off until ToolSynRun_Click, so no live polling happens by default.
            snydate.IsEnabled = false;

            // Lets rows be dragged from McbListView; histrendView is made a drop target below.
            dragMgr = new HisListViewDragDropManager<McbData>(McbListView);
            // DragEnter reports Move so the drop is accepted, and Drop adds the point.
            histrendView.AllowDrop = true;
            histrendView.DragEnter += OnListViewDragEnter;
            histrendView.Drop += new DragEventHandler(OnListViewDrop);
        }

        /// <summary>
        /// Adds the point currently selected in McbListView, not the dropped object; the dropped
        /// McbData is only checked for null. Drops with no effect are ignored.
        /// </summary>
        void OnListViewDrop(object sender, DragEventArgs e)
        {
            if (e.Effects == DragDropEffects.None)
                return;
            var data = e.Data.GetData(typeof(McbData)) as McbData;
            // A drop arriving from McbListView itself while the manager is still dragging inside
            // it is not treated as a chart drop.
            if (sender == McbListView && dragMgr.IsDragInProgress)
                return;

            if (data != null)
            {
                // The dragged row must also be the selected row, since AddHisPointThrend reads
                // McbListView.SelectedValue.
                AddHisPointThrend();
            }
        }

        /// <summary>
        /// Reorders the collection for a drop inside the list by swapping the two positions, or
        /// inserts an item dragged in from outside.
        /// </summary>
        void dragMgr_ProcessDrop(object sender, ProcessDropEventArgs<McbData> e)
        {
            // Example: OldIndex 2 and NewIndex 5 give min 2 and max 5, and OldIndex -1 with
            // NewIndex 3 gives min -1 and max 3.
            int maxindex = Math.Max(e.OldIndex, e.NewIndex);
            int minindex = Math.Min(e.OldIndex, e.NewIndex);
            //如果小于零表明是从外部拖入
            if (minindex < 0)
            {
                // With an outside drag, max is the target index, so the item is inserted there,
                // for example at 3.
                e.ItemsSource.Insert(maxindex, e.DataItem);
            }
            else
            {
                // If either end is null the drop is left unhandled and Effects is not set to Move.
                if (e.ItemsSource[minindex] == null || e.ItemsSource[maxindex] == null)
                    return;
                // Trace with A at 2 and D at 5: Move(2,5) gives B,C,D,A at 2..5. Move(4,2) then
                // takes D from 4 to 2, giving D,B,C,A, so A and D have swapped.
                e.ItemsSource.Move(minindex, maxindex);
                e.ItemsSource.Move(maxindex - 1, minindex);
            }
            e.Effects = DragDropEffects.Move;
        }

        void OnListViewDragEnter(object sender, DragEventArgs e)
        {
            e.Effects = DragDropEffects.Move;
        }



        /// <summary>
        /// Joins the picked date, as a long date string in the current culture, with the time box
        /// text. A cleared picker or unparseable text ends in the empty catch, and the previous
        /// EndTime stays.
        /// </summary>
        void endtime_ValueChanged(object sender, RoutedPropertyChangedEventArgs<DateTime?> e)
        {
            try { histrendView.EndTime = Convert.ToDateTime(endtime.Value.Value.ToLongDateString() + " " + endtime2.Text); }
            catch
            {

            }
        }

        /// <summary>
        /// Same as endtime_ValueChanged for the start of the range.
        /// </summary>
        void starttime_ValueChanged(object sender, RoutedPropertyChangedEventArgs<DateTime?> e)
        {
            try { histrendView.StartTime = Convert.ToDateTime(starttime.Value.Value.ToLongDateString() + " " + starttime2.Text); }
            catch
            {

            }
        }

        /// <summary>
        /// Reparses on each keystroke. Without a picked date it uses NullValueText, which holds
        /// yesterday's date for the start. Half-typed times that fail to parse are ignored until
        /// the text becomes valid.
        /// </summary>
        void starttime2_TextChanged(object sender, TextChangedEventArgs e)
        {
            try { if (starttime.Value == null) histrendView.StartTime = Convert.ToDateTime(starttime.NullValueText + " " + starttime2.Text); else histrendView.StartTime = Convert.ToDateTime(starttime.Value.Value.ToLongDateString() + " " + starttime2.Text); }
            catch
            {

            }
        }

        /// <summary>
        /// Same rule for the end time; the fallback NullValueText holds today's date.
        /// </summary>
        void endtime2_TextChanged(object sender, TextChangedEventArgs e)
        {
            try { if (endtime.Value == null) histrendView.EndTime = Convert.ToDateTime(endtime.NullValueText + " " + endtime2.Text); else histrendView.EndTime = Convert.ToDateTime(endtime.Value.Value.ToLongDateString() + " " + endtime2.Text); }
            catch
            {

            }
        }

        /// <summary>
        /// 同步控块数据
        /// 注意：此定时器只控制工具当前模块需要查找的数据，非所有控制块
        /// </summary>
        void snydate_Tick(object sender, EventArgs e)
        {
            // Stopping first and restarting in finally keeps a slow GetPointValueCollect call from
            // letting ticks pile up. The finally also restarts the timer after the early return
            // and after any swallowed error.
            try
            {
                try
                {
                    snydate.Stop();
                    // The request covers only the points currently on the chart; with none there,
                    // nothing is sent.
                    var pointsnames = histrendView.DataPoints.ToArray<string>();
                    if (pointsnames.Length == 0)
                        return;
                    var points = Login.netClient.GetPointValueCollect(pointsnames);
                    // The values go straight to the chart; the point list and datas are not
                    // touched here.
                    histrendView.SetPointData(points);
                }
                catch { }
            }
            finally
            {
                snydate.Start();
            }
        }

        /// <summary>
        /// Handles Ctrl+Backspace, which resets the chart to 900 by 400, and Ctrl+= and Ctrl+- for
        /// zoom. Only the left Ctrl key counts, in either toggle state. e.Handled is not set, so
        /// the focused control still receives the key.
        /// </summary>
        void ThrendViewForm_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Back)
            {
                if (Keyboard.GetKeyStates(Key.LeftCtrl) == KeyStates.Down || Keyboard.GetKeyStates(Key.LeftCtrl) == (KeyStates.Down | KeyStates.Toggled))
                {
                    zoomtrendview.Width = 900;
                    zoomtrendview.Height = 400;
                    return;
                }
            }

            if (e.Key == Key.OemPlus)
            {
                if (Keyboard.GetKeyStates(Key.LeftCtrl) == KeyStates.Down || Keyboard.GetKeyStates(Key.LeftCtrl) == (KeyStates.Down | KeyStates.Toggled))
                {
                    Zoom_In();
                    return;
                }
            }

            if (e.Key == Key.OemMinus)
            {
                if (Keyboard.GetKeyStates(Key.LeftCtrl) == KeyStates.Down || Keyboard.GetKeyStates(Key.LeftCtrl) == (KeyStates.Down | KeyStates.Toggled))
                {
                    Zoom_Out();
                    return;
                }
            }

        }

        /// <summary>
        /// Zoom steps by a fixed 10 pixels on both axes, so the aspect ratio drifts from 900:400 as
        /// zoom goes on. Repeated zoom-out stops at zero, so the size never goes negative.
        /// </summary>
        private void Zoom_Out()
        {
            zoomtrendview.Width = Math.Max(0, zoomtrendview.Width - 10);
            zoomtrendview.Height = Math.Max(0, zoomtrendview.Height - 10);
        }

        private void Zoom_In()
        {
            zoomtrendview.Width += 10;
            zoomtrendview.Height += 10;
        }


        /// <summary>
        /// Completion of GetPointsStreamAsync from update_Tick. It decodes a name-to-row dictionary
        /// from the buffered stream without the decompression step used for the full list. It
        /// copies five fields into the matching datas entries, so the list keeps its objects. Names
        /// missing from datas are skipped. Any error, including datas still null, ends silently in
        /// the empty catch.
        /// </summary>
        void McbViewForm_GetPointsCompleted(object sender, GetPointsStreamCompletedEventArgs e)
        {
            try
            {
                var data = Valvario.Common.BaseConfig.ReadNetStreamToMemory(e.Result, false);
                var nowdatas = McbData.ReadAllKeyValue(data);
                foreach (var p in nowdatas.Values)
                {
                    if (datas.ContainsKey(p.PointName))
                    {
                        datas[p.PointName].PointState = p.PointState;
                        datas[p.PointName].PointTime = p.PointTime;
                        datas[p.PointName].PointValue = p.PointValue;
                        datas[p.PointName].PointUnit = p.PointUnit;
                        datas[p.PointName].PointDescribe = p.PointDescribe;
                    }
                }

                McbData mcbp;
                string sstate;
                Color cColor;
                // Only rows on screen are refreshed, found by hit-testing McbListView.
                foreach (var g in GetRectViewGridRow())
                {
                    mcbp = (McbData)g.Content;
                    if (nowdatas.ContainsKey(mcbp.PointName))
                    {
                        // Setting null before putting the entry back makes the row presenter take
                        // the content again and rebuild its cells. Assigning the same object alone
                        // would not count as a change.
                        g.Content = null;
                        g.Content = datas[mcbp.PointName];
                    }

                    // When the row shows a datas entry, mcbp is that same object, so State already
                    // reflects the copied values.
                    sstate = mcbp.State.ToString();
                    // StateColorSettings has to hold a Color under every state name; a failed
                    // lookup or cast ends the loop through the catch.
                    cColor = (Color)StateColorSettings.Default[sstate];
                    g.Parent.SetValue(Panel.BackgroundProperty, new SolidColorBrush(cColor));

                    // The border colour follows the state too, whether the presenter sits directly
                    // in a Border or in a Grid inside one.
                    if (g.Parent is Border)
                        ((Border)g.Parent).SetValue(Border.BorderBrushProperty, new SolidColorBrush(cColor));
                    else if ((g.Parent is Grid) && (((Grid)g.Parent).Parent is Border))
                        ((Border)((Grid)g.Parent).Parent).SetValue(Border.BorderBrushProperty, new SolidColorBrush(cColor));
                }
            }
            catch
            {

            }
        }



        /// <summary>
        /// 动态加载视图中显示的数据
        /// 注意：在工具窗体中加载，配置服务器只在加载远程控制块时使用
        /// </summary>
        void update_Tick(object sender, EventArgs e)
        {
            // Stopped during the work and restarted in finally, so requests go out at least 5
            // seconds apart even when a round is skipped.
            update.Stop();
            try
            {
                try
                {
                    // A held left button skips this round, for example during a drag out of the
                    // list. The next attempt comes one interval later.
                    if (Mouse.LeftButton == MouseButtonState.Pressed)
                        return;

                    var pointsnames = GetRectViewPointNames();
                    if (pointsnames.Length == 0)
                        return;
                    // With no directory selected, SelectedValue is null and the exception is
                    // swallowed; the reply goes to McbViewForm_GetPointsCompleted.
                    ServiceDirRule rule = BaseConfig.GetServieDirRule(ServiceDirsCombox.SelectedValue.ToString());
                    Login.netClient.GetMcbClient(rule).GetPointsStreamAsync(pointsnames);
                }
                catch { }
            }
            finally
            {
                update.Start();
            }
        }

        /// <summary>
        /// Finds point names containing the search text, using case-sensitive IndexOf over datas.
        /// Clicking again with the same text steps to the next match and wraps. For matches A, B
        /// and C, the current C goes back to A and the current A moves to B. Empty text does
        /// nothing.
        /// </summary>
        private void FindButton_Click(object sender, RoutedEventArgs e)
        {
            if (!McbListView.HasItems)
                return;
            if (FindNameBox.Text != "")
            {
                if (FindNameBox.Text != findtext)
                {
                    findtext = FindNameBox.Text;
                    FindCurrently = null;
                    // Match order follows the enumeration of datas.Values, so it matches the list
                    // order.
                    findobject = (from McbData info in datas.Values
                                  where info.PointName.IndexOf(findtext) != -1
                                  select info).ToList<McbData>();
                    if (findobject.Count() > 0)
                        FindCurrently = findobject.First<McbData>();
                }
                else
                {
                    if (findobject.Count > 0)
                    {
                        if (FindCurrently == findobject.Last<McbData>())
                            FindCurrently = findobject.First<McbData>();
                        else
                            FindCurrently = findobject[findobject.IndexOf(FindCurrently) + 1];
                    }
                }
                // With no matches, FindCurrently stays null and the selection is left as it was.
                if (FindCurrently != null)
                {
                    McbListView.SelectedItem = FindCurrently;
                    McbListView.ScrollIntoView(McbListView.SelectedItem);
                }
            }
        }

        /// <summary>
        /// Asks the chosen directory's client for its full point list;
        /// McbViewForm_GetAllPointInfoStreamCompleted handles the reply.
        /// </summary>
        private void ServiceDirsCombox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ServiceDirRule rule = BaseConfig.GetServieDirRule(ServiceDirsCombox.SelectedValue.ToString());
            Login.netClient.GetMcbClient(rule).GetAllPointStreamAsync();
        }



        /// <summary>
        /// Handles the full point list reply by queuing the work on McbListView's dispatcher. The
        /// reply is buffered, decompressed with ZipCompress and decoded into a new datas, which
        /// becomes the list source and the row count.
        /// </summary>
        void McbViewForm_GetAllPointInfoStreamCompleted(object sender, GetAllPointStreamCompletedEventArgs e)
        {
            LoadMcbDataDelegate myMcbDels = delegate()
            {
                try
                {
                    Mouse.SetCursor(Cursors.Wait);
                    if (e.Error == null)
                    {
                        Stream resultStream = BaseConfig.ReadNetStreamToMemory(e.Result, false);
                        resultStream = ZipCompress.ValvarioDeCompressStream(resultStream);
                        datas = McbData.ReadAllKeyValue(resultStream);
                        McbListView.ItemsSource = datas.Values;
                        labelRowCount.Content = datas.Count;
                        return;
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
                    // The cursor is put back and mouse capture released whether the load worked or
                    // not.
                    Mouse.PrimaryDevice.Capture(this, CaptureMode.None);
                }
            };

            // BeginInvoke only queues the delegate, so this handler returns before the list is
            // rebuilt.
            McbListView.Dispatcher.BeginInvoke(DispatcherPriority.Normal, myMcbDels);
        }



        /// <summary>
        /// 数据关键字搜索
        /// </summary>
        private void KeyleachButton_Click(object sender, RoutedEventArgs e)
        {
            // Nothing happens without a selected directory, since the rule lookup below needs it.
            if (ServiceDirsCombox.SelectedValue == null)

                return;
            // Matches from an earlier FindButton search refer to the old datas, so the find state
            // is reset and the next find starts over.
            FindCurrently = null;
            findtext = string.Empty;
            if (findobject != null && findobject.Count() > 0)
            {
                findobject.Clear();
            }
            // The rule is taken now, so the queued search uses the directory selected at the time
            // of the click.
            ServiceDirRule dirrule = BaseConfig.GetServieDirRule(ServiceDirsCombox.SelectedValue.ToString());
            LoadMcbDataDelegate myMcbDels = delegate()
            {
                try
                {
                    // The button stays disabled until the finally block, so it cannot be clicked
                    // again while the search runs.
                    KeyleachButton.IsEnabled = false;
                    if (KeyText.Text == string.Empty)
                    {
                        datas = ArrayToDictionary(Login.netClient.GetServiceDirPoint(dirrule.ServiceName, dirrule.DirName));
                    }
                    else
                    {
                        if (datas != null && datas.Count > 0)
                            datas.Clear();
                        Mouse.SetCursor(Cursors.Wait);
                        if (radioKeyName.IsChecked.Value)
                        {
                            datas = ArrayToDictionary(Login.netClient.FindPointName(dirrule.ServiceName, dirrule.DirName, KeyText.Text));
                        }
                        else if (radioKeyDesc.IsChecked.Value)
                        {
                            datas = ArrayToDictionary(Login.netClient.FindPointDescribe(dirrule.ServiceName, dirrule.DirName, KeyText.Text));
                        }
                        else if (radioKeyState.IsChecked.Value)
                        {
                            // The text must be a PointValueState name or number accepted by
                            // Enum.Parse, which is case-sensitive; anything else throws and shows
                            // the format error.
                            datas = ArrayToDictionary(Login.netClient.FindPointState(dirrule.ServiceName, dirrule.DirName, (PointValueState)Enum.Parse(typeof(PointValueState), KeyText.Text)));

                        }
                        else if (radioKeyCode.IsChecked.Value)
                        {
                            datas = ArrayToDictionary(Login.netClient.FindOperationCode(dirrule.ServiceName, dirrule.DirName, KeyText.Text));
                        }
                        else
                        {
                            // Any case where none of the four radios above is checked ends up
                            // searching by operation type.
                            datas = ArrayToDictionary(Login.netClient.FindOperationType(dirrule.ServiceName, dirrule.DirName, KeyText.Text));
                        }
                    }


                    // ToDictionary in ArrayToDictionary has already run, so a duplicate name or a
                    // null result never reaches this line and goes to the catch instead.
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
            };
            McbListView.Dispatcher.BeginInvoke(DispatcherPriority.Normal, myMcbDels);
        }

        /// <summary>
        /// 正则表达式搜索
        /// </summary>
        private void RexLeachButton_Click(object sender, RoutedEventArgs e)
        {
            if (ServiceDirsCombox.SelectedValue == null)
                return;
            FindCurrently = null;
            findtext = string.Empty;
            if (findobject != null && findobject.Count() > 0)
            {
                findobject.Clear();
            }
            ServiceDirRule dirrule = BaseConfig.GetServieDirRule(ServiceDirsCombox.SelectedValue.ToString());

            LoadMcbDataDelegate myMcbDels = delegate()
            {
                try
                {
                    Mouse.SetCursor(Cursors.Wait);
                    RexLeachButton.IsEnabled = false;
                    // Empty text reloads the whole directory instead of sending an empty pattern.
                    if (RexText.Text == string.Empty)
                    {
                        datas = ArrayToDictionary(Login.netClient.GetServiceDirPoint(dirrule.ServiceName, dirrule.DirName));
                    }
                    else
                    {
                        if (datas != null && datas.Count > 0)
                            datas.Clear();
                        // Any state other than the name radio being checked searches descriptions.
                        if (radioRexName.IsChecked.Value)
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
            };
            McbListView.Dispatcher.BeginInvoke(DispatcherPriority.Normal, myMcbDels);
        }

        private void McbListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            McbListView.InputHitTest(new Point(30, 30));
        }


        /// <summary>
        /// Keys rows by PointName. The parameter named datas hides the field, which is not changed
        /// here. A duplicate name makes ToDictionary throw ArgumentException, and a null array
        /// throws ArgumentNullException; the callers' catch blocks turn both into a message.
        /// </summary>
        private IDictionary<string, McbData> ArrayToDictionary(McbData[] datas)
        {
            return datas.ToDictionary<McbData, string>(info => info.PointName);
        }

        /// <summary>
        /// Finds the row presenters on screen by hit-testing McbListView at x = 15 every 10 pixels
        /// from y = 10 to ActualHeight. For an ActualHeight of 95 that gives nine probes, at 10
        /// through 90. A row shorter than 10 pixels can fall between probes.
        /// </summary>
        private GridViewRowPresenter[] GetRectViewGridRow()
        {
            double height = 10;
            List<GridViewRowPresenter> rows = new List<GridViewRowPresenter>();
            do
            {
                var view = McbListView.InputHitTest(new Point(15, height));
                if (view is FrameworkElement)
                {
                    // Only elements whose direct parent is a GridViewRowPresenter count, so header
                    // cells and empty space are skipped; each presenter is kept once.
                    if (((FrameworkElement)view).Parent is GridViewRowPresenter)
                        if (!rows.Contains(((FrameworkElement)view).Parent as GridViewRowPresenter))
                            rows.Add(((FrameworkElement)view).Parent as GridViewRowPresenter);
                }
                height += 10;
            } while (height <= McbListView.ActualHeight);
            return rows.ToArray();
        }

        /// <summary>
        /// Uses the same 10-pixel probes as GetRectViewGridRow but returns the distinct PointName
        /// of each visible row. Scrolling therefore changes which points update_Tick requests.
        /// </summary>
        private string[] GetRectViewPointNames()
        {
            double height = 10;
            List<string> rows = new List<string>();
            do
            {
                var view = McbListView.InputHitTest(new Point(15, height));
                if (view is FrameworkElement)
                {
                    if (((FrameworkElement)view).Parent is GridViewRowPresenter)
                        if (((GridViewRowPresenter)((FrameworkElement)view).Parent).Content is McbData)
                        {
                            var p = (McbData)((GridViewRowPresenter)((FrameworkElement)view).Parent).Content;

                            if (!rows.Contains(p.PointName))
                                rows.Add(p.PointName);
                        }
                }
                height += 10;
            } while (height <= McbListView.ActualHeight);
            return rows.ToArray();
        }

        /// <summary>
        /// Stops both timers, empties datas and detaches the completion handlers. Removal with a
        /// new delegate works because delegates compare by target and method. The clients come from
        /// Login.netClient rather than this window, so without removal they would keep calling
        /// these handlers and keep the window reachable.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            update.Stop();
            update.IsEnabled = false;
            update = null;
            snydate.Stop();
            if (datas != null)
                datas.Clear();
            foreach (var ev in eventclient)
            {
                ev.GetAllPointStreamCompleted -= new EventHandler<GetAllPointStreamCompletedEventArgs>(McbViewForm_GetAllPointInfoStreamCompleted);
                ev.GetPointsStreamCompleted -= McbViewForm_GetPointsCompleted;
            }
            eventclient.Clear();
        }

        /// <summary>
        /// Applies both fields to the chart at once, using the same parsing and NullValueText
        /// fallback as the TextChanged handlers. If the start fails to parse, the end is not
        /// applied and one message is shown.
        /// </summary>
        void ShowBoutton_Click(object sender, RoutedEventArgs e)
        {
            try { if (starttime.Value == null) histrendView.StartTime = Convert.ToDateTime(starttime.NullValueText + " " + starttime2.Text); else histrendView.StartTime = Convert.ToDateTime(starttime.Value.Value.ToLongDateString() + " " + starttime2.Text); if (endtime.Value == null) histrendView.EndTime = Convert.ToDateTime(endtime.NullValueText + " " + endtime2.Text); else histrendView.EndTime = Convert.ToDateTime(endtime.Value.Value.ToLongDateString() + " " + endtime2.Text); }
            catch { MessageBox.Show("错误的时间范围，请重新输入。", "时间范围", MessageBoxButton.OK, MessageBoxImage.Asterisk); }
        }

        private void checkdynY_Checked(object sender, RoutedEventArgs e)
        {
            // Unlike MenudnyAixy_Click, this sets the flag without calling RestDraw.
            histrendView.MultiyAxis = true;
        }

        private void checkdnyData_Checked(object sender, RoutedEventArgs e)
        {

        }


        /// <summary>
        /// 绑定趋势图
        /// </summary>
        private void McbListView_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount == 2 && McbListView.SelectedValue != null)
            {
                AddHisPointThrend();
            }

        }

        /// <summary>
        /// Plots the selected point. History is fetched only when histrendView.AddPoint returns
        /// true. The range is rebuilt from the fields, and it falls back to the chart's current
        /// range, after a message, when a field does not parse. The range must run forward, and the
        /// result goes to SetHisPoints as a one-item list. An empty result leaves the point added
        /// without history.
        /// </summary>
        void AddHisPointThrend()
        {
            string pointname = ((McbData)McbListView.SelectedValue).PointName;
            if (histrendView.AddPoint(pointname))
            {
                TrendData item = new TrendData();
                // Fallback values used when the matching field below fails to parse.
                DateTime starttimeuse = histrendView.StartTime;
                DateTime endtimeuse = histrendView.EndTime;
                try { if (starttime.Value == null) starttimeuse = Convert.ToDateTime(starttime.NullValueText + " " + starttime2.Text); else starttimeuse = Convert.ToDateTime(starttime.Value.Value.ToLongDateString() + " " + starttime2.Text); }
                catch { MessageBox.Show("错误的时间范围，请重新输入。", "时间范围", MessageBoxButton.OK, MessageBoxImage.Asterisk); }
                try { if (endtime.Value == null) endtimeuse = Convert.ToDateTime(endtime.NullValueText + " " + endtime2.Text); else endtimeuse = Convert.ToDateTime(endtime.Value.Value.ToLongDateString() + " " + endtime2.Text); }
                catch { MessageBox.Show("错误的时间范围，请重新输入。", "时间范围", MessageBoxButton.OK, MessageBoxImage.Asterisk); }
                // Equal times are rejected as well, since the start must be strictly earlier.
                if (starttimeuse < endtimeuse)
                {
                    try
                    {
                        // Step 0 asks for raw history; any other step from comboxStep uses
                        // GetHisData2 with that step.
                        var data = histrendView.Step == 0 ? Login.netClient.GetHisData(pointname, starttimeuse, endtimeuse) : Login.netClient.GetHisData2(pointname, starttimeuse, endtimeuse, histrendView.Step);

                        if (data != null && data.Length > 0)
                        {
                            item.Data = data.ToList();
                            // SelectedValue is read again here; nothing has changed it since the
                            // name was taken at the top.
                            item.PointInfo = (McbData)McbListView.SelectedValue;
                            List<TrendData> sourceInfo = new List<TrendData>(new TrendData[] { item });
                            histrendView.SetHisPoints(sourceInfo);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show("获取历史数据错误,信息:" + ex.Message, "获取", MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("开始时间必须小于结束时间，信息：错误的时间范围", "时间范围", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
        }
        private void AddTrendMenu_Click(object sender, RoutedEventArgs e)
        {
            if (McbListView.SelectedValue != null)
            {
                AddHisPointThrend();
            }
        }

        /// <summary>
        /// 设置页面的刻度
        /// </summary>
        private void TimeFormatMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // The menu item's Tag must be the name of a TimeFormat member, or Enum.Parse throws.
            Valvario.Window.Controls.TimeFormat tformat = (Valvario.Window.Controls.TimeFormat)Enum.Parse(typeof(Valvario.Window.Controls.TimeFormat), ((MenuItem)sender).Tag.ToString());
            histrendView.DrawTrendX(tformat);
        }

        /// <summary>
        /// Fits the chart to the visible area whenever the scroller resizes, which replaces any
        /// zoom level set before.
        /// </summary>
        private void ScrollViewer_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            zoomtrendview.Width = ((ScrollViewer)sender).ActualWidth;
            zoomtrendview.Height = ((ScrollViewer)sender).ActualHeight;
        }

        /// <summary>
        /// IsChecked is read before it is toggled: a checked item hides the cross and becomes
        /// unchecked, so a checked item means the cross is showing.
        /// </summary>
        private void Menushowcross_Click(object sender, RoutedEventArgs e)
        {
            if (((MenuItem)sender).IsChecked)
            {
                histrendView.SetCross(Visibility.Collapsed);
            }
            else
            {
                histrendView.SetCross(Visibility.Visible);
            }
            ((MenuItem)sender).IsChecked = !((MenuItem)sender).IsChecked;
        }

        private void MenuZoom_Click(object sender, RoutedEventArgs e)
        {
            // Tag holds the scale, for example 1.5 on an 800 by 300 viewer gives 1200 by 450. A
            // string Tag is parsed in the current culture.
            double ratio = Convert.ToDouble(((MenuItem)sender).Tag);
            zoomtrendview.Width = ScrollViewerTrend.ActualWidth * ratio;
            zoomtrendview.Height = ScrollViewerTrend.ActualHeight * ratio;
        }

        /// <summary>
        /// Same toggle pattern as Menushowcross_Click: a checked item turns TimeValueFollow off and
        /// becomes unchecked.
        /// </summary>
        private void MenuTimevalue_Click(object sender, RoutedEventArgs e)
        {
            if (((MenuItem)sender).IsChecked)
            {
                histrendView.TimeValueFollow = false;
            }
            else
            {
                histrendView.TimeValueFollow = true;
            }
            ((MenuItem)sender).IsChecked = !((MenuItem)sender).IsChecked;
        }

        /// <summary>
        /// Saves a picture of the chart in the format chosen by the file extension.
        /// </summary>
        private void MenuImageSave_Click(object sender, RoutedEventArgs e)
        {
            string FileName = string.Empty;
            System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog.Filter = "JPEG(*.jpg)|*.jpg|PNG(*.png)|*.png|GIF(*.gif)|*.gif";
            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                FileName = saveFileDialog.FileName;
                // The bitmap is 1.4 times the chart's Width and Height, and 120 DPI draws content
                // at 1.25 times, so a 900-wide chart gives a 1260-pixel bitmap with about 1125
                // pixels of drawing.
                RenderTargetBitmap rtb = new RenderTargetBitmap((int)(histrendView.Width * 1.4), (int)(histrendView.Height * 1.4), 120, 120, System.Windows.Media.PixelFormats.Default);
                rtb.Render(histrendView);
                BitmapEncoder pngEncoder = null;
                // Only .jpg, .gif and .png get an encoder. Any other extension shows a message
                // and nothing is saved.
                switch (System.IO.Path.GetExtension(FileName).ToLower())
                {
                    case ".jpg":
                        pngEncoder = new JpegBitmapEncoder();
                        ((JpegBitmapEncoder)pngEncoder).QualityLevel = 100;
                        break;
                    case ".gif":
                        pngEncoder = new GifBitmapEncoder();
                        break;
                    case ".png":
                        pngEncoder = new PngBitmapEncoder();
                        break;
                    default:
                        MessageBox.Show("不支持的图片格式", "保存图片", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                }
                // The encoder takes the rendered bitmap as its only frame.
                pngEncoder.Frames.Add(BitmapFrame.Create(rtb));
                // Create truncates an existing file, so no old trailing bytes remain.
                FileStream stream1 = new FileStream(FileName, FileMode.Create, FileAccess.ReadWrite);
                pngEncoder.Save(stream1);
                stream1.Close();
            }
        }

        /// <summary>
        /// Exports every charted point; Tag must be "text", "xml" or "xls", and any other value is
        /// ignored.
        /// </summary>
        private void MenuInputData_Click(object sender, RoutedEventArgs e)
        {
            string FileType = ((MenuItem)sender).Tag.ToString();
            switch (FileType)
            {
                case "text":
                    histrendView.ExportText();
                    break;
                case "xml":
                    histrendView.ExportXML();
                    break;
                case "xls":
                    histrendView.ExportXSL();
                    break;
                default:
                    break;
            }
        }

        private void ContentControlInputData_Click(object sender, RoutedEventArgs e)
        {
            // Tag comes from the ContentControl itself, with the same three values as
            // MenuInputData_Click.
            string FileType = ((ContentControl)sender).Tag.ToString();
            // Tab 1 (data list) exports only the point chosen in comboDataPoints, and does nothing
            // if none is chosen. Tab 0 exports all trend points.
            if (threndPage.SelectedIndex == 1)
            {
                if (comboDataPoints.SelectedValue == null)
                    return;
                string point = comboDataPoints.SelectedValue.ToString();
                switch (FileType)
                {
                    case "text":
                        histrendView.ExportText(point);
                        break;
                    case "xml":
                        histrendView.ExportXML(point);
                        break;
                    case "xls":
                        histrendView.ExportXSL(point);
                        break;
                    default:
                        break;
                }
            }
            else if (threndPage.SelectedIndex == 0)
            {
                switch (FileType)
                {
                    case "text":
                        histrendView.ExportText();
                        break;
                    case "xml":
                        histrendView.ExportXML();
                        break;
                    case "xls":
                        histrendView.ExportXSL();
                        break;
                    default:
                        break;
                }
            }

        }

        #region Handlers
        private void buttonzoom_in_Click(object sender, RoutedEventArgs e)
        {
            Zoom_In();
        }

        private void buttonzoom_out_Click(object sender, RoutedEventArgs e)
        {
            Zoom_Out();
        }

        /// <summary>
        /// Same toggle pattern as the other check menus, followed by RestDraw so the axes are
        /// redrawn at once.
        /// </summary>
        private void MenudnyAixy_Click(object sender, RoutedEventArgs e)
        {
            if (((MenuItem)sender).IsChecked)
            {
                histrendView.MultiyAxis = false;
            }
            else
            {
                histrendView.MultiyAxis = true;
            }
            ((MenuItem)sender).IsChecked = !((MenuItem)sender).IsChecked;
            histrendView.RestDraw();
        }

        private void BarClearTrend_Click(object sender, RoutedEventArgs e)
        {
            histrendView.ClearTrendView();
        }

        private void BarDelPointTrend_Click(object sender, RoutedEventArgs e)
        {
            histrendView.removPointThrend();
        }

        #endregion

        /// <summary>
        /// Shows the chosen point's history and its statistics. Min and max name the first row
        /// holding that value; values 3, 7, 7, 1 show max 7 at the first 7, min 1, average 4.50 and
        /// 4 records. Clearing the choice empties the list and sets the count text to 0.
        /// </summary>
        private void comboDataPoints_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (comboDataPoints.SelectedItem != null)
            {
                string selectPoint = comboDataPoints.SelectedItem.ToString();
                // Only points that darwList holds are shown; other names leave the list as it was.
                if (histrendView.darwList.ContainsKey(selectPoint))
                {
                    HisListView.ItemsSource = histrendView.darwList[selectPoint].hisData.Data;
                    double mvalue = histrendView.darwList[selectPoint].hisData.Data.Max<HisRowData>(key => key.PointValue);
                    HisRowData maxdate = histrendView.darwList[selectPoint].hisData.Data.Where(que => que.PointValue == mvalue).First();
                    double xmvalue = histrendView.darwList[selectPoint].hisData.Data.Min<HisRowData>(key => key.PointValue);
                    HisRowData mindate = histrendView.darwList[selectPoint].hisData.Data.Where(que => que.PointValue == xmvalue).First();
                    double avg = histrendView.darwList[selectPoint].hisData.Data.Average<HisRowData>(key => key.PointValue);
                    lableRowCountText.Content = string.Format("最小值：{0}({1}) 最大值：{2}({3}) 平均值：{4} 记录数：{5}", mindate.PointValue.ToString(), mindate.Time.ToString(), maxdate.PointValue.ToString(), maxdate.Time.ToString(), avg.ToString("F2"), histrendView.darwList[selectPoint].hisData.Data.Count());
                    //选中并滚动到选择的数据项
                    DateTime selTime = histrendView.xMinValue;
                    // The list scrolls to the first row at or after the chart's left edge. Nothing
                    // is selected if every row is earlier than xMinValue.
                    var maxValue = histrendView.darwList[selectPoint].hisData.Data.FirstOrDefault<HisRowData>(key => key.Time >= selTime);
                    HisListView.SelectedValue = maxValue;
                    if (maxValue != null)
                        HisListView.ScrollIntoView(HisListView.SelectedItem);
                }
            }
            else
            {
                HisListView.ItemsSource = null;
                lableRowCountText.Content = "0";
            }
        }

        /// <summary>
        /// SelectionChanged bubbles up from child selectors such as comboDataPoints. Checking
        /// e.Source makes only tab changes refill the combo, not choices inside it. Entering tab 1
        /// takes a snapshot of the charted points.
        /// </summary>
        private void threndPage_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.Source == threndPage && threndPage.SelectedIndex == 1)
            {
                comboDataPoints.ItemsSource = histrendView.DataPoints.ToArray();
            }
        }

        /// <summary>
        /// Turns off live polling and the chart's dynamic mode; the dimmed button marks the state
        /// that is active.
        /// </summary>
        private void ToolSynStop_Click(object sender, RoutedEventArgs e)
        {
            snydate.IsEnabled = false;
            histrendView.Dynamic = false;
            ToolSynRun.Opacity = 1;
            ToolSynStop.Opacity = 0.2;
        }

        /// <summary>
        /// Turns live polling back on; snydate_Tick then restarts itself after every tick.
        /// </summary>
        private void ToolSynRun_Click(object sender, RoutedEventArgs e)
        {
            snydate.IsEnabled = true;
            histrendView.Dynamic = true;
            ToolSynStop.Opacity = 1;
            ToolSynRun.Opacity = 0.2;
        }

        /// <summary>
        /// The Tag of each step item must convert to an int. 0 means raw history in
        /// AddHisPointThrend, and Window_Loaded selects index 1 at start.
        /// </summary>
        private void comboxStep_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            histrendView.Step = Convert.ToInt32(((ComboBoxItem)comboxStep.SelectedItem).Tag);
        }

        /// <summary>
        /// Adds the selected point on double-click; AddHisPointThrend's AddPoint check decides
        /// whether history is fetched.
        /// </summary>
        private void McbListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (McbListView.SelectedValue != null)
            {
                AddHisPointThrend();
            }
        }

        /// <summary>
        /// Focuses the regex box and appends the menu item's Tag text at its end.
        /// </summary>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            Keyboard.Focus(RexText);
            RexText.AppendText(((MenuItem)sender).Tag.ToString());
        }

        /// <summary>
        /// Enter runs the regex search; the null event argument is fine because
        /// RexLeachButton_Click does not read it.
        /// </summary>
        private void RexText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                RexLeachButton_Click(RexLeachButton, null);
            }
        }

        /// <summary>
        /// Enter runs the keyword search; KeyleachButton_Click does not read its event argument
        /// either.
        /// </summary>
        private void KeyText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                KeyleachButton_Click(KeyleachButton, null);
            }
        }


    }
}
