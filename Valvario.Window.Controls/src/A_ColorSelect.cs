using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Valvario.Window.Controls
{
    /// <summary>
    /// 纯色选择器：A、R、G、B 四个滑块与预览色块；用户改动时发出 ColorChange（ColorEventArgs）。
    /// </summary>
    public class A_ColorSelect : ContentControl
    {
        public event EventHandler ColorChange;

        private Slider[] sliders = new Slider[4];
        private Rectangle preview = new Rectangle() { Height = 16, Stroke = Brushes.Black };
        private Color value = Colors.Black;
        private bool setting;

        public A_ColorSelect()
        {
            StackPanel panel = new StackPanel();
            panel.Children.Add(preview);
            string[] names = { "A", "R", "G", "B" };
            for (int i = 0; i < 4; i++)
            {
                DockPanel row = new DockPanel();
                Label label = new Label() { Content = names[i], Foreground = Brushes.White, Width = 24 };
                // Snapping to whole ticks keeps slider values integral, so the byte casts in
                // slider_ValueChanged drop no fraction.
                sliders[i] = new Slider() { Minimum = 0, Maximum = 255, SmallChange = 1, LargeChange = 16, IsSnapToTickEnabled = true, TickFrequency = 1 };
                sliders[i].ValueChanged += slider_ValueChanged;
                row.Children.Add(label);
                row.Children.Add(sliders[i]);
                panel.Children.Add(row);
            }
            Content = panel;
            // The sliders start at 0, so this moves the A slider to 255 to match opaque black. The
            // setting flag keeps it from raising ColorChange.
            Value = Colors.Black;
        }

        /// <summary>
        /// 当前颜色；代码设定时不发出 ColorChange。
        /// </summary>
        public Color Value
        {
            get { return value; }
            set
            {
                this.value = value;
                // While this flag is set, slider_ValueChanged returns at once. Otherwise each of
                // the four slider updates would rebuild the color from partly updated sliders and
                // raise ColorChange.
                setting = true;
                sliders[0].Value = value.A;
                sliders[1].Value = value.R;
                sliders[2].Value = value.G;
                sliders[3].Value = value.B;
                setting = false;
                preview.Fill = new SolidColorBrush(value);
            }
        }

        private void slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (setting) return;
            // Assigning Value moves the sliders again, but the setting flag stops the recursion.
            Value = Color.FromArgb((byte)sliders[0].Value, (byte)sliders[1].Value, (byte)sliders[2].Value, (byte)sliders[3].Value);
            if (ColorChange != null) ColorChange(this, new ColorEventArgs() { ColorValue = value });
        }
    }
}
