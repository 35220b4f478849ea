/*
 * Edits the UDP settings of an valvarioUdp object passed in through ObjectAttr. On load, the
 * window fills the run-type list from the StartupType enum names and shows the stored activation
 * and Port attributes. When those attributes are empty, it falls back to the first run type and
 * port 2007. On save, the port text must parse as a positive integer before both values are
 * written back and the window closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Valvario.Common.ConfigWork.DDMConfig;
using Valvario.Common;

namespace Valvario.ClientTools.configWindow
{
    using Window = System.Windows.Window;
    /// <summary>
    /// Udp网络配置
    /// </summary>
    public partial class NetUdpConfig : Window
    {
        public NetUdpConfig()
        {
            InitializeComponent();
        }

        #region 属性
        /// <summary>
        /// 对象属性
        /// </summary>
        public object ObjectAttr
        {
            get;
            set;
        }
        #endregion

        #region 事件处理
        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            // Both handlers assume ObjectAttr is set to an valvarioUdp before the window is shown;
            // any other value makes netUdp null and the later member access throws.
            valvarioUdp netUdp = ObjectAttr as valvarioUdp;

            // Nothing is written unless validation passes, so a rejected entry leaves the object
            // unchanged and the window open.
            if (checkValue())
            {
                netUdp.activation = this.RunType.Text;
                // The entered text is stored as is, not the parsed number.
                netUdp.Port = this.MaxPointCount.Text;
                Close();
            }
        }

        private bool checkValue()
        {
            int num = 0;
            if (!int.TryParse(this.MaxPointCount.Text, out num))
            {
                MessageBox.Show("网络端口号数值不正确", "数值", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }
            // TryParse accepts zero and negative numbers, so an entry such as "-5" parses but is
            // rejected here.
            if (num <= 0)
            {
                MessageBox.Show("网络端口号数值不能小于等于零", "数值", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 加载事件
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            valvarioUdp netUdp = ObjectAttr as valvarioUdp;

            this.RunType.ItemsSource = Enum.GetNames(typeof(Valvario.Common.StartupType));
            this.IsOpBuffer.ItemsSource = new string[] { "true", "false" };

            if (String.IsNullOrEmpty(netUdp.GetAttribute("activation")))
            {
                this.RunType.SelectedIndex = 0;
            }
            else
            {
                // With string items, this selects only an item equal to the stored text; otherwise
                // nothing is selected.
                this.RunType.SelectedValue = netUdp.GetAttribute("activation");
            }

            if (String.IsNullOrEmpty(netUdp.GetAttribute("Port")))
            {
                this.MaxPointCount.Text = "2007";
            }
            else
            {
                this.MaxPointCount.Text = netUdp.GetAttribute("Port");
            }
        }
        #endregion
    }
}
