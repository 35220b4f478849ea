/*
 * Lets the user change the state background colors held in StateColorSettings.Default. Each change
 * from the brush selector is written into the settings at once, and on closing the user is asked
 * whether to persist them.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Valvario.ClientTools.mcb
{
    using Window = System.Windows.Window;
    /// <summary>
    /// SettingStateColor.xaml 的交互逻辑
    /// </summary>
    public partial class SettingStateColor : Window
    {
        bool isEidtClor = false;
        public SettingStateColor()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.BrushSelect.SelectUI = new object[] { StateColorSettings.Default };
            this.BrushSelect.PropertyChanged += new DependencyPropertyChangedEventHandler(BrushSelect_PropertyChanged);
        }

        private void BrushSelect_PropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The event's OldValue carries the settings key and NewValue the brush. Answering No
            // at closing does not revert these in-memory values.
            StateColorSettings.Default[e.OldValue.ToString()] = e.NewValue;
            isEidtClor = true;
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (isEidtClor)
            {
                if (MessageBox.Show("是否保存状态值的背景颜色值，下次启动将以该设置显示？", "保存设置", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    StateColorSettings.Default.Save();
                }
            }
        }
    }
}
