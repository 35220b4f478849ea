/*
 * Edits a valvarioPCFG held in ObjectAttr. On load its attributes fill the controls, with defaults
 * where an attribute is empty. Save copies all five values back as text, but only after both
 * numeric fields pass validation. A failed check shows a message and leaves the window open and
 * the object unchanged.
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
    /// pcmBaseConfig.xaml 的交互逻辑
    /// </summary>
    public partial class pcmBaseConfig : Window
    {
        public pcmBaseConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Expected to hold a valvarioPCFG; the load and save handlers cast it with as and use it
        /// without a null check.
        /// </summary>
        public object ObjectAttr { get; set; }

        #region 添加事件
        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            valvarioPCFG ppcfg = ObjectAttr as valvarioPCFG;

            // The stored values are the controls' text, not the parsed numbers, so " 42" is kept
            // with its spaces because int.TryParse accepts surrounding whitespace.
            if (checkValue())
            {

                ppcfg.activation = RunType.Text;
                ppcfg.maxPointCount = MaxPointCount.Text;
                ppcfg.isBueffer = IsOpBuffer.Text;
                ppcfg.PointNameLength = PointNameLength.Text;
                ppcfg.dataDir = DataSavePath.Text;
                this.Close();

            }
        }

        /// <summary>
        /// Both fields must parse as int and be at least 1. For example, "abc" fails the parse,
        /// while "-5" and "0" parse but are rejected as not positive, and "50000" passes. The
        /// maximum point count is checked first, so only its message appears when both fields are
        /// wrong.
        /// </summary>
        private bool checkValue()
        {
            int i = 0;
            if (!int.TryParse(MaxPointCount.Text, out i))
            {
                System.Windows.MessageBox.Show("最大点配置集合数值不正确", "数值", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                return false;
            }
            else if (i <= 0)
            {
                System.Windows.MessageBox.Show("最大点配置集合数值不能小于等于零", "数值", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                return false;
            }

            i = 0;
            if (!int.TryParse(PointNameLength.Text, out i))
            {
                System.Windows.MessageBox.Show("点名称长度不正确", "数值", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                return false;
            }
            else if (i <= 0)
            {
                System.Windows.MessageBox.Show("点名称长度不能小于等于零", "数值", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                return false;
            }

            return true;
        }
        #endregion
        #region 界面加载事件
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            valvarioPCFG ppcfg = ObjectAttr as valvarioPCFG;

            RunType.ItemsSource = Enum.GetNames(typeof(StartupType));
            IsOpBuffer.ItemsSource = new string[] { "true", "false" };

            // Each empty attribute gets a default: the first list item for the two combos, a
            // backslash for the directory, 50000 for the maximum point count and 20 for the point
            // name length.
            if (string.IsNullOrEmpty(ppcfg.GetAttribute("activation")))
                RunType.SelectedIndex = 0;
            else
                RunType.SelectedValue = ppcfg.GetAttribute("activation");
            if (string.IsNullOrEmpty(ppcfg.GetAttribute("isBueffer")))
                IsOpBuffer.SelectedIndex = 0;
            else
                IsOpBuffer.SelectedValue = ppcfg.GetAttribute("isBueffer");
            if (string.IsNullOrEmpty(ppcfg.GetAttribute("dataDir")))
                DataSavePath.Text = @"\";
            else
                DataSavePath.Text = ppcfg.GetAttribute("dataDir");
            if (string.IsNullOrEmpty(ppcfg.GetAttribute("maxPointCount")))
                MaxPointCount.Text = "50000";
            else
                MaxPointCount.Text = ppcfg.GetAttribute("maxPointCount");
            if (string.IsNullOrEmpty(ppcfg.GetAttribute("PointNameLength")))
                PointNameLength.Text = "20";
            else
                PointNameLength.Text = ppcfg.GetAttribute("PointNameLength");
        }
        #endregion
    }
}
