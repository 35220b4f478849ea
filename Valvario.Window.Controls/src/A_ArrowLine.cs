/*
 * Draws a WPF line with one arrowhead at its end point, using a control template that must supply
 * an A_Line, a Path and the PathFigure and PolyLineSegment that hold the arrowhead outline. The
 * coordinates X1, Y1, X2 and Y2 start as NaN. Once all four are numbers, each change to them
 * raises PointsChange with the start and end points, and a change to ArrowSize redraws the head
 * directly. OnApplyTemplate subscribes to the template's A_Line so that its PointsChange reaches
 * OnReArrlow, which builds the head from the last two points it receives. Editing goes through
 * Work, which acts on the A_Line's current work type; ShowWrok and HideWrok record IsShow and
 * forward to the A_Line once it exists.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Media;
using System.Windows.Input;
using System.ComponentModel;

namespace Valvario.Window.Controls
{
    /// <summary>
    /// 方向直线条
    /// </summary>
    [Design("方向直线条", "Valvario.Window.Controls.A_ArrowLine,Valvario.Window.Controls", "基本", 100d, 100d)]
    public class A_ArrowLine : BaseControl
    {
        /// <summary>
        /// Template parts looked up in OnApplyTemplate; all stay null until the template has been
        /// applied, so code that runs earlier has to tolerate null.
        /// </summary>
        public A_Line LineElement;
        Canvas ArrowLineElement;
        System.Windows.Shapes.Path Arrow;
        PathFigure StartArrowElement;
        PolyLineSegment ArrowElement;

        #region ☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆ 辅助面板  ☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆

        /// <summary>
        /// 辅助面板
        /// </summary>
        public static Canvas IcoShow
        {
            // Each read builds a new 30 by 30 canvas holding a new white diagonal arrow from (0,0)
            // to (30,30). The canvas is disabled, so the preview does not react to input.
            get
            {
                Canvas l_Canvas = new Canvas();
                l_Canvas.Width = 30;
                l_Canvas.Height = 30;
                A_ArrowLine l_Ellipse = new A_ArrowLine();
                l_Ellipse.ArrowFill = Brushes.White;
                l_Ellipse.ArrowSize = new Size(6, 12);
                l_Ellipse.Stroke = Brushes.White;
                l_Ellipse.StrokeThickness = 3;
                l_Ellipse.X1 = 0;
                l_Ellipse.Y1 = 0;
                l_Ellipse.X2 = 30;
                l_Ellipse.Y2 = 30;
                l_Canvas.Children.Add(l_Ellipse);
                l_Canvas.IsEnabled = false;
                return l_Canvas;
            }
        }

        #endregion //☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆ 辅助面板  ☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆

       

        #region   ☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆   固有属性（非依赖属性）   ☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆

        /// <summary>
        /// Cached string forms of ArrowFill and Stroke. They are refreshed by the CLR setters and
        /// filled lazily by the matching ImageBody getters while they are null.
        /// </summary>
        private string _ArrowFillImageBody = null;
        private string _StrokeImageBody = null;

        #endregion //☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆   固有属性（非依赖属性）   ☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆

        #region   ☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆   构造函数及初始化   ☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆

        static A_ArrowLine()
        {
            // Registers a separate RenderTransform property owned by this type rather than reusing
            // UIElement's. The RenderTransform override below reads and writes this one.
            RenderTransformProperty = DependencyProperty.Register("RenderTransform", typeof(Transform), typeof(A_ArrowLine), new System.Windows.PropertyMetadata(null));
            StrokeDashArrayProperty = DependencyProperty.Register("StrokeDashArray", typeof(DoubleCollection), typeof(A_ArrowLine), new PropertyMetadata(null));
            // X1, Y1, X2 and Y2 default to NaN, so PointChange and ArrowSizeChange stay silent
            // until all four have been given numeric values.
            Y1Property = DependencyProperty.Register("Y1", typeof(double), typeof(A_ArrowLine), new PropertyMetadata(double.NaN, new PropertyChangedCallback(PointChange)));
            Y2Property = DependencyProperty.Register("Y2", typeof(double), typeof(A_ArrowLine), new PropertyMetadata(double.NaN, new PropertyChangedCallback(PointChange)));
            X2Property = DependencyProperty.Register("X2", typeof(double), typeof(A_ArrowLine), new PropertyMetadata(double.NaN, new PropertyChangedCallback(PointChange)));
            X1Property = DependencyProperty.Register("X1", typeof(double), typeof(A_ArrowLine), new PropertyMetadata(double.NaN, new PropertyChangedCallback(PointChange)));
            // The default head size is (4,8). OnReArrlow uses Width as the half-width of the head
            // across the line and Height as its length along the line.
            ArrowSizeProperty = DependencyProperty.Register("ArrowSize", typeof(Size), typeof(A_ArrowLine), new PropertyMetadata(new Size(4, 8), new PropertyChangedCallback(ArrowSizeChange)));
            // StrokeThickness, ArrowFill and Stroke have no change callback, so changing them does
            // not by itself redraw the arrow.
            StrokeThicknessProperty = DependencyProperty.Register("StrokeThickness", typeof(double), typeof(A_ArrowLine), new PropertyMetadata(1.0));
            ArrowFillProperty = DependencyProperty.Register("ArrowFill", typeof(Brush), typeof(A_ArrowLine), new PropertyMetadata(Brushes.Black));
            StrokeProperty = DependencyProperty.Register("Stroke", typeof(Brush), typeof(A_ArrowLine), new PropertyMetadata(Brushes.Black));
            // Points the default style key at this type, so the theme style supplies the template
            // whose named parts OnApplyTemplate looks up.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(A_ArrowLine), new FrameworkPropertyMetadata(typeof(A_ArrowLine)));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The casts throw if a named part has another type. A missing part comes back as null,
            // and a missing LineElement makes the subscription below throw.
            StartArrowElement = (PathFigure)GetTemplateChild("StartArrowElement");
            ArrowElement = (PolyLineSegment)GetTemplateChild("ArrowElement");
            Arrow = (System.Windows.Shapes.Path)GetTemplateChild("Arrow");
            LineElement = (A_Line)GetTemplateChild("LineElement");
            ArrowLineElement = (Canvas)GetTemplateChild("ArrowLineElement");
            // The handler is attached before LineElement.OnPointChange is called, so any
            // notification raised by that call already reaches OnReArrlow.
            LineElement.PointsChange += new EventHandler(A_ArrowLine_PointsChange);
            LineElement.OnPointChange();
            // ShowWrok and HideWrok called before the template existed only set IsShow, so that
            // state is replayed onto the new LineElement here.
            if (IsShow == Visibility.Visible)
            {
                LineElement.ShowWrok();
            }
            else
            {
                LineElement.HideWrok();
            }
        }

        /// <summary>
        /// 变换
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public override Transform RenderTransform
        {
            get
            {
                // Uses this type's own RenderTransformProperty; a value set through
                // UIElement.RenderTransformProperty is not seen by this getter.
                return (Transform)GetValue(RenderTransformProperty);
            }
            set
            {
                SetValue(RenderTransformProperty, value);
            }
        }

        /// <summary>
        /// 变换中心点
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override Point RenderTransformOrigin
        {
            get
            {
                return (Point)GetValue(UIElement.RenderTransformOriginProperty);
            }
            set
            {
                SetValue(UIElement.RenderTransformOriginProperty, value);
            }
        }

        #endregion //☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆   构造函数及初始化   ☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆

        #region ☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆    控件方法    ☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆

        /// <summary>
        /// 显示工作面板
        /// </summary>
        public override void ShowWrok()
        {
            // IsShow is recorded even when LineElement is still null, so OnApplyTemplate can apply
            // it later.
            IsShow = Visibility.Visible;
            if (LineElement != null)
                LineElement.ShowWrok();
        }

        /// <summary>
        /// 显示工作面板
        /// </summary>
        public override void ShowWrok(WorkType workType)
        {
            IsShow = Visibility.Visible;
            if (LineElement != null)
                LineElement.ShowWrok(workType);
        }

        /// <summary>
        /// 隐藏工作面板
        /// </summary>
        public override void HideWrok()
        {
            IsShow = Visibility.Hidden;
            if (LineElement != null)
                LineElement.HideWrok();
        }

        /// <summary>
        /// 工作事件
        /// </summary>
        public override void Work(double x, double y, double nx, double ny)
        {
            // x, y is the previous pointer position and nx, ny the current one. Nothing happens
            // until the template has supplied LineElement.
            if (LineElement != null)
            {
                // A key counts as held when its state has the Down flag; None and Toggled alone
                // both mean released.
                KeyStates state = Keyboard.GetKeyStates(Key.LeftCtrl);
                KeyStates state1 = Keyboard.GetKeyStates(Key.LeftShift);
                switch (LineElement.GetWorkType())
                {
                    case WorkType.BeginWork:
                        X1 = nx;
                        Y1 = ny;
                        break;
                    case WorkType.EndWork:
                        // Ctrl takes precedence over Shift. With Ctrl held the end keeps X1, which
                        // gives a vertical line; with Shift held it keeps Y1, which gives a
                        // horizontal one. With neither key held the end follows the pointer.
                        if (state != KeyStates.None && state != KeyStates.Toggled)
                        {
                            X2 = X1;
                            Y2 = ny;
                        }
                        else if (state1 != KeyStates.None && state1 != KeyStates.Toggled)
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
                    // Both ends move by the pointer delta, keeping the line's shape. Moving from
                    // (10,10) to (15,12) adds 5 to X1 and X2 and 2 to Y1 and Y2.
                    case WorkType.MoveControl:
                        X1 += nx - x;
                        Y1 += ny - y;
                        X2 += nx - x;
                        Y2 += ny - y;
                        break;
                }
            }
        }

        /// <summary>
        /// 修正方法
        /// </summary>
        public override void CorrectionOffset(double left, double top)
        {
            // Shifts both end points by the same offset. Each assignment goes through PointChange,
            // so PointsChange can be raised once per coordinate.
            X1 += left;
            X2 += left;
            Y1 += top;
            Y2 += top;
        }

        /// <summary>
        /// 获取当前的尺寸
        /// </summary>
        public override Thickness GetThickness
        {
            get
            {
                // Packs the bounding box into a Thickness as left, top, width, height. For example
                // (10,50) to (40,20) gives Thickness(10, 20, 30, 30).
                return new Thickness(X1 >= X2 ? X2 : X1, Y1 >= Y2 ? Y2 : Y1, Math.Abs(X1 - X2), Math.Abs(Y1 - Y2));
            }
        }

        /// <summary>
        /// 判断是否完全在指定区域内
        /// </summary>
        public override bool CheckIsAppointArea(double left, double right, double top, double bottom)
        {
            // True only when the whole bounding box of the two end points lies inside the area;
            // the edges count as inside.
            if (Math.Min(X1, X2) >= left && Math.Min(Y1, Y2) >= top)
            {
                if (Math.Max(Y1, Y2) <= bottom && Math.Max(X1, X2) <= right)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion //☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆    控件方法    ☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆

        #region ☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆  依赖属性  ☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆

        /// <summary>
        /// Backing properties, all assigned in the static constructor.
        /// </summary>
        public static readonly DependencyProperty RenderTransformProperty;
        public static readonly DependencyProperty StrokeDashArrayProperty;
        public static readonly DependencyProperty Y1Property;
        public static readonly DependencyProperty Y2Property;
        public static readonly DependencyProperty X2Property;
        public static readonly DependencyProperty X1Property;
        public static readonly DependencyProperty ArrowSizeProperty;
        public static readonly DependencyProperty StrokeThicknessProperty;
        public static readonly DependencyProperty ArrowFillProperty;
        public static readonly DependencyProperty StrokeProperty;
        /// <summary>
        /// 虚线样式
        /// </summary>
        public DoubleCollection StrokeDashArray
        {
            get
            {
                return GetValue(StrokeDashArrayProperty) as DoubleCollection;
            }
            set
            {
                SetValue(StrokeDashArrayProperty, value);
            }
        }
        /// <summary>
        /// 起始点Y
        /// </summary>
        [TypeConverter(typeof(LengthConverter))]
        public double Y1
        {
            get
            {
                return (double)GetValue(Y1Property);
            }
            set
            {
                SetValue(Y1Property, value);
            }
        }
        /// <summary>
        /// 结束点Y
        /// </summary>
        [TypeConverter(typeof(LengthConverter))]
        public double Y2
        {
            get
            {
                return (double)GetValue(Y2Property);
            }
            set
            {
                SetValue(Y2Property, value);
            }
        }
        /// <summary>
        /// 结束点X
        /// </summary>
        [TypeConverter(typeof(LengthConverter))]
        public double X2
        {
            get
            {
                return (double)GetValue(X2Property);
            }
            set
            {
                SetValue(X2Property, value);
            }
        }
        /// <summary>
        /// 起始点X
        /// </summary>
        [TypeConverter(typeof(LengthConverter))]
        public double X1
        {
            get
            {
                return (double)GetValue(X1Property);
            }
            set
            {
                SetValue(X1Property, value);
            }
        }

        /// <summary>
        /// 箭头大小
        /// </summary>
        public Size ArrowSize
        {
            get
            {
                return (Size)GetValue(ArrowSizeProperty);
            }
            set
            {
                SetValue(ArrowSizeProperty, value);
            }
        }
        /// <summary>
        /// Redraws the head from X1, Y1 to X2, Y2 without raising PointsChange. It returns early
        /// while the template part Arrow is null or while any coordinate is still NaN.
        /// </summary>
        private static void ArrowSizeChange(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            A_ArrowLine l_ArrowLine = (A_ArrowLine)d;
            if (l_ArrowLine.Arrow == null) return;
            if (!double.IsNaN(l_ArrowLine.X1) && !double.IsNaN(l_ArrowLine.Y1) && !double.IsNaN(l_ArrowLine.Y2) && !double.IsNaN(l_ArrowLine.X2))
            {
                Point[] l_Point = new Point[2];
                l_Point[0].X = l_ArrowLine.X1;
                l_Point[0].Y = l_ArrowLine.Y1;
                l_Point[1].X = l_ArrowLine.X2;
                l_Point[1].Y = l_ArrowLine.Y2;
                PointsEventArgs l_PointsArgs = new PointsEventArgs();
                l_PointsArgs.points = l_Point;
                l_ArrowLine.OnReArrlow(l_PointsArgs);
            }
        }

        /// <summary>
        /// 点的位置改变
        /// </summary>
        public void OnPointChange()
        {
            // Raises PointsChange with the start and end points, but only when there is a
            // subscriber and all four coordinates are numbers.
            if (pointsChange != null)
            {
                if (!double.IsNaN(X1) && !double.IsNaN(Y1) && !double.IsNaN(Y2) && !double.IsNaN(X2))
                {
                    Point[] l_Point = new Point[2];
                    l_Point[0].X = X1;
                    l_Point[0].Y = Y1;
                    l_Point[1].X = X2;
                    l_Point[1].Y = Y2;
                    PointsEventArgs l_PointsArgs = new PointsEventArgs();
                    l_PointsArgs.points = l_Point;
                    pointsChange(this, l_PointsArgs);
                }
            }
        }

        /// <summary>
        /// Change callback shared by X1, Y1, X2 and Y2. It applies the same NaN guard as
        /// OnPointChange, so setting the coordinates one by one raises nothing until the fourth is
        /// set.
        /// </summary>
        private static void PointChange(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            A_ArrowLine l_ArrowLine = (A_ArrowLine)d;
            if (l_ArrowLine.pointsChange != null)
            {
                if (!double.IsNaN(l_ArrowLine.X1) && !double.IsNaN(l_ArrowLine.Y1) && !double.IsNaN(l_ArrowLine.Y2) && !double.IsNaN(l_ArrowLine.X2))
                {
                    Point[] l_Point = new Point[2];
                    l_Point[0].X = l_ArrowLine.X1;
                    l_Point[0].Y = l_ArrowLine.Y1;
                    l_Point[1].X = l_ArrowLine.X2;
                    l_Point[1].Y = l_ArrowLine.Y2;
                    PointsEventArgs l_PointsArgs = new PointsEventArgs();
                    l_PointsArgs.points = l_Point;
                    l_ArrowLine.pointsChange(l_ArrowLine, l_PointsArgs);
                }
            }
        }

        /// <summary>
        /// Forwards to OnPointChange, but only once LineElement exists.
        /// </summary>
        private static void ReSize(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            A_ArrowLine l_ArrowLine = (A_ArrowLine)d;
            if (l_ArrowLine.LineElement != null)
                l_ArrowLine.OnPointChange();
        }

        /// <summary>
        /// Builds the arrowhead at the last point p1, pointing away from the second to last point
        /// p2. The outline starts at one base corner, goes to the tip p1 and ends at the other base
        /// corner. The case depends on the slope k between the two points.
        /// </summary>
        private void OnReArrlow(EventArgs e)
        {
            Point[] points = ((PointsEventArgs)e).points;
            // With fewer than two points there is no direction, so the current head is left
            // unchanged.
            if (points.Length < 2)
                return;
            Point p2 = points[points.Length - 2];
            Point p1 = points[points.Length - 1];
            // k is infinite when the two points share X but differ in Y, which is the vertical
            // case handled first.
            double k = (p2.Y - p1.Y) / (p2.X - p1.X);
            Point p3, p4, p5, p6, p7, p8;
            double l, w;
            l = ArrowSize.Width;
            w = ArrowSize.Height;
            double x, y, ox, oy;
            // Vertical line: the base sits w away from the tip toward p2, and the corners lie l to
            // either side. With p1 at (5,20), p2 above it and size (4,8), the corners are (1,12)
            // and (9,12).
            if (double.IsInfinity(k))
            {
                if (p2.Y < p1.Y)
                {
                    p5 = new Point(-1 * l + p1.X, p1.Y - w);
                    p6 = new Point(l + p1.X, p1.Y - w);
                }
                else
                {
                    p5 = new Point(-1 * l + p1.X, p1.Y + w);
                    p6 = new Point(l + p1.X, p1.Y + w);
                }
                // The axis-aligned cases also copy StrokeThickness and Stroke onto Arrow; the
                // general case below does not.
                Arrow.StrokeThickness = StrokeThickness;
                Arrow.Stroke = Stroke;
                StartArrowElement.StartPoint = p5;
                ArrowElement.Points.Clear();
                ArrowElement.Points.Add(p1);
                ArrowElement.Points.Add(p6);
            }
            else if (Math.Round(k, 4) == 0)
            {
                // Treated as horizontal when k rounds to 0 at four decimals, so slopes under
                // 0.00005 in size count as flat. The base then sits w back along X, with the
                // corners l above and below.
                if (p2.X < p1.X)
                {
                    p5 = new Point(p1.X - w, -1 * l + p1.Y);
                    p6 = new Point(p1.X - w, l + p1.Y);
                }
                else
                {
                    p5 = new Point(p1.X + w, -1 * l + p1.Y);
                    p6 = new Point(p1.X + w, l + p1.Y);
                }
                // Unlike the vertical case, this branch writes to the outline only when
                // StartArrowElement is present.
                if (StartArrowElement != null)
                {
                    Arrow.StrokeThickness = StrokeThickness;
                    Arrow.Stroke = Stroke;
                    StartArrowElement.StartPoint = p5;
                    ArrowElement.Points.Clear();
                    ArrowElement.Points.Add(p1);
                    ArrowElement.Points.Add(p6);
                }
            }
            else
            {
                // x is the X offset of a step of length w along the line. p3 and p4 are the two
                // points at distance w from the tip, one on either side of it, rounded to four
                // decimals.
                x = w / Math.Sqrt(1 + k * k);
                y = p1.X + x;
                oy = k * (y - p1.X) + p1.Y;
                p3 = new Point(Math.Round(y, 4), Math.Round(oy, 4));
                y = p1.X - x;
                oy = k * (y - p1.X) + p1.Y;
                p4 = new Point(Math.Round(y, 4), Math.Round(oy, 4));
                // Switches to the perpendicular slope; x now gives the X offset of a step of
                // length l across the line.
                k = -1 / k;
                x = l / Math.Sqrt(1 + k * k);
                // ox and oy are the squared distances from p3 and p4 to p2. The nearer of the two
                // is on the shaft's side and becomes the centre of the head's base.
                ox = (p3.X - p2.X) * (p3.X - p2.X) + (p3.Y - p2.Y) * (p3.Y - p2.Y);
                oy = (p4.X - p2.X) * (p4.X - p2.X) + (p4.Y - p2.Y) * (p4.Y - p2.Y);
                // Example: p2 at (0,0), p1 at (30,40), size (4,8). Then k is 4/3, x is 4.8, p3 is
                // (34.8,46.4) and p4 is (25.2,33.6). p4 is nearer to p2, so the else branch runs:
                // the perpendicular x is 3.2 and the corners are (28.4,31.2) and (22,36).
                if (ox < oy)
                {
                    // p3 is the base centre here; p5 and p6 are the corners l away from it on the
                    // perpendicular.
                    y = p3.X + x;
                    oy = k * (y - p3.X) + p3.Y;
                    p5 = new Point(Math.Round(y, 4), Math.Round(oy, 4));
                    y = p3.X - x;
                    oy = k * (y - p3.X) + p3.Y;
                    p6 = new Point(Math.Round(y, 4), Math.Round(oy, 4));
                    if (StartArrowElement != null)
                    {
                        StartArrowElement.StartPoint = p5;
                        ArrowElement.Points.Clear();
                        ArrowElement.Points.Add(p1);
                        ArrowElement.Points.Add(p6);
                    }
                }
                else
                {
                    // p4 is the base centre here; p7 and p8 are the corners l away from it on the
                    // perpendicular.
                    y = p4.X + x;
                    oy = k * (y - p4.X) + p4.Y;
                    p7 = new Point(Math.Round(y, 4), Math.Round(oy, 4));
                    y = p4.X - x;
                    oy = k * (y - p4.X) + p4.Y;
                    p8 = new Point(Math.Round(y, 4), Math.Round(oy, 4));
                    if (StartArrowElement != null)
                    {
                        StartArrowElement.StartPoint = p7;
                        ArrowElement.Points.Clear();
                        ArrowElement.Points.Add(p1);
                        ArrowElement.Points.Add(p8);
                    }
                }
            }
        }

        /// <summary>
        /// Handler for the template A_Line's PointsChange. It relies on that event passing a
        /// PointsEventArgs, since OnReArrlow casts its argument to that type.
        /// </summary>
        private void A_ArrowLine_PointsChange(object sender, EventArgs e)
        {
            OnReArrlow(e);
        }

        /// <summary>
        /// Returns the first transform whose runtime type equals Transtype exactly, so subclasses
        /// do not match. It returns null when none matches.
        /// </summary>
        protected Transform GetTransTypeValue(Type Transtype, TransformCollection collenction)
        {
            foreach (Transform item in collenction)
            {
                if (item.GetType() == Transtype)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// 边线宽度
        /// </summary> 
        [TypeConverter(typeof(LengthConverter))]
        public double StrokeThickness
        {
            get
            {
                return (double)GetValue(StrokeThicknessProperty);
            }
            set
            {
                SetValue(StrokeThicknessProperty, value);
            }
        }

        /// <summary>
        /// 箭头填充颜色
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Brush ArrowFill
        {
            get
            {
                return (Brush)GetValue(ArrowFillProperty);
            }
            set
            {
                SetValue(ArrowFillProperty, value);
                // Only this CLR setter refreshes the cached string; a value set through SetValue
                // or a binding leaves _ArrowFillImageBody as it was.
                SetImageSourceBody(ref _ArrowFillImageBody, value);
            }
        }

        private Brush BorderBrush
        {
            get;
            set;
        }

        private Brush Foreground
        {
            get;
            set;
        }

        private Brush Background
        {
            get;
            set;
        }

        /// <summary>
        /// 布局属性面板值body
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ForegroundImageBody { get; set; }
        /// <summary>
        /// 布局属性面板值body
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string BackgroundImageBody { get; set; }
        /// <summary>
        /// 布局属性面板值body
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string BorderImageBody { get; set; }

        /// <summary>
        /// 边线颜色
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Brush Stroke
        {
            get
            {
                return (Brush)GetValue(StrokeProperty);
            }
            set
            {
                SetValue(StrokeProperty, value);
                // As with ArrowFill, only this setter refreshes _StrokeImageBody.
                SetImageSourceBody(ref _StrokeImageBody, value);
            }
        }

        /// <summary>
        /// 箭头填充颜色
        /// </summary>
        public string ArrowFillImageBody
        {
            get
            {
                // Filled from the current ArrowFill on first read, and again on any later read
                // while the cache is null.
                if (_ArrowFillImageBody == null)
                {
                    SetImageSourceBody(ref _ArrowFillImageBody, ArrowFill);
                }
                return _ArrowFillImageBody;
            }
            set
            {
                // Stores the string and also passes it to SetImageBody together with
                // ArrowFillProperty.
                _ArrowFillImageBody = value;
                SetImageBody(this, ArrowFillProperty, value);
            }
        }

        /// <summary>
        /// 边线颜色
        /// </summary>
        public string StrokeImageBody
        {
            get
            {
                // Filled from the current Stroke on first read, and again on any later read while
                // the cache is null.
                if (_StrokeImageBody == null)
                {
                    SetImageSourceBody(ref _StrokeImageBody, Stroke);
                }
                return _StrokeImageBody;
            }
            set
            {
                // Stores the string and also passes it to SetImageBody together with
                // StrokeProperty.
                _StrokeImageBody = value;
                SetImageBody(this, StrokeProperty, value);
            }
        }

        #region 自定义事件
        /// <summary>
        /// Subscriber list behind PointsChange; PointChange and OnPointChange read it directly and
        /// raise nothing while it is null.
        /// </summary>
        EventHandler pointsChange;
        public event EventHandler PointsChange
        {
            // Adding combines the new handler into the field and removing takes it out, so a
            // handler added twice is called twice.
            add { pointsChange = (EventHandler)Delegate.Combine(pointsChange, value); }
            remove { pointsChange = (EventHandler)Delegate.Remove(pointsChange, value); }
        }
        #endregion   //自定义事件
        #endregion //☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆  依赖属性  ☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆☆
    }
}
