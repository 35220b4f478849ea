/*
 * Lets a user pick the data point names bound to an IValvarioControl. The control's DataPoints are
 * copied into the working list points, which is edited through the double-click, add and delete
 * handlers and is written back to the control only in SelectOK_Click. refsSelList mirrors points
 * into SelPointList after each change. A NetClient supplies the service directories for
 * comboSrviceDirs, and choosing one loads its McbData records into McbListView, which findkey also
 * searches.
 */
using Valvario.Client;
using Valvario.Common;
using Valvario.Compress;
using Valvario.DataContract.FileData;
using Valvario.Window.Controls;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Valvario.Window.Controls
{
    /// <summary>
    /// DataPointSelect.xaml 的交互逻辑
    /// </summary>
    public partial class DataPointSelect : System.Windows.Window
    {
        /// <summary>
        /// Stores the target control and proxy address without touching the selection list; points
        /// is filled later in Window_Loaded from the control's current DataPoints.
        /// </summary>
        public DataPointSelect(IValvarioControl valvarioControl,string dataproxyAddress)
        {
            this.InitializeComponent();
            this.valvarioControl = valvarioControl;
            this.dataproxyAddress = dataproxyAddress;
        }

        /// <summary>
        /// ProxyAddress is read only in Window_Loaded, so it must be set before the window first
        /// loads for the directory list to be fetched there.
        /// </summary>
        public DataPointSelect()
        {
            this.InitializeComponent();
        }

        #region 字段

        /// <summary>
        /// Created in Window_Loaded when logging is enabled, replaced by
        /// NetClientManage.GetNetClient on becoming visible or after login, and closed in
        /// Window_Closed.
        /// </summary>
        private Valvario.Client.NetClient proxyClient = null;
        IValvarioControl valvarioControl = null;
        /// <summary>
        /// Working copy of the selected names; edits here reach the control only when
        /// SelectOK_Click copies them back, so leaving any other way leaves the control unchanged.
        /// </summary>
        List<string> points = null;
        string dataproxyAddress = string.Empty;
        /// <summary>
        /// Records of the currently selected service directory; bound to McbListView and searched
        /// by findkey.
        /// </summary>
        Valvario.DataContract.FileData.McbData[] mcbpoints = null;

        #endregion

        #region 属性

        /// <summary>
        /// Shared by every instance. -1 loads all points of a directory as a compressed stream, 0
        /// uses GetServiceDirPoint instead, and a positive N calls GetSpacePointStream(0, N).
        /// </summary>
        internal static int MaxSelPointCount = -1;

        public IValvarioControl TargetControl
        {
            get { return valvarioControl; }
            // Replacing the control discards the current working list and rebuilds it from the new
            // control's DataPoints; a null control gives an empty list.
            set
            {
                this.valvarioControl = value;
                SelPointList.Items.Clear();
                if (this.valvarioControl != null)
                {
                    // Copied through ToArray so that edits to points don't change the control's
                    // collection before OK.
                    points = new List<string>(this.valvarioControl.DataPoints.ToArray());
                    refsSelList();
                }
                else
                {
                    points = new List<string>();
                }
            }
        }

        public string ProxyAddress
        {
            get { return dataproxyAddress; }
            set { dataproxyAddress = value; }
        }

        #endregion

        #region 控件事件

        private void button3_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void SelectOK_Click(object sender, RoutedEventArgs e)
        {
            // valvarioControl must be set before OK is clicked; the parameterless constructor leaves
            // it null.
            this.valvarioControl.DataPoints.Clear();
            // Clearing first and then re-adding leaves the control with exactly the working list,
            // in its order.
            foreach (var item in points)
            {
                this.valvarioControl.DataPoints.Add(item);
            }
            this.Close();
            
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Columns are built in code, and each binds to a property of McbData, the item type
            // assigned as ItemsSource in comboSrviceDirs_SelectionChanged.
            GridView gd = new GridView();
            gd.AllowsColumnReorder = true;
            GridViewColumn v1 = new GridViewColumn();
            v1.Header = "名称";
            v1.Width = 150;
            v1.DisplayMemberBinding = new Binding("PointName");
            GridViewColumn v2 = new GridViewColumn();
            v2.DisplayMemberBinding = new Binding("PointDescribe");
            v2.Width = 100;
            v2.Header = "描述";

            GridViewColumn v3 = new GridViewColumn();
            v3.DisplayMemberBinding = new Binding("PointUnit");
            v3.Width = 50;
            v3.Header = "单位";
            GridViewColumn v4 = new GridViewColumn();
            v4.DisplayMemberBinding = new Binding("Time");
            // Time is shown with a 24-hour year-month-day hours:minutes:seconds pattern.
            v4.DisplayMemberBinding.StringFormat = "yyyy-MM-dd HH:mm:ss";
            v4.Width = 140;
            v4.Header = "时间";
            GridViewColumn v5 = new GridViewColumn();
            v5.HeaderStringFormat = "f2";
            v5.DisplayMemberBinding = new Binding("PointValue");
            v5.Width = 50;
            v5.Header = "值";
            GridViewColumn v6 = new GridViewColumn();
            v6.DisplayMemberBinding = new Binding("State");
            v6.Width = 50;
            v6.Header = "状态";
  
            gd.Columns.Add(v1);
            gd.Columns.Add(v2);
            gd.Columns.Add(v3);
            gd.Columns.Add(v4);
            gd.Columns.Add(v5);
            gd.Columns.Add(v6);
            
            McbListView.View = gd;
            
            // Opens a client from the saved settings only when IsSaveLog is set; the stored
            // password is passed through Login.UnprotectPassword, and the NetType text is parsed
            // case-sensitively, so a name that is not a NetType member throws.
            if (RunSettings.Default.IsSaveLog == true)
            {
                proxyClient = NetClientManage.CreateNetClient(RunSettings.Default.IpAddress, RunSettings.Default.LogName, Login.UnprotectPassword(RunSettings.Default.LogPassWord),
                     (NetType)Enum.Parse(typeof(NetType), RunSettings.Default.NetType,false),RunSettings.Default.Port);
            }

            // Directories are fetched here only when ProxyAddress holds an absolute URI; any
            // exception is reported with the connection error box.
            if (Uri.IsWellFormedUriString(dataproxyAddress, UriKind.Absolute) == true)
            {
                try
                {
                    comboSrviceDirs.ItemsSource = proxyClient.GetDDMAllServiceDir();
                }
                catch (Exception)
                {
                    MessageBox.Show("连接服务错误", "服务器", MessageBoxButton.OK, MessageBoxImage.Question);
                }
            }
        
            SelPointList.Items.Clear();
            // Same reload as in the TargetControl setter, so a control passed to the constructor
            // is picked up once the list control exists.
            if (this.valvarioControl != null)
            {
                points = new List<string>(this.valvarioControl.DataPoints.ToArray());
                refsSelList();
            }
            else
            {
                points = new List<string>();
            }
        }


        private void menudel_Click(object sender, RoutedEventArgs e)
        {
            if (SelPointList.SelectedItems != null && SelPointList.SelectedItems.Count > 0)
            {
                foreach (var item in SelPointList.SelectedItems)
                {
                    // Removes by the item's string, which is the point name that refsSelList
                    // added.
                    points.Remove(item.ToString());
                }
                refsSelList();
            }
        }

        private void menudelall_Click(object sender, RoutedEventArgs e)
        {
            points.Clear();
            refsSelList();
        }

        /// <summary>
        /// Rebuilds SelPointList in full from points; every edit of points calls this to keep the
        /// two in step.
        /// </summary>
        private void refsSelList()
        {
            SelPointList.Items.Clear();
            foreach (var item in points)
            {
                SelPointList.Items.Add(item);
            }
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            if (proxyClient != null)
            {
                proxyClient.Close();
            }
        }

        /// <summary>
        /// The selected directory's text is used as its address for the point request.
        /// </summary>
        private void comboSrviceDirs_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (comboSrviceDirs.SelectedItem != null)
            {
                try
                {
                    string address = comboSrviceDirs.SelectedItem.ToString();
                    if (DataPointSelect.MaxSelPointCount != 0)
                    {
                        Stream stream = null;
                        if (DataPointSelect.MaxSelPointCount == -1)
                        {
                            stream = proxyClient.GetMcbClient(address).GetAllPointStream();
                        }
                        else
                        {
                            stream = proxyClient.GetMcbClient(address).GetSpacePointStream(0, DataPointSelect.MaxSelPointCount);
                        }
                        // Decompress, copy the stream into memory and rewind it to 0 so
                        // ReadAllKeyValue reads from the start, then take the dictionary values as
                        // the record array.
                        stream = ZipCompress.ValvarioDeCompressStream(stream);
                        stream = BaseConfig.ReadNetStreamToMemory(stream, false);
                        stream.Position = 0;
                        var dic = McbData.ReadAllKeyValue(stream);
                        mcbpoints = dic.Values.ToArray();
                    }
                    else
                    {
                        mcbpoints = proxyClient.GetServiceDirPoint(address);
                    }
                    // Resetting to null before assigning makes the view drop the previous
                    // directory's items and rebind.
                    McbListView.ItemsSource = null;
                    McbListView.ItemsSource = mcbpoints;
                }
                catch (Exception)
                {
                    MessageBox.Show("连接服务错误", "服务器", MessageBoxButton.OK, MessageBoxImage.Question);
                }
            }
        }

        private void McbListView_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (McbListView.SelectedItem != null)
            {
                // Only the record's name is added, and a name already in the list is ignored.
                string pointAdd = ((Valvario.DataContract.FileData.McbData)(McbListView.SelectedItem)).PointName;
                if (points.Contains(pointAdd) == false)
                {
                    points.Add(pointAdd);
                    refsSelList();
                }
            }
        }

        private void SelPointList_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (SelPointList.SelectedItem != null)
            {
                // Double-clicking in the selected list removes that name.
                string pointAdd = SelPointList.SelectedItem.ToString();
                if (points.Contains(pointAdd) == true)
                {
                    points.Remove(pointAdd);
                    refsSelList();
                }
            }
        }

        private void FindButton_Click(object sender, RoutedEventArgs e)
        {
            findkey();
        }

        #region 寻找数据点

        /// <summary>
        /// Search state: findtext is the last searched text, findobject holds its matches in
        /// mcbpoints, and FindCurrently is the match now selected.
        /// </summary>
        private string findtext = string.Empty;
        private Valvario.DataContract.FileData.McbData FindCurrently = null;
        List<Valvario.DataContract.FileData.McbData> findobject = null;
        /// <summary>
        /// New text selects the first record whose PointName contains it as a case-sensitive
        /// substring; repeating the same text steps to the next match and wraps. Example: with
        /// matches A, B, C, and C selected, the next search goes back to A; with A selected,
        /// IndexOf gives 0, so B is next. With no match, the selection stays unchanged.
        /// </summary>
        private void findkey()
        {
            // There is nothing to search until a directory has been loaded.
            if (McbListView.HasItems == false) return;
            if (FindNameBox.Text != string.Empty)
            {
                if (FindNameBox.Text != findtext)
                {
                    findtext = FindNameBox.Text;
                    findobject = mcbpoints.Where(info => info.PointName.IndexOf(findtext) != (-1)).ToList();
                    if (findobject.Count() > 0)
                        FindCurrently = findobject.First();
                    else
                        FindCurrently = null;
                }
                else
                {
                    if (findobject.Count > 0)
                    {
                        if (FindCurrently == findobject.Last())
                        {
                            FindCurrently = findobject.First();
                        }
                        else
                        {
                            FindCurrently = findobject[findobject.IndexOf(FindCurrently) + 1];
                        }
                    }
                }
                if (FindCurrently != null)
                {
                    McbListView.SelectedItem = FindCurrently;
                    McbListView.ScrollIntoView(McbListView.SelectedItem);
                }
            }
        }
        #endregion



        /// <summary>
        /// When the target is an A_BindLable with points, its Text is set to the first point name.
        /// Cancelling and hiding keeps this instance, its working list and its client so it can be
        /// shown again.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.TargetControl != null && this.TargetControl.DataPoints.Count > 0 && this.TargetControl is A_BindLable)
            {
                ((A_BindLable)this.TargetControl).Text = this.TargetControl.DataPoints[0].ToString();
            }
            e.Cancel = true;
            this.Hide();
        }

        private void Window_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // On becoming visible with no directories loaded, a shared client is fetched and
            // opened only if the current one is missing or not Opened, and the directories are
            // loaded with it; errors are ignored so the window still shows.
            if (this.Visibility == System.Windows.Visibility.Visible)
            {
                if (comboSrviceDirs.ItemsSource == null)
                {
                    try
                    {
                        if (proxyClient == null || proxyClient.State != System.ServiceModel.CommunicationState.Opened)
                        {
                            proxyClient = NetClientManage.GetNetClient();
                            proxyClient.Open();
                            comboSrviceDirs.ItemsSource = proxyClient.GetDDMAllServiceDir();
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void FindNameBox_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                findkey();
            }
        }

        /// <summary>
        /// Mirrors the clicked record's name into textPointName so buttonAdd_Click can add it,
        /// possibly after the user edits it.
        /// </summary>
        private void McbListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.McbListView.SelectedItem != null)
            {
                this.textPointName.Text = ((Valvario.DataContract.FileData.McbData)this.McbListView.SelectedItem).PointName;
            }
        }

        private void buttonAdd_Click(object sender, RoutedEventArgs e)
        {
            // Adds any typed name, even one not in the current directory; empty text and
            // duplicates are ignored.
            if (string.IsNullOrEmpty(this.textPointName.Text) == false)
            {
                string pointAdd = this.textPointName.Text;
                if (points.Contains(pointAdd) == false)
                {
                    points.Add(pointAdd);
                    refsSelList();
                }
            }
        }

        #endregion

        /// <summary>
        /// Shows the login dialog modally, then, whatever its result, takes the client from
        /// NetClientManage and reloads the directories.
        /// </summary>
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            Login login = new Login();
            login.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            login.ShowDialog();
            try
            {
                proxyClient = NetClientManage.GetNetClient();
                comboSrviceDirs.ItemsSource = proxyClient.GetDDMAllServiceDir();
            }
            catch (Exception)
            {
                MessageBox.Show("连接服务错误", "服务器", MessageBoxButton.OK, MessageBoxImage.Question);
            }
        }
    }
}
