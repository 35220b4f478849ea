/*
 * A StackPanel-based control that can be placed on a design surface. Its position lives in
 * Margin.Left and Margin.Top, and its bounds are computed from that margin plus Width and Height.
 * Work-mode display and pointer work are passed to an attached A_WorkSelect, so SetworkSelect must
 * be assigned before Work, ShowWrok or HideWrok. Background and OpacityMask are mirrored into
 * cached text forms that can be saved and restored.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Valvario.Window.Controls.CustomType;
using System.ComponentModel;
using System;

namespace Valvario.Window.Controls
{
    public class A_StackPanel : StackPanel, IValvarioControl
    {
        //专门采集数据的服务的 地址
        public string WcfServiceAddres { get; set; } 

        /// <summary>
        /// 静态图标的视图
        /// </summary>
        public static StackPanel IcoShow
        {
            get
            {
                // Builds a new 100x100 white panel with two 50x20 buttons on every read, so each
                // caller gets its own preview instance.
                StackPanel stack = new StackPanel();
                stack.Width = 100;
                stack.Height = 100;

                Button button = new Button();
                button.Width = 50;
                button.Height = 20;

                Button button1 = new Button();
                button1.Width = 50;
                button1.Height = 20;

                stack.Background = (Brush)Brushes.White;
                stack.Children.Add(button);
                stack.Children.Add(button1);
                return stack;
            }
        }

        /// <summary>
        /// Passes the four coordinates unchanged to the attached A_WorkSelect.
        /// </summary>
        public void Work(double x, double y, double nx, double ny)
        {
            this.workSelect.Work(x, y, nx, ny);
        }

        public virtual System.Reflection.EventInfo[] GetEvents
        {
            // Only public instance events declared directly on StackPanel are returned, so events
            // inherited from Panel and this class's DataChange are not included.
            get { return typeof(StackPanel).GetEvents(System.Reflection.BindingFlags .Public | System.Reflection.BindingFlags .Instance | System.Reflection.BindingFlags .DeclaredOnly ); }
        }

        public virtual void ShowWrok(WorkType workType)
        {
            this.workSelect.ShowWrok(workType);
        }

        /// <summary>
        /// Adds the deltas to the current left and top margin and resets right and bottom to 0: a
        /// margin of (10, 20) with left 5 and top -3 becomes (15, 17).
        /// </summary>
        public virtual void CorrectionOffset(double left, double top)
        {
            this.Margin = new Thickness(this.Margin.Left + left, this.Margin.Top + top, 0, 0);
        }

        /// <summary>
        /// Right and Bottom carry Width and Height here, not margins: a 50x30 control at (10, 20)
        /// gives (10, 20, 50, 30).
        /// </summary>
        public Thickness GetThickness
        {
            get { return new Thickness(this.Margin.Left, this.Margin.Top, this.Width, this.Height); }
        }

        /// <summary>
        /// Reads as None and ignores writes while no A_WorkSelect is attached, so GetWorkType works
        /// before SetworkSelect.
        /// </summary>
        private WorkType workType
        {
            get { return (this.workSelect != null) ? this.workSelect.workType : WorkType.None; }
            set
            {
                if (this.workSelect!=null)
                {
                    this.workSelect.workType = value;
                }
            }
        }

        public WorkType GetWorkType()
        {
            return this.workType;
        }

        public UIElement SetworkSelect
        {
            set
            {
                // The cast accepts null, but any UIElement that is not an A_WorkSelect throws.
                this.workSelect = (A_WorkSelect)value;
            }
        }

        /// <summary>
        /// True only when the whole control lies inside the area: margin (10, 20) and size 50x30
        /// against left 0, right 100, top 0, bottom 60 gives 20+30=50&lt;=60 and 10+50=60&lt;=100,
        /// so true. An unset Width or Height is NaN, which fails the size test.
        /// </summary>
        public virtual bool CheckIsAppointArea(double left, double right, double top, double bottom)
        {
            Thickness th = this.Margin;

            if (th.Left >= left && th.Top >= top)
            {
                double height = this.Height;
                double width = this.Width;
                if (height + th.Top <= (bottom) && width + th.Left <= (right))
                {
                    return true;
                }
            }
            return false;
        }

        public virtual object[] contextMenuList
        {
            get { return new object[0]; }
        }

        public UIElement GetworkSelect
        {
            get
            {
                return workSelect;
            }
        }

        public void ShowWrok()
        {
            this.workSelect.ShowWrok();
        }

        public void HideWrok()
        {
           this.workSelect.HideWrok();
        }

        public virtual UIElement CopyThis()
        {
            // MemberwiseClone is a shallow copy, so the clone shares this instance's collections,
            // workSelect and cached image strings.
            UIElement copyobject = (UIElement)this.MemberwiseClone();

            return copyobject;
        }

        private A_WorkSelect workSelect = null;

        /// <summary>
        /// 数据点集合
        /// </summary>
        private PointItemCollection _DataPoints = new PointItemCollection();
        /// <summary>
        /// 绑定数据属性集合
        /// </summary>
        private TextValueCollection _PropertyBindData = new TextValueCollection();
        /// <summary>
        /// 事件
        /// </summary>
        private TextValueCollection _ScriptEvents = new TextValueCollection();


        /// <summary>
        /// A null value means not yet computed, and the matching ImageBody getter fills it on first
        /// read.
        /// </summary>
        private string _OpacityMaskImageBody = null;
        private string _BackgroundImageBody = null;
        public A_StackPanel()
        {
            this.Background = Brushes.White;
            this.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            this.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            this.PreviewMouseMove += new MouseEventHandler(A_UI_PreviewMouseMove);
        }

        private void A_UI_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            this.Focusable = true;
            // Takes keyboard focus whenever the pointer moves over the panel, so key input reaches
            // the hovered control without a click.
            Keyboard.Focus(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PointItemCollection DataPoints
        {
            get { return _DataPoints; }
            set { _DataPoints = value; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TextValueCollection PropertyBindData
        {
            get { return _PropertyBindData; }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TextValueCollection ScriptEvents
        {
            get { return _ScriptEvents; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Brush Background
        {
            get
            {
                return base.Background;
            }
            set
            {
                base.Background = value;
                // Refreshes the cached text from the new brush so the two stay in step.
                BaseControl.SetImageSourceBody(ref _BackgroundImageBody, value);
            }
        }

        /// <summary>
        /// 遮罩
        /// </summary>
        public string OpacityMaskImageBody
        {
            get
            {
                if (_OpacityMaskImageBody == null)
                {
                    BaseControl.SetImageSourceBody(ref _OpacityMaskImageBody, this.OpacityMask);
                }

                return _OpacityMaskImageBody;
            }
            set
            {
                _OpacityMaskImageBody = value;
                // Applies the text back onto the OpacityMask property, the reverse of the brush
                // setter.
                BaseControl.SetImageBody(this, UIElement.OpacityMaskProperty, value);
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Brush OpacityMask
        {
            get
            {
                return base.OpacityMask;
            }
            set
            {
                base.OpacityMask = value;
                BaseControl.SetImageSourceBody(ref _OpacityMaskImageBody, value);
            }
        }

        public string BackgroundImageBody
        {
            get
            {
                if (_BackgroundImageBody == null)
                {
                    BaseControl.SetImageSourceBody(ref _BackgroundImageBody, this.Background);
                }
                return _BackgroundImageBody;
            }
            set
            {
                _BackgroundImageBody = value;
                BaseControl.SetImageBody(this, Panel.BackgroundProperty, value);
            }
        }


        public event EventHandler DataChange;
    }
}
