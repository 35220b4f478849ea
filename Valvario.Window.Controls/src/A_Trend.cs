/*
 * Draws a trend chart into a Canvas taken from the control template. The chart has arrowed axes, a
 * white plot area, dashed grid lines and a red polyline whose points come from the axis ends, not
 * from any data. OnApplyTemplate looks up the template parts. ShowTrend then sizes the canvas and
 * legend panel for ShowOrientation and rebuilds every child; it runs on each SizeChanged and when
 * ShowOrientation changes after the template is applied. Fill and Stroke setters also refresh
 * cached string forms, which FillImageBody and StrokeImageBody compute lazily and write back
 * through BaseControl.SetImageBody.
 */
namespace Valvario.Window.Controls
{
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Shapes;

    [DesignAttribute("趋势图", "Valvario.Window.Controls.A_Trend,Valvario.Window.Controls", "分析", 0.0, 0.0)]
    public class A_Trend : BaseControl
    {
        public static readonly DependencyProperty RenderTransformProperty;
        public static readonly DependencyProperty SimpleProperty;
        public static readonly DependencyProperty TextAlignmentProperty;
        public static readonly DependencyProperty ShowOrientationProperty;
        public static readonly DependencyProperty XAxisTimeFormatProperty;
        public static readonly DependencyProperty TitleTextProperty;
        public static readonly DependencyProperty DynamicProperty;
        public static readonly DependencyProperty SpanValueProperty;
        public static readonly DependencyProperty StepProperty;
        public static readonly DependencyProperty TimeTypeProperty;
        public static readonly DependencyProperty StartTimeProperty;
        public static readonly DependencyProperty EndTimeProperty;
        public static readonly DependencyProperty StrokeThicknessProperty;
        public static readonly DependencyProperty FillProperty;
        public static readonly DependencyProperty StrokeProperty;
        /// <summary>
        /// Plain field rather than a dependency property, so it takes no binding, style or change
        /// notification.
        /// </summary>
        private double _TrendLineThickness = 1.0;
        private bool _MultiyAxis = true;

        /// <summary>
        /// Cached string form of Fill; null means not computed yet, and the FillImageBody getter
        /// fills it on first read.
        /// </summary>
        private string _FillImageBody = null;
        private string _StrokeImageBody = null;

        public A_Trend()
        {
            // SpanValue still holds its registered default of 2 here, so with EndTime 10:00
            // StartTime becomes 08:00; setting SpanValue later does not recompute StartTime.
            EndTime = System.DateTime.Now;
            StartTime = EndTime.AddHours(-SpanValue);

            // Every resize rebuilds the whole drawing through ShowTrend.
            this.SizeChanged += new SizeChangedEventHandler(A_Trend_SizeChanged);

            Dynamic = false; //动态
            // These assign local values equal to the registered defaults.
            SpanValue = 2; //2小时
            TimeType = TimeSpace.Span;
        }

        private void A_Trend_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            ShowTrend();
        }

