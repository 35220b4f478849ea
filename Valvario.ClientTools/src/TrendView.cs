namespace Valvario.ClientTools
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Shapes;
    using Valvario.DataContract.FileData;
    using Valvario.Window.Controls;

    /// <summary>
    /// 趋势图：把各数据点的 HisRowData 按时间（X 轴 StartTime~EndTime）与值（Y 轴）画成折线。
    /// 单 Y 轴时各线共用所有数据的最大最小值，多 Y 轴（MultiyAxis）时每条线按自己的范围缩放。
    /// </summary>
    public class TrendView : UserControl
    {
        /// <summary>
        /// Colours cycle by line count: the ninth line gets Red again (8 % 8 = 0).
        /// </summary>
        private static readonly Color[] lineColors = { Colors.Red, Colors.Blue, Colors.Green, Colors.DarkOrange, Colors.Purple, Colors.Brown, Colors.Teal, Colors.Magenta };
        /// <summary>
        /// Pixel margins around the plot area. The left margin leaves room for the Y labels drawn
        /// at x = 2.
        /// </summary>
        protected const double left = 60, top = 20, right = 10, bottom = 24;
        /// <summary>
        /// Clipping hides line parts that leave the canvas when fixMax or fixMin is narrower than
        /// the data.
        /// </summary>
        protected readonly Canvas chart = new Canvas { ClipToBounds = true };
        protected readonly StackPanel legend = new StackPanel { Orientation = Orientation.Horizontal };
        /// <summary>
        /// The crosshair and follow text take no hit tests, so clicks still reach the legend and
        /// markers beneath them.
        /// </summary>
        private readonly Line crossX = new Line { Stroke = Brushes.Gray, IsHitTestVisible = false };
        private readonly Line crossY = new Line { Stroke = Brushes.Gray, IsHitTestVisible = false };
        private readonly TextBlock followText = new TextBlock { FontSize = 10, IsHitTestVisible = false };
        private readonly List<string> points = new List<string>();
        private TimeFormat timeFormat = TimeFormat.Auto;
        private string selectPoint;
        /// <summary>绘图区宽、高与单 Y 轴的范围（最近一次 RestDraw 的结果）。</summary>
        protected double plotWidth, plotHeight, yMin, yMax;
        /// <summary>固定的 Y 轴范围；为 null 时取数据的最大最小值。</summary>
        protected double? fixMax, fixMin;
        /// <summary>是否在每个数据点上画圆点（可编辑的趋势图用）。</summary>
        protected bool markers;

        /// <summary>已画出的线，以点名为键。</summary>
        public Dictionary<string, DrawLineItem> darwList = new Dictionary<string, DrawLineItem>();

        public TrendView()
        {
            EndTime = DateTime.Now;
            StartTime = EndTime.AddHours(-1);
            StrokeThickness = 1.5;
            Background = Brushes.White;
            Foreground = Brushes.Black;
            Content = chart;
            // Plot size is only computed in RestDraw, so every resize must redraw.
            SizeChanged += (s, e) => RestDraw();
            MouseMove += TrendView_MouseMove;
        }

        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        /// <summary>查询历史数据的步长（秒），0 为原始数据。</summary>
        public int Step { get; set; }
        public bool MultiyAxis { get; set; }
        /// <summary>鼠标处显示时间与值。</summary>
        public bool TimeValueFollow { get; set; }
        /// <summary>实时同步：SetPointData 收到新值时 X 轴随之后移。</summary>
        public bool Dynamic { get; set; }
        public double StrokeThickness { get; set; }
        /// <summary>X 轴左端的时间。</summary>
        public DateTime xMinValue { get { return StartTime; } }
        /// <summary>已加入趋势图的点名（含尚无数据的点）。</summary>
        public IEnumerable<string> DataPoints { get { return points; } }

        /// <summary>加入一个点；已在图中时返回 false。</summary>
        public bool AddPoint(string pointName)
        {
            if (points.Contains(pointName))
                return false;
            points.Add(pointName);
            return true;
        }

        public void SetHisPoints(List<TrendData> datas)
        {
            foreach (TrendData data in datas)
            {
                string name = data.PointInfo.PointName;
                // points keeps insertion order, which removPointThrend relies on when nothing is
                // selected.
                if (!points.Contains(name))
                    points.Add(name);
                DrawLineItem item = new DrawLineItem { hisData = data };
                // A reloaded point keeps its colour. A new point takes its colour from the current
                // number of lines.
                item.blackColor = darwList.ContainsKey(name) ? darwList[name].blackColor : lineColors[darwList.Count % lineColors.Length];
                darwList[name] = item;
            }
            RestDraw();
        }

        /// <summary>把实时值追加到对应的线上（比线上最后一个时间新的才追加）。</summary>
        public void SetPointData(McbData[] datas)
        {
            if (datas == null)
                return;
            foreach (McbData d in datas)
            {
                DrawLineItem item;
                if (!darwList.TryGetValue(d.PointName, out item))
                    continue;
                // Rows are appended to the line's own hisData, so Export includes the live values
                // too.
                IList<HisRowData> rows = item.hisData.Data;
                // Rows stay in ascending time order; a value that is older than or equal to the
                // last one is dropped, so duplicates are never appended.
                if (rows.Count > 0 && rows[rows.Count - 1].PointTime >= d.PointTime)
                    continue;
                rows.Add(new HisRowData { PointName = d.PointName, PointTime = d.PointTime, PointValue = d.PointValue, PointState = d.PointState });
                // Both ends move by the same amount, so the span is kept. For example, 10:00–11:00
                // with a value at 11:05 becomes 10:05–11:05.
                if (Dynamic && d.Time > EndTime)
                {
                    StartTime = StartTime + (d.Time - EndTime);
                    EndTime = d.Time;
                }
            }
            RestDraw();
        }

        public void DrawTrendX(TimeFormat format)
        {
            timeFormat = format;
            RestDraw();
        }

        public void SetCross(Visibility visibility)
        {
            crossX.Visibility = visibility;
            crossY.Visibility = visibility;
        }

        public void ClearTrendView()
        {
            darwList.Clear();
            points.Clear();
            selectPoint = null;
            RestDraw();
        }

        /// <summary>删除选中的线（单击图例选中），未选中时删除最后加入的点。</summary>
        public void removPointThrend()
        {
            // A selected legend entry takes priority over the last added point.
            string name = selectPoint ?? points.LastOrDefault();
            if (name == null)
                return;
            points.Remove(name);
            darwList.Remove(name);
            selectPoint = null;
            RestDraw();
        }

        public void ExportText() { Export(null, "text"); }
        public void ExportXML() { Export(null, "xml"); }
        public void ExportXSL() { Export(null, "xls"); }
        public void ExportText(string point) { Export(point, "text"); }
        public void ExportXML(string point) { Export(point, "xml"); }
        public void ExportXSL(string point) { Export(point, "xls"); }

        /// <summary>导出一个点（point 为 null 时全部点）的数据：XML 为 DataTable 的 XML，文本与 Excel 为制表符分隔的行。</summary>
        private void Export(string point, string type)
        {
            DataTable table = new DataTable("HisData");
            table.Columns.Add("PointName");
            table.Columns.Add("Time", typeof(DateTime));
            table.Columns.Add("PointValue", typeof(double));
            table.Columns.Add("State");
            // An unknown point name yields a file with only the header, or an empty table for XML.
            foreach (KeyValuePair<string, DrawLineItem> item in darwList)
                if (point == null || item.Key == point)
                    foreach (HisRowData row in item.Value.hisData.Data)
                        table.Rows.Add(item.Key, row.Time, row.PointValue, row.State.ToString());
            System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
            dialog.Filter = type == "xml" ? "XML(*.xml)|*.xml" : type == "xls" ? "Excel(*.xls)|*.xls" : "文本(*.txt)|*.txt";
            // Cancelling writes nothing.
            if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;
            if (type == "xml")
            {
                // The schema is included so the DateTime and double column types can be read back.
                table.WriteXml(dialog.FileName, XmlWriteMode.WriteSchema);
                return;
            }
            // The "xls" export is tab-separated text written in UTF-16; text export uses UTF-8.
            // Both encodings write a byte-order mark.
            using (StreamWriter writer = new StreamWriter(dialog.FileName, false, type == "xls" ? Encoding.Unicode : Encoding.UTF8))
            {
                writer.WriteLine("名称\t时间\t值\t状态");
                foreach (DataRow row in table.Rows)
                    writer.WriteLine(string.Join("\t", row.ItemArray));
            }
        }

        private static double Size(double actual, double set)
        {
            // ActualWidth is 0 before the first layout, so the set Width is used instead. An unset
            // (NaN) Width gives 0, which makes RestDraw stop early.
            return actual > 0 ? actual : (double.IsNaN(set) ? 0 : set);
        }

        private void Add(UIElement element, double x, double y)
        {
            Canvas.SetLeft(element, x);
            Canvas.SetTop(element, y);
            chart.Children.Add(element);
        }

        private string FormatTime(DateTime time, double span)
        {
            switch (timeFormat)
            {
                case TimeFormat.LongTime: return time.ToString("yyyy-MM-dd HH:mm:ss");
                case TimeFormat.ShortTime: return time.ToString("yyyy-MM-dd HH:mm");
                case TimeFormat.LongDate: return time.ToString("yyyy-MM-dd");
                case TimeFormat.ShortDate: return time.ToString("yyyy-MM");
                case TimeFormat.Year: return time.ToString("yyyy");
                case TimeFormat.Month: return time.ToString("MM");
                case TimeFormat.Hour:
                case TimeFormat.Minute: return time.ToString("HH:mm:ss");
                // In Auto mode, a span of more than two days (172800 s) also shows the date.
                default: return time.ToString(span > 2 * 86400 ? "MM-dd HH:mm" : "HH:mm:ss");
            }
        }

        /// <summary>按 Y 轴范围把点的值换成绘图区的纵坐标。</summary>
        protected Point ToPoint(HisRowData row, DrawLineItem item)
        {
            // Example: span 3600 s, plotWidth 500, a row 30 minutes in gives x = 60 + 0.5 × 500 =
            // 310.
            double x = left + (row.Time - StartTime).TotalSeconds / (EndTime - StartTime).TotalSeconds * plotWidth;
            // Canvas Y grows downward, so MaxValue maps to top and MinValue to top + plotHeight.
            // RestDraw ensures MaxValue > MinValue.
            double y = top + plotHeight - (row.PointValue - item.MinValue) / (item.MaxValue - item.MinValue) * plotHeight;
            return new Point(x, y);
        }

        /// <summary>纵坐标处的值（按该线的 Y 轴范围）。</summary>
        protected double ValueAt(double y, double min, double max)
        {
            // This is the inverse of the y formula in ToPoint.
            return min + (top + plotHeight - y) / plotHeight * (max - min);
        }

        /// <summary>重画坐标、刻度、各线与图例。</summary>
        public void RestDraw()
        {
            chart.Children.Clear();
            legend.Children.Clear();
            plotWidth = Size(ActualWidth, Width) - left - right;
            plotHeight = Size(ActualHeight, Height) - top - bottom;
            double span = (EndTime - StartTime).TotalSeconds;
            // This guard keeps ToPoint, ValueAt and the mouse-follow time from dividing by zero.
            if (plotWidth <= 0 || plotHeight <= 0 || span <= 0)
                return;

            foreach (DrawLineItem item in darwList.Values)
            {
                // Only rows inside the window, with both ends included, are drawn and counted for
                // the range.
                item.DrawPoint = item.hisData.Data.Where(row => row.Time >= StartTime && row.Time <= EndTime).ToList();
                // A line with no rows in the window gets the range 0..1 unless fixed bounds are
                // set.
                item.MaxValue = fixMax ?? (item.DrawPoint.Count > 0 ? item.DrawPoint.Max(row => row.PointValue) : 1);
                item.MinValue = fixMin ?? (item.DrawPoint.Count > 0 ? item.DrawPoint.Min(row => row.PointValue) : 0);
                // A flat or inverted range is widened by 1 on each side. A constant value of 5
                // becomes 4..6 and is drawn at mid-height.
                if (item.MaxValue <= item.MinValue) { item.MaxValue += 1; item.MinValue -= 1; }
            }
            // This is taken after the per-line widening, so the shared range is never flat when
            // lines exist.
            yMax = darwList.Count > 0 ? darwList.Values.Max(item => item.MaxValue) : (fixMax ?? 1);
            yMin = darwList.Count > 0 ? darwList.Values.Min(item => item.MinValue) : (fixMin ?? 0);
            // On a single axis, every line is scaled to the overall range.
            if (!MultiyAxis)
                foreach (DrawLineItem item in darwList.Values) { item.MaxValue = yMax; item.MinValue = yMin; }

            Add(new Rectangle { Width = plotWidth, Height = plotHeight, Stroke = Foreground, StrokeThickness = 1 }, left, top);
            for (int i = 0; i <= 4; i++)
            {
                // Five time labels sit at the quarter points; the -25 shifts each label left of
                // its tick.
                Add(new TextBlock { Text = FormatTime(StartTime.AddSeconds(span * i / 4), span), FontSize = 10 }, left + plotWidth * i / 4 - 25, top + plotHeight + 4);
                if (!MultiyAxis)
                    Add(new TextBlock { Text = (yMin + (yMax - yMin) * i / 4).ToString("G5"), FontSize = 10 }, 2, top + plotHeight - plotHeight * i / 4 - 7);
            }

            foreach (KeyValuePair<string, DrawLineItem> pair in darwList)
            {
                DrawLineItem item = pair.Value;
                SolidColorBrush brush = new SolidColorBrush(item.blackColor);
                // The selected line is drawn at double thickness.
                item.polyline = new Polyline { Stroke = brush, StrokeThickness = pair.Key == selectPoint ? StrokeThickness * 2 : StrokeThickness };
                item.ellipse.Clear();
                foreach (HisRowData row in item.DrawPoint)
                {
                    Point p = ToPoint(row, item);
                    item.polyline.Points.Add(p);
                    if (markers)
                    {
                        Ellipse ellipse = new Ellipse { Width = 8, Height = 8, Fill = brush };
                        item.ellipse.Add(ellipse);
                        Add(ellipse, p.X - 4, p.Y - 4);
                    }
                }
                chart.Children.Add(item.polyline);
                TextBlock text = new TextBlock { Text = MultiyAxis ? string.Format("{0} [{1:G5}~{2:G5}]", pair.Key, item.MinValue, item.MaxValue) : pair.Key, Foreground = brush, Margin = new Thickness(4, 0, 4, 0), Tag = pair.Key };
                // Children are cleared on every redraw, so this handler is attached afresh each
                // time.
                text.MouseLeftButtonDown += (s, e) => { selectPoint = (string)((TextBlock)s).Tag; RestDraw(); };
                legend.Children.Add(text);
            }
            Add(legend, left + 2, 2);
            DrawExtra();
            // The crosshair and follow text are added last so they stay above the lines and
            // anything DrawExtra adds.
            chart.Children.Add(crossX);
            chart.Children.Add(crossY);
            chart.Children.Add(followText);
        }

        /// <summary>子类在各线之后追加的内容。</summary>
        protected virtual void DrawExtra()
        {
        }

        private void TrendView_MouseMove(object sender, MouseEventArgs e)
        {
            Point p = e.GetPosition(chart);
            bool inside = p.X >= left && p.X <= left + plotWidth && p.Y >= top && p.Y <= top + plotHeight;
            crossX.X1 = left; crossX.X2 = left + plotWidth; crossX.Y1 = crossX.Y2 = p.Y;
            crossY.Y1 = top; crossY.Y2 = top + plotHeight; crossY.X1 = crossY.X2 = p.X;
            // Opacity is used instead of Visibility, so hiding the crosshair outside the plot does
            // not override what SetCross set.
            crossX.Opacity = crossY.Opacity = inside ? 1 : 0;
            followText.Visibility = inside && TimeValueFollow ? Visibility.Visible : Visibility.Collapsed;
            if (followText.Visibility == Visibility.Visible)
            {
                DateTime time = StartTime.AddSeconds((p.X - left) / plotWidth * (EndTime - StartTime).TotalSeconds);
                // The value is read against the shared yMin..yMax. In multi-axis mode that is the
                // overall range, not any one line's range.
                followText.Text = string.Format("{0:yyyy-MM-dd HH:mm:ss}\n{1:G6}", time, ValueAt(p.Y, yMin, yMax));
                Canvas.SetLeft(followText, p.X + 6);
                Canvas.SetTop(followText, p.Y + 6);
            }
        }
    }
}
