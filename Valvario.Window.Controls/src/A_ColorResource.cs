using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Valvario.Window.Controls
{
    /// <summary>
    /// 资源颜色：系统命名颜色（Colors）的色块，单击选中并发出 ColorChange（ColorEventArgs）。
    /// </summary>
    public class A_ColorResource : ContentControl
    {
        public event EventHandler ColorChange;

        public A_ColorResource()
        {
            WrapPanel panel = new WrapPanel();
            // One swatch per public static Colors property; the property name becomes the tooltip.
            foreach (PropertyInfo info in typeof(Colors).GetProperties(BindingFlags.Public | BindingFlags.Static))
            {
                Color color = (Color)info.GetValue(null, null);
                Rectangle swatch = new Rectangle() { Width = 14, Height = 14, Margin = new Thickness(1), Fill = new SolidColorBrush(color), Stroke = Brushes.Black, ToolTip = info.Name };
                swatch.MouseLeftButtonDown += delegate(object sender, MouseButtonEventArgs e)
                {
                    // Value is set before the event, so handlers that read Value see the clicked
                    // color. Each handler captures the color of its own loop pass.
                    Value = color;
                    if (ColorChange != null) ColorChange(this, new ColorEventArgs() { ColorValue = color });
                };
                panel.Children.Add(swatch);
            }
            Content = panel;
        }

        /// <summary>
        /// 最近选中的颜色。
        /// </summary>
        public Color Value { get; set; }
    }
}