        /// <summary>
        /// Reads Width and Height, not ActualWidth and ActualHeight. If Width is unset (NaN), the
        /// canvas width becomes NaN, the NaN &gt; 40 test below is false, and nothing is drawn.
        /// </summary>
        public void ShowTrend()
        {
            try
            {
                if (TrendElement != null)
                {
                    if (ShowOrientation == Orientation.Horizontal)
                    {
                        // Horizontal layout reserves 80 px on the right for a vertical legend
                        // column.
                        TrendElement.Width = Width - 80;
                        TrendElement.Height = Height;

                        if (LegendsElement != null)
                        {
                            LegendsElement.Orientation = Orientation.Vertical;
                            // NaN lets the legend panel size its height to its content.
                            LegendsElement.Height = double.NaN;
                        }
                    }
                    else
                    {
                        TrendElement.Width = Width;
                        // Vertical layout reserves 30 px below the canvas for a horizontal legend
                        // row.
                        TrendElement.Height = Height - 30;

                        if (LegendsElement != null)
                        {
                            LegendsElement.Orientation = Orientation.Horizontal;
                        }
                    }
                }
            }
            catch { }

            // With Width 300, Height 200 and horizontal layout, the canvas is 220 x 200 and passes
            // this test.
            if (TrendElement.Width > 40 && TrendElement.Height > 40)
            {
                // The X axis leaves 40 px on the left for the Y axis, 20 px at the bottom and 10
                // px on the right; for a 220 x 200 canvas it runs from (40,180) to (210,180).
                A_ArrowLine xline = new A_ArrowLine();
                xline.X1 = 40;
                xline.Y1 = TrendElement.Height - 20;
                xline.X2 = TrendElement.Width - 10;
                xline.Y2 = TrendElement.Height - 20;

                // The Y axis starts at the shared origin and rises to 10 px from the top: (40,180)
                // to (40,10) in the example.
                A_ArrowLine yline = new A_ArrowLine();
                yline.X1 = 40;
                yline.Y1 = TrendElement.Height - 20;
                yline.X2 = 40;
                yline.Y2 = 10;

                // Both arrowheads take the control's Stroke brush.
                xline.ArrowFill = this.Stroke;
                yline.ArrowFill = this.Stroke;

                // The clamp matters when the canvas is between 40 and 50 px wide, where X2 - X1 is
                // negative. In the example the plot area is 170 x 170.
                System.Windows.Shapes.Rectangle rect = new System.Windows.Shapes.Rectangle();
                rect.Width = xline.X2 - xline.X1 < 0 ? 0 : xline.X2 - xline.X1;
                rect.Height = yline.Y1 - yline.Y2 < 0 ? 0 : yline.Y1 - yline.Y2;

                // The margin moves the rectangle to the top-left corner of the plot area, (40,10).
                Thickness margin = new Thickness(40, 10, 0, 0);
                rect.Margin = margin;

                rect.Fill = new SolidColorBrush(Colors.White);

                // Clearing first makes each call a full rebuild instead of piling up copies. The
                // rectangle goes in first so all later lines draw over it.
                TrendElement.Children.Clear();
                TrendElement.Children.Add(rect);

                TrendElement.Children.Add(xline);
                TrendElement.Children.Add(yline);

                // Nine lines in each direction split the plot into ten equal bands. With a height
                // of 170, horizontal line i sits at y = 10 + i*17. Vertical line i steps left from
                // the right end at x = 210 - i*17. The dash pattern is 2 on, 4 off.
                for (int i = 1; i <= 9; i++)
                {
                    A_ArrowLine line1 = new A_ArrowLine();
                    line1.StrokeDashArray = new DoubleCollection(2);
                    line1.StrokeDashArray.Add(2);
                    line1.StrokeDashArray.Add(4);
                    line1.Opacity = 0.5;
                    line1.X1 = yline.X2;
                    line1.Y1 = yline.Y2 + i * ((yline.Y1 - yline.Y2) / 10);
                    line1.X2 = xline.X2;
                    line1.Y2 = yline.Y2 + i * ((yline.Y1 - yline.Y2) / 10);

                    A_ArrowLine line2 = new A_ArrowLine();
                    line2.StrokeDashArray = new DoubleCollection(2);
                    line2.StrokeDashArray.Add(2);
                    line2.StrokeDashArray.Add(4);
                    line2.Opacity = 0.5;
                    line2.X1 = xline.X2 - i * ((xline.X2 - xline.X1) / 10);
                    line2.Y1 = yline.Y2;
                    line2.X2 = xline.X2 - i * ((xline.X2 - xline.X1) / 10);
                    line2.Y2 = xline.Y2;

                    TrendElement.Children.Add(line1);
                    TrendElement.Children.Add(line2);
                }

                // Points are halves and quarters of the absolute axis coordinates, not of the axis
                // lengths. In the example they are (40,180), (105,90), (157.5,90) and (210,10),
                // joined as "x,y" pairs separated by spaces.
                A_ArrowPolyline line = new A_ArrowPolyline();
                line.Points = xline.X1 + "," + xline.Y1 + " " + (xline.X2 - xline.X2 / 2) + "," +
                (xline.Y1 - xline.Y1 / 2) + " " + (xline.X2 - xline.X2 / 4) + "," + (xline.Y1 - xline.Y1 / 2)
                + " " + xline.X2 + "," + yline.Y2;
                // Fixed red and 1 px; neither Stroke nor StrokeThickness is used for this line.
                line.Stroke = new SolidColorBrush(Colors.Red);
                line.StrokeThickness = 1;

                TrendElement.Children.Add(line);
            }
        }

        #region 绑定属性

        /// <summary>
        /// Each read builds a new 300 x 200 horizontal instance.
        /// </summary>
        public static A_Trend IcoShow
        {
            get
            {
                A_Trend Trend = new A_Trend();
                Trend.Width = 300;
                Trend.Height = 200;
                Trend.ShowOrientation=Orientation.Horizontal;
                return Trend;
            }
        }

        /// <summary>
        /// Packs position and size into one Thickness: Right holds Width and Bottom holds Height.
        /// For example, margin (5,8) and size 300 x 200 give (5,8,300,200).
        /// </summary>
        public override Thickness GetThickness
        {
            get
            {
                return new Thickness(Margin.Left, Margin.Top, Width, Height);
            }
        }

