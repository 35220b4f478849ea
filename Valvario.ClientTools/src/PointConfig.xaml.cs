/*
 * Lets a user browse, search, filter, edit, delete, import and export the points of one remote
 * service directory, loaded one page at a time. Window_Loaded builds the list columns, wires two
 * BackgroundWorkers and fills the directory combo box from Login.netClient. Picking a directory or
 * paging sets PcmOffset and starts gainPointWorker, which downloads a compressed page and hands it
 * back as the new bindingData list. Deletion and the batched inptPointInfo path run one step at a
 * time through Dispatcher.BeginInvoke, while file import runs on addNewPointworker. Every change
 * that alters the point set ends with ReData, which reloads the current page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Forms;
using System.Windows.Input;

using Valvario.Common;
using Valvario.DataContract.FileData;
using Valvario.Client.McbService;
using System.Windows.Threading;
using System.Xml;
using Valvario.Compress;
namespace Valvario.ClientTools
{
    /// <summary>
    /// PointConfig.xaml 的交互逻辑
    /// </summary>
    public partial class PointConfig
    {
        #region 变量属性定义
        /// <summary>
        /// Client objects for each directory returned by the server; the Contains check keeps one
        /// entry per client, and the list is cleared when the window closes.
        /// </summary>
        List<RealTimeContractClient> eventclient = new List<RealTimeContractClient>();
        /// <summary>
        /// Points of the page currently shown; it is replaced by a new list when a page load
        /// completes, so any code holding the old reference sees stale data.
        /// </summary>
        List<PcmData> bindingData = new List<PcmData>();//数据集合   
        BackgroundWorker addNewPointworker = new BackgroundWorker();
        BackgroundWorker gainPointWorker = new BackgroundWorker();
        /// <summary>
        /// Answer to the import "replace" question, set on the UI thread and then read by
        /// addNewPointworker_DoWork on its worker thread.
        /// </summary>
        bool replacePoints;
        /// <summary>
        /// Page size passed to the server and used in every offset calculation; a page holding
        /// exactly this many rows is taken to mean more may follow.
        /// </summary>
        int PageShowLength = 100000;//指定一次读取的数量
        /// <summary>
        /// Index of the first point of the page to fetch; paging handlers move it in steps of
        /// PageShowLength and gainPointWorker_DoWork resets negative values to 0.
        /// </summary>
        int PcmOffset;
        /// <summary>
        /// Point count last returned by GetPointCount for the selected directory.
        /// </summary>
        int PointLength;
        /// <summary>
        /// Queue of points still to delete; deleSelPcm removes its head on each pass until it is
        /// empty.
        /// </summary>
        IList selDatas;
        /// <summary>
        /// Text of the last search; FindButton_Click compares against it to tell a new search from
        /// a "find next".
        /// </summary>
        string findtext = string.Empty;
        /// <summary>
        /// Match currently selected by the search, always an element of findobject or null.
        /// </summary>
        PcmData FindCurrently;
        /// <summary>
        /// All points of bindingData whose names contain findtext, in list order.
        /// </summary>
        List<PcmData> findobject;
        /// <summary>
        /// Result of the last keyword filter, shown in place of bindingData until the next reload.
        /// </summary>
        List<PcmData> SelectPcm;
        #endregion

        #region 构造方法
        public PointConfig()
        {
            InitializeComponent();
        }
        #endregion

        #region 事件定义

        #region 窗体基本事件
        /// <summary>
        /// Builds a seven-column GridView bound to PcmData properties, hooks the worker events,
        /// then asks the server for all directories and caches one client per directory. If the
        /// server returns no directories the combo box stays empty; any exception from the remote
        /// calls ends in a single warning.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            GridView mainGridView = new GridView();
            GridViewColumn name = new GridViewColumn();
            name.Header = "名称";
            name.Width = 100;
            name.DisplayMemberBinding = new System.Windows.Data.Binding("BindingName");

            GridViewColumn describe = new GridViewColumn();
            describe.DisplayMemberBinding = new System.Windows.Data.Binding("PointDescribe");
            describe.Width = 100;
            describe.Header = "描述";

            GridViewColumn unit = new GridViewColumn();
            unit.DisplayMemberBinding = new System.Windows.Data.Binding("PointUnit");
            unit.Width = 50;
            unit.Header = "单位";

            GridViewColumn allowmax = new GridViewColumn();
            allowmax.DisplayMemberBinding = new System.Windows.Data.Binding("AllowMaxValue");
            allowmax.Width = 80;
            allowmax.Header = "最大有效值";

            GridViewColumn allowmin = new GridViewColumn();
            allowmin.DisplayMemberBinding = new System.Windows.Data.Binding("AllowMinValue");
            allowmin.Width = 80;
            allowmin.Header = "最小有效值";

            GridViewColumn type = new GridViewColumn();
            type.DisplayMemberBinding = new System.Windows.Data.Binding("OperationType");
            type.Width = 80;
            type.Header = "业务类型";

            GridViewColumn code = new GridViewColumn();
            code.DisplayMemberBinding = new System.Windows.Data.Binding("OperationCode");
            code.Width = 80;
            code.Header = "业务代码";

            mainGridView.Columns.Add(name);
            mainGridView.Columns.Add(describe);
            mainGridView.Columns.Add(unit);
            mainGridView.Columns.Add(allowmax);
            mainGridView.Columns.Add(allowmin);
            mainGridView.Columns.Add(type);
            mainGridView.Columns.Add(code);

            PointListView.View = mainGridView;
            // Both workers allow progress and cancellation; handlers are attached here, once per
            // load, so they must not be attached again elsewhere.
            addNewPointworker.WorkerReportsProgress = true;
            addNewPointworker.WorkerSupportsCancellation = true;
            addNewPointworker.DoWork += new DoWorkEventHandler(addNewPointworker_DoWork);
            addNewPointworker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(addNewPointworker_RunWorkerCompleted);
            addNewPointworker.ProgressChanged += new ProgressChangedEventHandler(addNewPointworker_ProgressChanged);

            gainPointWorker.WorkerReportsProgress = true;
            gainPointWorker.WorkerSupportsCancellation = true;
            gainPointWorker.DoWork += new DoWorkEventHandler(gainPointWorker_DoWork);
            gainPointWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(gainPointWorker_RunWorkerCompleted);
            gainPointWorker.ProgressChanged += new ProgressChangedEventHandler(gainPointWorker_ProgressChanged);

            try
            {
                string[] dirserver = Login.netClient.GetDDMAllServiceDir();
                if (dirserver == null || dirserver.Length == 0)
                {
                    return;
                }
                //获取缓存远程调用的对象----------------------
                foreach (string dir in dirserver)
                {
                    ServiceDirRule sdr = BaseConfig.GetServieDirRule(dir);
                    // GetMcbClient is called once for the check and once for the add;
                    // deduplication relies on equal results for the same rule.
                    if (!eventclient.Contains(Login.netClient.GetMcbClient(sdr)))
                    {
                        eventclient.Add(Login.netClient.GetMcbClient(sdr));
                    }
                }
                // Setting ItemsSource last means the combo box is filled only after every client
                // is cached; an exception earlier leaves it empty.
                ServiceDirsCombox.ItemsSource = dirserver;
            }
            catch
            {
                System.Windows.MessageBox.Show("分布式管理服务器错误，目标服务器拒绝访问", "加载数据", MessageBoxButton.OK, MessageBoxImage.Warning);
            }

        }

        /// <summary>
        /// Appends a page passed as the progress UserState to bindingData and updates the row
        /// label; the list is bound only the first time rows exist, since later additions go to the
        /// already-bound list.
        /// </summary>
        void gainPointWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            PcmData[] pps = (PcmData[])e.UserState;
            if (pps != null && pps.Length > 0)
            {
                foreach (PcmData da in pps)
                {
                    bindingData.Add(da);
                }
                this.labelRowCount.Content = "点标签:" + bindingData.Count;
            }
            if (bindingData.Count > 0 && PointListView.ItemsSource == null)
            {
                PointListView.ItemsSource = bindingData;
            }
        }

        /// <summary>
        /// Runs on the UI thread after a page load. On error it only re-enables the directory box
        /// and reports, keeping the previous list. On success it swaps in the downloaded array and
        /// sets the paging buttons.
        /// </summary>
        void gainPointWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            if (e.Error != null)
            {
                ServiceDirsCombox.IsEnabled = true;
                System.Windows.MessageBox.Show("加载点表时发生错误: " + e.Error.Message, "加载数据", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            // Setting ItemsSource to null before assigning the new list forces the ListView to
            // rebuild; List<T> raises no change notifications.
            PointListView.ItemsSource = null;
            bindingData = ((PcmData[])e.Result).ToList(); ;
            PointListView.ItemsSource = bindingData;
            // Clearing the search text makes the next Find recompute matches against the new page
            // instead of stepping through objects from the old one.
            findtext = string.Empty;

            ServiceDirsCombox.IsEnabled = true;
            // Next is enabled only for a full page. Example: a page of 100000 rows enables it;
            // 37000 rows means the end was reached and it is disabled.
            if (bindingData.Count != PageShowLength)
            {
                NextPage.IsEnabled = false;
            }
            else
            {
                NextPage.IsEnabled = true;
            }
            // Previous is disabled only on the first page, judged by the offset after DoWork has
            // clamped it.
            if (PcmOffset == 0)
            {
                PerPage.IsEnabled = false;
            }
            else
            {
                PerPage.IsEnabled = true;
            }
        }

        /// <summary>
        /// Runs on a worker thread. The argument is "directory;tag"; only the directory part is
        /// used and the tag just has to be present, while the page to fetch comes from PcmOffset.
        /// The result is the parsed PcmData array.
        /// </summary>
        void gainPointWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string[] args = e.Argument.ToString().Split(';');
            if (args.Length == 2)
            {
                ServiceDirRule sdr = BaseConfig.GetServieDirRule(args[0]);
                PcmData[] ps = null;
                // Previous from the first page drives the offset to -PageShowLength; it is reset
                // to 0 here so the server gets a valid start index.
                if (PcmOffset < 0)
                {
                    PcmOffset = 0;
                }
                //获取当前目录下所有的PCM数据点
                Stream stream = Login.netClient.GetMcbClient(sdr).GetSpacePointInfoStream(PcmOffset, PageShowLength);
                // The network stream is buffered into memory before decompressing; the cast on the
                // next line depends on this returning a MemoryStream.
                stream = Valvario.Common.BaseConfig.ReadNetStreamToMemory(stream, false);
                byte[] buffer = Valvario.Compress.ZipCompress.ValvarioDeCompressBoty(((MemoryStream)stream).ToArray());
                // The decompressed bytes hold the serialized points that PcmData.ReadAll turns
                // into an array.
                ps = PcmData.ReadAll(new MemoryStream(buffer));
                e.Result = ps;
            }
        }

        /// <summary>
        /// ProgressPercentage carries the row number, not a percentage, because the bar's Maximum
        /// was set to the number of points. Example: Maximum 250 and row 10 set the bar to 10 and
        /// show the point name with 240 remaining.
        /// </summary>
        private void addNewPointworker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            WorkBarState.Value = e.ProgressPercentage;
            DelLable.Text = string.Format("导入> {0}\\{1}", e.UserState.ToString(), WorkBarState.Maximum - e.ProgressPercentage);
        }

        /// <summary>
        /// A non-null Result means the loop in DoWork finished; it holds the row count. In that
        /// case the progress UI is hidden and the page is reloaded to show the imported points.
        /// </summary>
        private void addNewPointworker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Result != null)
            {
                System.Windows.MessageBox.Show("成功导入点表信息:'" + e.Result.ToString() + "'条", "导入", MessageBoxButton.OK, MessageBoxImage.Information);
                WorkBarState.Visibility = Visibility.Hidden;
                DelLable.Visibility = Visibility.Hidden;
                PointListView.IsHitTestVisible = true;
                ReData();
            }
            else
            {
                // Reached when DoWork caught an exception and left Result null; the progress bar
                // stays shown in this branch.
                System.Windows.MessageBox.Show("导入点表发送异常,文件数据格式错误", "导入", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            // The grid was disabled when the import started and is re-enabled here whatever the
            // outcome.
            mainGrid.IsEnabled = true;
        }

        /// <summary>
        /// Runs on a worker thread and sends each imported point to the server one by one,
        /// reporting the point name after each so the UI shows progress. Result is set only after
        /// all points are sent; an exception leaves it null.
        /// </summary>
        void addNewPointworker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                List<PcmData> adds = (List<PcmData>)e.Argument;
                // First() needs a non-empty list; pointinput_Click returns before starting the
                // worker when the file held no points.
                PointRule pr = BaseConfig.GetPointRule(adds.First<PcmData>().PointName);
                string d = string.Format("{0}.{1}", pr.ServiceName, pr.DirName);
                int row = 0;
                foreach (PcmData pd in adds)
                {
                    row++;
                    // AddNewPoint refuses a point that exists; with the replace answer it is edited instead.
                    if (!Login.netClient.AddNewPoint(pd) && replacePoints)
                    {
                        Login.netClient.EditPoint(pd);
                    }
                    this.addNewPointworker.ReportProgress(row, pd.PointName);
                }
                // Points that were refused and not replaced are still counted, so this is the
                // number of points processed, not the number added.
                e.Result = row;
                // Clearing empties the list passed in by pointinput_Click, which only this worker
                // uses.
                adds.Clear();
            }
            catch
            {
                // A failure ends the loop; the completed handler sees a null Result and shows its
                // own message as well.
                System.Windows.MessageBox.Show("导入点时发生错误，服务器拒绝此操作.", "导入", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }
        #endregion

        #region 控件基本事件

        /// <summary>
        /// Switching directory starts again at offset 0, shows the server's total count and loads
        /// the first page. If a load is already running it is only asked to cancel and no new load
        /// starts.
        /// </summary>
        private void ServiceDirsCombox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            PcmOffset = 0;
            this.bindingData.Clear();
            PointListView.ItemsSource = null;
            ServiceDirRule sdr = BaseConfig.GetServieDirRule(ServiceDirsCombox.SelectedValue.ToString());
            // GetPointCount is the directory's total, shown separately from the number of rows on
            // the page.
            PointLength = Login.netClient.GetMcbClient(sdr).GetPointCount();
            PointCount.Content = PointLength;
            if (!gainPointWorker.IsBusy)//加载该目录下的所有点名
            {
                // The combo box stays disabled until gainPointWorker_RunWorkerCompleted re-enables
                // it, preventing a second selection during a load.
                ServiceDirsCombox.IsEnabled = false;
                if (bindingData != null)
                {
                    bindingData.Clear();
                }
                gainPointWorker.RunWorkerAsync(string.Format("{0};{1}", ServiceDirsCombox.SelectedValue.ToString(), "Next"));
            }
            else
            {
                gainPointWorker.CancelAsync();
            }
        }

        /// <summary>
        /// Requests cancellation of a running import and drops the cached clients.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            addNewPointworker.CancelAsync();
            foreach (RealTimeContractClient rtc in eventclient)
            {
            }
            eventclient.Clear();
        }

        /// <summary>
        /// Enables menu items by selection size: none selected allows only Add, one allows Add,
        /// Delete and Edit, several allow only Delete. With no directory chosen the whole menu is
        /// disabled.
        /// </summary>
        private void PointListView_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            if (ServiceDirsCombox.SelectedIndex == -1)
            {
                this.PointListView.ContextMenu.IsEnabled = false;
            }
            else
            {
                this.PointListView.ContextMenu.IsEnabled = true;
            }
            if (PointListView.SelectedItems.Count == 0)//如果什么都没有选，可以选择所有        
            {
                menuAdd.IsEnabled = true;
                menuDel.IsEnabled = false;
                menuEdit.IsEnabled = false;
            }
            else if (PointListView.SelectedItems.Count == 1)
            {
                menuAdd.IsEnabled = true;
                menuDel.IsEnabled = true;
                menuEdit.IsEnabled = true;
            }
            else//多选
            {
                menuAdd.IsEnabled = false;
                menuDel.IsEnabled = true;
                menuEdit.IsEnabled = false;
            }

        }

        //关闭按钮
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion


        #region 辅助方法

        /// <summary>
        /// Returns the container for a row only once the generator has built containers; otherwise,
        /// or for a row with no container (for example when it is scrolled out of a virtualized
        /// list), it returns null.
        /// </summary>
        private System.Windows.Controls.ListViewItem GetListViewItem(int index)
        {
            if (PointListView.ItemContainerGenerator.Status != System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                return null;

            return PointListView.ItemContainerGenerator.ContainerFromIndex(index) as System.Windows.Controls.ListViewItem;
        }

        public delegate void DeleteDataDelegate();
        /// <summary>
        /// Deletes one point per call, the head of selDatas, and schedules itself again at
        /// SystemIdle priority so the UI can redraw between deletions. When the queue is empty it
        /// rebinds the list and reloads the page.
        /// </summary>
        private void deleSelPcm()
        {
            try
            {
                if (selDatas.Count > 0)
                {
                    PcmData pd = (PcmData)selDatas[0];
                    this.DelLable.Text = "删除> " + pd.PointName;
                    // A point with no name is removed from the local list only, without calling
                    // the server.
                    if (!string.IsNullOrEmpty(pd.PointName))
                    {
                        // Only a successful server delete removes the point from bindingData; a
                        // refused one stays visible.
                        if (!Login.netClient.DeletePoint(pd.PointName))//处理基础数据库
                        {
                            System.Windows.MessageBox.Show("删除点'" + pd.PointName + "'时发生错误，服务器拒绝此操作.", "删除", MessageBoxButton.OK, MessageBoxImage.Warning);
                        }
                        else
                        {
                            bindingData.Remove(pd);
                        }
                    }
                    else
                    {
                        bindingData.Remove(pd);
                    }
                }
            }
            catch
            {
                System.Windows.MessageBox.Show("删除点'" + ((PcmData)selDatas[0]).PointName + "'时发生错误，服务器拒绝此操作.", "删除", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            finally
            {
                // The head is removed and the bar advanced even when the delete failed, so every
                // selected point is tried exactly once and the bar reaches its Maximum.
                selDatas.Remove(selDatas[0]);
                WorkBarState.Value = WorkBarState.Value + 1;
                if (selDatas.Count == 0)//结束
                {
                    WorkBarState.Visibility = Visibility.Hidden;
                    DelLable.Visibility = Visibility.Hidden;
                    // Rebinding through null makes the ListView show the removals, since List<T>
                    // does not notify.
                    PointListView.ItemsSource = null;
                    PointListView.ItemsSource = this.bindingData;
                    PointListView.IsHitTestVisible = true;
                    ReData();
                }
                else if (this.IsLoaded == true)
                {
                    DeleteDataDelegate ddd = new DeleteDataDelegate(deleSelPcm);
                    this.Dispatcher.BeginInvoke(ddd, DispatcherPriority.SystemIdle);
                }

            }

        }
        #endregion

        /// <summary>
        /// After confirmation, prepares the progress bar for the number of selected rows, blocks
        /// mouse input on the list and queues the first deleSelPcm call.
        /// </summary>
        private void menuDel_Click(object sender, RoutedEventArgs e)
        {
            //削选出要删除的项存入一个数组集合里
            if (PointListView.SelectedItems.Count > 0 && System.Windows.MessageBox.Show("是否确定删除选中的基础点信息?", "删除", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                WorkBarState.Visibility = Visibility.Visible;
                DelLable.Visibility = Visibility.Visible;
                WorkBarState.Value = 0;
                WorkBarState.Maximum = PointListView.SelectedItems.Count;
                WorkBarState.Minimum = 0;
                PointListView.IsHitTestVisible = false;
                // The selection is copied before UnselectAll runs; deleSelPcm then removes items
                // from this copy without touching the ListView's selection.
                selDatas = new List<PcmData>(PointListView.SelectedItems.Cast<PcmData>());
                DeleteDataDelegate ddd = new DeleteDataDelegate(deleSelPcm);
                this.Dispatcher.BeginInvoke(ddd, null);
                PointListView.UnselectAll();
            }


        }

        /// <summary>
        /// Finds points whose name contains the search text (case-sensitive) in bindingData, the
        /// current page only. A changed text starts at the first match; the same text again moves
        /// to the next match and wraps. Example: matches A, B, C with C selected, the next click
        /// selects A.
        /// </summary>
        private void FindButton_Click(object sender, RoutedEventArgs e)
        {
            if (!this.PointListView.HasItems)
            {
                return;
            }

            if (FindNameBox.Text == "")
            {
                return;
            }
            if (FindNameBox.Text != findtext)
            {
                findtext = FindNameBox.Text;
                FindCurrently = null;
                // A null PointName would throw here; IndexOf uses the current culture.
                this.findobject = bindingData.Where(info => info.PointName.IndexOf(findtext) != -1).ToList<PcmData>();
                if (this.findobject.Count() > 0)
                {
                    this.FindCurrently = findobject.First();
                }
            }
            else
            {
                if (this.findobject.Count > 0)
                {
                    if (this.FindCurrently == this.findobject.Last())
                    {
                        this.FindCurrently = this.findobject.First();
                    }
                    else
                    {
                        // IndexOf finds the current match's position; FindCurrently is always an
                        // element of findobject, so the result is at least 0 and the last one was
                        // handled above.
                        this.FindCurrently = findobject[findobject.IndexOf(FindCurrently) + 1];
                    }
                }
            }
            // Selecting the item and scrolling makes the match visible; with no match nothing
            // changes.
            if (this.FindCurrently != null)
            {
                this.PointListView.SelectedItem = FindCurrently;
                this.PointListView.ScrollIntoView(PointListView.SelectedItem);
            }
        }

        //全选
        private void menuSelAll_Click(object sender, RoutedEventArgs e)
        {
            PointListView.SelectAll();
        }

        /// <summary>
        /// Opens the editor for a new point, then refreshes the count and jumps to the last window
        /// of points whatever the dialog returned. Example: 250000 points give offset 150000, so
        /// the reload shows the final 100000 points; fewer than 100000 give offset 0.
        /// </summary>
        private void menuAdd_Click(object sender, RoutedEventArgs e)
        {
            PcmData pd = new PcmData();
            pcm.PointEdit pe = new pcm.PointEdit(ServiceDirsCombox.SelectedValue.ToString(), pd, false);
            pe.ShowDialog();
            ServiceDirRule sdr = BaseConfig.GetServieDirRule(ServiceDirsCombox.SelectedValue.ToString());
            PointLength = Login.netClient.GetMcbClient(sdr).GetPointCount();
            PointCount.Content = PointLength;
            PcmOffset = PointLength - PageShowLength < 0 ? 0 : PointLength - PageShowLength;
            ReData();
        }
        private void checkmessagebox(string mess)
        {
            System.Windows.MessageBox.Show(mess, "检测", MessageBoxButton.OK, MessageBoxImage.Warning);
        }
        //导出
        private void pointout_Click(object sender, RoutedEventArgs e)
        {
            if (!this.PointListView.HasItems)
            {
                checkmessagebox("没有数据点提供此操作");
                return;
            }
            System.Windows.Forms.SaveFileDialog fd = new System.Windows.Forms.SaveFileDialog();
            fd.Filter = "文本文件.txt|*.txt|数据格式文件.xml|*.xml";
            if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string fileName = fd.FileName;
                IList points = null;
                if (PointListView.SelectedItems.Count > 1)
                {
                    points = this.PointListView.SelectedItems;
                }
                else
                {
                    if (PointListView.ItemsSource == null)
                    {
                        return;
                    }
                    points = (IList)PointListView.ItemsSource;
                }
                StreamWriter sw = null;
                try
                {
                    sw = new StreamWriter(fileName, false, System.Text.Encoding.Unicode);
                    // Only a .txt extension gives text format; any other extension is written as
                    // XML.
                    if (Path.GetExtension(fileName).ToLower().Equals(".txt"))
                    {
                        PcmData.WriteText(sw, points.Cast<PcmData>().ToList());
                    }
                    else
                    {
                        PcmData.WriteXml(sw, points.Cast<PcmData>().ToList());
                    }
                    // The success count is points.Count, which matches what was written since both
                    // come from the same list.
                    System.Windows.MessageBox.Show("成功导出点表信息'" + points.Count + "'条", "导出", MessageBoxButton.OK, MessageBoxImage.Information);
                }
                catch
                {
                    checkmessagebox("导出点表失败");
                }
                finally
                {
                    // The writer is flushed and closed in finally so the file handle is released
                    // even after a failed write.
                    if (sw != null)
                    {
                        sw.Flush();
                        sw.Close();
                    }
                }

            }
        }


        //点表导入
        private void pointinput_Click(object sender, RoutedEventArgs e)
        {
            if (ServiceDirsCombox.SelectedValue == null)
            {
                System.Windows.MessageBox.Show("请选择导入所对应的目标服务目录", "导入", MessageBoxButton.OK, MessageBoxImage.Warning);
                ServiceDirsCombox.Focus();
                return;
            }
            try
            {
                System.Windows.Forms.OpenFileDialog fd = new System.Windows.Forms.OpenFileDialog();
                fd.Filter = "文本文件.txt|*.txt|数据格式文件.xml|*.xml";
                if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string fileName = fd.FileName;
                    // File.OpenText reads UTF-8, while export writes UTF-16, so an exported text
                    // file relies on the byte order mark to be read back correctly.
                    StreamReader sr = File.OpenText(fileName);
                    PcmData[] points = null;
                    if (Path.GetExtension(fileName).ToLower().Equals(".txt"))
                    {
                        points = PcmData.ReadText(sr);
                    }
                    else
                    {
                        points = PcmData.ReadXml(sr);
                    }
                    sr.Close();

                    if (points.Count() == 0)
                    {
                        System.Windows.MessageBox.Show("文件中不存在点信息,请确保格式正确", "导入", MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }

                    // The answer is stored in replacePoints for the worker thread, set before the
                    // worker is started so it sees the value.
                    replacePoints = System.Windows.MessageBox.Show("检测到可导入点数'" + points.Length + "条,'是否替换相同的点基础信息,Yes 替换 No 不替换", "导入", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;

                    WorkBarState.Visibility = Visibility.Visible;
                    DelLable.Visibility = Visibility.Visible;
                    WorkBarState.Value = 0;
                    WorkBarState.Maximum = points.Length;
                    WorkBarState.Minimum = 0;
                    PointListView.IsHitTestVisible = false;
                    PointListView.UnselectAll();
                    // The whole grid is disabled until addNewPointworker_RunWorkerCompleted
                    // re-enables it, so no second import or page change can start meanwhile.
                    mainGrid.IsEnabled = false;
                    foreach (var p in points)
                    {
                        // Names in the file are relative; prefixing gives "directory.name", the
                        // form the first point's name is parsed from in the worker.
                        p.PointName = string.Format("{0}.{1}", ServiceDirsCombox.SelectedValue, p.PointName);
                    }
                    addNewPointworker.RunWorkerAsync(points.ToList());
                }

            }
            catch (System.IO.IOException)
            {
                System.Windows.MessageBox.Show("文件不存在拒绝访问,请确文件路径正确", "导入", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            catch (System.ServiceModel.EndpointNotFoundException)
            {
                System.Windows.MessageBox.Show("远程服务器拒绝访问", "导入", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            catch (XmlException)
            {
                System.Windows.MessageBox.Show("文件格式错误,无法识别文件中的内容", "导入", MessageBoxButton.OK, MessageBoxImage.Warning);
            }

        }

        /// <summary>
        /// Delegate matching inptPointInfo so it can be rescheduled through Dispatcher.BeginInvoke
        /// with its arguments.
        /// </summary>
        public delegate void inptdelegate(List<PcmData> datas, bool isUpdatePoint);
        /// <summary>
        /// Sends points in batches of at most 1000 per call through AddNewPoints, removes the sent
        /// ones from datas and schedules itself again at SystemIdle until datas is empty. Example:
        /// 2500 points are sent as 1000, 1000 and 500 across three calls.
        /// </summary>
        private void inptPointInfo(List<PcmData> datas, bool isUpdatePoint)
        {
            try
            {
                List<PcmData> corPcms = new List<PcmData>();
                int row = 0;
                foreach (PcmData pd in datas)
                {
                    // Names are prefixed when taken into a batch; points left in datas are not yet
                    // prefixed, so each point is prefixed once.
                    pd.PointName = string.Format("{0}.{1}", ServiceDirsCombox.SelectedValue, pd.PointName);
                    corPcms.Add(pd);
                    row++;
                    WorkBarState.Value = WorkBarState.Value + 1;
                    DelLable.Text = string.Format("导入> {0}\\{1}", pd.PointName, datas.Count);
                    // The check follows the add, so a batch holds exactly 1000 points when enough
                    // remain.
                    if (row >= 1000)
                    {
                        break;
                    }
                }
                Login.netClient.AddNewPoints(corPcms.ToArray(),ServiceDirsCombox.SelectedValue.ToString());
                foreach (PcmData device in corPcms)
                {
                    datas.Remove(device);
                }
                // If the window has closed, no further batch is scheduled and the remaining points
                // are not sent.
                if (datas.Count != 0 && this.IsLoaded)
                {
                    inptdelegate mydele = new inptdelegate(inptPointInfo);
                    this.Dispatcher.BeginInvoke(mydele, DispatcherPriority.SystemIdle, datas, isUpdatePoint);
                }
            }
            catch
            {
                System.Windows.MessageBox.Show("导入点时发生错误，服务器拒绝此操作.", "导入", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            finally
            {
                // The finish steps run only when the list is empty; an exception leaves datas
                // non-empty, so the progress UI stays shown and the grid stays in its current
                // state.
                if (datas.Count == 0)
                {
                    WorkBarState.Visibility = Visibility.Hidden;
                    DelLable.Visibility = Visibility.Hidden;
                    PointListView.IsHitTestVisible = true;
                    System.Windows.MessageBox.Show("成功导入点表信息", "导入", MessageBoxButton.OK, MessageBoxImage.Information);
                    ServiceDirRule sdr = BaseConfig.GetServieDirRule(ServiceDirsCombox.SelectedValue.ToString());
                    // Starts an asynchronous fetch of all point info from the directory's service
                    // after the last batch.
                    Login.netClient.GetMcbClient(sdr).GetAllPointInfoStreamAsync();//更新
                    mainGrid.IsEnabled = true;
                }
            }
        }

        private void RexLeachButton_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Filters bindingData, the current page, by the checked radio button: name, description,
        /// operation code or operation type containing the key text. Only the description is
        /// checked for null. With no button checked SelectPcm keeps its previous value.
        /// </summary>
        private void KeyleachButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.radioKeyName.IsChecked == true)
            {
                SelectPcm = this.bindingData.FindAll(key => key.PointName.IndexOf(this.KeyText.Text) != -1);
            }
            else if (this.radioKeyDesc.IsChecked == true)
            {
                SelectPcm = this.bindingData.FindAll(key => key.PointDescribe != null && key.PointDescribe.IndexOf(this.KeyText.Text) != -1);
            }
            else if (this.radioKeyCode.IsChecked == true)
            {
                SelectPcm = this.bindingData.FindAll(key => key.OperationCode.IndexOf(this.KeyText.Text) != -1);
            }
            else if (this.radioKeyType.IsChecked == true)
            {
                SelectPcm = this.bindingData.FindAll(key => key.OperationType.IndexOf(this.KeyText.Text) != -1);
            }
            PointListView.ItemsSource = null;
            PointListView.ItemsSource = SelectPcm;
            // The count label shows the number of matches, overwriting the total set by the last
            // GetPointCount until the next reload.
            PointCount.Content = SelectPcm.Count.ToString();
        }

        private void RexText_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {

        }

        private void KeyText_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {

        }

        private void menuReData_Click(object sender, RoutedEventArgs e)
        {
            ReData();
        }

        /// <summary>
        /// Moves one page back and reloads; from the first page the offset goes negative and DoWork
        /// resets it to 0. While a load runs the click only requests cancellation.
        /// </summary>
        private void PerPage_Click(object sender, RoutedEventArgs e)
        {
            if (!gainPointWorker.IsBusy)//加载该目录下的所有点名
            {
                if (ServiceDirsCombox.SelectedValue == null)
                {
                    return;
                }
                if (bindingData != null)
                {
                    bindingData.Clear();
                }
                PcmOffset -= PageShowLength;
                gainPointWorker.RunWorkerAsync(string.Format("{0};{1}", ServiceDirsCombox.SelectedValue.ToString(), "Per"));
            }
            else
            {
                gainPointWorker.CancelAsync();
            }
        }

        /// <summary>
        /// Moves one page forward and reloads; NextPage is disabled unless the last page was full,
        /// so this normally follows a full page.
        /// </summary>
        private void NextPage_Click(object sender, RoutedEventArgs e)
        {
            if (!gainPointWorker.IsBusy)//加载该目录下的所有点名
            {
                if (ServiceDirsCombox.SelectedValue == null)
                {
                    return;
                }
                if (bindingData != null)
                {
                    bindingData.Clear();
                }
                PcmOffset += PageShowLength;
                gainPointWorker.RunWorkerAsync(string.Format("{0};{1}", ServiceDirsCombox.SelectedValue.ToString(), "Next"));
            }
            else
            {
                gainPointWorker.CancelAsync();
            }
        }

        /// <summary>
        /// Opens the editor for the single selected point; only a true dialog result refreshes the
        /// count and reloads the page.
        /// </summary>
        private void PointListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (PointListView.SelectedItems.Count == 1 && ServiceDirsCombox.SelectedValue != null)
            {
                PcmData pd = PointListView.SelectedValue as PcmData;
                pcm.PointEdit pe = new pcm.PointEdit(ServiceDirsCombox.SelectedValue.ToString(), pd, false);
                if (pe.ShowDialog() == true)
                {
                    ServiceDirRule sdr = BaseConfig.GetServieDirRule(ServiceDirsCombox.SelectedValue.ToString());
                    PointLength = Login.netClient.GetMcbClient(sdr).GetPointCount();
                    PointCount.Content = PointLength;
                    ReData();
                }
                pe = null;
            }
        }

        /// <summary>
        /// Reloads the page at the current PcmOffset after refreshing the total count. If a load is
        /// already running it only requests cancellation, so that reload does not happen.
        /// </summary>
        private void ReData()
        {
            if (!gainPointWorker.IsBusy)//加载该目录下的所有点名
            {
                if (ServiceDirsCombox.SelectedValue == null)
                {
                    return;
                }
                ServiceDirRule sdr = BaseConfig.GetServieDirRule(ServiceDirsCombox.SelectedValue.ToString());
                PointLength = Login.netClient.GetMcbClient(sdr).GetPointCount();
                PointCount.Content = PointLength;
                if (bindingData != null)
                {
                    bindingData.Clear();
                }
                gainPointWorker.RunWorkerAsync(string.Format("{0};{1}", ServiceDirsCombox.SelectedValue.ToString(), "Res"));
            }
            else
            {
                gainPointWorker.CancelAsync();
            }
        }

        /// <summary>
        /// Returns to the first page and reloads.
        /// </summary>
        private void PreList_Click(object sender, RoutedEventArgs e)
        {
            PcmOffset = 0;
            ReData();
        }

        /// <summary>
        /// Jumps to the last page by rounding the count down to a multiple of the page size.
        /// Example: 250000 points give 250000 / 100000 = 2 and offset 200000, a final page of
        /// 50000.
        /// </summary>
        private void NextLast_Click(object sender, RoutedEventArgs e)
        {
            if (ServiceDirsCombox.SelectedValue != null)
            {
                ServiceDirRule sdr = BaseConfig.GetServieDirRule(ServiceDirsCombox.SelectedValue.ToString());
                PointLength = Login.netClient.GetMcbClient(sdr).GetPointCount();
                PointCount.Content = PointLength;
                if (PointLength != 0)
                {
                    PcmOffset = (PointLength / PageShowLength) * PageShowLength;
                }
                else
                {
                    PcmOffset = 0;
                }
                ReData();
            }
        }

        /// <summary>
        /// Same steps as a double click: edit the single selected point and reload only when the
        /// dialog returns true.
        /// </summary>
        private void menuAdd_Edit(object sender, RoutedEventArgs e)
        {
            if (PointListView.SelectedItems.Count == 1 && ServiceDirsCombox.SelectedValue != null)
            {
                PcmData pd = PointListView.SelectedValue as PcmData;
                pcm.PointEdit pe = new pcm.PointEdit(ServiceDirsCombox.SelectedValue.ToString(), pd, false);
                if (pe.ShowDialog() == true)
                {
                    ServiceDirRule sdr = BaseConfig.GetServieDirRule(ServiceDirsCombox.SelectedValue.ToString());
                    PointLength = Login.netClient.GetMcbClient(sdr).GetPointCount();
                    PointCount.Content = PointLength;
                    ReData();
                }
                pe = null;
            }
        }
        #endregion

    }
}
