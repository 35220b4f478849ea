/*
 * Implements a straight line placed in a designer, whose two endpoints are the dependency
 * properties X1, Y1, X2 and Y2, all starting as NaN. Mouse presses on the templated line or on the
 * two 8×8 handle rectangles built by InitWorkControl choose a workType. Calls to Work then move
 * the start, the end or the whole line from the given coordinates. Every endpoint change runs
 * PointChange, which recenters the handles through RendWork and raises PointsChange once all four
 * coordinates are numbers. OnApplyTemplate must run before presses on the line itself are handled,
 * and InitWorkControl must run before the handles appear in workControl.
 */
using System;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows;
using System.Windows.Shapes;
using System.ComponentModel;
using Valvario.Window;
using System.Windows.Controls;

namespace Valvario.Window.Controls
{
    /// <summary>
    /// 直线
    /// </summary>
    [DesignAttribute("直线", "Valvario.Window.Controls.A_Line,Valvario.Window.Controls", "基本", 100, 100)]
    public class A_Line : BaseControl
    {
        #region 控件名称

        /// <summary>
        /// Hides the inherited RenderTransformProperty with one registered on A_Line, so the
        /// overriding RenderTransform property below reads and writes this separate slot, whose
        /// default is null.
        /// </summary>
        new public static readonly DependencyProperty RenderTransformProperty =
                DependencyProperty.Register("RenderTransform", typeof(Transform), typeof(A_Line),
                new PropertyMetadata(null));

        public static readonly DependencyProperty StrokeDashArrayProperty =
                DependencyProperty.Register("StrokeDashArray", typeof(DoubleCollection), typeof(A_Line),
                new PropertyMetadata(null));

        /// <summary>
        /// The four coordinates default to NaN, which marks a line not yet placed; PointChange
        /// holds back the PointsChange event until none of them is NaN.
        /// </summary>
        public static readonly DependencyProperty Y1Property =
            DependencyProperty.Register("Y1", typeof(double), typeof(A_Line),
            new PropertyMetadata(Double.NaN, new PropertyChangedCallback(PointChange)));

        public static readonly DependencyProperty Y2Property =
            DependencyProperty.Register("Y2", typeof(double), typeof(A_Line),
            new PropertyMetadata(Double.NaN, new PropertyChangedCallback(PointChange)));

        public static readonly DependencyProperty X2Property =
            DependencyProperty.Register("X2", typeof(double), typeof(A_Line),
            new PropertyMetadata(Double.NaN, new PropertyChangedCallback(PointChange)));

        public static readonly DependencyProperty X1Property =
            DependencyProperty.Register("X1", typeof(double), typeof(A_Line),
            new PropertyMetadata(Double.NaN, new PropertyChangedCallback(PointChange)));

        public static readonly DependencyProperty StrokeThicknessProperty =
            DependencyProperty.Register("StrokeThickness", typeof(double), typeof(A_Line),
            new PropertyMetadata(1D));

        /// <summary>
        /// The default brush is created once in the metadata, so every A_Line whose Stroke is never
        /// set shares this single instance.
        /// </summary>
        public static readonly DependencyProperty StrokeProperty =
            DependencyProperty.Register("Stroke", typeof(Brush), typeof(A_Line),
            new PropertyMetadata(new SolidColorBrush(Colors.Black)));

        static A_Line()
        {
            // Points default style lookup at A_Line, so the theme style for this type supplies the
            // template that OnApplyTemplate searches.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(A_Line), new FrameworkPropertyMetadata(typeof(A_Line)));
        }

        public A_Line()
        {
            // A new line starts in EndWork, so coordinates passed to Work drag the end point until
            // a mouse-up sets None.
            workType = WorkType.EndWork;
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Requires a Line named WorkTarget in the template; any other element type makes this
            // cast throw.
            LineElement = (Line)GetTemplateChild("WorkTarget");

            // Pressing on the drawn line itself selects moving the whole line, and releasing
            // clears the mode.
            LineElement.MouseLeftButtonDown += new MouseButtonEventHandler(LineElement_MouseLeftButtonDown);
            LineElement.MouseLeftButtonUp += new MouseButtonEventHandler(LineElement_MouseLeftButtonUp);
        }

        void LineElement_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            workType = WorkType.None;
        }

