using System;
using System.Windows;
using System.Windows.Media;

namespace Valvario.Window.Controls
{
    /// <summary>
    /// 颜色选择器（A_ColorSelect、A_ColorResource）的 ColorChange 事件参数。
    /// </summary>
    public class ColorEventArgs : EventArgs
    {
        public Color ColorValue { get; set; }
    }

    /// <summary>
    /// 渐变编辑器（A_Shadow）的 ValueChange 事件参数。
    /// </summary>
    public class BrushEventArgs : EventArgs
    {
        public Brush Brush { get; set; }
    }

    /// <summary>
    /// 线条（A_Line、A_ArrowLine）的 PointsChange 事件参数：起点与终点。
    /// </summary>
    public class PointsEventArgs : EventArgs
    {
        public Point[] points { get; set; }
    }
}
