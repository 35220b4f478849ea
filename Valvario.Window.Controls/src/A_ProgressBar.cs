/*
 * A ProgressBar that implements IValvarioControl so a designer can place, move, select and copy
 * it. Selection and resize work goes to an A_WorkSelect assigned through SetworkSelect, and Work,
 * ShowWrok and HideWrok dereference it, so it must be set before they are called. Position and
 * size are read from Margin, Width and Height, both for reporting bounds and for area hit tests.
 * Each brush property is paired with a string image body: the brush setters refresh the string
 * through BaseControl, and the string setters rebuild the brush.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using System.Windows;
using Valvario.Window.Controls.CustomType;
using System.ComponentModel;
using System.Windows.Media;
using System.Windows.Input;
using System.Reflection;

namespace Valvario.Window.Controls
{
    [Design("进度条", "Valvario.Window.Controls.A_ProgressBar,Valvario.Window.Controls", "基本")]
    public class A_ProgressBar : ProgressBar, IValvarioControl
    {
        #region IValvarioControl
        /// <summary>
        /// The four coordinates are forwarded unchanged, and a NullReferenceException follows if no
        /// selector has been assigned yet.
        /// </summary>
        public void Work(double x, double y, double nx, double ny)
        {
            workSelect.Work(x, y, nx, ny);
        }
        public virtual EventInfo[] GetEvents
        {
            get
            {
                // DeclaredOnly limits the result to events that RangeBase itself declares, such as
                // ValueChanged; events inherited from Control or UIElement are left out.
                return typeof(System.Windows.Controls.Primitives.RangeBase).GetEvents(BindingFlags.Public | BindingFlags.DeclaredOnly | BindingFlags.Instance);
            }
        }


        /// <summary>
        /// Adds the deltas to Left and Top and always resets Right and Bottom to 0; for example,
        /// margin (10,20,5,5) with offset (3,-4) becomes (13,16,0,0).
        /// </summary>
        public virtual void CorrectionOffset(double left, double top)
        {
            this.Margin = new Thickness(this.Margin.Left + left, this.Margin.Top + top, 0, 0);

        }

        public Thickness GetThickness
        {
            get
            {
                // A Thickness is used as a rectangle here: Left and Top are the position, while
                // Right and Bottom carry Width and Height, which are NaN while the size is unset.
                return new Thickness(this.Margin.Left, this.Margin.Top, this.Width, this.Height);
            }
        }


        /// <summary>
        /// Falls back to WorkType.picture when there is no selector, and the setter then drops the
        /// value silently.
        /// </summary>
        private WorkType workType
        {
            get
            {
                if (workSelect != null)
                    return workSelect.workType;
                else
                    return WorkType.picture;
            }
            set
            {
                if (workSelect != null)
                    workSelect.workType = value;
            }
        }
        public WorkType GetWorkType()
        {
            return workType;
        }

        /// <summary>
        /// An empty array means no context menu entries; derived classes can override it.
        /// </summary>
        public virtual object[] contextMenuList
        {
            get
            {
                return new object[] { };
            }
        }


        /// <summary>
        /// True only when the whole box lies inside the area; for example, margin (10,10) with
        /// width 50 and height 20 against right 100 and bottom 40 gives 60 &lt;= 100 and 30 &lt;=
        /// 40, so it returns true. An unset Width or Height is NaN, which makes the comparison
        /// false.
        /// </summary>
        public virtual bool CheckIsAppointArea(double left, double right, double top, double bottom)
        {
            Thickness thickness = this.Margin;
            if (thickness.Left >= left && thickness.Top >= top)
            {
                double h = this.Height;
                double w = this.Width;

                if (h + thickness.Top <= bottom && w + thickness.Left <= right)
                {
                    return true;
                }
            }
            return false;
        }
        public virtual void ShowWrok(WorkType workType)
        {
            workSelect.ShowWrok(workType);
        }
        public System.Windows.UIElement SetworkSelect
        {

            // The explicit cast throws InvalidCastException for any element that is not an
            // A_WorkSelect; null passes through.
            set { workSelect = (A_WorkSelect)value; }
        }
        public System.Windows.UIElement GetworkSelect
        {
            get { return workSelect; }
        }
        public void ShowWrok()
        {
            workSelect.ShowWrok();
        }
        public void HideWrok()
        {
            workSelect.HideWrok();
        }
        public virtual System.Windows.UIElement CopyThis()
        {
            // MemberwiseClone copies fields shallowly, so the copy shares workSelect and the
            // DataPoints, PropertyBindData and ScriptEvents collections with the original.
            System.Windows.UIElement copy = (System.Windows.UIElement)this.MemberwiseClone();
            return copy;
        }
        #endregion 

        public event EventHandler DataChange;
        A_WorkSelect workSelect = null;


        /// <summary>
        /// Content tells the designer serializer to write the collection's items rather than a
        /// replacement object.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PointItemCollection DataPoints
        {
            get { return _DataPoints; }
            set { _DataPoints = value; }
        }
        PointItemCollection _DataPoints = new PointItemCollection();


        /// <summary>
        /// With no setter, only the items can change; deserialization fills this same instance.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TextValueCollection PropertyBindData
        {
            get { return _PropertyBindData; }
        }
        TextValueCollection _PropertyBindData = new TextValueCollection();


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TextValueCollection ScriptEvents
        {
            get { return _ScriptEvents; }
        }
        TextValueCollection _ScriptEvents = new TextValueCollection();


        /// <summary>
        /// Null means the string has not been derived yet, and each getter below fills it on first
        /// read from the current brush.
        /// </summary>
        string _OpacityMaskImageBody = null;
        string _BorderImageBody = null;
        string _BackgroundImageBody = null;
        string _ForegroundImageBody = null;

        /// <summary>
        /// 构造方法
        /// </summary>
        public A_ProgressBar()
        {
            // Starts at mid-range: 50 between 0 and 100.
            this.Maximum = 100;
            this.Minimum = 0;
            this.Value = 50;
            // Top-left alignment makes the Margin act as an absolute offset, which
            // CorrectionOffset and CheckIsAppointArea rely on.
            this.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            this.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;

            this.PreviewMouseMove += new MouseEventHandler(A_UI_PreviewMouseMove);
        }

        /// <summary>
        /// Every mouse move over the bar makes it focusable and takes keyboard focus, so key input
        /// goes to the control under the pointer.
        /// </summary>
        void A_UI_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            this.Focusable = true;
            Keyboard.Focus(this);
        }
        /// <summary>
        /// 显示样式
        /// </summary>
        public static Canvas IcoShow
        {
            // Each read builds a new 100x30 canvas holding a disabled bar at value 50, for use as
            // a toolbox preview.
            get
            {
                Canvas c = new Canvas();
                c.Width = 100;
                c.Height = 30;
                A_ProgressBar p = new A_ProgressBar();
                p.Width = 100;
                p.Height = 30;
                p.Value = 50;
                p.IsEnabled = false;
                c.Children.Add(p);
                return c;
            }
        }

        /// <summary>
        /// Writes each byte as a decimal number followed by a comma; for example, {1, 255} becomes
        /// "1,255,", and an empty array gives "".
        /// </summary>
        private string SetImageSourceBody(byte[] ImageBody)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            foreach (byte item in ImageBody)
            {
                str.Append(item);
                str.Append(",");
            }
            return str.ToString();
        }






        /// <summary>
        /// Because this uses new rather than override, only assignments made through an
        /// A_ProgressBar reference run this setter; setting the property through a Control
        /// reference, a style or a binding leaves _BackgroundImageBody unchanged.
        /// </summary>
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
                BaseControl.SetImageSourceBody(ref _BackgroundImageBody, value);
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Brush BorderBrush
        {
            get
            {
                return base.BorderBrush;
            }
            set
            {
                base.BorderBrush = value;
                BaseControl.SetImageSourceBody(ref _BorderImageBody, value);
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Brush Foreground
        {
            get
            {
                return base.Foreground;
            }
            set
            {
                base.Foreground = value;
                BaseControl.SetImageSourceBody(ref _ForegroundImageBody, value);
            }
        }
        public string OpacityMaskImageBody
        {
            get
            {
                // On a null field, the string is derived from the current OpacityMask before being
                // returned.
                if (_OpacityMaskImageBody == null) BaseControl.SetImageSourceBody(ref _OpacityMaskImageBody, this.OpacityMask);
                return _OpacityMaskImageBody;
            }
            set
            {
                _OpacityMaskImageBody = value;
                // The brush is rebuilt on the dependency property directly, not through the hiding
                // OpacityMask setter below.
                BaseControl.SetImageBody(this, ProgressBar.OpacityMaskProperty, value);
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

        public string ForegroundImageBody
        {
            get
            {
                // The same lazy derivation is used here, from the current Foreground.
                if (_ForegroundImageBody == null) BaseControl.SetImageSourceBody(ref _ForegroundImageBody, this.Foreground);
                return _ForegroundImageBody;
            }
            set
            {
                _ForegroundImageBody = value;
                BaseControl.SetImageBody(this, TextBlock.ForegroundProperty, value);
            }
        }
        public string BackgroundImageBody
        {
            get
            {
                if (_BackgroundImageBody == null) BaseControl.SetImageSourceBody(ref _BackgroundImageBody, this.Background);
                return _BackgroundImageBody;
            }
            set
            {
                _BackgroundImageBody = value;
                BaseControl.SetImageBody(this, Control.BackgroundProperty, value);
            }
        }
        public string BorderImageBody
        {
            get
            {
                if (_BorderImageBody == null) BaseControl.SetImageSourceBody(ref _BorderImageBody, this.BorderBrush);
                return _BorderImageBody;
            }
            set
            {
                _BorderImageBody = value;
                BaseControl.SetImageBody(this, Border.BorderBrushProperty, value);
            }
        }

        /// <summary>
        /// 是否为接近 Image 的编码
        /// </summary>
        /// <param name="body"></param>
        /// <returns></returns>
        private bool CheckIsImgFormat(string body)
        {
            int index = body.IndexOf(',');
            if (index > 0)
            {
                string t = body.Substring(0, index);
                byte net;
                return byte.TryParse(t, out net);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Kept separate from any address in the other controls and stored without checks.
        /// </summary>
        private string m_WcfServiceAddres;

        public string WcfServiceAddres
        {
            get { return m_WcfServiceAddres; }
            set { m_WcfServiceAddres = value; }
        }
    }
}
