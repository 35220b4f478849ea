/*
 * A templated WPF gauge control that lays out four concentric ellipses and a three-point pointer
 * in proportion to the size of `workTarget`, and exposes dependency properties for the scale
 * range, sizes, title and brushes. `OnApplyTemplate` looks up the named template parts, subscribes
 * to size changes of `workTarget`, and calls `Repaint`. From then on, each resize runs `Repaint`
 * again, which always recomputes the whole layout from the current width and height. Every brush
 * setter stores the brush and also passes it, with its own private string field, to
 * `SetImageSourceBody`.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;

namespace Valvario.Window.Controls
{
    /// <summary>
    /// Gauge control; its visuals come from the default style's template, and the layout code
    /// assumes those parts exist before any repaint runs.
    /// </summary>
    public class A_Meter : BaseControl
    {
        #region DependencyProperty

        /// <summary>
        /// Registered on `A_Meter` under the name of the inherited `RenderTransform`; the
        /// `RenderTransform` override below reads and writes this registration, not the base one.
        /// </summary>
        public static readonly DependencyProperty RenderTransformProperty = DependencyProperty.Register("RenderTransform", typeof(Transform), typeof(A_Meter), new PropertyMetadata((PropertyChangedCallback)null));
        public static readonly DependencyProperty WithinAxesLineWidthProperty = DependencyProperty.Register("WithinAxesLineWidth", typeof(double), typeof(A_Meter), new PropertyMetadata((object)3.0));
        public static readonly DependencyProperty ExteriorAxesLineWidthProperty = DependencyProperty.Register("ExteriorAxesLineWidth", typeof(double), typeof(A_Meter), new PropertyMetadata((object)5.0));
        /// <summary>
        /// One private string per brush property; each brush setter passes its field by ref to
        /// `SetImageSourceBody` together with the new brush.
        /// </summary>
        private string _WithinAxesLineStokeImageBody;
        public static readonly DependencyProperty WithinAxesLineStokeProperty = DependencyProperty.Register("WithinAxesLineStoke", typeof(Brush), typeof(A_Meter), new PropertyMetadata((object)new SolidColorBrush(Colors.White)));
        private string _ExteriorAxesLineStokeImageBody;
        public static readonly DependencyProperty ExteriorAxesLineStokeProperty = DependencyProperty.Register("ExteriorAxesLineStoke", typeof(Brush), typeof(A_Meter), new PropertyMetadata((object)new SolidColorBrush(Colors.Red)));
        public static readonly DependencyProperty MaxValueProperty = DependencyProperty.Register("MaxValue", typeof(double), typeof(A_Meter), new PropertyMetadata((object)220.0));
        public static readonly DependencyProperty MaxAngleValueProperty = DependencyProperty.Register("MaxAngleValue", typeof(double), typeof(A_Meter), new PropertyMetadata((object)220.0));
        public static readonly DependencyProperty MinValueProperty = DependencyProperty.Register("MinValue", typeof(double), typeof(A_Meter), new PropertyMetadata((object)0.0));
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(double), typeof(A_Meter), new PropertyMetadata((object)0.0));
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(A_Meter), new PropertyMetadata((object)"START"));
        public static readonly DependencyProperty TitleFontSizeProperty = DependencyProperty.Register("TitleFontSize", typeof(double), typeof(A_Meter), new PropertyMetadata((object)14.0));
        public static readonly DependencyProperty ExteriorAnnularSizeProperty = DependencyProperty.Register("ExteriorAnnularSize", typeof(double), typeof(A_Meter), new PropertyMetadata((object)12.0));
        public static readonly DependencyProperty WithinAnnularSizeProperty = DependencyProperty.Register("WithinAnnularSize", typeof(double), typeof(A_Meter), new PropertyMetadata((object)9.0));
        private string _HandFillImageBody;
        public static readonly DependencyProperty HandFillProperty = DependencyProperty.Register("HandFill", typeof(Brush), typeof(A_Meter), new PropertyMetadata((object)new SolidColorBrush(Colors.Red)));
        private string _CenterFillImageBody;
        public static readonly DependencyProperty CenterFillProperty = DependencyProperty.Register("CenterFill", typeof(Brush), typeof(A_Meter), new PropertyMetadata((object)new SolidColorBrush(Colors.SaddleBrown)));
        private string _CenterAnnularFillImageBody;
        public static readonly DependencyProperty CenterAnnularFillProperty = DependencyProperty.Register("CenterAnnularFill", typeof(Brush), typeof(A_Meter), new PropertyMetadata((object)new SolidColorBrush(Colors.Gray)));
        private string _WithinAnnularFillImageBody;
        public static readonly DependencyProperty WithinAnnularFillProperty = DependencyProperty.Register("WithinAnnularFill", typeof(Brush), typeof(A_Meter), new PropertyMetadata((object)new SolidColorBrush(Colors.Green)));
        private string _ExteriorAnnularFillImageBody;
        public static readonly DependencyProperty ExteriorAnnularFillProperty = DependencyProperty.Register("ExteriorAnnularFill", typeof(Brush), typeof(A_Meter), new PropertyMetadata((object)new SolidColorBrush(Colors.LightBlue)));

        #endregion DependencyProperty

        /// <summary>
        /// Builds a new 128x128 `Image` on every read; its `Source` is set only when the icon file
        /// exists under the application base directory, otherwise the image stays empty.
        /// </summary>
        public static Image IcoShow
        {
            get
            {
                Image image = new Image();
                image.Height = 128.0;
                image.Width = 128.0;
                string path = AppDomain.CurrentDomain.BaseDirectory + "ICO\\Alert.ico";
                if (File.Exists(path))
                {
                    Uri uriSource = new Uri(path);
                    BitmapImage bitmapImage = new BitmapImage(uriSource);
                    image.Source = (ImageSource)bitmapImage;
                }
                return image;
            }
        }

        #region[变量]

        /// <summary>
        /// Template parts, null until `OnApplyTemplate` fills them; `Repaint` dereferences all of
        /// them except `MeterTitle`.
        /// </summary>
        private Ellipse CenterEllipse = null;
        private Ellipse CenterAnnular = null;
        private Ellipse WithinAnnular = null;
        private Ellipse ExteriorAnnular = null;
        private TextBlock MeterTitle = new TextBlock();
        private Polyline MeterHand = null;

        //被测与标准之间的标线和文本
        private List<TextBlock> WithinAnnularAxesText = new List<TextBlock>();
        /// <summary>
        /// Tracked so `RepaintMeterAxes` can take these elements back out of the `workTarget`
        /// canvas before a redraw.
        /// </summary>
        private List<TextBlock> ExteriorAnnularAxesText = new List<TextBlock>();
        private List<Line> WithinAnnularAxesLine = new List<Line>();
        private List<Line> ExteriorAnnularAxesLine = new List<Line>();

        #endregion

        #region[构造]

        public A_Meter()
        { }

        /// <summary>
        /// Points the default style key at this type, so WPF picks up the style, and with it the
        /// template, keyed by `A_Meter`.
        /// </summary>
        static A_Meter()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(A_Meter), new FrameworkPropertyMetadata(typeof(A_Meter)));
        }

        /// <summary>
        /// 组件的位置信息
        /// </summary>
        public override Thickness GetThickness
        {
            // Packs position and size into one `Thickness`: `Left`/`Top` hold the margin offsets,
            // while the `Right` and `Bottom` slots hold `Width` and `Height`, not margins.
            get { return new Thickness(Margin.Left, Margin.Top, Width, Height); }
        }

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

        #endregion

        // 加载模板
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Layout depends on `workTarget`; if it is null, no parts are fetched, no resize
            // handler is attached and nothing is drawn.
            if (workTarget != null)
            {
                workTarget.SizeChanged += new SizeChangedEventHandler(workTarget_SizeChanged);

                // The template must contain elements with these five names and types: an explicit
                // cast throws on a type mismatch, and a missing part leaves a null that `Repaint`
                // will dereference.
                ExteriorAnnular = (Ellipse)GetTemplateChild("ExteriorAnnular");
                WithinAnnular = (Ellipse)GetTemplateChild("WithinAnnular");
                CenterAnnular = (Ellipse)GetTemplateChild("CenterAnnular");
                MeterHand = (Polyline)GetTemplateChild("MeterHand");
                CenterEllipse = (Ellipse)GetTemplateChild("CenterEllipse");

                // First layout pass, using the current size of `workTarget`; later passes come
                // from its `SizeChanged` event.
                Repaint();
            }
        }

        #region[内部函数]

        /// <summary>
        /// 按照当前设置重绘刻度表
        /// </summary>
        private void Repaint()
        {
            // Order matters: `RepaintMeterHand` reads `CenterEllipse.Width`, which
            // `RepaintMeterAnnular` sets, so the rings must be laid out first.
            RepaintMeterAnnular();
            RepaintMeterHand();
            RepaintMeterAxes();
            RepaintMeterTitle();
        }

        /// <summary>
        /// 重绘标准和被测刻度表
        /// </summary>
        private void RepaintMeterAnnular()
        {
            #region[外环位置、大小]

            // Every part is aligned top-left with an explicit margin, so each margin is an
            // absolute offset from the corner of `workTarget`.
            ExteriorAnnular.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            ExteriorAnnular.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            ExteriorAnnular.Margin = new Thickness(0, 0, 0, 0);
            ExteriorAnnular.Width = workTarget.Width;
            ExteriorAnnular.Height = workTarget.Height;

            #endregion

            #region[内环位置、大小]

            WithinAnnular.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            WithinAnnular.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            // The inner ring is shrunk by one sixth and centred by half that amount on each side;
            // for a 300x300 target that gives a margin of 25 and a size of 250x250.
            WithinAnnular.Margin = new Thickness((workTarget.Width * (1.0 / 6.0)) / 2, (workTarget.Height * (1.0 / 6.0)) / 2, 0, 0);
            WithinAnnular.Width = workTarget.Width - (workTarget.Width * (1.0 / 6.0));
            WithinAnnular.Height = workTarget.Height - (workTarget.Height * (1.0 / 6.0));

            #endregion

            #region[刻度盘边界]

            CenterAnnular.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            CenterAnnular.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            // The dial border is inset by one sixth on every side; for 300x300 that gives a margin
            // of 50 and a size of 200x200.
            CenterAnnular.Margin = new Thickness(workTarget.Width * (1.0 / 6.0), workTarget.Height * (1.0 / 6.0), 0, 0);
            CenterAnnular.Width = workTarget.Width - workTarget.Width * (1.0 / 6.0) * 2;
            CenterAnnular.Height = workTarget.Height - workTarget.Height * (1.0 / 6.0) * 2;

            #endregion

            #region[指针中心位置]

            CenterEllipse.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            CenterEllipse.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            // The hub is inset by two sixths on every side; for 300x300 that gives a margin of 100
            // and a size of 100x100.
            CenterEllipse.Margin = new Thickness(workTarget.Width * (2.0 / 6.0), workTarget.Height * (2.0 / 6.0), 0, 0);
            CenterEllipse.Width = workTarget.Width - workTarget.Width * (2.0 / 6.0) * 2;
            CenterEllipse.Height = workTarget.Height - workTarget.Height * (2.0 / 6.0) * 2;

            #endregion

        }

        /// <summary>
        /// 重绘指针
        /// </summary>
        private void RepaintMeterHand()
        {
            #region[计算数据准备]
            // The pointer length is taken from the height only: two sixths plus a quarter of one
            // sixth; for height 300 that is 100 + 12.5 = 112.5, which reaches past the dial border
            // (radius 100) but not the inner ring (radius 125).
            Double edge = workTarget.Height * (2.0 / 6.0) + (workTarget.Height * (1.0 / 6.0) / 4);//指针根部所在半径
            // The root half-width is a tenth of the hub radius; with a 100-wide hub on a 300x300
            // target this gives p1 = (145, 150), p2 = (150, 37.5) and p3 = (155, 150).
            Point p1 = new Point(workTarget.Width / 2 - CenterEllipse.Width / 2 * (1.0 / 10.0), workTarget.Height / 2);//指针的根部坐标
            Point p2 = new Point(workTarget.Width / 2, workTarget.Height / 2 - edge);//指针的头部坐标
            Point p3 = new Point(workTarget.Width / 2 + CenterEllipse.Width / 2 * (1.0 / 10.0), workTarget.Height / 2);//指针的根部坐标
            #endregion

            #region[计算指针Polyline集合]
            // Bevel joins blunt the sharp tip at p2, which would otherwise extend as a long miter
            // at such a narrow angle.
            MeterHand.StrokeLineJoin = PenLineJoin.Bevel;
            MeterHand.StrokeThickness = 2;
            MeterHand.Stroke = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);

            // Clearing first stops points from piling up, since this method runs on every resize.
            MeterHand.Points.Clear();
            MeterHand.Points.Add(p1);
            MeterHand.Points.Add(p2);
            MeterHand.Points.Add(p3);
            // Puts the transform origin at the horizontal middle of the pointer's bottom edge, the
            // side where its root points lie.
            MeterHand.RenderTransformOrigin = new Point(0.5, 1);
            #endregion
        }

        /// <summary>
        /// 重绘刻度表上的横线和文字
        /// </summary>
        private void RepaintMeterAxes()
        {
            //移除上一次生成的对象，包括文本和线条
            foreach (Line h in ExteriorAnnularAxesLine)
            {
                ((Canvas)workTarget).Children.Remove(h);
            }
            // Each loop casts `workTarget` to `Canvas`, so these removals require `workTarget` to
            // be a `Canvas`; any other panel type throws here.
            foreach (Line h in WithinAnnularAxesLine)
            {
                ((Canvas)workTarget).Children.Remove(h);
            }
            foreach (TextBlock h in ExteriorAnnularAxesText)
            {
                ((Canvas)workTarget).Children.Remove(h);
            }
            foreach (TextBlock h in WithinAnnularAxesText)
            {
                ((Canvas)workTarget).Children.Remove(h);
            }
        }

        /// <summary>
        /// 重绘刻度表标题
        /// </summary>
        private void RepaintMeterTitle()
        {
        }

        /// <summary>
        /// 当门面板大小改变时，对应的控件也变化
        /// </summary>
        private void workTarget_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Any size change re-derives every part's position and size, so the gauge scales with
            // its container.
            Repaint();
        }

        #endregion

        #region[属性]

        /// <summary>
        /// 被测与标准之间的标准线间距
        /// </summary>
        public double WithinAxesLineWidth
        {
            get { return (double)GetValue(WithinAxesLineWidthProperty); }
            set { SetValue(WithinAxesLineWidthProperty, value); }
        }

        /// <summary>
        /// 外环的标准线间距
        /// </summary>
        public double ExteriorAxesLineWidth
        {
            get { return (double)GetValue(ExteriorAxesLineWidthProperty); }
            set { SetValue(ExteriorAxesLineWidthProperty, value); }
        }

        /// <summary>
        /// 被测与标准之间的标线和文本填充画刷
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Brush WithinAxesLineStoke
        {
            get { return (Brush)GetValue(WithinAxesLineStokeProperty); }
            // `SetImageSourceBody` runs only when the value goes through this CLR setter; WPF
            // bindings, styles and XAML-set values call `SetValue` directly and skip it.
            set { SetValue(WithinAxesLineStokeProperty, value); SetImageSourceBody(ref _WithinAxesLineStokeImageBody, value); }
        }

        /// <summary>
        /// 外环的标线和文本填充画刷
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Brush ExteriorAxesLineStoke
        {
            get { return (Brush)GetValue(ExteriorAxesLineStokeProperty); }
            set { SetValue(ExteriorAxesLineStokeProperty, value); SetImageSourceBody(ref _ExteriorAxesLineStokeImageBody, value); }
        }

        /// <summary>
        /// 标准的最大刻度
        /// </summary>
        public double MaxValue
        {
            get { return (double)GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }

        /// <summary>
        /// 标准的最大刻度对应的角度值
        /// </summary>
        public double MaxAngleValue
        {
            get { return (double)GetValue(MaxAngleValueProperty); }
            set { SetValue(MaxAngleValueProperty, value); }
        }

        /// <summary>
        /// 标准的最小刻度
        /// </summary>
        public double MinValue
        {
            get { return (double)GetValue(MinValueProperty); }
            set { SetValue(MinValueProperty, value); }
        }

        /// <summary>
        /// 标准当前刻度值
        /// </summary>
        public double Value
        {
            get { return (double)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// 标题显示
        /// </summary>
        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        /// <summary>
        /// 字体大小
        /// </summary>
        public double TitleFontSize
        {
            get { return (double)GetValue(TitleFontSizeProperty); }
            set { SetValue(TitleFontSizeProperty, value); }
        }

        /// <summary>
        /// 外环的宽度
        /// </summary>
        public double ExteriorAnnularSize
        {
            get { return (double)GetValue(ExteriorAnnularSizeProperty); }
            set { SetValue(ExteriorAnnularSizeProperty, value); }
        }

        /// <summary>
        /// 内环的宽度
        /// </summary>
        public double WithinAnnularSize
        {
            get { return (double)GetValue(WithinAnnularSizeProperty); }
            set { SetValue(WithinAnnularSizeProperty, value); }
        }

        /// <summary>
        /// 填充画刷（指针）
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Brush HandFill
        {
            get { return (Brush)GetValue(HandFillProperty); }
            // Same pattern as the other brush setters: store the value in the dependency property,
            // then hand it to `SetImageSourceBody` with this property's own string field.
            set { SetValue(HandFillProperty, value); SetImageSourceBody(ref _HandFillImageBody, value); }
        }

        /// <summary>
        /// 中心圆填充画刷
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Brush CenterFill
        {
            get { return (Brush)GetValue(CenterFillProperty); }
            set { SetValue(CenterFillProperty, value); SetImageSourceBody(ref _CenterFillImageBody, value); }
        }

        /// <summary>
        /// 中心圆环的填充画刷
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Brush CenterAnnularFill
        {
            get { return (Brush)GetValue(CenterAnnularFillProperty); }
            set { SetValue(CenterAnnularFillProperty, value); SetImageSourceBody(ref _CenterAnnularFillImageBody, value); }
        }

        /// <summary>
        /// 内环的填充画刷
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Brush WithinAnnularFill
        {
            get { return (Brush)GetValue(WithinAnnularFillProperty); }
            set { SetValue(WithinAnnularFillProperty, value); SetImageSourceBody(ref _WithinAnnularFillImageBody, value); }
        }

        /// <summary>
        /// 外环的填充画刷
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Brush ExteriorAnnularFill
        {
            get { return (Brush)GetValue(ExteriorAnnularFillProperty); }
            set { SetValue(ExteriorAnnularFillProperty, value); SetImageSourceBody(ref _ExteriorAnnularFillImageBody, value); }
        }

        #endregion
    }
}
