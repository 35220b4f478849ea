/*
 * A WPF dialog that edits the settings of a valvarioDHIS object handed in through ObjectAttr. On
 * load it fills the run-type and buffer combo boxes, then copies each attribute from the object
 * into its control, using a default when the attribute is null or empty. On save, two numeric
 * fields must parse as positive integers, and only then are the five control values written back
 * to the object as text and the window closed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Valvario.Common.ConfigWork;
using Valvario.Common.ConfigWork.DDMConfig;
using Valvario.Common;

namespace Valvario.ClientTools.configWindow
{
    using Window = System.Windows.Window;
    /// <summary>
    /// hisBaseConfig.xaml 的交互逻辑
    /// </summary>
    public partial class hisBaseConfig : Window
    {
        public hisBaseConfig()
        {
            InitializeComponent();
        }

        public object ObjectAttr { get; set; }

        /// <summary>
        /// ObjectAttr has to be set before the window loads, because Window_Loaded reads it as
        /// well.
        /// </summary>
        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            // ObjectAttr must hold a valvarioDHIS before Save is clicked; otherwise dhis is null
            // here.
            valvarioDHIS dhis = ObjectAttr as valvarioDHIS;
            // Validation runs before any assignment, so a rejected entry leaves the object
            // unchanged and the window open.
            if (checkValue())
            {
                // Each value is stored as raw text, so RunType gives a StartupType name and
                // IsOpBuffer gives "true" or "false".
                dhis.activation = RunType.Text;
                dhis.maxPointCount = MaxPointCount.Text;
                dhis.isBueffer = IsOpBuffer.Text;
                dhis.BuefferSize = BuefferSize.Text;

                dhis.dataDir = DataSavePath.Text;

                this.Close();
            }

            
        }

        /// <summary>
        /// Checks MaxPointCount and then BuefferSize, stopping at the first failure with a message
        /// box. For example, "abc" fails the parse, and "0" parses but fails the check for zero or
        /// less.
        /// </summary>
        private bool checkValue()
        {
            int num = 0;
            if (!int.TryParse(MaxPointCount.Text, out num))
            {
                MessageBox.Show("最大点集合数值不正确", "数值", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }

            if (num <= 0)
            {
                MessageBox.Show("最大点集合数值不能小于等于零", "数值", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }

            int num1 = 0;
            if (!int.TryParse(BuefferSize.Text, out num1))
            {
                MessageBox.Show("最大缓存配额不正确", "数值", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }

            if (num1 <= 0)
            {
                MessageBox.Show("最大缓存配额数不能小于等于零", "数值", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }
            return true;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            valvarioDHIS dhis = ObjectAttr as valvarioDHIS;
            // The choices are the StartupType names, so a stored activation that matches one of
            // those names becomes the selected item.
            this.RunType.ItemsSource = Enum.GetNames(typeof(StartupType));
            IsOpBuffer.ItemsSource = new string[] { "true", "false" };

            // A missing activation selects the first enum name.
            if (string.IsNullOrEmpty(dhis.GetAttribute("activation")))
            {
                RunType.SelectedIndex = 0;
            }
            else
            {
                this.RunType.SelectedValue = dhis.GetAttribute("activation");
            }

            if (string.IsNullOrEmpty(dhis.GetAttribute("isBueffer")))
            {
                IsOpBuffer.SelectedIndex = 0;
            }
            else
            {
                this.IsOpBuffer.SelectedValue = dhis.GetAttribute("isBueffer");
            }

            if (string.IsNullOrEmpty(dhis.GetAttribute("dataDir")))
            {
                DataSavePath.Text = @"\";
            }
            else 
            {
                DataSavePath.Text = dhis.GetAttribute("dataDir");
            }
            if (string.IsNullOrEmpty(dhis.GetAttribute("maxPointCount")))
            {
                MaxPointCount.Text = "50000";
            }
            else
            {
                MaxPointCount.Text = dhis.GetAttribute("maxPointCount");
            }

            // The default of 524288000 equals 500 × 1024 × 1024.
            if (string.IsNullOrEmpty(dhis.GetAttribute("BuefferSize")))
            {
                BuefferSize.Text = "524288000";
            }
            else
            {
                BuefferSize.Text = dhis.GetAttribute("BuefferSize");
            }

       }
    }
}
