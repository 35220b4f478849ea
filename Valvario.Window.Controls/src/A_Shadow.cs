/*
 * Implements a gradient editor control. Its template supplies a preview rectangle, a canvas of
 * triangular stop markers, a colour picker and three rectangles that choose the gradient shape.
 * Clicking empty canvas adds a stop in the picker's colour, dragging a marker moves its stop,
 * right-clicking removes it, and a picker colour change recolours the selected marker. Each edit
 * changes the preview's LinearGradientBrush in place and then assigns a clone of it to Value,
 * whose setter reshapes the brush, raises ValueChange and stores it. Markers and stops are matched
 * by position: canvas child n belongs to gradient stop n - 1.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.ComponentModel;

namespace Valvario.Window.Controls
{
    public class A_Shadow : ContentControl
    {
        private A_ColorSelect SelElement;

        private Canvas ShadowElement;

        private Rectangle RectElement;

        private Rectangle TopBottomSel;

        private Rectangle LeftRightSel;

        /// <summary>
        /// Together with TopBottomSel and LeftRightSel, one of the three template rectangles that
        /// choose the gradient shape through their Fill.
        /// </summary>
        private Rectangle ConterSel;

        /// <summary>
        /// True while a marker is being dragged; set by a left press on a marker and cleared on
        /// button up over the canvas.
        /// </summary>
        private bool IsMove = false;

        /// <summary>
        /// The currently highlighted stop marker, or null when none is selected.
        /// </summary>
        private Polygon select = null;

        /// <summary>
        /// The shape rectangle whose Fill the Value setter copies. It stays null until
        /// OnApplyTemplate runs, so Value must not be assigned before then.
        /// </summary>
        private Rectangle selectType = null;


        /// <summary>
        /// Stroke colours that mark the selected marker or shape rectangle versus the unselected
        /// ones.
        /// </summary>
        private Brush selBrush = Brushes.DarkRed;

        private Brush noselBrush = Brushes.DarkSlateGray;


        public static readonly DependencyProperty StrokeThicknessProperty =
         DependencyProperty.Register("StrokeThickness", typeof(double), typeof(A_Shadow), new PropertyMetadata(1.0));

        public static readonly DependencyProperty ValueProperty =
             DependencyProperty.Register("Value", typeof(Brush), typeof(A_Shadow), new PropertyMetadata(null));

        public static readonly DependencyProperty StrokeProperty =
            DependencyProperty.Register("Stroke", typeof(Brush), typeof(A_Shadow), new PropertyMetadata(new SolidColorBrush(Colors.Black)));


        static A_Shadow()
        {
            // Points the control at its own default style so that its template, and with it the
            // named parts below, can be found.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(A_Shadow), new FrameworkPropertyMetadata(typeof(A_Shadow)));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The casts below assume the template provides every named part with these exact
            // types, and the handlers that follow use them without null checks.
            SelElement = (A_ColorSelect)this.GetTemplateChild("SelElement");
            ShadowElement = (Canvas)this.GetTemplateChild("ShadowElement");
            RectElement = (Rectangle)this.GetTemplateChild("RectElement");
            TopBottomSel = (Rectangle)this.GetTemplateChild("TopBottomSel");
            LeftRightSel = (Rectangle)this.GetTemplateChild("LeftRightSel");
            ConterSel = (Rectangle)this.GetTemplateChild("ConterSel");

            // All three shape rectangles share one handler, which tells them apart by Name.
            TopBottomSel.MouseLeftButtonDown += TopBottonSel_MouseLeftButtonDown;
            LeftRightSel.MouseLeftButtonDown += TopBottonSel_MouseLeftButtonDown;
            ConterSel.MouseLeftButtonDown += TopBottonSel_MouseLeftButtonDown;

            ShadowElement.MouseLeftButtonDown += SelElement_MouseLeftButtonDown;
            ShadowElement.MouseLeftButtonUp += SelElement_MouseLeftButtonUp;
            ShadowElement.MouseMove += new MouseEventHandler(SelElement_MouseMove);

            SelElement.ColorChange += new EventHandler(SelElement_ColorChange);

            // selectType is assigned only after initSelect, which does not touch Value. It must be
            // set before SetBrushValue or any later Value assignment, because the setter reads
            // selectType.Fill.
            initSelect();
            selectType = TopBottomSel;

            if (Value != null)
            {
                SetBrushValue(Value);
            }
        }

        void TopBottonSel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (selectType != null)
            {
                selectType.Stroke = noselBrush;
            }
            // The previous rectangle loses its highlight first. Only when a different rectangle
            // was clicked is the new one highlighted and Value reassigned, so the setter reshapes
            // the same stops for the new gradient shape.
            if (selectType.Name != ((Rectangle)sender).Name)
            {
                selectType = (Rectangle)sender;
                selectType.Stroke = selBrush;
                Value = (Brush)RectElement.Fill.CloneCurrentValue();
            }
        }

        public void initSelect()
        {
            // Builds the default two-stop gradient: a black marker at the left edge and a white
            // marker at Left = this.Width, paired with stops at offsets 0 and 1.
            Polygon sign = CreateShadow();
            sign.Fill = new SolidColorBrush(Colors.Black);
            Polygon sign1 = CreateShadow();
            sign1.Fill = new SolidColorBrush(Colors.White);
            sign1.SetValue(Canvas.LeftProperty, this.Width);

            ShadowElement.Children.Add(sign);
            ShadowElement.Children.Add(sign1);

            LinearGradientBrush linebrush = new LinearGradientBrush();
            linebrush.StartPoint = new Point(0, 0.5);
            linebrush.EndPoint = new Point(1, 0);
            linebrush.GradientStops.Add(new GradientStop(Colors.Black, 0));
            linebrush.GradientStops.Add(new GradientStop(Colors.White, 1));

            RectElement.Fill = linebrush;
        }

        public void SetBrushValue(Brush Brushvalue)
        {
            // Before the template is applied there is no canvas to rebuild, so the brush is only
            // stored. Using SetValue directly here and below skips the Value setter, so no
            // reshaping happens and ValueChange is not raised.
            if (ShadowElement == null)
            {
                this.SetValue(ValueProperty, Brushvalue);
            }
            else if (Brushvalue != null)
            {
                this.SetValue(ValueProperty, Brushvalue);
                List<Polygon> gradientBrushCollection = new List<Polygon>();
                // Markers are gathered first and removed in a second loop, because removing from
                // Children while enumerating it would invalidate the enumerator. Non-Polygon
                // children stay in place, which keeps the child-to-stop offset of one.
                foreach (UIElement item in ShadowElement.Children)
                {
                    if (item.GetType() == typeof(Polygon))
                    {
                        gradientBrushCollection.Add((Polygon)item);
                    }
                }

                foreach (Polygon item in gradientBrushCollection)
                {
                    ShadowElement.Children.Remove(item);
                }

                // Any GradientBrush is accepted, including a radial one. Its stops are copied into
                // a linear preview brush, and a matching marker is added for each stop in the same
                // order.
                GradientBrush brush = (GradientBrush)Brushvalue;

                LinearGradientBrush lineBrush = new LinearGradientBrush();
                lineBrush.StartPoint = new Point(0, 0.5);
                lineBrush.EndPoint = new Point(1, 0);

                foreach (GradientStop gradientStop in brush.GradientStops)
                {
                    lineBrush.GradientStops.Add((GradientStop)gradientStop.CloneCurrentValue());

                    Polygon sign = CreateShadow();
                    sign.Fill = new SolidColorBrush(gradientStop.Color);
                    // The marker sits at the picker width times the stop offset, e.g. width 200
                    // and offset 0.25 give Left = 50.
                    sign.SetValue(Canvas.LeftProperty, this.SelElement.Width * gradientStop.Offset);
                    ShadowElement.Children.Add(sign);
                }

                RectElement.Fill = lineBrush;
            }
        }

        private void SelElement_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            IsMove = false;
            ShadowElement.ReleaseMouseCapture();
        }

        private void SelElement_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves only while dragging, with a selected marker and the pointer between 0 and
            // this.Width. The new offset is X divided by the picker's actual width, rounded to
            // four places, e.g. X = 75 over 300 gives 0.25.
            if (IsMove && select != null && e.GetPosition(SelElement).X >= 0 && e.GetPosition(SelElement).X <= this.Width)
            {
                double num = System.Math.Round(e.GetPosition(SelElement).X / SelElement.ActualWidth, 4);
                select.SetValue(Canvas.LeftProperty, e.GetPosition(SelElement).X);
                LinearGradientBrush brush2 = (LinearGradientBrush)RectElement.Fill;
                int num2 = ShadowElement.Children.IndexOf(select);
                if (num2 != -1)
                {
                    // The stop index is the marker's child index minus one. The stop is moved in
                    // place, and Value then receives a clone of the preview brush.
                    brush2.GradientStops[num2 - 1].Offset = num;
                    Value = (Brush)RectElement.Fill.CloneCurrentValue();
                }
            }
        }

        private Polygon CreateShadow()
        {
            Polygon sign = new Polygon();

            // The triangle's tip is at x = 0 and its base spans -8 to 8, so Canvas.Left places the
            // tip exactly at the stop's position.
            sign.Points.Add(new Point(0, ShadowElement.Height / 2));
            sign.Points.Add(new Point(-8, ShadowElement.Height));
            sign.Points.Add(new Point(8, ShadowElement.Height));
            sign.Points.Add(new Point(0, ShadowElement.Height / 2));

            sign.Stroke = noselBrush;
            sign.StrokeThickness = 1;
            sign.MouseLeftButtonDown += sign_MouseLeftButtonDown;
            sign.MouseRightButtonDown += sign_MouseRightButtonDown;

            return sign;
        }

        private void sign_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The index is read before removal so that the stop at index - 1 is removed alongside
            // the marker. Any selection is then cleared.
            int index = ShadowElement.Children.IndexOf((Polygon)sender);
            if (index != -1)
            {
                ShadowElement.Children.Remove((Polygon)sender);
                LinearGradientBrush brush = (LinearGradientBrush)RectElement.Fill;
                brush.GradientStops.RemoveAt(index - 1);

                if (select != null)
                {
                    select.Stroke = noselBrush;
                    select = null;
                }

                Value = (Brush)RectElement.Fill.CloneCurrentValue();
            }
        }

        private void sign_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The press bubbles on to the canvas handler, which sees a Polygon source and captures
            // the mouse for the drag.
            IsMove = true;
            if (select != null)
                select.Stroke = noselBrush;
            select = (Polygon)sender;
            select.Stroke = selBrush;
        }

        /// <summary>
        /// Recolours the selected marker and its stop in place, then reassigns Value.
        /// </summary>
        private void SelElement_ColorChange(object sender, EventArgs e)
        {
            if (select != null)
            {
                // Child index minus one locates the stop that the selected marker represents.
                int index = ShadowElement.Children.IndexOf(select);
                if (index != -1)
                {
                    select.Fill = new SolidColorBrush(((ColorEventArgs)e).ColorValue);
                    LinearGradientBrush brush = (LinearGradientBrush)RectElement.Fill;
                    brush.GradientStops[index - 1].Color = ((ColorEventArgs)e).ColorValue;
                    Value = (Brush)RectElement.Fill.CloneCurrentValue();
                }
            }
        }

        private void SelElement_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A press on a marker only begins a drag, and its selection was already set by the
            // marker's own handler.
            if (e.Source.GetType() == typeof(Polygon))
            {
                IsMove = true;
                ShadowElement.CaptureMouse();
            }
            else
            {
                if (e.Source.GetType() != typeof(Polygon))
                {
                    // A press elsewhere adds a stop at the click position in the picker's current
                    // colour. Both the stop and the marker are appended at the end of their
                    // collections, which keeps their positions paired.
                    double num = System.Math.Round(e.GetPosition(SelElement).X / SelElement.ActualWidth, 4);
                    Polygon sign = CreateShadow();
                    sign.Fill = new SolidColorBrush(SelElement.Value);
                    sign.SetValue(Canvas.LeftProperty, e.GetPosition(SelElement).X);
                    LinearGradientBrush brush = (LinearGradientBrush)RectElement.Fill;
                    brush.GradientStops.Add(new GradientStop(SelElement.Value, num));
                    ShadowElement.Children.Add(sign);
                    if (select != null)
                        select.Stroke = new SolidColorBrush(Colors.Black);
                    select = sign;
                    select.Stroke = selBrush;
                    Value = (Brush)RectElement.Fill.CloneCurrentValue();
                }
            }
        }

        [System.ComponentModel.TypeConverter(typeof(LengthConverter))]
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

        public Brush Value
        {
            get
            {
                return (Brush)GetValue(ValueProperty);
            }
            set
            {
                // The incoming brush must be a LinearGradientBrush; it is modified in place, which
                // is why callers pass clones. A linear shape Fill lends its start and end points,
                // while any other Fill type turns the stops into a new RadialGradientBrush.
                if (selectType.Fill.GetType() == typeof(LinearGradientBrush))
                {
                    ((LinearGradientBrush)value).StartPoint = ((LinearGradientBrush)selectType.Fill).StartPoint;
                    ((LinearGradientBrush)value).EndPoint = ((LinearGradientBrush)selectType.Fill).EndPoint;
                }
                else
                {
                    RadialGradientBrush brush = new RadialGradientBrush();
                    foreach (var item in ((LinearGradientBrush)value).GradientStops)
                    {
                        brush.GradientStops.Add((GradientStop)item.CloneCurrentValue());
                    }

                    value = brush;
                }
                // Handlers are invoked before SetValue, so during the event the property still
                // holds the old brush and the new one arrives only through BrushEventArgs.
                if (bt != null)
                {
                    BrushEventArgs brushValue = new BrushEventArgs();
                    brushValue.Brush = value;
                    bt(this, brushValue);
                }
                SetValue(ValueProperty, value);
            }
        }

        public Brush Stroke
        {
            get
            {
                return (Brush)GetValue(StrokeProperty);
            }
            set
            {
                SetValue(StrokeProperty, value);
            }
        }

        private EventHandler bt;
        public event EventHandler ValueChange
        {
            add
            {
                // Each handler is wrapped in a new delegate. Removal still matches because
                // delegate equality compares target and method.
                bt += new EventHandler(value);
            }
            remove
            {
                bt -= new EventHandler(value);
            }
        }

    }
}
