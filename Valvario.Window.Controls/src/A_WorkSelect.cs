using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Valvario.Window.Controls
{
    /// <summary>
    /// 选择框：放在目标控件之后的同一面板中，与目标同位置同大小，选中时显示虚线框与手柄，
    /// 按手柄设定的工作方式对目标做移动、缩放、旋转等操作（没有自带工作面板的控件使用）。
    /// 保存设计时它会被剔除，故不写入 XAML 的内容。
    /// </summary>
    public class A_WorkSelect : FrameworkElement
    {
        public static readonly DependencyProperty BorderThicknessProperty =
            DependencyProperty.Register("BorderThickness", typeof(Thickness), typeof(A_WorkSelect), new PropertyMetadata(new Thickness()));

        /// <summary>
        /// 工作面板：边框、选择框与手柄，随目标的变换一起变换。
        /// </summary>
        public readonly Grid workControl = new Grid();
        private Rectangle selectFrame = new Rectangle();
        private Canvas handlePanel = new Canvas();
        private Rectangle[] handles;
        private FrameworkElement target;
        private bool isShowBorder;

        public A_WorkSelect()
        {
            HorizontalAlignment = HorizontalAlignment.Left;
            VerticalAlignment = VerticalAlignment.Top;
            Visibility = Visibility.Collapsed;
            // A transparent rather than null background makes empty parts of the panel
            // hit-testable, so a press there reaches OnMouseLeftButtonDown and starts a move.
            workControl.Background = Brushes.Transparent;
            Border border = new Border();
            border.BorderBrush = Brushes.Gray;
            border.SetBinding(Border.BorderThicknessProperty, new Binding("BorderThickness") { Source = this });
            selectFrame.Stroke = Brushes.Blue;
            selectFrame.StrokeDashArray = new DoubleCollection(new double[] { 4, 2 });
            // The dashed frame lets presses through to the panel below it.
            selectFrame.IsHitTestVisible = false;
            workControl.Children.Add(border);
            workControl.Children.Add(selectFrame);
            workControl.Children.Add(handlePanel);
            // There is no WorkType.None entry here because selectFrame already draws the dashed
            // outline.
            WorkType[] types = { WorkType.ChangeWidth, WorkType.ChangeMarginY, WorkType.ChangeWidthX,
                                   WorkType.ChangeSize_W_H, WorkType.RotateX, WorkType.ChangeRenderTransformOrigin };
            handles = CreateHandles(handlePanel, types, OnHandleDown);
            // workControl is the only visual child, and VisualChildrenCount and GetVisualChild
            // below must agree with this.
            AddVisualChild(workControl);
            SizeChanged += delegate { RendWork(); };
        }

        public A_WorkSelect(UIElement target, bool isShow)
            : this()
        {
            // A target that is not a FrameworkElement throws InvalidCastException here.
            WorkTarget = (FrameworkElement)target;
            if (isShow) ShowWrok();
        }

        #region 属性
        /// <summary>
        /// 目标控件；位置、大小、变换都跟随它。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FrameworkElement WorkTarget
        {
            get { return target; }
            set
            {
                target = value;
                if (target == null) return;
                SetBinding(MarginProperty, new Binding("Margin") { Source = target });
                // Size follows the target's rendered size, so an auto-sized target (Width NaN) is
                // still covered.
                SetBinding(WidthProperty, new Binding("ActualWidth") { Source = target });
                SetBinding(HeightProperty, new Binding("ActualHeight") { Source = target });
                // Transform and origin are bound on workControl, so frame and handles turn and
                // skew with the target about the same relative origin.
                workControl.SetBinding(RenderTransformProperty, new Binding("RenderTransform") { Source = target });
                workControl.SetBinding(RenderTransformOriginProperty, new Binding("RenderTransformOrigin") { Source = target });
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WorkType workType { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double StartRotateAngle { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Thickness BorderThickness
        {
            get { return (Thickness)GetValue(BorderThicknessProperty); }
            set { SetValue(BorderThicknessProperty, value); }
        }

        /// <summary>
        /// 未选中时是否仍显示边框（组合的边框）。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsShowBorder
        {
            get { return isShowBorder; }
            set
            {
                isShowBorder = value;
                // While the handles are shown the element must stay visible, so the flag decides
                // visibility only when not selected.
                if (handlePanel.Visibility != Visibility.Visible)
                    Visibility = value ? Visibility.Visible : Visibility.Collapsed;
            }
        }
        #endregion

        #region 工作
        public void ShowWrok()
        {
            Visibility = Visibility.Visible;
            selectFrame.Visibility = Visibility.Visible;
            handlePanel.Visibility = Visibility.Visible;
            RendWork();
        }

        public void ShowWrok(WorkType workType)
        {
            this.workType = workType;
            ShowWrok();
        }

        public void HideWrok()
        {
            selectFrame.Visibility = Visibility.Collapsed;
            handlePanel.Visibility = Visibility.Collapsed;
            // The handles go, but the element stays when the border is to remain visible.
            Visibility = isShowBorder ? Visibility.Visible : Visibility.Collapsed;
        }

        public void Work(double x, double y, double nx, double ny)
        {
            if (target == null) return;
            // Only rotation needs the group. Creating it may replace the target's RenderTransform,
            // which workControl follows through its binding.
            WorkElement(target, workType, x, y, nx, ny, workType == WorkType.RotateX ? GetTransformGroup() : null);
            RendWork();
        }

        private void RendWork()
        {
            if (target != null)
                PlaceHandles(handles, ActualWidth, ActualHeight, target.RenderTransformOrigin);
        }

        private void OnHandleDown(WorkType type)
        {
            // Shift on the corner handle switches to the proportional resize.
            if (type == WorkType.ChangeSize_W_H && (Keyboard.Modifiers & ModifierKeys.Shift) != 0)
                type = WorkType.B_ChangeSize;
            // The angle is taken before the drag changes it, so the start value of the rotation is
            // kept.
            if (type == WorkType.RotateX && target != null)
                StartRotateAngle = GetAngle(target.RenderTransform);
            workType = type;
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            // Handle presses are marked handled, so only a press elsewhere on the panel becomes a
            // move, and a handle's work type is not overwritten.
            if (!e.Handled) workType = WorkType.MoveTo;
        }

        private TransformGroup GetTransformGroup()
        {
            TransformGroup group = target.RenderTransform as TransformGroup;
            if (group == null)
            {
                group = new TransformGroup();
                // An existing single transform is kept as the first child so its effect survives;
                // an identity transform adds nothing and is left out.
                if (target.RenderTransform != null && target.RenderTransform != Transform.Identity)
                    group.Children.Add(target.RenderTransform);
                target.RenderTransform = group;
            }
            return group;
        }

        public void SkewTransformX(double angle)
        {
            if (target != null) Skew(GetTransformGroup(), angle, 0);
        }

        public void SkewTransformY(double angle)
        {
            if (target != null) Skew(GetTransformGroup(), 0, angle);
        }

        public void TransformReverseX()
        {
            if (target == null) return;
            // Mirroring about (0,0) would throw the element across its top-left corner, whereas
            // with the origin at the centre it flips in place.
            if (target.RenderTransformOrigin == new Point()) target.RenderTransformOrigin = new Point(0.5, 0.5);
            Reverse(GetTransformGroup(), true);
        }

        public void TransformReverseY()
        {
            if (target == null) return;
            if (target.RenderTransformOrigin == new Point()) target.RenderTransformOrigin = new Point(0.5, 0.5);
            Reverse(GetTransformGroup(), false);
        }
        #endregion

        #region 可视子元素
        protected override int VisualChildrenCount
        {
            get { return 1; }
        }

        protected override Visual GetVisualChild(int index)
        {
            return workControl;
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            workControl.Measure(availableSize);
            // The desired size is zero because the element's size comes from the Width and Height
            // bound to the target.
            return new Size();
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            workControl.Arrange(new Rect(finalSize));
            return finalSize;
        }
        #endregion

        #region 共用的手柄与操作（BaseControl 也使用）
        /// <summary>
        /// 在 panel 上为每种工作方式建一个手柄，按下时回调该方式。WorkType.None 为不可点的边框。
        /// </summary>
        internal static Rectangle[] CreateHandles(Panel panel, WorkType[] types, Action<WorkType> down)
        {
            Rectangle[] result = new Rectangle[types.Length];
            for (int i = 0; i < types.Length; i++)
            {
                WorkType type = types[i];
                Rectangle r = new Rectangle();
                r.Tag = type;
                // None is a non-clickable dashed frame, sized later in PlaceHandles.
                if (type == WorkType.None)
                {
                    r.Stroke = Brushes.Blue;
                    r.StrokeDashArray = new DoubleCollection(new double[] { 4, 2 });
                    r.IsHitTestVisible = false;
                }
                else
                {
                    // Handles are 8×8; PlaceHandles subtracts 4 to centre them on their points.
                    r.Width = 8;
                    r.Height = 8;
                    r.Stroke = Brushes.Black;
                    r.Fill = type == WorkType.RotateX || type == WorkType.ChangeRenderTransformOrigin ? Brushes.Yellow : Brushes.White;
                    r.Cursor = type == WorkType.ChangeWidth || type == WorkType.ChangeWidthX ? Cursors.SizeWE
                        : type == WorkType.ChangeMarginY ? Cursors.SizeNS
                        : type == WorkType.ChangeSize_W_H ? Cursors.SizeNWSE : Cursors.Hand;
                    // type is declared inside the loop, so each handler captures its own value.
                    r.MouseLeftButtonDown += delegate(object sender, MouseButtonEventArgs e)
                    {
                        down(type);
                        // Marking the press handled keeps the owner's own press handling from
                        // switching to a move.
                        e.Handled = true;
                    };
                }
                panel.Children.Add(r);
                result[i] = r;
            }
            return result;
        }

        /// <summary>
        /// 按宽高与旋转中心摆放手柄（手柄中心落在对应点上）。
        /// </summary>
        internal static void PlaceHandles(Rectangle[] handles, double w, double h, Point origin)
        {
            foreach (Rectangle r in handles)
            {
                Point p;
                switch ((WorkType)r.Tag)
                {
                    case WorkType.None:
                        // The frame covers the whole area from (0,0), and continue skips the
                        // centring offset below.
                        r.Width = w;
                        r.Height = h;
                        Canvas.SetLeft(r, 0);
                        Canvas.SetTop(r, 0);
                        continue;
                    case WorkType.ChangeWidth: p = new Point(0, h / 2); break;
                    case WorkType.ChangeMarginY: p = new Point(w / 2, 0); break;
                    case WorkType.ChangeWidthX: p = new Point(w, h / 2); break;
                    case WorkType.ChangeSize_W_H: p = new Point(w, h); break;
                    // The rotation handle sits 20 above the middle of the top edge.
                    case WorkType.RotateX: p = new Point(w / 2, -20); break;
                    // The origin handle sits at the relative origin: (0.5, 0.5) on 100×40 gives
                    // (50, 20), drawn at Left 46, Top 16.
                    default: p = new Point(origin.X * w, origin.Y * h); break;
                }
                Canvas.SetLeft(r, p.X - 4);
                Canvas.SetTop(r, p.Y - 4);
            }
        }

        /// <summary>
        /// 以鼠标从 (x,y) 到 (nx,ny) 的位移对 target 做 type 所指的操作；坐标为 target 所在面板的坐标。
        /// group 为旋转（RotateX）所用的变换组，其它操作可为 null。
        /// </summary>
        internal static void WorkElement(FrameworkElement target, WorkType type, double x, double y, double nx, double ny, TransformGroup group)
        {
            double dx = nx - x, dy = ny - y;
            // An auto size (NaN) falls back to the rendered size.
            double w = double.IsNaN(target.Width) ? target.ActualWidth : target.Width;
            double h = double.IsNaN(target.Height) ? target.ActualHeight : target.Height;
            Thickness m = target.Margin;
            switch (type)
            {
                case WorkType.MoveTo:
                    // Right and Bottom are reset to 0, so position is kept only in Left and Top.
                    target.Margin = new Thickness(m.Left + dx, m.Top + dy, 0, 0);
                    break;
                case WorkType.ChangeWidth:
                    // Dragging the left edge moves Left by dx and shrinks the width by the same
                    // amount: w 100 with dx 30 gives width 70. A result under 1 drops the step and
                    // leaves the margin untouched.
                    if (w - dx < 1) return;
                    target.Margin = new Thickness(m.Left + dx, m.Top, 0, 0);
                    target.Width = w - dx;
                    break;
                case WorkType.ChangeMarginY:
                    // The top edge works the same way with dy.
                    if (h - dy < 1) return;
                    target.Margin = new Thickness(m.Left, m.Top + dy, 0, 0);
                    target.Height = h - dy;
                    break;
                case WorkType.ChangeWidthX:
                    target.Width = Math.Max(1, w + dx);
                    break;
                case WorkType.ChangeSize_W_H:
                    target.Width = Math.Max(1, w + dx);
                    target.Height = Math.Max(1, h + dy);
                    break;
                case WorkType.B_ChangeSize:
                    // This guards the division by h. dx is ignored and the height drives the
                    // change: 200×100 with dy 50 becomes 300×150.
                    if (h <= 0) return;
                    double nh = Math.Max(1, h + dy);
                    target.Width = nh * w / h;
                    target.Height = nh;
                    break;
                case WorkType.RotateX:
                    Point o = target.RenderTransformOrigin;
                    // The rotation centre is in panel coordinates: margin plus the origin fraction
                    // times the size.
                    double cx = m.Left + o.X * w, cy = m.Top + o.Y * h;
                    RotateTransform rotate = Find<RotateTransform>(group);
                    // Atan2 measures from the +x axis, so adding 90 makes a pointer straight above
                    // the centre read 0°, matching where the handle sits. The result is rounded to
                    // 0.1°.
                    rotate.Angle = Math.Round(Math.Atan2(ny - cy, nx - cx) * 180 / Math.PI + 90, 1);
                    break;
                case WorkType.ChangeRenderTransformOrigin:
                    if (w <= 0 || h <= 0) return;
                    Point origin = target.RenderTransformOrigin;
                    // The origin moves by the displacement as a fraction of the size: dx 10 on
                    // width 100 adds 0.1.
                    target.RenderTransformOrigin = new Point(origin.X + dx / w, origin.Y + dy / h);
                    break;
            }
        }

        /// <summary>
        /// 变换中的旋转角度，无旋转为 0。
        /// </summary>
        internal static double GetAngle(Transform transform)
        {
            TransformGroup group = transform as TransformGroup;
            if (group != null)
            {
                foreach (Transform item in group.Children)
                {
                    // Only the first RotateTransform among the direct children counts; nested
                    // groups are not searched.
                    if (item is RotateTransform) return ((RotateTransform)item).Angle;
                }
            }
            return transform is RotateTransform ? ((RotateTransform)transform).Angle : 0;
        }

        internal static void Skew(TransformGroup group, double angleX, double angleY)
        {
            SkewTransform skew = Find<SkewTransform>(group);
            // Both angles are set, so skewing one axis resets the other to 0.
            skew.AngleX = angleX;
            skew.AngleY = angleY;
        }

        internal static void Reverse(TransformGroup group, bool x)
        {
            ScaleTransform scale = Find<ScaleTransform>(group);
            // Negating toggles the flip: a new scale (1) becomes -1, and a second call restores
            // it.
            if (x) scale.ScaleX = -scale.ScaleX;
            else scale.ScaleY = -scale.ScaleY;
        }

        /// <summary>
        /// 组中第一个 T 类型的变换，没有则加一个。
        /// </summary>
        private static T Find<T>(TransformGroup group) where T : Transform, new()
        {
            foreach (Transform item in group.Children)
            {
                // This is an exact type match, so subclasses of T are not found.
                if (item.GetType() == typeof(T)) return (T)item;
            }
            T result = new T();
            // A new transform is appended, so it applies after those already in the group.
            group.Children.Add(result);
            return result;
        }
        #endregion
    }
}
