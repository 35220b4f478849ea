/*
 * A designer control derived from BaseControl that draws a rectangle through a default style keyed
 * on its own type. It registers its own Rectangle-like dependency properties: corner radii, fill
 * rule, dash array, stroke thickness, fill and stroke. Fill and Stroke are paired with string
 * image bodies in the same way as the other controls, using the SetImageSourceBody and
 * SetImageBody helpers inherited from BaseControl. The constructor gives it a white fill and makes
 * it take keyboard focus when the pointer moves over it.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using System.ComponentModel;
using System.Windows.Input;

namespace Valvario.Window.Controls
{
    [Design("长方形", "Valvario.Window.Controls.A_Rectangle,Valvario.Window.Controls", "基本")]
    public class A_Rectangle : BaseControl
    {
        /// <summary>
        /// Each read returns a new, disabled 50x30 rectangle with a black stroke and white fill for
        /// the toolbox.
        /// </summary>
        public static Rectangle IcoShow
        {
            get
            {
                Rectangle r = new Rectangle();
                r.Width = 50;
                r.Height = 30;
                r.Stroke = System.Windows.Media.Brushes.Black;
                r.Fill = System.Windows.Media.Brushes.White;
                r.IsEnabled = false;
                return r;
            }
        }

        /// <summary>
        /// This registers a separate property named RenderTransform that is owned by A_Rectangle;
        /// the overriding accessor below reads and writes this property, not UIElement's.
        /// </summary>
        public static readonly DependencyProperty RenderTransformProperty = DependencyProperty.Register("RenderTransform", typeof(Transform), typeof(A_Rectangle), new PropertyMetadata(null));
        public static readonly DependencyProperty RadiusXProperty = DependencyProperty.Register("RadiusX", typeof(double), typeof(A_Rectangle), new PropertyMetadata((double)0));
        public static readonly DependencyProperty RadiusYProperty = DependencyProperty.Register("RadiusY", typeof(double), typeof(A_Rectangle), new PropertyMetadata((double)0));
        public static readonly DependencyProperty FillRuleProperty = DependencyProperty.Register("FillRule", typeof(FillRule), typeof(A_Rectangle), new PropertyMetadata(FillRule.EvenOdd));
        public static readonly DependencyProperty StrokeDashArrayProperty = DependencyProperty.Register("StrokeDashArray", typeof(DoubleCollection), typeof(A_Rectangle), new PropertyMetadata(null));
        public static readonly DependencyProperty StrokeThicknessProperty = DependencyProperty.Register("StrokeThickness", typeof(double), typeof(A_Rectangle), new PropertyMetadata((double)1));
        public static readonly DependencyProperty FillProperty = DependencyProperty.Register("Fill", typeof(Brush), typeof(A_Rectangle), new PropertyMetadata(null));
        /// <summary>
        /// Default values are shared, so this one black brush is the default stroke of every
        /// instance.
        /// </summary>
        public static readonly DependencyProperty StrokeProperty = DependencyProperty.Register("Stroke", typeof(Brush), typeof(A_Rectangle), new PropertyMetadata(new SolidColorBrush(Colors.Black)));

        private string _FillImageBody = null;
        private string _StrokeImageBody = null;

        private Brush Foreground { get; set; }

        private Brush Background { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ForegroundImageBody { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string BackgroundImageBody { get; set; }

        /// <summary>
        /// Packs the position into Left and Top and the size into Right and Bottom, the same
        /// convention the other controls use.
        /// </summary>
        public override Thickness GetThickness
        {
            get
            {
                return new Thickness(this.Margin.Left, this.Margin.Top, this.Width, this.Height);
            }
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
            // RenderTransformOriginProperty is not declared in this class, so the name resolves to
            // an inherited field.
            get { return (Point)GetValue(RenderTransformOriginProperty); }
            set { SetValue(RenderTransformOriginProperty, value); }
        }

        public double RadiusX
        {
            get { return (double)GetValue(RadiusXProperty); }
            set { SetValue(RadiusXProperty, value); }
        }

        public double RadiusY
        {
            get { return (double)GetValue(RadiusYProperty); }
            set { SetValue(RadiusYProperty, value); }
        }

        public FillRule FillRule
        {
            get { return (FillRule)GetValue(FillRuleProperty); }
            set { SetValue(FillRuleProperty, value); }
        }

        public DoubleCollection StrokeDashArray
        {
            get { return (DoubleCollection)GetValue(StrokeDashArrayProperty); }
            set { SetValue(StrokeDashArrayProperty, value); }
        }

        /// <summary>
        /// LengthConverter lets designer text values carry units such as px, in, cm or pt.
        /// </summary>
        [TypeConverter(typeof(LengthConverter))]
        public double StrokeThickness
        {
            get { return (double)GetValue(StrokeThicknessProperty); }
            set { SetValue(StrokeThicknessProperty, value); }
        }

        /// <summary>
        /// Hidden keeps the brush out of designer serialization; FillImageBody is saved in its
        /// place.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Brush Fill
        {
            get { return (Brush)GetValue(FillProperty); }
            set
            {
                SetValue(FillProperty, value);
                // The string is refreshed after the value is set, so the two stay paired when
                // assigned through this setter.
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

        public string FillImageBody
        {
            get
            {
                // On a null field, the string is derived from the current Fill before being
                // returned.
                if (_FillImageBody == null) SetImageSourceBody(ref _FillImageBody, Fill);
                return _FillImageBody;
            }
            set
            {
                this._FillImageBody = value;
                // The string is stored before SetImageBody rebuilds FillProperty from it.
                SetImageBody(this, FillProperty, value);
            }
        }

        public string StrokeImageBody
        {
            get
            {
                if (_StrokeImageBody == null) SetImageSourceBody(ref _StrokeImageBody, Stroke);
                return _StrokeImageBody;
            }
            set
            {
                this._StrokeImageBody = value;
                SetImageBody(this, StrokeProperty, value);
            }
        }
        public A_Rectangle()
        {
            // Going through the setter here means _FillImageBody is populated from the start.
            this.Fill = Brushes.White;


            this.PreviewMouseMove += new MouseEventHandler(A_UI_PreviewMouseMove);

        }

        /// <summary>
        /// Every mouse move over the control takes keyboard focus for it.
        /// </summary>
        void A_UI_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            this.Focusable = true;
            Keyboard.Focus(this);
        }
        static A_Rectangle()
        {
            // Overriding DefaultStyleKey makes WPF look up the template under typeof(A_Rectangle)
            // instead of BaseControl's key.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(A_Rectangle), new FrameworkPropertyMetadata(typeof(A_Rectangle)));
        }





        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

        }
    }
}
