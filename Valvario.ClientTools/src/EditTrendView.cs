namespace Valvario.ClientTools
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Shapes;
    using Valvario.DataContract.FileData;

    /// <summary>
    /// 可编辑的趋势图：按住数据点上下拖动即改该 HisRowData 的值（按 Precision 位小数取整）。
    /// 改的是调用者给的行对象本身，调用者随后提交或写回这些行。
    /// </summary>
    public class EditTrendView : TrendView
    {
        private HisRowData dragRow;
        private DrawLineItem dragItem;

        public EditTrendView()
        {
            // Markers must be on: hit testing walks each series' ellipse list.
            markers = true;
            Precision = 2;
            // 默认大小（同 threndviewform 的 TrendView）：放在不限大小的 Viewbox 里时由它缩放。
            Width = 900;
            Height = 400;
            MouseLeftButtonDown += EditTrendView_MouseLeftButtonDown;
            MouseMove += EditTrendView_MouseMove;
            // Releasing the button ends the drag and frees the captured mouse.
            MouseLeftButtonUp += (s, e) => { dragRow = null; ReleaseMouseCapture(); };
        }

        /// <summary>编辑后值保留的小数位数。</summary>
        public byte Precision { get; set; }

        private void EditTrendView_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Point p = e.GetPosition(chart);
            // The first point within 5 px on both axes (a 10×10 square) is taken. The order of
            // darwList.Values decides between overlapping series.
            foreach (DrawLineItem item in darwList.Values)
                for (int i = 0; i < item.ellipse.Count; i++)
                {
                    // The loop counts ellipses but indexes DrawPoint, so both lists must have the
                    // same length.
                    Point c = ToPoint(item.DrawPoint[i], item);
                    if (Math.Abs(c.X - p.X) <= 5 && Math.Abs(c.Y - p.Y) <= 5)
                    {
                        dragRow = item.DrawPoint[i];
                        dragItem = item;
                        // Capture keeps MouseMove and MouseLeftButtonUp arriving when the pointer
                        // leaves the control.
                        CaptureMouse();
                        return;
                    }
                }
        }

        private void EditTrendView_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragRow == null)
                return;
            double value = ValueAt(e.GetPosition(chart).Y, dragItem.MinValue, dragItem.MaxValue);
            // The value is clamped to the series' MinValue..MaxValue range.
            value = Math.Max(dragItem.MinValue, Math.Min(dragItem.MaxValue, value));
            // Math.Round accepts at most 15 digits, while a byte can reach 255. With Precision 2,
            // 3.14159 becomes 3.14.
            dragRow.PointValue = Math.Round(value, Math.Min((int)Precision, 15));
            RestDraw();
        }
    }

    /// <summary>
    /// 告警规则的比对曲线：固定的 Y 轴范围（SetMaxValue/SetMinValue），顶部、底部警戒线
    /// （TopValue/BottomValue），右上角的说明文字（SetUnit，如“与”“或”）。
    /// </summary>
    public class AlarmEditTrendView : EditTrendView
    {
        private string unit;

        public double? TopValue { get; set; }
        public double? BottomValue { get; set; }

        /// <summary>图例的排列方向。</summary>
        public Orientation ShowOrientation
        {
            get { return legend.Orientation; }
            set { legend.Orientation = value; }
        }

        public void SetUnit(string unit)
        {
            this.unit = unit;
        }

        public void SetMaxValue(double value)
        {
            fixMax = value;
        }

        public void SetMinValue(double value)
        {
            fixMin = value;
        }

        protected override void DrawExtra()
        {
            foreach (double? band in new[] { TopValue, BottomValue })
            {
                if (band == null)
                    continue;
                // yMax maps to the top of the plot and yMin to the bottom. With top 10, plotHeight
                // 300, yMin 0, yMax 100 and a band of 75, y = 10 + 300 - 225 = 85.
                double y = top + plotHeight - (band.Value - yMin) / (yMax - yMin) * plotHeight;
                chart.Children.Add(new Line { X1 = left, X2 = left + plotWidth, Y1 = y, Y2 = y, Stroke = Brushes.Red, StrokeDashArray = new DoubleCollection { 4, 2 } });
            }
            TextBlock text = new TextBlock { Text = unit };
            // The text is placed 4 px inside the right margin.
            Canvas.SetRight(text, right + 4);
            Canvas.SetTop(text, 2);
            chart.Children.Add(text);
        }
    }
}
