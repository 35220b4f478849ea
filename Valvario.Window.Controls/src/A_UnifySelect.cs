using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Valvario.Window.Controls
{
    /// <summary>
    /// 统一尺寸面板：多选时把所有选中对象的宽、高设为第一个选中对象的值。
    /// 与其它属性面板一样以 PropertyChanged（OldValue 为属性名，NewValue 为新值）通知设计面板。
    /// </summary>
    public class A_UnifySelect : ContentControl
    {
        /// <summary>
        /// Raised with OldValue as the property name and NewValue as the size, for example
        /// ("Width", 120.0); NameProperty only fills the required field.
        /// </summary>
        public event DependencyPropertyChangedEventHandler PropertyChanged;

        private UIElement[] selectUI;
        private StackPanel buttons = new StackPanel() { Orientation = Orientation.Horizontal };

        public A_UnifySelect()
        {
            AddButton("同宽", "Width");
            AddButton("同高", "Height");
            Content = buttons;
            IsEnabled = false;
        }

        private void AddButton(string text, string property)
        {
            Button button = new Button() { Content = text, Margin = new Thickness(2), Padding = new Thickness(6, 1, 6, 1) };
            button.Click += delegate { Unify(property); };
            buttons.Children.Add(button);
        }

        /// <summary>
        /// 所选控件；两个以上时可用。
        /// </summary>
        public UIElement[] SelectUI
        {
            get { return selectUI; }
            set
            {
                selectUI = value;
                // Unifying needs a reference control and at least one other, so the buttons work
                // only with two or more selected.
                IsEnabled = selectUI != null && selectUI.Length > 1;
            }
        }

        private void Unify(string property)
        {
            FrameworkElement first = selectUI[0] as FrameworkElement;
            if (first == null || PropertyChanged == null) return;
            // ActualWidth and ActualHeight are the rendered size, so an auto-sized reference
            // (Width NaN) still gives a number.
            double size = property == "Width" ? first.ActualWidth : first.ActualHeight;
            PropertyChanged(this, new DependencyPropertyChangedEventArgs(FrameworkElement.NameProperty, property, size));
        }
    }
}
