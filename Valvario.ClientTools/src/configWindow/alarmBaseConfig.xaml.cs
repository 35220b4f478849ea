/*
 * Edits the activation type, buffer flag and data directory of a valvarioAlarm held in ObjectAttr.
 * On load the controls are filled from its attributes, and the values are copied back only when
 * Save is clicked, so closing any other way leaves the object unchanged.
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
    /// alarmBaseConfig.xaml 的交互逻辑
    /// </summary>
    public partial class alarmBaseConfig : Window
    {
        public alarmBaseConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Expected to hold a valvarioAlarm; used without a null check.
        /// </summary>
        public object ObjectAttr { get; set; }

        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            valvarioAlarm palarm = ObjectAttr as valvarioAlarm;

            // checkValue accepts everything, so Save always copies the three values as the
            // displayed control text and closes.
            if (checkValue())
            {

                palarm.activation = RunType.Text;
                
                palarm.isBueffer = IsOpBuffer.Text;

                palarm.dataDir = DataSavePath.Text;
                this.Close();

            }
        }
        private bool checkValue()
        {
            return true;
        }


        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            valvarioAlarm palarm = ObjectAttr as valvarioAlarm;

            RunType.ItemsSource = Enum.GetNames(typeof(StartupType));
            IsOpBuffer.ItemsSource = new string[] { "true", "false" };

            // An empty attribute falls back to the first list item, or to a single backslash for
            // the data directory. A set value is selected by matching its text in the list.
            if (string.IsNullOrEmpty(palarm.GetAttribute("activation")))
                RunType.SelectedIndex = 0;
            else
                RunType.SelectedValue = palarm.GetAttribute("activation");
            if (string.IsNullOrEmpty(palarm.GetAttribute("isBueffer")))
                IsOpBuffer.SelectedIndex = 0;
            else
                IsOpBuffer.SelectedValue = palarm.GetAttribute("isBueffer");
            if (string.IsNullOrEmpty(palarm.GetAttribute("dataDir")))
                DataSavePath.Text = @"\";
            else
                DataSavePath.Text = palarm.GetAttribute("dataDir");
        }
    }
}
