using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using Valvario.Window.Controls.CustomType;

namespace Valvario.Window.Controls
{
    /// <summary>
    /// 自带工作面板的绘图控件基类。模板里名为 WorkTarget 的元素是控件的呈现体（控件自己的 RenderTransform
    /// 由模板绑定到它），名为 WorkControl 的 Canvas 放选中时显示的手柄。控件以 Margin 定位（左上对齐）。
    /// </summary>
    public abstract class BaseControl : Control, IValvarioControl
    {
        private PointItemCollection _DataPoints = new PointItemCollection();
        private TextValueCollection _PropertyBindData = new TextValueCollection();
        private TextValueCollection _ScriptEvents = new TextValueCollection();
        private Rectangle[] handles;

        protected BaseControl()
        {
            HorizontalAlignment = HorizontalAlignment.Left;
            VerticalAlignment = VerticalAlignment.Top;
            // Handles follow every size change.
            SizeChanged += delegate { RendWork(); };
        }

        #region 工作面板
        /// <summary>
        /// 当前的工作方式，由手柄或呈现体的鼠标按下设定，Work 按它执行。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WorkType workType { get; set; }

        /// <summary>
        /// 控件呈现体（模板部件 WorkTarget）。
        /// </summary>
        protected FrameworkElement workTarget;

        /// <summary>
        /// 工作面板（模板部件 WorkControl）。
        /// </summary>
        protected Canvas workControl;

        /// <summary>
        /// 工作面板是否显示；模板未加载时也记下，加载后补上。
        /// </summary>
        protected Visibility IsShow = Visibility.Hidden;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FrameworkElement GetworkTarget
        {
            // This is null until the template is applied, or when the template has no WorkTarget.
            get { return workTarget; }
        }

        /// <summary>
        /// 旋转开始时的角度（撤销用）。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double StartRotateAngle { get; set; }

        /// <summary>
        /// 是否为报表（A_TableGrid）的单元格。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsGridItem
        {
            get { return Parent is A_TableGrid; }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (IsGridItem)
            {
                // 报表单元格填满所在的格子。
                HorizontalAlignment = HorizontalAlignment.Stretch;
                VerticalAlignment = VerticalAlignment.Stretch;
            }
            workTarget = GetTemplateChild("WorkTarget") as FrameworkElement;
            if (workTarget != null)
                workTarget.MouseLeftButtonDown += delegate { workType = WorkType.MoveTo; };
            Canvas panel = GetTemplateChild("WorkControl") as Canvas;
            // Handles are built only once, so a template applied later keeps the first WorkControl
            // canvas.
            if (workControl == null && panel != null)
            {
                workControl = panel;
                InitWorkControl();
            }
            // This applies a ShowWrok or HideWrok call made before the template loaded.
            if (workControl != null) workControl.Visibility = IsShow;
            RendWork();
        }

        /// <summary>
        /// 在工作面板上建立边框与手柄：左、上、右边，右下角（按住 Shift 保持宽高比），旋转柄与旋转中心。
        /// </summary>
        public virtual void InitWorkControl()
        {
            // None comes first so the dashed frame is drawn beneath the handles.
            WorkType[] types = { WorkType.None, WorkType.ChangeWidth, WorkType.ChangeMarginY, WorkType.ChangeWidthX,
                                   WorkType.ChangeSize_W_H, WorkType.RotateX, WorkType.ChangeRenderTransformOrigin };
            handles = A_WorkSelect.CreateHandles(workControl, types, OnHandleDown);
        }

        private void OnHandleDown(WorkType type)
        {
            if (type == WorkType.ChangeSize_W_H && (Keyboard.Modifiers & ModifierKeys.Shift) != 0)
                type = WorkType.B_ChangeSize;
            // This reads the overridable RenderTransform, so a subclass keeping its own transform
            // reports its own angle.
            if (type == WorkType.RotateX)
                StartRotateAngle = A_WorkSelect.GetAngle(RenderTransform);
            workType = type;
        }

        /// <summary>
        /// 按当前大小摆放手柄。
        /// </summary>
        public virtual void RendWork()
        {
            if (handles != null)
                A_WorkSelect.PlaceHandles(handles, ActualWidth, ActualHeight, RenderTransformOrigin);
        }

        public virtual void Work(double x, double y, double nx, double ny)
        {
            // Works on the control itself, using its Margin, Width, Height and
            // RenderTransformOrigin.
            A_WorkSelect.WorkElement(this, workType, x, y, nx, ny, workType == WorkType.RotateX ? GetTransformGroup() : null);
            RendWork();
        }

        public virtual void ShowWrok()
        {
            IsShow = Visibility.Visible;
            if (workControl != null) workControl.Visibility = IsShow;
            RendWork();
        }

        public virtual void ShowWrok(WorkType workType)
        {
            this.workType = workType;
            ShowWrok();
        }

        public virtual void HideWrok()
        {
            IsShow = Visibility.Hidden;
            if (workControl != null) workControl.Visibility = IsShow;
        }

