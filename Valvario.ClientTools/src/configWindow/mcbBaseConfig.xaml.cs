/*
 * Edits a valvarioRTDBS handed in through ObjectAttr. On load, the combo boxes get their lists
 * (service directories fetched from the server through Login.netClient, startup type names, and
 * "true"/"false"), and the object's values are copied into the fields, with defaults for empty
 * attributes. On save, the fields are validated and written back into the same object, then the
 * window closes. Closing any other way leaves the object as it was, and the window needs the login
 * connection to exist before it loads.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Valvario.Common;
using Valvario.Common.ConfigWork;
using Valvario.Common.ConfigWork.DDMConfig;
namespace Valvario.ClientTools.configWindow
{
    using Window = System.Windows.Window;
    /// <summary>
    /// mcbBaseConfig.xaml 的交互逻辑
    /// </summary>
    public partial class mcbBaseConfig : Window
    {
        /// <summary>
        /// Must hold a valvarioRTDBS before the window loads; the fields are read from it and
        /// written back into it.
        /// </summary>
        public object ObjectAttr { get; set; }
        public mcbBaseConfig()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 实时数据库保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            // The as-cast gives null if ObjectAttr holds some other type.
            valvarioRTDBS rtdbs = this.ObjectAttr as valvarioRTDBS;
            // If any check fails, nothing is written and the window stays open for correction.
            if (checkValue())
            {
                rtdbs.activation = this.RunType.Text;
                rtdbs.hisMaxPointCount = this.MaxPointCount.Text;
                rtdbs.isBueffer = this.IsOpBuffer.Text;
                // Turns the combined "service.directory" text shown in the combo box back into a
                // service name and a directory name.
                ServiceDirRule srd = BaseConfig.GetServieDirRule(this.PcmTargetService.Text);
                rtdbs.dependPCFG.serviceName.Text = srd.ServiceName;
                rtdbs.dependPCFG.directoryName.Text = srd.DirName;
                rtdbs.dependPCFG.NetType = this.comboBoxPcmNet.Text;
                rtdbs.dependPCFG.Port = this.textBoxPcmPort.Text;
                ServiceDirRule srh=BaseConfig.GetServieDirRule(this.HisTargetService.Text);
                rtdbs.dependDHIS.serviceName.Text = srh.ServiceName;
                rtdbs.dependDHIS.directoryName.Text = srh.DirName;
                rtdbs.dependDHIS.NetType = comboBoxHisNet.Text;
                rtdbs.dependDHIS.Port = textBoxHisPort.Text;
                rtdbs.dataDir = DataSavePath.Text;
                rtdbs.MSL = this.comboBoxMSL.Text;
                this.Close();
            }
        }
        /// <summary>
        /// 检查数据点参数
        /// </summary>
        /// <returns></returns>
        private bool checkValue()
        {
            // The first failing check shows its message and stops. For example, "abc" fails
            // parsing, "0" or "-5" fails the positive test, and "50000" passes.
            int value = 0;
            if (!int.TryParse(MaxPointCount.Text, out value))
            {
                MessageBox.Show("最大点集合数值不正确", "数值", MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }
            if (value <= 0)
            {
                MessageBox.Show("最大点集合数值不能小于等于零", "数值", MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }
            // The history target is checked before the data point target, so only the history
            // message appears when both are malformed.
            if (!BaseConfig.CheckServiceName(this.HisTargetService.Text))
            {
                MessageBox.Show("历史数据存储目标服务格式不正确", "存储目标", MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }
            if (!BaseConfig.CheckServiceName(this.PcmTargetService.Text))
            {
                MessageBox.Show("数据点存储目标服务格式不正确", "存储目标", MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }
            
            return true;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            valvarioRTDBS rtdbs = this.ObjectAttr as valvarioRTDBS;
            // Each combo box gets the result of its own call to the server.
            PcmTargetService.ItemsSource = Login.netClient.GetDDMAllServiceDir();
            HisTargetService.ItemsSource = Login.netClient.GetDDMAllServiceDir();
            // The names are strings, so a stored activation text can be matched directly when
            // selecting.
            RunType.ItemsSource = Enum.GetNames(typeof(StartupType));
            IsOpBuffer.ItemsSource = new string[] { "true", "false" };
            // Builds the display text as service and directory joined by a dot, for example
            // "svc.dir".
            PcmTargetService.Text = string.Format("{0}.{1}", rtdbs.dependPCFG.serviceName.Text , rtdbs.dependPCFG.directoryName.Text );
            HisTargetService.Text = string.Format("{0}.{1}", rtdbs.dependDHIS.serviceName.Text , rtdbs.dependDHIS.directoryName.Text );
            this.comboBoxMSL.Text = rtdbs.MSL;
            this.textBoxPcmPort.Text = rtdbs.dependPCFG.Port;
            this.textBoxHisPort.Text = rtdbs.dependDHIS.Port;
            this.comboBoxHisNet.Text = rtdbs.dependDHIS.NetType;
            this.comboBoxPcmNet.Text = rtdbs.dependPCFG.NetType;
            // An empty attribute selects the first item; otherwise SelectedValue is set to the
            // stored text, which matches a string item with the same value.
            if (string.IsNullOrEmpty(rtdbs.GetAttribute("activation")))
                this.RunType.SelectedIndex = 0;
            else
                this.RunType.SelectedValue = rtdbs.GetAttribute("activation");
            if (string.IsNullOrEmpty(rtdbs.GetAttribute("isBueffer")))
                this.IsOpBuffer.SelectedIndex = 0;
            else
                this.IsOpBuffer.SelectedValue = rtdbs.GetAttribute("isBueffer");
            // Empty attributes fall back to "\\" for the data directory and 50000 for the maximum
            // point count.
            if (string.IsNullOrEmpty(rtdbs.GetAttribute("dataDir")))
                this.DataSavePath.Text = "\\";
            else
                this.DataSavePath.Text = rtdbs.GetAttribute("dataDir");
            if (string.IsNullOrEmpty(rtdbs.GetAttribute("hisMaxPointCount")))
                this.MaxPointCount.Text = "50000";
            else
                this.MaxPointCount.Text = rtdbs.GetAttribute("hisMaxPointCount");
        }
    }
}
