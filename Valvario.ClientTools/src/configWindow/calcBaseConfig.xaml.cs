/*
 * Lets the user edit one valvarioAlgorithm settings object held in ObjectAttr. Window_Loaded fills
 * the two drop-downs with their choices and copies the object's current attributes into the four
 * inputs, using a default for any that are empty. SaveButton_Click runs checkValue first and
 * writes all four inputs back as text only if it passes, then closes the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Valvario.Common.ConfigWork;
using Valvario.Common;

namespace Valvario.ClientTools.configWindow
{
    using Window = System.Windows.Window;
    using DDMConfig = Valvario.Common.ConfigWork.DDMConfig;
    /// <summary>
    /// calcBaseConfig.xaml 的交互逻辑
    /// </summary>
    public partial class calcBaseConfig : Window
    {
        public calcBaseConfig()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Must be set to a DDMConfig.valvarioAlgorithm before the window loads; both handlers cast
        /// it with "as" and dereference the result.
        /// </summary>
        public object ObjectAttr { get; set; }


        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            DDMConfig.valvarioAlgorithm e2 = this.ObjectAttr as DDMConfig.valvarioAlgorithm;
            // If the check fails, the window stays open and none of the four properties change, so
            // the object keeps its earlier values.
            if (checkValue())
            {
                // Values are stored as raw control text, so maxPointCount keeps the user's exact
                // string, e.g. "050" passes the check and is saved as "050".
                e2.activation = RunType.Text;
                e2.maxPointCount = MaxPointCount.Text;
                e2.isBueffer = IsOpBuffer.Text;
                e2.dataDir = DataSavePath.Text;
                this.Close();
            }
        }

        /// <summary>
        /// Accepts only text that int.TryParse reads as a value above zero: "abc" or a number
        /// beyond int range gets the first message, while "0" or "-3" gets the second.
        /// </summary>
        private bool checkValue()
        {
            int value = 0;

            if(!int.TryParse(this.MaxPointCount.Text,out value))
            {
                MessageBox.Show("最大点配置集合数值不正确", "数值", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }

            if(value<=0)
            {
                MessageBox.Show("最大点配置集合数值不能小于等于零", "数值", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }

            return true;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            DDMConfig.valvarioAlgorithm ee = this.ObjectAttr as DDMConfig.valvarioAlgorithm;
            RunType.ItemsSource = Enum.GetNames(typeof(StartupType));

            this.IsOpBuffer.ItemsSource = new string[2]{"true","false"};
            // Each input falls back to a default when its attribute is null or empty: the first
            // StartupType name, "true", a single backslash, and 50000.
            if (string.IsNullOrEmpty(ee.GetAttribute("activation")))
            {
                RunType.SelectedIndex = 0;
            }
            else
            {
                RunType.SelectedValue = ee.GetAttribute("activation");
            }

            if (string.IsNullOrEmpty(ee.GetAttribute("isBueffer")))
            {
                this.IsOpBuffer.SelectedIndex = 0;
            }
            else
            {
                this.IsOpBuffer.SelectedValue = ee.GetAttribute("isBueffer");
            }


            if (string.IsNullOrEmpty(ee.GetAttribute("dataDir")))
            {
                this.DataSavePath.Text = @"\";
            }
            else
            {
                this.DataSavePath.Text = ee.GetAttribute("dataDir");
            }

            if (string.IsNullOrEmpty(ee.GetAttribute("maxPointCount")))
            {
                this.MaxPointCount.Text = "50000";
            }
            else
            {
                this.MaxPointCount.Text = ee.GetAttribute("maxPointCount");
            }


        }

  
    }
}
