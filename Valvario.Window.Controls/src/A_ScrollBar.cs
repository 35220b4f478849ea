/*
 * Draws a custom scroll bar (two arrow triangles and a bar inside a template canvas) and scrolls a
 * ControlTarget element inside a ContainerTarget by shifting the target's left or top Margin.
 * Redraw measures how far the target overflows its container, sizes the bar and resets everything
 * to the start position. It reruns when the template is applied and when the canvas, either target
 * or the orientation changes. Mouse handlers on the arrows, the bar and the track set a direction
 * sign on scale, a step size in multiple and the isSeries flag. They then either call Scroll once
 * or start a DispatcherTimer that calls it on each tick while IsPaess holds, and Scroll moves the
 * margin, the bar position and the value counter together, clamping all three at either end.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;

namespace Valvario.Window.Controls
{
    /// <summary>
    /// Marks the control as ignored by localization tools.
    /// </summary>
    [Localizability(System.Windows.LocalizationCategory.Ignore)]
    public class A_ScrollBar : ContentControl
    {
        #region "Private Member"

        /// <summary>
        /// True only when both targets are set and the target is larger than its container; every
        /// repeated or dragged step checks it through IsPaess.
        /// </summary>
        internal bool isScroll = false;
        internal bool startScroll = false;

        /// <summary>
        /// Content pixels moved per bar pixel, with a sign for direction: positive moves toward the
        /// start (margin 0), negative toward the end. Zero when there is nothing to scroll.
        /// </summary>
        double scale = 0;
        /// <summary>
        /// Step multiplier for one Scroll call: 1 for arrow repeat, 2 for track repeat, or the
        /// signed pointer delta while dragging the bar.
        /// </summary>
        double multiple = 1;
        /// <summary>
        /// Pointer position at the last processed drag move, relative to RootElement.
        /// </summary>
        Point startMovePint;
        /// <summary>
        /// Set while the left button is held after pressing on the bar.
        /// </summary>
        bool isMover = false;
        /// <summary>
        /// Set while a scroll gesture is under way; IsPaess requires it, so clearing it stops timer
        /// ticks and drag moves from scrolling.
        /// </summary>
        bool isSeries = false;
        /// <summary>
        /// Timer repeat period in milliseconds.
        /// </summary>
        int Interval = 10;
        /// <summary>
        /// How far the target overflows its container along the orientation; the target's margin
        /// ranges from -distance to 0.
        /// </summary>
        double distance = 0;
        /// <summary>
        /// Lower bound of value; value equals distance at the start and this bound at the end.
        /// </summary>
        double mindistance = 0;
        /// <summary>
        /// Scroll position kept equal to distance plus the target's margin, so it runs from
        /// distance (margin 0) down to 0 (margin -distance).
        /// </summary>
        double value = 0;
        /// <summary>
        /// Set by RedrawScrollBar first to the track length between the arrows, then reduced by the
        /// bar length so it holds how far the bar can travel; Scroll places the bar there at the
        /// end position.
        /// </summary>
        double activitySpace = 0;
        /// <summary>
        /// Length of the bar along the orientation.
        /// </summary>
        double redrawBarLength = 0;
        /// <summary>
        /// Depth of each arrow triangle; the track starts and ends this far in from the edges.
        /// </summary>
        double aroowWidth = 10;

        #region "画图对象"
        /// <summary>
        /// Geometry pieces named in the template: each arrow and the bar are a PathFigure start
        /// point followed by a PolyLineSegment whose points are rewritten on every redraw.
        /// </summary>
        PolyLineSegment LeftArrowElement;
        PathFigure StartLeftArrowElement;

        PolyLineSegment RightArrowElement;
        PathFigure StartRightArrowElement;

        PolyLineSegment ScrollElement;
        PathFigure StartScrollElement;

        /// <summary>
        /// The filled shapes that receive mouse input and whose Fill shows the pressed state.
        /// </summary>
        Path Left;
        Path Right;
        Path Bar;
        public Canvas RootElement;
        #endregion

        /// <summary>
        /// Repeat timer for held arrow or track presses, created on first use.
        /// </summary>
        DispatcherTimer _timer;

        #endregion

        #region "构造函数"

        static A_ScrollBar()
        {
            //This OverrideMetadata call tells the system that this element wants to provide
            //a style that is different than its base class.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(A_ScrollBar),
                new FrameworkPropertyMetadata(typeof(A_ScrollBar)));
        }

        #endregion

        #region "重写虚函数"

        /// <summary>
        /// Requires the template to supply every named part with the cast type; a part absent from
        /// the template leaves its field null and the event wiring below throws. Handlers are
        /// attached here because the parts exist only once the template is applied.
        /// </summary>
        public override void OnApplyTemplate() 
        {
            base.OnApplyTemplate(); 

            //重绘对象
            StartLeftArrowElement = (PathFigure)this.GetTemplateChild("StartLeftArrowElement");
            LeftArrowElement = (PolyLineSegment)this.GetTemplateChild("LeftArrowElement");

            StartRightArrowElement = (PathFigure)this.GetTemplateChild("StartRightArrowElement");
            RightArrowElement = (PolyLineSegment)this.GetTemplateChild("RightArrowElement");

            StartScrollElement = (PathFigure)this.GetTemplateChild("StartScrollElement");
            ScrollElement = (PolyLineSegment)this.GetTemplateChild("ScrollElement");

            RootElement = (Canvas)this.GetTemplateChild("RootElement");
            Right = (Path)this.GetTemplateChild("Right");
            Bar = (Path)this.GetTemplateChild("Bar");
            Left = (Path)this.GetTemplateChild("Left");

            Left.MouseLeftButtonDown += new MouseButtonEventHandler(Left_MouseDown);
            Left.MouseLeftButtonUp += new MouseButtonEventHandler(Left_MouseLeftButtonUp);
            Left.MouseLeave +=new MouseEventHandler(Left_MouseLeave);
            Right.MouseLeftButtonDown += new MouseButtonEventHandler(Right_MouseDown);
            Right.MouseLeftButtonUp += new MouseButtonEventHandler(Right_MouseLeftButtonUp);
            Right.MouseLeave += new MouseEventHandler(Right_MouseLeave);
            RootElement.SizeChanged += new SizeChangedEventHandler(RootElement_SizeChanged);

            RootElement.MouseLeftButtonDown += new MouseButtonEventHandler(RootElement_MouseLeftButtonDown);
            RootElement.MouseLeftButtonUp += new MouseButtonEventHandler(RootElement_MouseLeftButtonUp);
            RootElement.MouseMove +=new MouseEventHandler(RootElement_MouseMove);
            RootElement.MouseLeave += new MouseEventHandler(RootElement_MouseLeave);

            Bar.MouseLeftButtonDown += new MouseButtonEventHandler(Bar_MouseLeftButtonDown);
            Bar.MouseLeftButtonUp += new MouseButtonEventHandler(Bar_MouseLeftButtonUp);
            Bar.MouseEnter += new MouseEventHandler(Bar_MouseEnter);
            Bar.MouseUp += new MouseButtonEventHandler(Bar_MouseUp);
            Bar.LostMouseCapture += new MouseEventHandler(Bar_LostMouseCapture);

            // Draws with the current sizes; before the first layout these can be zero, and the
            // RootElement SizeChanged handler redraws once real sizes arrive.
            Redraw();
        }

        /// <summary>
        /// Losing capture ends both the drag and any repeat.
        /// </summary>
        void Bar_LostMouseCapture(object sender, MouseEventArgs e)
        {
            isMover = false;
            isSeries = false;
        }

        /// <summary>
        /// Ends the drag and restores the bar colour for any button release over the bar; the
        /// left-button handler also clears isSeries.
        /// </summary>
        void Bar_MouseUp(object sender, MouseButtonEventArgs e)
        {
            isMover = false;
            Bar.Fill = new SolidColorBrush(ScrollBarColor);
        }

        void RootElement_MouseLeave(object sender, MouseEventArgs e)
        {
        }

        void Bar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            isMover = false;
            isSeries = false; 
            Bar.Fill = new SolidColorBrush(ScrollBarColor);
        }

        /// <summary>
        /// While the bar is being dragged, moves the content by the pointer's movement since the
        /// previous event.
        /// </summary>
        void RootElement_MouseMove(object sender, MouseEventArgs e)
        {
            // Checks the live button state, since a release outside the control may never raise
            // the up handlers and isMover could still be set.
            if (Mouse.LeftButton == MouseButtonState.Released) return;
            if (isMover)
            {
                isSeries = true;
                // IsPaess still needs isScroll and a value inside the range, so dragging does
                // nothing when there is no overflow.
                if (IsPaess)
                {
                    Point p = e.GetPosition(RootElement);
                    if (Orientation == OrientationType.Horizontal)
                    {
                        // The delta is start minus current, so dragging right by 5 px gives -5.
                        multiple = startMovePint.X - p.X;
                    }
                    else
                    {
                        multiple = startMovePint.Y - p.Y;                       
                    }
                    // Forces scale positive so the sign of multiple alone sets direction. Trace:
                    // scale 3, drag right 5 px gives multiple -5, value drops by 15, the margin
                    // moves 15 px toward the end and the bar moves +5 px, keeping the bar under
                    // the pointer.
                    if (scale < 0) scale *= -1;
                    // Resetting the start point makes each move apply only the new increment.
                    startMovePint = p;
                    Scroll(); 
                }
            }    
        }

        /// <summary>
        /// Starts a drag; the point is taken relative to RootElement so it matches the coordinates
        /// used in RootElement_MouseMove.
        /// </summary>
        void Bar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            isMover = true;
            startMovePint = e.GetPosition(RootElement);
            Bar.Fill = new SolidColorBrush(SelectColor);
        }

        /// <summary>
        /// Ends drag and repeat on any left release over the track.
        /// </summary>
        void RootElement_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            isSeries = false;
            isMover = false;
            Bar.Fill = new SolidColorBrush(ScrollBarColor);
        }

        /// <summary>
        /// Track click: a press before the bar scrolls toward the start and one after it toward the
        /// end, repeating every tick with multiple 2 until the button is released or the pointer
        /// enters the bar. The bar takes the pressed colour on any press.
        /// </summary>
        void RootElement_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Bar.Fill = new SolidColorBrush(SelectColor);

            double barLeft, barWith, barY, barToTop;
            if (Orientation == OrientationType.Horizontal)
            {
                // barLeft is the bar's left edge in canvas coordinates, because the bar geometry
                // is drawn starting aroowWidth in from its Canvas.Left.
                barLeft = (double)Bar.GetValue(Canvas.LeftProperty)+ aroowWidth;
                barWith = e.GetPosition(RootElement).X;
                // Positions up to 10 fall on the left arrow, whose default width is 10, and are
                // not treated as track clicks.
                if (barWith > 10 && barWith < barLeft)
                {
                    isSeries = true;
                    multiple = 2;
                    if (isScroll)
                    {
                        isSeries = true;
                        if (scale < 0) scale *= -1;
                        // Positive scale moves toward the start; UpdateRepeatState starts the
                        // timer only if IsPaess holds.
                        UpdateRepeatState();
                    }
                }
                else if (barWith > barLeft + Bar.ActualWidth && barWith < this.ActualWidth- aroowWidth)
                {
                    isSeries = true;
                    multiple = 2; 
                    if (isScroll)
                    {
                        isSeries =true ;
                        if (scale > 0) scale *= -1;
                        UpdateRepeatState();
                    }
                }
            }
            else
            {
                // Vertical uses the bar's top plus aroowWidth for the same reason, and
                // redrawBarLength as the bar's length.
                barY = (double)Bar.GetValue(Canvas.TopProperty) + aroowWidth;
                barToTop = e.GetPosition(RootElement).Y;
                if (barToTop > 10 && barToTop < barY)
                {
                    isSeries = true;  
                    multiple = 2;
                    if (isScroll)
                    {
                        isSeries = true;
                        if (scale < 0) scale *= -1;
                        UpdateRepeatState();
                    }
                }
                else if (barToTop > barY + redrawBarLength && barToTop < this.ActualHeight - aroowWidth)
                {
                    isSeries = true;
                    multiple = 2; 
                    if (isScroll)
                    {
                        isSeries = true;
                        if (scale > 0) scale *= -1;
                        UpdateRepeatState();
                    }
                }
            }
        }

        /// <summary>
        /// Clears isSeries so a track repeat stops scrolling once the pointer is over the bar.
        /// </summary>
        void Bar_MouseEnter(object sender, MouseEventArgs e)
        {
            isSeries = false;
        }

        /// <summary>
        /// Leaving or releasing an arrow stops its repeat: the timer may keep ticking, but it
        /// scrolls nothing while isSeries is false.
        /// </summary>
        void Left_MouseLeave(object sender, MouseEventArgs e)
        {
            isSeries = false; 
            Left.Fill = new SolidColorBrush(ArrowColor);
        }
     
        void Left_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            isSeries = false; 
            Left.Fill = new SolidColorBrush(ArrowColor);
        }


        void Right_MouseLeave(object sender, MouseEventArgs e)
        {
            isSeries = false; 
            Right.Fill = new SolidColorBrush(ArrowColor);
        }

        void Right_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            isSeries = false;
            Right.Fill = new SolidColorBrush(ArrowColor); 
        }

        /// <summary>
        /// Performs one Scroll step with the given multiple in the direction of the current sign of
        /// scale. It does not set the sign, so the direction follows the last arrow, track or drag
        /// gesture. isSeries ends up false afterwards, which also halts any repeat in progress.
        /// </summary>
        public void OnRightMouseDown(double multiple) 
        {
            isSeries = true;
            this.multiple = multiple;
            Scroll();
            isSeries = false;
        }

        /// <summary>
        /// Same steps as OnRightMouseDown; the two differ only by name.
        /// </summary>
        public void OnLeftMouseDown(double multiple)
        {
            isSeries = true;
            this.multiple = multiple;
            Scroll();
            isSeries = false;
        }

        /// <summary>
        /// Applies one step of scale * multiple, and the value counter decides the case. Below
        /// mindistance it snaps to the end (margin -distance, bar at activitySpace), above distance
        /// it snaps to the start (margin 0, bar at 0), otherwise margin and bar move incrementally.
        /// Trace: distance 510, scale -3 from the right arrow, multiple 1: value 510 becomes 507,
        /// margin 0 becomes -3, bar left 0 becomes 1.
        /// </summary>
        void Scroll() 
        {
            double d, ml, n,nt; 
                if (Orientation == OrientationType.Horizontal)
                {
                    value += scale * multiple;
                    // In the horizontal branch, reaching either end also stops the repeat timer.
                    if (value < mindistance)
                    {
                        value = mindistance;
                        // The new Thickness replaces the whole margin, so the target's other
                        // margin sides become 0.
                        ControlTarget.Margin = new Thickness(-distance, 0, 0, 0);
                        Bar.SetValue(Canvas.LeftProperty, activitySpace);
                        StopTimer();
                    }
                    else if (value > distance)
                    {
                        ControlTarget.Margin = new Thickness(0, 0, 0, 0);
                        Bar.SetValue(Canvas.LeftProperty, 0.0);
                        value = distance;
                        StopTimer();
                    }
                    else
                    {
                        d = ControlTarget.Margin.Left;
                        d += scale * multiple;
                        ControlTarget.Margin = new Thickness(d, 0, 0, 0);

                        ml = (double)Bar.GetValue(Canvas.LeftProperty);
                        // Canvas.Left reads NaN until it has been set, so that is treated as 0.
                        if (double.IsNaN(ml)) ml = 0;
                        // The bar moves multiple pixels while the content moves scale * multiple,
                        // in the opposite direction to the margin change.
                        Bar.SetValue(Canvas.LeftProperty, ml + (scale > 0 ? -1 : 1) * multiple);                        
                    }                   
                }
                else
                {
                    // Vertical mirrors the horizontal steps on Margin.Top and Canvas.Top.
                    value += scale * multiple;
                    if (value < mindistance)
                    {                        
                        ControlTarget.Margin = new Thickness(0, -distance, 0, 0);                        
                        Bar.SetValue(Canvas.TopProperty, activitySpace);
                        value = mindistance;
                    }
                    else if (value > distance)
                    {
                        ControlTarget.Margin = new Thickness(0,0 ,0, 0);                        
                        Bar.SetValue(Canvas.TopProperty, 0.0);
                        value = distance;
                    }
                    else
                    {
                        n = ControlTarget.Margin.Top;
                        n += scale * multiple;
                        ControlTarget.Margin = new Thickness(0, n, 0, 0);

                        nt = (double)Bar.GetValue(Canvas.TopProperty);
                        if (double.IsNaN(nt)) nt = 0;
                        Bar.SetValue(Canvas.TopProperty, nt + (scale > 0 ? -1 : 1) * multiple);
                    }                    
                }             
        }
            
        /// <summary>
        /// Right arrow: makes scale negative to move toward the end, uses step 1 and starts
        /// repeating. The colour changes even when nothing can scroll.
        /// </summary>
        void Right_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (isScroll)
            {
                multiple = 1;
                isSeries = true;
                if (scale > 0) scale *= -1;
                UpdateRepeatState();
            }
            Right.Fill = new SolidColorBrush(SelectColor); 
        }

        /// <summary>
        /// Gate for every repeated or dragged step: scrolling is possible, a gesture is active and
        /// value is not below mindistance. Clamping sets value exactly to mindistance, so the gate
        /// still passes at the end, and the clamp branch in Scroll keeps further steps from moving
        /// past it.
        /// </summary>
        bool IsPaess 
        {
            get {
                return isScroll && isSeries && value >= mindistance && mindistance <= distance;            
            }     
        }
     
        /// <summary>
        /// Left arrow: makes scale positive to move toward the start, with step 1.
        /// </summary>
        void Left_MouseDown(object sender, MouseButtonEventArgs e) 
        {
            if (isScroll)
            {
                multiple = 1;
                isSeries = true;
                if (scale < 0) scale *= -1;
                UpdateRepeatState();
            }
            Left.Fill = new SolidColorBrush(SelectColor); 
        }

        /// <summary>
        /// Timer tick: restores the configured period if it changed, then scrolls one step only
        /// while IsPaess holds.
        /// </summary>
        void OnTimeout(object sender, EventArgs e)
        {
            int interval = Interval;
            // TimeSpan.Milliseconds is only the milliseconds component, which equals the whole
            // period for values under one second such as this one.
            if (_timer.Interval.Milliseconds != interval)
            {
                _timer.Interval = TimeSpan.FromMilliseconds(interval);
            }
            if (IsPaess)
            {
                Scroll();          
            }
        }

        /// <summary>
        /// 开始时钟
        /// </summary>
        private void StartTimer()
        {
            // Creates the timer lazily and wires the tick handler once; a running timer is left
            // alone so repeated presses do not restart it.
            if (_timer == null)
            {
                _timer = new DispatcherTimer(); 
                _timer.Tick += new EventHandler(OnTimeout); 
            }
            else if (_timer.IsEnabled)
            {
                return;
            }

            _timer.Interval = TimeSpan.FromMilliseconds(Interval);
            _timer.Start();
        }

        /// <summary>
        /// 停止时钟
        /// </summary>
        private void StopTimer()
        {
            // Does nothing before the timer is first created.
            if (_timer != null)
            {
                _timer.Stop();
            }
        }

        /// <summary>
        /// 更新时钟状态
        /// </summary>
        private void UpdateRepeatState()
        {
            // Starts the timer when a gesture can scroll, otherwise stops it; callers set isSeries
            // and the scale sign before calling.
            if (IsPaess)
            {                   
                StartTimer();
            }
            else
            {
                StopTimer();
            }
        }

        #endregion

        #region ""

        /// <summary>
        /// Rebuilds the arrows and the bar from current sizes. It also resets the scroll to the
        /// start (bar at 0, margin 0, value = distance), so any resize of the canvas or either
        /// target returns the content to its start.
        /// </summary>
        public virtual void Redraw()
        {
            // Copies the control's Background to the canvas.
            RootElement.Background = this.Background;
            RedrawArrow();
            RedrawScrollBar();
        }
 
        private void RedrawScrollBar() 
        {
            // Track length between the two arrows.
            if (Orientation == OrientationType.Horizontal)             
                activitySpace = this.ActualWidth - aroowWidth * 2;            
            else               
                activitySpace = this.ActualHeight - aroowWidth * 2;
            
            if (ContainerTarget != null && ControlTarget != null)
            {
                isScroll = true;
                if (Orientation == OrientationType.Horizontal)
                    distance = ControlTarget.ActualWidth - ContainerTarget.ActualWidth;
                else
                    distance = ControlTarget.ActualHeight - ContainerTarget.ActualHeight;
            
                // No overflow: the bar is hidden by clearing its points, scale 0 makes any step
                // move nothing, and the margin is reset.
                if (distance <= 0)
                {
                    isScroll = false;
                    scale = 0;
                    ScrollElement.Points.Clear();
                    if (Orientation == OrientationType.Horizontal)
                        ControlTarget.Margin = new Thickness(0, 0, 0, 0);
                    else
                        ControlTarget.Margin = new Thickness(0, 0, 0, 0);

                }
                else
                {
                    // Two sizing modes. When the overflow fits in the track, the bar gets the
                    // leftover length and moves 1:1 with the content; e.g. width 200 gives a track
                    // of 180, and distance 100 gives a bar of 80 with scale 1. Otherwise the bar
                    // is fixed at aroowWidth and scale spreads the overflow over the remaining
                    // travel; e.g. track 180 and distance 510 give scale 510 / 170 = 3.
                    if (distance < activitySpace - aroowWidth)
                    {
                        redrawBarLength = activitySpace - distance;
                        scale = 1;
                    }
                    else
                    {
                        scale = distance / (activitySpace - aroowWidth);
                        redrawBarLength = aroowWidth;
                    }
                    

                    // The bar outline is a rectangle over the middle 80% of the cross dimension,
                    // starting aroowWidth in so that Canvas position 0 puts it right after the
                    // first arrow.
                    double width = RootElement.ActualWidth;
                    double height = RootElement.ActualHeight;

                    if (Orientation == OrientationType.Horizontal)
                    {
                        StartScrollElement.StartPoint = new Point(aroowWidth, height * 0.1);
                        ScrollElement.Points.Clear();
                        ScrollElement.Points.Add(new Point(redrawBarLength + aroowWidth, height * 0.1));
                        ScrollElement.Points.Add(new Point(redrawBarLength + aroowWidth, height * 0.9));
                        ScrollElement.Points.Add(new Point(10, height * 0.9));

                        Bar.SetValue(Canvas.LeftProperty, 0.0);
                        ControlTarget.Margin = new Thickness(0, 0, 0, 0);
                    }
                    else
                    {
                        StartScrollElement.StartPoint = new Point(width * 0.1, aroowWidth);
                        ScrollElement.Points.Clear();
                        ScrollElement.Points.Add(new Point(width * 0.1, redrawBarLength + aroowWidth));
                        ScrollElement.Points.Add(new Point(width * 0.9, redrawBarLength + aroowWidth));
                        ScrollElement.Points.Add(new Point(width * 0.9, aroowWidth));

                        Bar.SetValue(Canvas.TopProperty, 0.0);
                        ControlTarget.Margin = new Thickness(0, 0, 0, 0);
                    }               
                    Bar.Fill = new SolidColorBrush(ScrollBarColor);

                    // activitySpace becomes the bar's travel: 180 - 80 = 100 in the first example,
                    // 180 - 10 = 170 in the second, both equal to distance / scale.
                    activitySpace -= redrawBarLength;

                    // value = distance marks the start position, matching margin 0 and the bar at
                    // 0.
                    value = distance;
                }
            }
            else
            {
                // Without both targets nothing scrolls and the bar is hidden; scale and the margin
                // are left as they were.
                isScroll = false;
                ScrollElement.Points.Clear();
            }
        }

        /// <summary>
        /// Each arrow is a triangle with its apex at the middle of one edge and its base aroowWidth
        /// inward, spanning the middle 80% of the cross dimension. Left draws the start arrow (left
        /// or top), Right the end arrow (right or bottom).
        /// </summary>
        private void RedrawArrow() 
        {
            double width = RootElement.ActualWidth;
            double height = RootElement.ActualHeight;

            if (Orientation == OrientationType.Horizontal) 
            {
                StartLeftArrowElement.StartPoint = new Point(0, height / 2);
                LeftArrowElement.Points.Clear();
                LeftArrowElement.Points.Add(new Point(aroowWidth, height * 0.1));
                LeftArrowElement.Points.Add(new Point(aroowWidth, height * 0.9));

                StartRightArrowElement.StartPoint = new Point(width, height / 2) ;
                RightArrowElement.Points.Clear();
                RightArrowElement.Points.Add(new Point(width-aroowWidth, height * 0.1));
                RightArrowElement.Points.Add(new Point(width-aroowWidth, height * 0.9));
            }
            else 
            {
                StartLeftArrowElement.StartPoint = new Point(width/2, 0);
                LeftArrowElement.Points.Clear();
                LeftArrowElement.Points.Add(new Point(width * 0.1, aroowWidth));
                LeftArrowElement.Points.Add(new Point(width * 0.9, aroowWidth));

                StartRightArrowElement.StartPoint = new Point(width/2, height);
                RightArrowElement.Points.Clear();
                RightArrowElement.Points.Add(new Point(width * 0.1, height - aroowWidth));
                RightArrowElement.Points.Add(new Point(width * 0.9, height - aroowWidth));
            }
            // Clears any pressed colour left on the arrows.
            Left.Fill = new SolidColorBrush(ArrowColor);
            Right.Fill = new SolidColorBrush(ArrowColor);
        }

        #endregion

        #region "自定义属性"

        /// <summary>
        /// ScrollBar 标滚动按钮的颜色
        /// </summary>
        public Color ArrowColor 
        {
            get
            {
                return (Color)this.GetValue(ArrowColorProperty);
            }
            set
            {
                this.SetValue(ArrowColorProperty, value);
            }
        }
       
        /// <summary>
        /// All four colour properties default to the same value, so the pressed SelectColor looks
        /// like the others unless it is set.
        /// </summary>
        public static readonly DependencyProperty ArrowColorProperty =
            DependencyProperty.Register("ArrowColor", typeof(Color), typeof(A_ScrollBar), new PropertyMetadata(
                (Color)ColorConverter.ConvertFromString("#FFa1a1a1")));

        /// <summary>
        /// ScrollBar的当鼠标按下arrow时的颜色
        /// </summary>
        public Color SelectColor
        {
            get
            {
                return (Color)this.GetValue(SelectColorProperty);
            }
            set
            {
                this.SetValue(SelectColorProperty, value);
            }
        }

        public static readonly DependencyProperty SelectColorProperty =
             DependencyProperty.Register("SelectColor", typeof(Color), typeof(A_ScrollBar), new PropertyMetadata(
                 (Color)ColorConverter.ConvertFromString("#FFa1a1a1")));

        /// <summary>
        /// ScrollBar的颜色
        /// </summary>
        public Color ScrollBackground
        {
            get
            {
                return (Color)this.GetValue(ScrollBackgroundProperty);
            }
            set
            {
                this.SetValue(ScrollBackgroundProperty, value);
            }
        }

        public static readonly DependencyProperty ScrollBackgroundProperty =
            DependencyProperty.Register("ScrollBackground", typeof(Color), typeof(A_ScrollBar), new PropertyMetadata(
                (Color)ColorConverter.ConvertFromString("#FFa1a1a1")));

        /// <summary>
        /// ScrollBar的颜色
        /// </summary>
        public Color ScrollBarColor
        {
            get
            {
                return (Color)this.GetValue(ScrollBarColorProperty);
            }
            set
            {
                this.SetValue(ScrollBarColorProperty, value);
            }
        }

        public static readonly DependencyProperty ScrollBarColorProperty =
            DependencyProperty.Register("ScrollBarColor", typeof(Color), typeof(A_ScrollBar), new PropertyMetadata(
                (Color)ColorConverter.ConvertFromString("#FFa1a1a1")));

        /// <summary>
        /// 滚动的目标
        /// </summary>
        public FrameworkElement ControlTarget 
        {
            get
            {
                return (FrameworkElement)this.GetValue(ControlTargetProperty);
            }
            set
            {
                // The property's change callback moves the size handler to the new target and
                // redraws, for values set here, through XAML or through a binding.
                this.SetValue(ControlTargetProperty, value);
            }
        }

        /// <summary>
        /// Redraws whenever either target changes size, since the overflow depends on both sizes.
        /// </summary>
        void value_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Redraw();
        }

        /// <summary>
        /// Shared change callback for ControlTarget and ContainerTarget. It moves the SizeChanged
        /// handler from the old element to the new one so only the current targets trigger redraws,
        /// and it redraws only once the template has been applied (RootElement set).
        /// </summary>
        private static void targetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            A_ScrollBar temp = (A_ScrollBar)d;
            FrameworkElement oldValue = e.OldValue as FrameworkElement;
            if (oldValue != null) oldValue.SizeChanged -= temp.value_SizeChanged;
            FrameworkElement newValue = e.NewValue as FrameworkElement;
            if (newValue != null) newValue.SizeChanged += temp.value_SizeChanged;
            if (temp.RootElement != null) temp.Redraw();
        }

        public static readonly DependencyProperty ControlTargetProperty =
            DependencyProperty.Register("ControlTarget", typeof(FrameworkElement), typeof(A_ScrollBar), new PropertyMetadata(null, new PropertyChangedCallback(targetChanged)));


        /// <summary>
        /// 滚动目标的容器
        /// </summary>
        public FrameworkElement ContainerTarget 
        {
            get
            {
                return (FrameworkElement)this.GetValue(ContainerTargetProperty);
            }
            set
            {
                this.SetValue(ContainerTargetProperty, value);
            }
        }

        public static readonly DependencyProperty ContainerTargetProperty =
            DependencyProperty.Register("ContainerTarget", typeof(FrameworkElement), typeof(A_ScrollBar), new PropertyMetadata(null, new PropertyChangedCallback(targetChanged)));


        public OrientationType Orientation
        {
            get 
            {
                return (OrientationType)this.GetValue(OrientationProperty);
            }
            set 
            {
                this.SetValue(OrientationProperty, value);
            }
        }

        /// <summary>
        /// Changing orientation redraws through pertyChanged, since every coordinate depends on it.
        /// </summary>
        public static readonly DependencyProperty OrientationProperty =
            DependencyProperty.Register("Orientation", typeof(OrientationType), typeof(A_ScrollBar), new PropertyMetadata(OrientationType.Horizontal,new PropertyChangedCallback(pertyChanged)));

        public double StrokeThickness
        {
            get
            {
                return (double)this.GetValue(StrokeThicknessProperty);
            }
            set
            {
                this.SetValue(StrokeThicknessProperty, value);
            }
        }

        public static readonly DependencyProperty StrokeThicknessProperty =
            DependencyProperty.Register("StrokeThickness", typeof(double), typeof(A_ScrollBar), new PropertyMetadata(2.0));

        #endregion

        /// <summary>
        /// Canvas size changes move the arrows and resize the bar, which also resets the scroll
        /// position.
        /// </summary>
        void RootElement_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Redraw();
        }

        /// <summary>
        /// Skips the redraw until the template has been applied, because Redraw uses the template
        /// parts.
        /// </summary>
        static void pertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            A_ScrollBar temp = (A_ScrollBar)d;
            if ( temp.RootElement != null) temp.Redraw();
        }
    }
}
