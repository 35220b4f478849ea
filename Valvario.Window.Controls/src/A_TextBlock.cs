/*
 * A WPF TextBlock that serves as a designer control. It starts white, top-left aligned, with
 * placeholder text, and takes keyboard focus when the mouse moves over it. The Background,
 * Foreground and OpacityMask brushes hide the base properties and keep a cached string form in
 * sync through BaseControl. The matching *ImageBody strings work the other way: setting one
 * applies it to the dependency property. Selection and move work is passed on to an A_WorkSelect
 * given through SetworkSelect, and the position lives in Margin.Left and Margin.Top.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Controls.Primitives;
using Valvario.Window.Controls.CustomType;
using Valvario.Common;
using System.Reflection;
using System.Windows.Markup;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Valvario.Window.Controls
{
    [Design("文字框", "Valvario.Window.Controls.A_TextBlock,Valvario.Window.Controls", "基本")]
    public class A_TextBlock : TextBlock, IValvarioControl
    {
        /// <summary>
        /// Stays null until SetworkSelect is assigned; Work, ShowWrok and HideWrok call into it
        /// directly, so it must be set before they run.
        /// </summary>
        private A_WorkSelect workSelect = null;
        private PointItemCollection _DataPoints = new PointItemCollection();
        private TextValueCollection _PropertyBindData = new TextValueCollection();
        private TextValueCollection _ScriptEvents = new TextValueCollection();
        /// <summary>
        /// The three cached strings use null to mean "not built yet", and their getters build them
        /// from the current brush on first read.
        /// </summary>
        private string _ForegroundImageBody = null;
        private string _BackgroundBody = null;
        private string _OpacityMaskImageBody = null;
        public A_TextBlock()
        {
            // Setting base.Background skips this class's Background setter, so _BackgroundBody
            // stays null until BackgroundImageBody is first read.
            base.Background = Brushes.White;
            this.Text = "LableText";
            this.VerticalAlignment = VerticalAlignment.Top;
            this.HorizontalAlignment = HorizontalAlignment.Left;
            this.PreviewMouseMove += new MouseEventHandler(A_UI_PreviewMouseMove);
        }
        void A_UI_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            // UIElement.Focusable defaults to false, and Keyboard.Focus only succeeds on a
            // focusable element.
            this.Focusable = true;
            Keyboard.Focus(this);
        }
        /// <summary>
        /// Builds a new 50x20 canvas holding a sample text block on every read, so callers each get
        /// their own element tree.
        /// </summary>
        public static Canvas IcoShow
        {
            get
            {
                Canvas result = new Canvas();
                result.Width = 50;
                result.Height = 20;
                TextBlock tbx = new TextBlock();
                tbx.Width = 50;
                tbx.Height = 20;
                tbx.VerticalAlignment = VerticalAlignment.Center;
                tbx.Text = "Lable";
                tbx.FontSize = 12;
                tbx.Background = Brushes.White;
                result.Children.Add(tbx);
                return result;
            }
        }
        /// <summary>
        /// Content visibility makes the designer serialize the collection's items rather than
        /// replacing the collection reference.
        /// </summary>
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

        /// <summary>
        /// Writes each byte in decimal followed by a comma, so {1, 255} becomes "1,255,", with the
        /// trailing comma kept; an empty array gives an empty string.
        /// </summary>
        private string SetImageSourceBody(byte[] ImageBody)
        {
            StringBuilder builder = new StringBuilder();
            foreach (byte thisByte in ImageBody)
            {
                builder.Append(thisByte);
                builder.Append(",");
            }
            return builder.ToString();
        }
        /// <summary>
        /// Hidden keeps the designer from serializing the brush itself; the BackgroundImageBody
        /// string property is left visible.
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
                // Refreshes the cache after the brush changes, so BackgroundImageBody then
                // reflects the new brush rather than a stale one.
                BaseControl.SetImageSourceBody(ref _BackgroundBody, value);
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
        /// <summary>
        /// Getter and setter form a string round trip for Foreground: the setter stores the text
        /// and applies it to ForegroundProperty.
        /// </summary>
        public string ForegroundImageBody
        {
            get
            {
                if (_ForegroundImageBody == null)
                {
                    BaseControl.SetImageSourceBody(ref _ForegroundImageBody, Foreground);
                }
                return _ForegroundImageBody;

            }
            set
            {
                _ForegroundImageBody = value;
                // Sets the dependency property directly rather than through the new Foreground
                // setter, so the cached string keeps exactly the value given.
                BaseControl.SetImageBody(this, TextBlock.ForegroundProperty, value);
            }
        }
        public string BackgroundImageBody
        {
            get
            {
                if (_BackgroundBody == null)
                {
                    BaseControl.SetImageSourceBody(ref _BackgroundBody, Background);
                }
                return _BackgroundBody;

            }
            set
            {
                _BackgroundBody = value;
                BaseControl.SetImageBody(this, TextBlock.BackgroundProperty, value);
            }
        }
        public string OpacityMaskImageBody
        {
            get
            {
                if (_OpacityMaskImageBody == null)
                {
                    BaseControl.SetImageSourceBody(ref _OpacityMaskImageBody, OpacityMask);
                }
                return _OpacityMaskImageBody;
            }
            set
            {
                _OpacityMaskImageBody = value;
                BaseControl.SetImageBody(this, TextBlock.OpacityMaskProperty, value);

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

        /// <summary>
        /// True only when the text before the first comma parses as a byte (0 to 255): "137,80,"
        /// gives true, "300,1" gives false, ",5" gives q = 0 and false, and no comma gives false.
        /// body must not be null.
        /// </summary>
        private bool CheckIsImgFormat(string body)
        {
            int q = body.IndexOf(',');
            if (q > 0)
            {
                var d = body.Substring(0, q);
                byte a = 0;
                return byte.TryParse(d, out a);
            }
            else
                return false;
        }

        public void Work(double x, double y, double nx, double ny)
        {
            workSelect.Work(x, y, nx, ny);
        }
        public virtual void ShowWrok(WorkType workType)
        {
            workSelect.ShowWrok(workType);
        }
        public virtual void CorrectionOffset(double left, double top)
        {
            // Only left and top carry position, and right and bottom are reset to 0; for example
            // Margin (10,20) with offset (5,-3) becomes (15,17,0,0).
            this.Margin = new Thickness(this.Margin.Left + left, this.Margin.Top + top, 0, 0);
        }
        public Thickness GetThickness
        {
            // Packs position and size into one Thickness: Left and Top are the margin, while Right
            // and Bottom hold Width and Height, which are NaN if never set.
            get { return new Thickness(this.Margin.Left, this.Margin.Top, this.Width, this.Height); }
        }
        /// <summary>
        /// With no workSelect attached, reads return WorkType.Nothing and writes are ignored.
        /// </summary>
        private WorkType workType
        {
            get
            {
                if (workSelect != null)
                    return workSelect.workType;
                else
                    return WorkType.Nothing;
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
        public virtual EventInfo[] GetEvents
        {
            // DeclaredOnly limits the list to events declared on TextBlock itself, leaving out
            // those inherited from FrameworkElement and UIElement.
            get { return typeof(TextBlock).GetEvents(BindingFlags.DeclaredOnly |
           BindingFlags.Public | BindingFlags.Instance); }
        }
        public UIElement SetworkSelect
        {
            // The cast throws InvalidCastException for any element that is not an A_WorkSelect,
            // while null passes through.
            set { workSelect = (A_WorkSelect)value; }
        }
        /// <summary>
        /// True only when the whole box lies inside the area; for example Margin (10,10) with size
        /// 50x20 fits (0,100,0,100) because 60 &lt;= 100 and 30 &lt;= 100. A NaN Width or Height
        /// makes the comparison false.
        /// </summary>
        public virtual bool CheckIsAppointArea(double left, double right, double top, double bottom)
        {
            Thickness thickness = this.Margin;
            if (thickness.Left >= left && thickness.Top >= top)
            {
                double height = this.Height;
                double width = this.Width;
                if (height + thickness.Top <= bottom && width + thickness.Left <= right)
                {
                    return true;
                }
            }
            return false;
        }
        public virtual object[] contextMenuList
        {
            // Returns an empty array, so this control adds no menu items; subclasses may override
            // it.
            get { return new object[0]; }
        }
        public UIElement GetworkSelect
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
        public virtual UIElement CopyThis()
        {
            // MemberwiseClone copies fields shallowly, so the copy shares the collections and
            // workSelect with the original.
            UIElement result = this.MemberwiseClone() as UIElement;
            return result;

        }
        public event EventHandler DataChange;

        public string WcfServiceAddres { get; set; }
    }
}