        public WorkType GetWorkType()
        {
            return workType;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UIElement SetworkSelect
        {
            set { }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UIElement GetworkSelect
        {
            // This is null until the template supplies a WorkControl canvas.
            get { return workControl; }
        }
        #endregion

        #region 变换
        /// <summary>
        /// 控件的变换（子类以自己的依赖属性保存，由模板绑定到呈现体）。
        /// </summary>
        public new virtual Transform RenderTransform
        {
            get { return base.RenderTransform; }
            set { base.RenderTransform = value; }
        }

        public new virtual Point RenderTransformOrigin
        {
            get { return base.RenderTransformOrigin; }
            set { base.RenderTransformOrigin = value; }
        }

        private TransformGroup GetTransformGroup()
        {
            TransformGroup group = RenderTransform as TransformGroup;
            if (group == null)
            {
                group = new TransformGroup();
                // The previous transform is kept as the group's first child.
                if (RenderTransform != null) group.Children.Add(RenderTransform);
                RenderTransform = group;
            }
            return group;
        }

        public void SkewTransformX(double angle)
        {
            A_WorkSelect.Skew(GetTransformGroup(), angle, 0);
        }

        public void SkewTransformY(double angle)
        {
            A_WorkSelect.Skew(GetTransformGroup(), 0, angle);
        }

        public void TransformReverseX()
        {
            // The flip is about the centre rather than the top-left corner, so the control stays
            // in place.
            if (RenderTransformOrigin == new Point()) RenderTransformOrigin = new Point(0.5, 0.5);
            A_WorkSelect.Reverse(GetTransformGroup(), true);
        }

        public void TransformReverseY()
        {
            if (RenderTransformOrigin == new Point()) RenderTransformOrigin = new Point(0.5, 0.5);
            A_WorkSelect.Reverse(GetTransformGroup(), false);
        }
        #endregion

        #region IValvarioControl
        public virtual object[] contextMenuList
        {
            get { return new object[0]; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PointItemCollection DataPoints
        {
            get { return _DataPoints; }
            set { _DataPoints = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TextValueCollection ScriptEvents
        {
            get { return _ScriptEvents; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TextValueCollection PropertyBindData
        {
            get { return _PropertyBindData; }
        }

        public string WcfServiceAddres { get; set; }

        /// <summary>
        /// Left、Top 为位置，Right、Bottom 为宽、高。
        /// </summary>
        public virtual Thickness GetThickness
        {
            // Width and Height are NaN when auto-sized, and the area test below is then false, as
            // every comparison with NaN is.
            get { return new Thickness(Margin.Left, Margin.Top, Width, Height); }
        }

        public virtual void CorrectionOffset(double left, double top)
        {
            // Right and Bottom are reset, so only Left and Top position the control.
            Margin = new Thickness(Margin.Left + left, Margin.Top + top, 0, 0);
        }

        public virtual bool CheckIsAppointArea(double left, double right, double top, double bottom)
        {
            Thickness thic = GetThickness;
            // True only when the control is wholly inside, edges included; right and bottom are
            // coordinates, not sizes.
            return thic.Left >= left && thic.Top >= top && thic.Left + thic.Right <= right && thic.Top + thic.Bottom <= bottom;
        }

        public virtual System.Reflection.EventInfo[] GetEvents
        {
            // Fixed to BaseControl with DeclaredOnly, so events declared in subclasses are listed
            // only if a subclass overrides this property.
            get { return typeof(BaseControl).GetEvents(System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance); }
        }

        /// <summary>
        /// 经 XAML 复制出一个新对象。
        /// </summary>
        public virtual UIElement CopyThis()
        {
            // Only what XamlWriter writes is copied, so members marked Hidden and event handlers
            // are not.
            return (UIElement)XamlReader.Parse(XamlWriter.Save(this));
        }

        public event EventHandler DataChange;
        #endregion

        #region 画刷与文本体
        /// <summary>
        /// 画刷的文本体：图片画刷为图片字节（每字节十进制后跟逗号，见 ConvertImageSourceBody），
        /// 其它画刷为其 XAML，无画刷为空串。设计文件靠它保存被隐藏序列化的画刷。
        /// </summary>
        public static void SetImageSourceBody(ref string body, Brush brush)
        {
            body = string.Empty;
            if (brush == null) return;
            ImageBrush image = brush as ImageBrush;
            // Only bitmap image brushes become bytes; other image sources and other brushes take
            // the XAML path.
            if (image != null && image.ImageSource is BitmapSource)
            {
                PngBitmapEncoder encoder = new PngBitmapEncoder();
                // The image is re-encoded as PNG whatever its original format.
                encoder.Frames.Add(BitmapFrame.Create((BitmapSource)image.ImageSource));
                using (MemoryStream ms = new MemoryStream())
                {
                    encoder.Save(ms);
                    body = ConvertImageSourceBody(ms.ToArray());
                }
            }
            else
            {
                body = XamlWriter.Save(brush);
            }
        }

        /// <summary>
        /// 由文本体还原画刷并设到 target 的 property（SetImageSourceBody 的逆过程）。
        /// </summary>
        public static void SetImageBody(DependencyObject target, DependencyProperty property, string body)
        {
            if (string.IsNullOrEmpty(body))
            {
                target.SetValue(property, null);
            }
            else if (body.TrimStart().StartsWith("<"))
            {
                target.SetValue(property, XamlReader.Parse(body));
            }
            else
            {
                // RemoveEmptyEntries drops the empty piece after the trailing comma.
                string[] args = body.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                byte[] bytes = new byte[args.Length];
                // byte.Parse throws on any entry that is not a number from 0 to 255.
                for (int i = 0; i < args.Length; i++) bytes[i] = byte.Parse(args[i]);
                BitmapImage img = new BitmapImage();
                img.BeginInit();
                img.StreamSource = new MemoryStream(bytes);
                img.EndInit();
                target.SetValue(property, new ImageBrush(img));
            }
        }

        /// <summary>
        /// 字节写成文本：每字节十进制后跟一个逗号，{1, 2} 为 "1,2,"。
        /// </summary>
        public static string ConvertImageSourceBody(byte[] body)
        {
            // Capacity is 4 characters per byte, up to three digits plus a comma; for example,
            // {255, 0} gives "255,0,".
            StringBuilder sb = new StringBuilder(body.Length * 4);
            foreach (byte b in body)
            {
                sb.Append(b);
                sb.Append(',');
            }
            return sb.ToString();
        }
        #endregion
    }
}
