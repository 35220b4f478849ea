/*
 * A dialog for picking one alarm code from a remote alarm service. On load it gets or creates the
 * shared network client and lists the service directories in the combo box. Choosing a directory
 * downloads that directory's alarms as a binary-serialized list and binds them to the list view.
 * Find steps through matching codes, and a double-click stores the chosen code and closes the
 * window.
 */
namespace Valvario.Window.Controls.Window
{
    using Valvario.Client;
    using Valvario.Common;
    using Valvario.DataContract.FileData;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// AlarmSelect.xaml 的交互逻辑
    /// </summary>
    public partial class AlarmSelect : Window
    {
        NetClient proxyClient = null;
        List<AlarmElementCollections> AlarmElementCollections = null;
        
        public AlarmSelect()
        {
            this.InitializeComponent();
        }

        

        void Window_Loaded(object sender, RoutedEventArgs e)
        {
            string[] result = null;

            // Reuses the shared client when one exists. Otherwise it builds one from the stored
            // address, user, decrypted password, network type and port, but only if login details
            // were saved.
            if (NetClientManage.IsExistence)
            {
                proxyClient = NetClientManage.GetNetClient();
            }
            else
            {
                // 不存在创建一个netclient
                if (RunSettings.Default.IsSaveLog)
                {
                    proxyClient = NetClientManage.CreateNetClient(
                      RunSettings.Default.IpAddress,
                      RunSettings.Default.LogName,
                      Login.UnprotectPassword(RunSettings.Default.LogPassWord),
                      (NetType)Enum.Parse(typeof(NetType), RunSettings.Default.NetType)
                      , RunSettings.Default.Port);
                }
                else
                {
                    proxyClient = NetClientManage.GetNetClient();
                }
            }

            try
            {
                result = proxyClient.GetDDMAllServiceDir();
                // An empty or null list leaves the combo box unfilled without a message, while an
                // exception shows the connection warning.
                if (result == null || result.Length == 0) return;

                this.ServiceDirsCombox.ItemsSource = result;
            }
            catch
            {
                MessageBox.Show("连接到目标服务器失败。", "远程告警服务器", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        void Window_Closed(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// This search state persists between clicks: the last search text, the current hit and the
        /// hits for that text.
        /// </summary>
        string findtext = string.Empty;
        AlarmElementCollections FindCurrently = null;
        List<AlarmElementCollections> findobject = null;
        private void FindButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.McbListView.HasItems == false) return;

            if (this.FindNameBox.Text != "")
            {
                // New text rebuilds the list of alarms whose AlarmCode contains it and jumps to
                // the first hit; with no hits, the previous current hit stays selected.
                if (this.FindNameBox.Text != findtext)
                {
                    findtext = this.FindNameBox.Text;
                    this.findobject = this.AlarmElementCollections.Where
                            (info => (info.AlarmCode.IndexOf (findtext) != -1)).ToList ();


                    if (this.findobject.Count() > 0)
                        this.FindCurrently = this.findobject.First();
                }
                else
                {
                    // Repeating the same text advances one hit and wraps, so with hits [A, B, C]
                    // and C current, the next click selects A.
                    if (this.findobject.Count > 0)
                    {
                        if (this.FindCurrently == this.findobject.Last())
                        {
                            this.FindCurrently = this.findobject.First();
                        }
                        else
                        {
                            this.FindCurrently = this.findobject[this.findobject.IndexOf(this.FindCurrently) + 1];
                        }
                    }
                }

                if (this.FindCurrently != null)
                {
                    this.McbListView.SelectedItem = this.FindCurrently;
                    this.McbListView.ScrollIntoView(this.McbListView.SelectedItem);
                }


            }
        }

        private void ServiceDirsCombox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (this.ServiceDirsCombox.SelectedValue != null)
                {
                    ServiceDirRule rule = BaseConfig.GetServieDirRule(this.ServiceDirsCombox.SelectedValue.ToString());

                    // The alarm stream is fetched through NetClientManage's shared client, not
                    // through proxyClient.
                    var ReadStream =
                        NetClientManage.GetNetClient().
                        GetAlarmClient(rule.ServiceName, rule.DirName).GetAllAlarm();

                    // The stream is copied into memory and deserialized with DataContractBinder
                    // resolving types; anything but a List<AlarmElementCollections> fails the cast
                    // and lands in the catch.
                    var formatter = new BinaryFormatter { Binder = new DataContractBinder() };
                    var memReadstream = BaseConfig.ReadNetStreamToMemory(ReadStream, false);

                    var info = formatter.Deserialize(memReadstream);
                    if (info != null)
                    {
                        this.AlarmElementCollections = (List<AlarmElementCollections>)info;
                        this.McbListView.ItemsSource = AlarmElementCollections;
                    }
                }
            }
            catch
            {
                MessageBox.Show("服务器拒绝访问，或并没有部署对应的告警服务.", "远程告警服务器");
                this.McbListView.ItemsSource = null;
                // Clearing the selection raises SelectionChanged again, which then does nothing
                // because SelectedValue is null.
                this.ServiceDirsCombox.SelectedIndex = -1;
            }
        }

        private void McbListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        string hx;
        public string SelectAlarmCode {
            get { return hx; }
            set { hx = value; }
        }

        private void McbListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (this.McbListView.SelectedItem != null)
            {
                // Joins directory and code with a dot, so directory North and code A01 give
                // North.A01. With no selection, the window still closes and SelectAlarmCode keeps
                // its previous value.
                SelectAlarmCode = string.Format("{0}.{1}", this.ServiceDirsCombox.SelectedValue.ToString(), 
                    ((AlarmElementCollections)(this.McbListView.SelectedItem)).AlarmCode);
            }

            this.Close();

        }
    }
}
