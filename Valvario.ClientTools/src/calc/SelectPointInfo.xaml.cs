/*
 * Lets the user pick one point record from a chosen service directory. On load it gets all service
 * directory names from the shared net client and attaches one completion handler per distinct
 * client. It then fills the directory combo box and builds the list columns. Choosing a directory
 * starts an asynchronous fetch of that directory's point stream; the handler decompresses and
 * parses the stream into PcmData rows shown in the list. The list selection sets SelectPointInf,
 * and double-click or Enter closes the window with it set; closing detaches the handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Collections;
using System.IO;
using Valvario.DataContract.FileData;
using Valvario.Common;
using Valvario.Client;
using System.Windows.Input;
using Valvario.Compress;

namespace Valvario.ClientTools.calc
{
    using Window = System.Windows.Window;
    /// <summary>
    /// SelectPointInfo.xaml 的交互逻辑
    /// </summary>
    public partial class SelectPointInfo : Window
    {

        IList selDatas;

        /// <summary>
        /// Directory name passed to the constructor and preselected in the combo box once the names
        /// are loaded.
        /// </summary>
        string DefauitServiceDirName=string.Empty ;

        /// <summary>
        /// Clients that already carry the completion handler, so each is subscribed once here and
        /// can be unsubscribed in Window_Closed.
        /// </summary>
        List<Valvario.Client.McbService.RealTimeContractClient> eventclient = new List<Valvario.Client.McbService.RealTimeContractClient>();

        /// <summary>
        /// Rows currently shown in the list and searched by Find; replaced by a new list on every
        /// completed fetch.
        /// </summary>
        List<PcmData> bindingData = new List<PcmData>();

      

        public SelectPointInfo(string ServiceDirName)
        {
            InitializeComponent();
            DefauitServiceDirName = ServiceDirName;
        }

        #region 窗体事件 加载/关闭

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //加载业务系统字典
            try
            {
                // If the name list is null or empty, the early return also skips the column setup
                // below, so the list view gets no columns.
                string[] strs = Login.netClient.GetDDMAllServiceDir();
                if (strs == null || strs.Length == 0)
                {
                    return;
                }
                else
                {
                    ServiceDirRule config;
                    foreach (string ServiceDirName in strs)
                    {
                        config = BaseConfig.GetServieDirRule(ServiceDirName);
                        // This check only prevents a second subscription if GetMcbClient returns
                        // the same object for the same config.
                        if (!eventclient.Contains(Login.netClient.GetMcbClient(config)))
                        {
                            Login.netClient.GetMcbClient(config).GetAllPointInfoStreamCompleted +=
                                new EventHandler<Valvario.Client.McbService.GetAllPointInfoStreamCompletedEventArgs>(PointConfig_GetAllPointInfoStreamCompleted);
                            eventclient.Add(Login.netClient.GetMcbClient(config));
                        }
                    }
                    ServiceDirsCombox.ItemsSource = strs;
                    // Setting the selection raises ServiceDirsCombox_SelectionChanged, which
                    // starts the first fetch.
                    ServiceDirsCombox.SelectedItem = DefauitServiceDirName;
                }
            }
            catch
            {
                // Any failure above lands here, and the columns below are still built.
                MessageBox.Show("分布式管理服务器错误，目标服务器拒绝访问", "加载数据", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
            #region 构造列表显示
            // Columns bind by PcmData property name; a misspelled name gives empty cells rather
            // than an error.
            GridView gv = new GridView();
            GridViewColumn gc_name = new GridViewColumn();
            gc_name.Header = "名称";
            gc_name.Width = 100;
            gc_name.DisplayMemberBinding = new System.Windows.Data.Binding("BindingName");

            GridViewColumn gc_id = new GridViewColumn();
            gc_id.DisplayMemberBinding = new System.Windows.Data.Binding("PointDescribe");
            gc_id.Width = 100;
            gc_id.Header = "描述";

            GridViewColumn gc_unit = new GridViewColumn();
            gc_unit.DisplayMemberBinding = new System.Windows.Data.Binding("PointUnit");
            gc_unit.Width = 50;
            gc_unit.Header = "单位";

            GridViewColumn gc_domain = new GridViewColumn();
            gc_domain.DisplayMemberBinding = new System.Windows.Data.Binding("AllowMaxValue");
            gc_domain.Width = 80;
            gc_domain.Header = "最大有效值";

            GridViewColumn gc_vall = new GridViewColumn();
            gc_vall.DisplayMemberBinding = new System.Windows.Data.Binding("AllowMinValue");
            gc_vall.Width = 80;
            gc_vall.Header = "最小有效值";

            GridViewColumn gc_type = new GridViewColumn();
            gc_type.DisplayMemberBinding = new System.Windows.Data.Binding("OperationType");
            gc_type.Width = 80;
            gc_type.Header = "业务类型";

            GridViewColumn gc_code = new GridViewColumn();
            gc_code.DisplayMemberBinding = new System.Windows.Data.Binding("OperationCode");
            gc_code.Width = 80;
            gc_code.Header = "业务代码";

            gv.Columns.Add(gc_name);
            gv.Columns.Add(gc_id);
            gv.Columns.Add(gc_unit);
            gv.Columns.Add(gc_domain);
            gv.Columns.Add(gc_vall);
            gv.Columns.Add(gc_type);
            gv.Columns.Add(gc_code);

            PointListView.View = gv;
            #endregion
        }

        /// <summary>
        /// One handler serves the clients of every directory, so whichever fetch completes last
        /// fills the list.
        /// </summary>
        void PointConfig_GetAllPointInfoStreamCompleted(object sender, Valvario.Client.McbService.GetAllPointInfoStreamCompletedEventArgs e)
        {
            try
            {
                if (e.Error == null)
                {
                    // The steps must run in this order: copy the network stream into memory,
                    // decompress it, then parse the records.
                    Stream stream = BaseConfig.ReadNetStreamToMemory(e.Result,false);
                    stream = Valvario.Compress.ZipCompress.ValvarioDeCompressStream(stream);
                    PcmData[] transData = PcmData.ReadAll(stream);
                    bindingData.Clear();
                    bindingData = new List<PcmData>(transData);
                    PointListView.ItemsSource = bindingData;
                    // Clearing the search text makes the next Find build its match list from the
                    // new rows instead of stepping through matches from the old ones.
                    findtext = string.Empty;
                }
                else
                {
                    // Rethrowing sends the service error to the same message box as a local
                    // failure.
                    throw e.Error;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("加载实时数据信息发生网络错误" + ex.Message, "加载数据", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        private void ServiceDirsCombox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ServiceDirRule config = BaseConfig.GetServieDirRule(ServiceDirsCombox.SelectedValue.ToString());
            // The result arrives later through PointConfig_GetAllPointInfoStreamCompleted, not as
            // a return value.
            Login.netClient.GetMcbClient(config).GetAllPointInfoStreamAsync();
        }

        //窗口事件：关闭
        private void Window_Closed(object sender, EventArgs e)
        {
            // Detaching stops the shared clients from calling back into this closed window.
            foreach (Valvario.Client.McbService.RealTimeContractClient client in eventclient)
            {
                client.GetAllPointInfoStreamCompleted -=
                    new EventHandler<Valvario.Client.McbService.GetAllPointInfoStreamCompletedEventArgs>(PointConfig_GetAllPointInfoStreamCompleted);
            }
            eventclient.Clear();
        }
        #endregion

        #region 没有用的窗体事件

        //取消窗口
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        //没有用
        private ListViewItem GetListViewItem(int index)
        {
            // Returns null until the list has generated its item containers.
            if (this.PointListView.ItemContainerGenerator.Status != System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                return null;
            return this.PointListView.ItemContainerGenerator.ContainerFromIndex(index) as ListViewItem;
        }

        #endregion
        private List<PcmData> findobject;
        private PcmData FindCurrently;
        private string findtext = string.Empty;
        //查找按钮事件
        private void FindButton_Click(object sender, RoutedEventArgs e)
        {
            if (!PointListView.HasItems)
                return;
            if (FindNameBox.Text != "")
            {
                // New text rebuilds the matches and selects the first one; repeating the same text
                // advances to the next match.
                if (FindNameBox.Text != findtext)
                {
                    findtext = FindNameBox.Text;
                    FindCurrently = null;
                    // The match is a case-sensitive substring test on PointName; for example "PT"
                    // matches "PT01" but not "pt01".
                    findobject = bindingData.Where(info => info.PointName.IndexOf(findtext) != -1).ToList();
                    if (findobject.Count() > 0)
                    {
                        FindCurrently = findobject.First();
                    }
                }
                else
                {
                    if (findobject.Count > 0)
                    {
                        // Wraps around: with three matches and the third one current, the next
                        // Find selects the first.
                        if (FindCurrently == findobject.Last())
                        {
                            FindCurrently = findobject.First();
                        }
                        else
                        {
                            // Moves to the match right after the current one in findobject.
                            FindCurrently = findobject[findobject.IndexOf(FindCurrently) + 1];
                        }
                    }
                }
                // With no match, the list selection is left as it was.
                if (FindCurrently != null)
                {
                    PointListView.SelectedItem = FindCurrently;
                    PointListView.ScrollIntoView(PointListView.SelectedItem);
                }
            }
        }
        //列表双击
          private void PointListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-clicking closes the window only when a record is selected.
            if (SelectPointInf != null)
            {
                this.Close();
            }
        }
        //选中的数据
        public Valvario.DataContract.FileData.PcmData SelectPointInf { get; set; }

        //列表选择改变
        private void PointListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (PointListView.SelectedItem != null)
            {
                // The cast holds because the list's items come from bindingData, which holds
                // PcmData.
                SelectPointInf = (Valvario.DataContract.FileData.PcmData)PointListView.SelectedItem;
            }
            else
            {
                SelectPointInf = null;
            }
        }
        //回车选中事件
        private void PointListView_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter confirms the current selection the same way double-click does.
            if (e.Key == Key.Return && SelectPointInf != null)
            {
                this.Close();
            }
        }

        private void FindNameBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Enter in the search box acts like the Find button, so pressing Enter again steps
                // through the matches.
                this.FindButton_Click(this.FindButton, new RoutedEventArgs());
            }
        }

        public delegate void DeleteDataDelegate();

    }
}
