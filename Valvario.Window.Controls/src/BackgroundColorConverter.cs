/*
 * Turns a bound Color into a radial brush that runs from a fixed gray at the center to that color
 * at the rim, for one-way bindings only.
 */
using System;
using System.Windows.Media;
using System.Windows;
using System.Windows.Data;
using System.Globalization;

namespace Valvario.Window.Controls
{
    public class BackgroundColorConverter : IValueConverter
    {
        #region IValueConverter 成员

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a boxed Color, or the unboxing cast throws.
            Color color = (Color)value;
            RadialGradientBrush gradientBackground = new RadialGradientBrush();
            GradientStop rgs = new GradientStop();
            rgs.Offset = 0.982;
            rgs.Color = color;

            // This stop keeps the default offset 0, so the gray sits at the center and the bound
            // color is reached at 0.982 of the radius.
            GradientStop rgs1 = new GradientStop();
            rgs1.Color = Color.FromArgb(255, 175, 178, 176);

            gradientBackground.GradientStops.Add(rgs);
            gradientBackground.GradientStops.Add(rgs1);

            return gradientBackground;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