        void LineElement_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            workType = WorkType.MoveControl;
        }

        /// <summary>
        /// 图标显示
        /// </summary>
        public static Line IcoShow
        {
            get
            {
                // Builds a fresh, disabled 20×20 diagonal Line on every read, so each caller gets
                // its own element and it does not react to input.
                return new Line()
                {
                    X1 = 0,
                    Y1 = 0,
                    X2 = 20,
                    Y2 = 20,
                    Stroke = (Brush)(Brushes.White),
                    IsEnabled = false
                };
            }
        }

        public override void InitWorkControl()
        {
            // The handles are 8×8, which is why RendWork offsets each by 4 to center it on its
            // endpoint.
            StatrPoint.Width = 8;
            StatrPoint.Height = 8;
            StatrPoint.StrokeThickness = 1;
            StatrPoint.Fill = (Brush)new SolidColorBrush(Colors.Blue);
            StatrPoint.Stroke = (Brush)new SolidColorBrush(Colors.Black);
            StatrPoint.Opacity = 0.5;

            // Both handles sit at the canvas origin until RendWork places them from the
            // coordinates.
            StatrPoint.SetValue(Canvas.TopProperty, (double)0);
            StatrPoint.SetValue(Canvas.LeftProperty, (double)0);
            StatrPoint.Cursor = Cursors.SizeAll;

            // Pressing the start handle selects BeginWork and pressing the end handle selects
            // EndWork; releasing either one returns to None.
            StatrPoint.MouseLeftButtonDown += new MouseButtonEventHandler(StatrPoint_MouseLeftButtonDown);
            StatrPoint.MouseLeftButtonUp += new MouseButtonEventHandler(StatrPoint_MouseLeftButtonUp);

            EndPoint.Width = 8;
            EndPoint.Height = 8;
            EndPoint.StrokeThickness = 1;
            EndPoint.Fill = (Brush)new SolidColorBrush(Colors.Blue);
            EndPoint.Stroke = (Brush)new SolidColorBrush(Colors.Black);
            EndPoint.Opacity = 0.5;

            EndPoint.SetValue(Canvas.TopProperty, (double)0);
            EndPoint.SetValue(Canvas.LeftProperty, (double)0);
            EndPoint.Cursor = Cursors.SizeAll;

            EndPoint.MouseLeftButtonDown += new MouseButtonEventHandler(EndPoint_MouseLeftButtonDown);
            EndPoint.MouseLeftButtonUp += new MouseButtonEventHandler(EndPoint_MouseLeftButtonUp);

            this.workControl.Children.Add(StatrPoint);
            this.workControl.Children.Add(EndPoint);

        }

        void EndPoint_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            workType = WorkType.None;
        }

        void EndPoint_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            workType = WorkType.EndWork;
        }

        void StatrPoint_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            workType = WorkType.None;
        }

        void StatrPoint_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            workType = WorkType.BeginWork;

        }

        /// <summary>
        /// Handle rectangles for the start and end points, created with the control and configured
        /// by InitWorkControl.
        /// </summary>
        private Rectangle StatrPoint = new Rectangle();
        private Rectangle EndPoint = new Rectangle();

        /// <summary>
        /// 控件呈现对象
        /// </summary>
        private Line LineElement = null;

        public override void Work(double x, double y, double nx, double ny)
        {
            // Only the left Ctrl and Shift keys are read; a key counts as held when its state is
            // neither None nor just Toggled, that is, when the Down flag is set.
            KeyStates ctrl = Keyboard.GetKeyStates(Key.LeftCtrl);
            KeyStates shift = Keyboard.GetKeyStates(Key.LeftShift);
            // The MoveControl case shifts by nx - x and ny - y, so x, y is the reference position
            // and nx, ny the new one; the other cases use only nx, ny.
            switch (workType)
            {
                case WorkType.BeginWork:
                    X1 = nx;
                    Y1 = ny;
                    break;
                case WorkType.EndWork:
                    // Ctrl takes precedence over Shift: Ctrl copies X1 so the line is vertical,
                    // and Shift copies Y1 so it is horizontal. With start (10, 10) and new
                    // position (40, 25), Ctrl gives end (10, 25), Shift gives (40, 10), and
                    // neither key gives (40, 25).
                    if (ctrl != KeyStates.None && ctrl != KeyStates.Toggled)
                    {
                        X2 = X1;
                        Y2 = ny;
                    }
                    else if (shift != KeyStates.None && shift != KeyStates.Toggled)
                    {
                        X2 = nx;
                        Y2 = Y1;
                    }
                    else
                    {
                        X2 = nx;
                        Y2 = ny;
                    }
                    break;
                case WorkType.MoveControl:
                    // Both endpoints move by the same delta; for example, x = 100 and nx = 105 add
                    // 5 to both X1 and X2. Each of the four assignments fires PointChange
                    // separately.
                    X1 += nx - x;
                    Y1 += ny - y;
                    X2 += nx - x;
                    Y2 += ny - y;
                    break;
            }

        }

        public override bool CheckIsAppointArea(double left, double right, double top, double bottom)
        {
            // The box around both ends is tested, whichever way the line was drawn. Comparisons
            // with NaN are false, so an unplaced line never counts as inside.
            if (Math.Min(X1, X2) >= left && Math.Min(Y1, Y2) >= top)
            {
                if (Math.Max(Y1, Y2) <= bottom && Math.Max(X1, X2) <= right)
                {
                    return true;
                }
            }
            return false;
        }

        public override void RendWork()
        {
            // Subtracting half the 8-pixel handle size centers each handle on its endpoint; for
            // example, X1 = 50 puts the start handle's left edge at 46.
            StatrPoint.SetValue(Canvas.TopProperty, Y1 - 4);
            StatrPoint.SetValue(Canvas.LeftProperty, X1 - 4);

            EndPoint.SetValue(Canvas.LeftProperty, X2 - 4);
            EndPoint.SetValue(Canvas.TopProperty, Y2 - 4);
        }

        public override Thickness GetThickness
        {
            get
            {
                // Left and Top take the smaller coordinates, while the third and fourth slots
                // carry the width and height rather than right and bottom edges. X1 = 50, X2 = 10,
                // Y1 = 5, Y2 = 30 gives (10, 5, 40, 25).
                return new Thickness(X1 >= X2 ? X2 : X1, Y1 >= Y2 ? Y2 : Y1, Math.Abs(X1 - X2), Math.Abs(Y1 - Y2));
            }
        }

        /// <summary>
        /// 拖动偏移量
        /// </summary>
        /// <param name="left">横偏移</param>
        /// <param name="top">纵偏移</param>
        public override void CorrectionOffset(double left, double top)
        {
            // Shifts both endpoints by the same offset; a NaN coordinate stays NaN. Each
            // assignment raises PointChange on its own.
            X1 += left;
            X2 += left;
            Y1 += top;
            Y2 += top;
        }

        #endregion

        #region 属性
        /// <summary>
        /// Backed by the RenderTransformProperty registered on A_Line above rather than the
        /// inherited one.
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
            // Unlike RenderTransform, this property uses the inherited dependency property.
            get { return (Point)GetValue(RenderTransformOriginProperty); }
            set { SetValue(RenderTransformOriginProperty, value); }
        }

        public DoubleCollection StrokeDashArray
        {
            get { return (DoubleCollection)GetValue(StrokeDashArrayProperty); }
            set { SetValue(StrokeDashArrayProperty, value); }
        }

        /// <summary>
        /// 线段的启点Y
        /// </summary>
        [TypeConverter(typeof(LengthConverter))]
        public double Y1
        {
            get { return (double)GetValue(Y1Property); }
            set { SetValue(Y1Property, value); }
        }

        /// <summary>
        /// 线段的终点Y
        /// </summary>
        [TypeConverter(typeof(LengthConverter))]
        public double Y2
        {
            get { return (double)GetValue(Y2Property); }
            set { SetValue(Y2Property, value); }
        }


        /// <summary>
        /// 线段的终点X
        /// </summary>
        [TypeConverter(typeof(LengthConverter))]
        public double X2
        {
            get { return (double)GetValue(X2Property); }
            set { SetValue(X2Property, value); }
        }

        /// <summary>
        /// 线段的启点X
        /// </summary>
        [TypeConverter(typeof(LengthConverter))]
        public double X1
        {
            get { return (double)GetValue(X1Property); }
            set { SetValue(X1Property, value); }
        }

        /// <summary>
        /// Plain fields with no dependency property behind them. The three brushes are exposed only
        /// through private properties, and the ImageBody strings are just stored and returned and
        /// are hidden from designer serialization.
        /// </summary>
        private Brush _BorderBrush;
        private Brush _Foreground;
        private Brush _Background;
        private string _BorderImageBody;
        private string _ForegroundImageBody;
        private string _BackgroundImageBody;

        private Brush BorderBrush
        {
            get
            {
                return _BorderBrush;
            }
            set
            {
                _BorderBrush = value;
            }
        }

        private Brush Foreground
        {
            get
            {
                return _Foreground;
            }
            set
            {
                _Foreground = value;
            }
        }

        private Brush Background
        {
            get
            {
                return _Background;
            }
            set
            {
                _Background = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string BorderImageBody
        {
            get
            {
                return _BorderImageBody;
            }
            set
            {
                _BorderImageBody = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ForegroundImageBody
        {
            get
            {
                return _ForegroundImageBody;
            }
            set
            {
                _ForegroundImageBody = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string BackgroundImageBody
        {
            get
            {
                return _BackgroundImageBody;
            }
            set
            {
                _BackgroundImageBody = value;
            }
        }

        /// <summary>
        /// 线的粗细
        /// </summary>
        [TypeConverter(typeof(LengthConverter))]
        public double StrokeThickness
        {
            get { return (double)GetValue(StrokeThicknessProperty); }
            set { SetValue(StrokeThicknessProperty, value); }
        }

        /// <summary>
        /// 颜色(笔刷)
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Brush Stroke
        {
            get { return (Brush)GetValue(StrokeProperty); }
            set
            {
                // Setting Stroke through this CLR setter also refreshes the cached
                // _StrokeImageBody from the new brush; values written straight to StrokeProperty,
                // such as by a style or binding, skip this step.
                SetValue(StrokeProperty, value);
                SetImageSourceBody(ref  _StrokeImageBody, value);
            }
        }

        private string _StrokeImageBody = null;

        public string StrokeImageBody
        {
            get
            {
                // When nothing has been cached yet, the string is filled lazily from the current
                // Stroke.
                if (_StrokeImageBody == null)
                {
                    SetImageSourceBody(ref _StrokeImageBody, this.Stroke);
                }
                return _StrokeImageBody;
            }
            set
            {
                // The string is stored first and then applied through StrokeProperty rather than
                // the Stroke setter, so the setter's cache refresh does not overwrite it.
                _StrokeImageBody = value;
                SetImageBody(this, StrokeProperty, value);
            }
        }

        #endregion

        #region 事件

        private static void PointChange(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            A_Line line = (A_Line)d;
            // Handles are repositioned on every single coordinate change, even while other
            // coordinates are still NaN.
            line.RendWork();

            if (line.PointsChange != null)
            {
                // The event is raised only once all four coordinates are numbers, and it passes
                // the start and then the end point as a two-element array.
                if (!Double.IsNaN(line.X1) && !Double.IsNaN(line.Y1)
                    && !Double.IsNaN(line.Y2) && !Double.IsNaN(line.X2))
                {
                    Point[] pts = new Point[]{
                        new Point(){
                            X=line.X1,
                            Y=line.Y1
                        },
                        new Point(){
                            X=line.X2,
                            Y=line.Y2
                        }
                    };
                    PointsEventArgs pea = new PointsEventArgs();
                    pea.points = pts;
                    // PointsChange is declared as EventHandler, so handlers receive
                    // PointsEventArgs typed as EventArgs and must cast it to read points.
                    line.PointsChange(line, pea);
                }
            }
        }

        /// <summary>
        /// 属性改变激发点的改变
        /// </summary>
        public void OnPointChange()
        {
            // Raises the same event as PointChange with the current endpoints but does not
            // reposition the handles, so a notification can be sent without changing a coordinate.
            if (PointsChange != null)
            {
                if (!Double.IsNaN(this.X1) && !Double.IsNaN(this.Y1)
                    && !Double.IsNaN(this.Y2) && !Double.IsNaN(this.X2))
                {
                    Point[] pts = new Point[]{
                        new Point(){
                            X=this.X1,
                            Y=this.Y1
                        },
                        new Point(){
                            X=this.X2,
                            Y=this.Y2
                        }
                    };
                    PointsEventArgs pea = new PointsEventArgs();
                    pea.points = pts;
                    PointsChange(this, pea);
                }
            }
        }

        /// <summary>
        /// 点集合改变事件
        /// </summary>
        public event EventHandler PointsChange;

        #endregion
    }
}