        /// <summary>
        /// Backed by the RenderTransformProperty registered in this class (default null).
        /// RenderTransformOrigin below reads a property that is not declared here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public override Transform RenderTransform
        {
            get { return (Transform)GetValue(RenderTransformProperty); }
            set { SetValue(RenderTransformProperty, value); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override Point RenderTransformOrigin
        {
            get { return (Point)GetValue(RenderTransformOriginProperty); }
            set { SetValue(RenderTransformOriginProperty, value); }
        }

        public bool Simple
        {
            get { return (bool)GetValue(SimpleProperty); }
            set { SetValue(SimpleProperty, value); }
        }

        #endregion

        //控制点
        private Canvas TrendElement;
        /// <summary>
        /// Template parts; they stay null until OnApplyTemplate runs.
        /// </summary>
        private StackPanel LegendsElement;
        private TextBlock TitleTextElement;

        /// <summary>
        /// GetTemplateChild returns null for a missing part, and the cast passes null through. A
        /// part of another type throws InvalidCastException. No drawing happens here; it waits for
        /// the next resize or orientation change.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            TrendElement = (Canvas)GetTemplateChild("TrendElement");
            LegendsElement = (StackPanel)GetTemplateChild("LegendsElement");
            TitleTextElement = (TextBlock)GetTemplateChild("TitleText");
        }

        /// <summary>
        /// Only ShowOrientation registers a change callback. The Stroke default brush is one
        /// instance shared by every A_Trend that does not set Stroke. The DefaultStyleKey override
        /// makes template lookup use the style keyed by this type.
        /// </summary>
        static A_Trend()
        {
            RenderTransformProperty = DependencyProperty.Register("RenderTransform", typeof(Transform), typeof(A_Trend), new PropertyMetadata(null));
            SimpleProperty = DependencyProperty.Register("Simple", typeof(bool), typeof(A_Trend), new PropertyMetadata(true));
            TextAlignmentProperty = DependencyProperty.Register("TextAlignment", typeof(TextAlignment), typeof(A_Trend), new PropertyMetadata(TextAlignment.Center));
            ShowOrientationProperty = DependencyProperty.Register("ShowOrientation", typeof(Orientation), typeof(A_Trend), new PropertyMetadata(Orientation.Horizontal, new PropertyChangedCallback(ShowChange)));
            XAxisTimeFormatProperty = DependencyProperty.Register("XAxisTimeFormat", typeof(TimeFormat), typeof(A_Trend), new PropertyMetadata(TimeFormat.Auto));
            TitleTextProperty = DependencyProperty.Register("TitleText", typeof(string), typeof(A_Trend), new PropertyMetadata(string.Empty));
            DynamicProperty = DependencyProperty.Register("Dynamic", typeof(bool), typeof(A_Trend), new PropertyMetadata(false));
            SpanValueProperty = DependencyProperty.Register("SpanValue", typeof(double), typeof(A_Trend), new PropertyMetadata((double)2));
            StepProperty = DependencyProperty.Register("Step", typeof(int), typeof(A_Trend), new PropertyMetadata(30));
            TimeTypeProperty = DependencyProperty.Register("TimeType", typeof(TimeSpace), typeof(A_Trend), new PropertyMetadata(TimeSpace.Span));
            // Until the instance constructor sets them, both times read as DateTime.MinValue.
            StartTimeProperty = DependencyProperty.Register("StartTime", typeof(DateTime), typeof(A_Trend), new PropertyMetadata(default(DateTime)));
            EndTimeProperty = DependencyProperty.Register("EndTime", typeof(DateTime), typeof(A_Trend), new PropertyMetadata(default(DateTime)));
            StrokeThicknessProperty = DependencyProperty.Register("StrokeThickness", typeof(double), typeof(A_Trend), new PropertyMetadata((double)1));
            FillProperty = DependencyProperty.Register("Fill", typeof(Brush), typeof(A_Trend), new PropertyMetadata(null));
            StrokeProperty = DependencyProperty.Register("Stroke", typeof(Brush), typeof(A_Trend), new PropertyMetadata(new SolidColorBrush(Colors.Black)));
            
            DefaultStyleKeyProperty.OverrideMetadata(typeof(A_Trend), new FrameworkPropertyMetadata(typeof(A_Trend)));
        }

        public TextAlignment TextAlignment
        {
            get { return (TextAlignment)GetValue(TextAlignmentProperty); }
            set { SetValue(TextAlignmentProperty, value); }
        }

        public double TrendLineThickness
        {
            get { return _TrendLineThickness; }
            set { _TrendLineThickness = value; }
        }

        public Orientation ShowOrientation
        {
            get { return (Orientation)GetValue(ShowOrientationProperty); }
            set { SetValue(ShowOrientationProperty, value); }
        }

        /// <summary>
        /// Skips drawing before the template is applied, because ShowTrend needs TrendElement.
        /// </summary>
        private static void ShowChange(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            A_Trend trend = (A_Trend)d;
            if (trend.TrendElement != null)
            {
                trend.ShowTrend(); //显示 曲线
            }
        }

        /// <summary>
        /// Plain field defaulting to true, with no change notification.
        /// </summary>
        public bool MultiyAxis
        {
            get { return _MultiyAxis; }
            set { _MultiyAxis = value; }
        }

        public TimeFormat XAxisTimeFormat
        {
            get { return (TimeFormat)GetValue(XAxisTimeFormatProperty); }
            set { SetValue(XAxisTimeFormatProperty, value); }
        }

        public string TitleText
        {
            get { return (string)GetValue(TitleTextProperty); }
            set { SetValue(TitleTextProperty, value); }
        }

        /// <summary>
        /// 动态
        /// </summary>
        public bool Dynamic
        {
            get { return (bool)GetValue(DynamicProperty); }
            set { SetValue(DynamicProperty, value); }
        }

        /// <summary>
        /// Span
        /// </summary>
        public double SpanValue
        {
            get { return (double)GetValue(SpanValueProperty); }
            set { SetValue(SpanValueProperty, value); }
        }

        /// <summary>
        /// step
        /// </summary>
        public int Step
        {
            get { return (int)GetValue(StepProperty); }
            set { SetValue(StepProperty, value); }
        }

        public TimeSpace TimeType
        {
            get { return (TimeSpace)GetValue(TimeTypeProperty); }
            set { SetValue(TimeTypeProperty, value); }
        }

        /// <summary>
        /// Lets designer or XAML strings convert into DateTime values.
        /// </summary>
        [TypeConverterAttribute(typeof(System.ComponentModel.DateTimeConverter))]
        public DateTime StartTime
        {
            get { return (DateTime)GetValue(StartTimeProperty); }
            set { SetValue(StartTimeProperty, value); }
        }

        [TypeConverterAttribute(typeof(System.ComponentModel.DateTimeConverter))]
        public DateTime EndTime
        {
            get { return (DateTime)GetValue(EndTimeProperty); }
            set { SetValue(EndTimeProperty, value); }
        }
        /// <summary>
        /// 画笔粗细
        /// </summary>
        [TypeConverterAttribute(typeof(LengthConverter))]
        public double StrokeThickness
        {
            get { return (double)GetValue(StrokeThicknessProperty); }
            set { SetValue(StrokeThicknessProperty, value); }
        }
        
        /// <summary>
        /// 填充色
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Brush Fill
        {
            get { return (Brush)GetValue(FillProperty); }
            // Only this CLR setter refreshes the cache. Values that reach FillProperty through
            // SetValue, bindings or styles leave _FillImageBody as it was.
            set
            {
                SetValue(FillProperty, value);
                SetImageSourceBody(ref _FillImageBody, value);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Brush Stroke
        {
            get { return (Brush)GetValue(StrokeProperty); }
            set
            {
                SetValue(StrokeProperty, value);
                SetImageSourceBody(ref _StrokeImageBody, value);
            }
        }

        #region Override

        /// <summary>
        /// Private auto-properties; inside this class these names refer to plain storage that hides
        /// the inherited members.
        /// </summary>
        Brush Background { get; set; }

        Brush BorderBrush { get; set; }

        /// <summary>
        /// Plain auto-properties, hidden from designer serialization.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string BorderImageBody { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string BackgroundImageBody { get; set; }

        /// <summary>
        /// The getter computes the string from Fill only while the cache is null, then returns the
        /// cached value. The setter stores the string before handing it to
        /// BaseControl.SetImageBody, so later reads return it unchanged.
        /// </summary>
        public string FillImageBody
        {
            get
            {
                if (_FillImageBody == null)
                {
                    SetImageSourceBody(ref _FillImageBody, Fill);
                }
                return _FillImageBody;
            }
            set
            {
                _FillImageBody = value;
                BaseControl.SetImageBody(this, FillProperty, value);
            }
        }

        /// <summary>
        /// Same lazy cache and write-back as FillImageBody, but for Stroke and StrokeProperty.
        /// </summary>
        public string StrokeImageBody
        {
            get
            {
                if (_StrokeImageBody == null)
                {
                    SetImageSourceBody(ref _StrokeImageBody, Stroke);
                }
                return _StrokeImageBody;
            }
            set
            {
                _StrokeImageBody = value;
                BaseControl.SetImageBody(this, StrokeProperty, value);
            }
        }

        #endregion
    }


}
