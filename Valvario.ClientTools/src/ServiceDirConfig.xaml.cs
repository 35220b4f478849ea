namespace Valvario.ClientTools
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Xml;
    using Valvario.ClientTools.configWindow;
    using Valvario.Common.ConfigWork.DDMConfig;

    /// <summary>
    /// 服务目录管理：列出登录的 DDM 本机的各目录，打开所选目录各组件的配置窗口
    /// （各窗口直接改配置对象），保存时把整个配置发回 DDM。
    /// </summary>
    public partial class ServiceDirConfig : System.Windows.Window
    {
        private XmlDocument ddmconfig = new XmlDocument();
        private valvarioDDM mobj;

        public ServiceDirConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 所选目录的“服务名.目录名”（同步配置窗口由此打开该目录的实时数据）。
        /// </summary>
        public string GetServiceDirName
        {
            get
            {
                directory dir = DirListView.SelectedItem as directory;
                return dir == null ? null : string.Format("{0}.{1}", mobj.localHost.serviceName, dir.name);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // With no resolver, the document from the DDM is parsed without fetching any
                // external DTD or entity it refers to.
                ddmconfig.XmlResolver = null;
                ddmconfig.LoadXml(Login.netClient.GetDDMConfig());
                mobj = new valvarioDDM(ddmconfig.SelectSingleNode("valvario.DDM"), null, "valvario.DDM");
                DirListView.ItemsSource = mobj.localHost.directorys.Items;
                // Preselecting the first directory lets OpenConfig and GetServiceDirName work
                // before the user clicks a row.
                DirListView.SelectedIndex = 0;
            }
            catch
            {
                // Any failure, including a parse error, leaves mobj null with nothing listed, so
                // GetServiceDirName returns null before it reaches mobj.
                MessageBox.Show("分布式管理服务器错误，目标服务器拒绝访问", "加载数据", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        private void OpenConfig_Click(object sender, RoutedEventArgs e)
        {
            directory dir = DirListView.SelectedItem as directory;
            if (dir == null)
                return;
            System.Windows.Window frm;
            // Any tag not listed here opens the UDP configuration.
            switch (((Button)sender).Tag.ToString())
            {
                case "pcm": frm = new pcmBaseConfig { ObjectAttr = dir.valvarioPCFG }; break;
                case "mcb": frm = new mcbBaseConfig { ObjectAttr = dir.valvarioRTDBS }; break;
                case "his": frm = new hisBaseConfig { ObjectAttr = dir.valvarioDHIS }; break;
                case "calc": frm = new calcBaseConfig { ObjectAttr = dir.valvarioAlgorithm }; break;
                case "alarm": frm = new alarmBaseConfig { ObjectAttr = dir.valvarioAlarm }; break;
                // "syn" edits the synchro part of the directory's RTDBS object, not a separate
                // component.
                case "syn": frm = new synBaseConfig { ObjectAttr = dir.valvarioRTDBS.synchro }; break;
                default: frm = new NetUdpConfig { ObjectAttr = dir.valvarioUdp }; break;
            }
            frm.Owner = this;
            frm.ShowDialog();
        }

        private void buttonSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The whole document is sent, not only the selected directory. If the send fails,
                // the window stays open so the edits are not lost.
                Login.netClient.UpdateDDMConfig(ddmconfig.OuterXml);
                Close();
            }
            catch
            {
                MessageBox.Show("发送配置到远程服务器错误，请确保在联机状态下操作", "提交配置", MessageBoxButton.OK, MessageBoxImage.Question);
            }
        }

        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
