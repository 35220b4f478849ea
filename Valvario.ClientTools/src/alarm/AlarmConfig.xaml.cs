/*
 * Lets the user manage the alarm rules of a remote service directory. Loading fills the directory
 * combo box, and picking a directory downloads all of its rules as a binary stream. That stream is
 * deserialized into alarmElementCollections, the list that the list view, the find button and the
 * add, edit and delete handlers all share. Add, edit and delete go through dialogs and the remote
 * alarm client, and the local list changes only when a dialog reports success or the server
 * confirms. Export writes the selected rules to a file with BinaryFormatter, and import sends each
 * rule in such a file back to the server as an add or an update.
 */
using System;
using System.Linq;

namespace Valvario.ClientTools.alarm
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Collections.Generic;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.IO;

    /// <summary>
    /// AlarmConfig.xaml 的交互逻辑
    /// </summary>
    public partial class AlarmConfig : Window
    {
        /// <summary>
        /// AlarmConfig类构造函数
        /// </summary>
        public AlarmConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 窗体打开事件
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var names = Login.netClient.GetDDMAllServiceDir();
            // When no directories come back, the combo box stays empty, so SelectedIndex stays -1
            // and the context menu keeps add, export and import disabled.
            if (names == null || names.Length == 0)
            {
                return;
            }
            ServiceDirsCombox.ItemsSource = names;
        }

        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        private void Window_Closed(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// 当前所有的告警定义
        /// </summary>
        private List<Valvario.DataContract.FileData.AlarmElementCollections> alarmElementCollections;

        /// <summary>
        /// 当前正在查找的主机信息
        /// </summary>
        private Valvario.DataContract.FileData.AlarmElementCollections findCurrently;

        /// <summary>
        /// 查找结果
        /// </summary>
        private List<Valvario.DataContract.FileData.AlarmElementCollections> findobject;

        /// <summary>
        /// 上次查找的内容
        /// </summary>
        private string findtext = string.Empty;

        /// <summary>
        /// 查找按钮单击事件
        /// </summary>
        private void FindButton_Click(object sender, RoutedEventArgs e)
        {
            // The list view only gets items from alarmElementCollections, so this return also
            // keeps the search from running before any directory has loaded.
            if (!McbListView.HasItems)
            {
                return;
            }
            if (FindNameBox.Text != "")
            {
                // New text rebuilds the matches as a substring search on AlarmCode and selects the
                // first one. Clicking again with the same text moves to the next match and wraps
                // around: with matches A, B, C, the clicks give A, B, C, A.
                if (FindNameBox.Text != findtext)
                {
                    findtext = FindNameBox.Text;
                    findCurrently = null;
                    findobject = alarmElementCollections.Where(info => info.AlarmCode.IndexOf(findtext) != -1).ToList();
                    if (findobject.Count() > 0)
                    {
                        findCurrently = findobject.First();
                    }
                }
                else if (findobject.Count > 0)
                {
                    if (findCurrently == findobject.Last())
                    {
                        findCurrently = findobject.First();
                    }
                    else
                    {
                        findCurrently = findobject[findobject.IndexOf(findCurrently) + 1];
                    }
                }
                // With no matches findCurrently stays null, so the current selection is left as it
                // is.
                if (findCurrently != null)
                {
                    McbListView.SelectedItem = findCurrently;
                    McbListView.ScrollIntoView(McbListView.SelectedItem);
                }
            }
        }

        /// <summary>
        /// 服务目录选择改变事件
        /// </summary>
        private void ServiceDirsCombox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (ServiceDirsCombox.SelectedValue != null)
                {
                    var service = Valvario.Common.BaseConfig.GetServieDirRule(ServiceDirsCombox.SelectedValue.ToString());
                    Stream stream = Login.netClient.GetAlarmClient(service.ServiceName, service.DirName).GetAllAlarm();
                    BinaryFormatter binFormat = new BinaryFormatter();
                    // The binder controls how serialized type names are resolved into the client's
                    // types during deserialization.
                    binFormat.Binder = new Valvario.DataContract.FileData.DataContractBinder();
                    stream = Valvario.Common.BaseConfig.ReadNetStreamToMemory(stream, false); //转化成客户端数据，否则反序列化会失败               
                    Object obj = binFormat.Deserialize(stream);
                    if (obj != null)
                    {
                        alarmElementCollections = (List<Valvario.DataContract.FileData.AlarmElementCollections>)obj;
                        McbListView.ItemsSource = alarmElementCollections;
                        // Clearing findtext makes the next search rebuild its matches against the
                        // new list, instead of cycling through items from the previous directory.
                        findtext = string.Empty;
                    }
                }
            }
            catch
            {
                // Any failure lands here: resolving the rule, the remote call, deserialization or
                // the cast. Setting SelectedIndex to -1 raises this handler again, but
                // SelectedValue is then null, so nothing more is loaded.
                MessageBox.Show("服务器拒绝访问，或并没有部署对应的告警服务.", "远程告警服务器");
                McbListView.ItemsSource = null;
                ServiceDirsCombox.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// 告警定义选择改变事件
        /// </summary>
        private void McbListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        /// <summary>
        /// 增加告警定义
        /// </summary>
        private void additem_Click(object sender, RoutedEventArgs e)
        {
            Valvario.DataContract.FileData.AlarmElementCollections alarm = new Valvario.DataContract.FileData.AlarmElementCollections();
            // New rules start with Step and Overdue both at 30. The AlarmProperty dialog edits
            // this same object first, and cancelling it ends the add before editAlarm opens.
            alarm.Step = 30;
            alarm.Overdue = 30;
            alarm.AlarmCode = "新告警规则";
            alarm.Describe = "对告警的描述";
            AlarmProperty ap = new AlarmProperty(alarm);
            ap.WindowStyle = WindowStyle.SingleBorderWindow;
            ap.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            ap.ShowInTaskbar = false;
            ap.Owner = this;
            ap.ShowDialog();
            if (!ap.IsOk)
            {
                return;
            }
            editAlarm win = new editAlarm(alarm, ServiceDirsCombox.Text);
            win.WindowStyle = WindowStyle.SingleBorderWindow;
            win.Opentype = edittype.addnew;
            win.ShowInTaskbar = false;
            win.Owner = this;
            win.ShowDialog();
            if (win.IsOK)
            {
                // The list view is bound to a plain List, which raises no change notifications.
                // Setting ItemsSource to null and back forces the view to show the added item.
                alarmElementCollections.Add(alarm);
                McbListView.ItemsSource = null;
                McbListView.ItemsSource = alarmElementCollections;
                McbListView.SelectedValue = alarm;
                McbListView.ScrollIntoView(alarm);
            }
        }

        /// <summary>
        /// 删除告警定义
        /// </summary>
        private void delitem_Click(object sender, RoutedEventArgs e)
        {
            // Each selected rule is deleted on the server by Step and AlarmCode. It is removed
            // locally only when the server returns true, so rules that failed to delete stay
            // listed. The view is rebound only after the loop.
            if (McbListView.SelectedItems.Count > 0 && MessageBox.Show("确定删除该计算法则?", "删除", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                foreach (Valvario.DataContract.FileData.AlarmElementCollections alarm in McbListView.SelectedItems)
                {
                    var service = Valvario.Common.BaseConfig.GetServieDirRule(ServiceDirsCombox.Text);
                    if (Login.netClient.GetAlarmClient(service.ServiceName, service.DirName).DeleteAlarm(alarm.Step, alarm.AlarmCode))
                    {
                        alarmElementCollections.Remove(alarm);
                    }
                }
                McbListView.ItemsSource = null;
                McbListView.ItemsSource = alarmElementCollections;
            }
        }

        /// <summary>
        /// 编辑告警定义
        /// </summary>
        private void editAlarmItem()
        {
            if (McbListView.SelectedValue != null)
            {
                // Editing works on a clone, so cancelling the dialog leaves the displayed rule
                // unchanged. On OK, SelectedIndex is used as the position in
                // alarmElementCollections, because the view is bound directly to that list.
                Valvario.DataContract.FileData.AlarmElementCollections alarm = (McbListView.SelectedValue as Valvario.DataContract.FileData.AlarmElementCollections).Clone();
                editAlarm win = new editAlarm(alarm, ServiceDirsCombox.Text);
                win.WindowStyle = WindowStyle.SingleBorderWindow;
                win.Opentype = edittype.edit;
                win.ShowInTaskbar = false;
                win.Owner = this;
                win.ShowDialog();
                if (win.IsOK)
                {
                    alarmElementCollections[McbListView.SelectedIndex] = alarm;
                    // Rebinding is needed for the replaced element to appear, for the same reason
                    // as in the add handler.
                    McbListView.ItemsSource = null;
                    McbListView.ItemsSource = alarmElementCollections;
                    McbListView.SelectedValue = alarm;
                }
            }
        }

        /// <summary>
        /// 编辑告警定义
        /// </summary>
        private void edititem_Click(object sender, RoutedEventArgs e)
        {
            editAlarmItem();
        }

        /// <summary>
        /// 右击展示菜单项事件
        /// </summary>
        private void McbListView_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // Editing needs exactly one selected rule, so cleitem is disabled for no selection or
            // for several. Add, export and import below depend only on whether a directory is
            // chosen.
            if (McbListView.SelectedValue == null)
            {
                cleitem.IsEnabled = false;
                delitem.IsEnabled = false;
            }
            else if (McbListView.SelectedItems.Count == 1)
            {
                cleitem.IsEnabled = true;
                delitem.IsEnabled = true;
            }
            else if (McbListView.SelectedItems.Count > 1)
            {
                cleitem.IsEnabled = false;
            }
            if (ServiceDirsCombox.SelectedIndex == -1)
            {
                additem.IsEnabled = false;
                outitem.IsEnabled = false;
                inputitem.IsEnabled = false;
                return;
            }
            else
            {
                additem.IsEnabled = true;
                outitem.IsEnabled = true;
                inputitem.IsEnabled = true;
            }
        }

        /// <summary>
        /// 导出告警文件事件
        /// </summary>   
        private void Outitem_Click(object sender, RoutedEventArgs e)
        {
            // Only the selected rules are exported, and only after a directory's list has loaded.
            if (alarmElementCollections != null && alarmElementCollections.Count > 0 && McbListView.SelectedItems.Count > 0)
            {
                System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
                sfd.Filter = "Valvario(告警规则文件*.alarm)|*.alarm";
                if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    FileStream nFileStream = null;
                    try
                    {
                        nFileStream = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write, FileShare.Read, 1024, false);
                        BinaryFormatter serializer = new BinaryFormatter();
                        // OfType turns the untyped SelectedItems into the typed list that import
                        // later casts back to.
                        List<Valvario.DataContract.FileData.AlarmElementCollections> alarmList = new List<Valvario.DataContract.FileData.AlarmElementCollections>(McbListView.SelectedItems.OfType<Valvario.DataContract.FileData.AlarmElementCollections>());
                        serializer.Serialize(nFileStream, alarmList);
                    }
                    catch (Exception es)
                    {
                        MessageBox.Show("导出文件失败:" + es.Message);
                    }

                    finally
                    {
                        // The finally block closes the file whether serialization succeeded or
                        // threw.
                        if (nFileStream != null)
                        {
                            nFileStream.Close();
                            nFileStream.Dispose();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 导入告警文件事件
        /// </summary>
        private void Inputitem_Click(object sender, RoutedEventArgs e)
        {
            List<Valvario.DataContract.FileData.AlarmElementCollections> nContent = null;
            System.Windows.Forms.OpenFileDialog fileDialog = new System.Windows.Forms.OpenFileDialog();
            fileDialog.Filter = "Valvario(告警规则文件*.alarm)|*.alarm";
            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                FileStream nFileStream = null;
                try
                {
                    nFileStream = new FileStream(fileDialog.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1024, false);
                    BinaryFormatter deserializer = new BinaryFormatter();
                    deserializer.Binder = new Valvario.DataContract.FileData.DataContractBinder();
                    // If the file holds anything other than this list type, the cast throws and
                    // the catch below reports the import as failed.
                    nContent = (List<Valvario.DataContract.FileData.AlarmElementCollections>)deserializer.Deserialize(nFileStream);
                    var isreplace = false;//针对已经存在的告警
                    var isexist=false;
                       // Yes replaces rules that already exist on the server, No adds only new
                       // ones, and Cancel returns before any server call. The finally block still
                       // closes the file on that return.
                       var result = MessageBox.Show("是否替换存在的告警规则?", "替换", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                        if (result == MessageBoxResult.Cancel)
                        {
                            return;//取消导入
                        }
                        if (result == MessageBoxResult.Yes)//替换存在
                        {
                            isreplace = true;
                        }
                        else if (result == MessageBoxResult.No)//不替换存在
                        {
                            isreplace = false;
                        }                    
                    // With no directory selected, SelectedValue is null, and the exception is
                    // reported by the catch below.
                    var service = Valvario.Common.BaseConfig.GetServieDirRule(ServiceDirsCombox.SelectedValue.ToString());
                    var alarmClient = Login.netClient.GetAlarmClient(service.ServiceName, service.DirName);
                    foreach (Valvario.DataContract.FileData.AlarmElementCollections alarm in nContent)
                    {
                        // Existence is checked per rule by AlarmCode and Step. A rule that exists
                        // while replacing is off matches neither branch and is skipped.
                        isexist=alarmClient.Contains(alarm.AlarmCode, alarm.Step);
                        if (isexist && isreplace!=false)
                        {
                            var data = new MemoryStream();
                            Valvario.DataContract.FileData.AlarmElementCollections.Serializable(data, alarm);
                            // Each rule is serialized into a fresh MemoryStream that is rewound to
                            // the start, so the client reads it from the beginning. If one call
                            // throws, the rules already sent stay applied and the rest are not
                            // sent.
                            data.Position = 0;
                            alarmClient.UpdateAlarm(data);
                        }
                        else if(!isexist)
                        {
                            var data = new MemoryStream();
                            Valvario.DataContract.FileData.AlarmElementCollections.Serializable(data, alarm);
                            data.Position = 0;
                            alarmClient.AddAlarm(data);
                        }                      
                    }
                    // Imported rules are not added to the list view here; the view still shows
                    // whatever was last downloaded.
                    MessageBox.Show("导入告警规则成功", "导入", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
                catch (Exception es)
                {
                    MessageBox.Show("导入告警规则失败:" + es.Message);
                }

                finally
                {
                    if (nFileStream != null)
                    {
                        nFileStream.Close();
                        nFileStream.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// 双击事件
        /// </summary>
        private void McbListView_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // A double-click opens the same edit flow as the edit menu item, using the current
            // selection.
            editAlarmItem();
        }

    }
}
