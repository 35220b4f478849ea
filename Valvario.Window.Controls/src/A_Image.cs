/*
 * A WPF Image subclass for a layout designer, positioned by its top-left Margin. A context menu
 * loads or saves the picture and switches the Stretch mode. The picture is kept as a
 * comma-separated string of decimal bytes, so assigning that string rebuilds the displayed image.
 * Selection work is forwarded to an A_WorkSelect supplied through SetworkSelect, which must be
 * assigned before Work, ShowWrok or HideWrok is called. Binding collections, an opacity-mask
 * string kept in step with OpacityMask, and a DataChange event whose handlers are added and
 * removed lock-free complete the control.
 */
using Valvario.Window.Controls.CustomType;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Valvario.Window.Controls
{
    [DesignAttribute("图片", "Valvario.Window.Controls.A_Image,Valvario.Window.Controls", "基本", 0, 0)]
    public class A_Image : Image, IValvarioControl
    {
        #region 事件
        /// <summary>
        /// Backing delegate for the DataChange event; the custom add and remove accessors below
        /// replace it atomically.
        /// </summary>
        private EventHandler _DataChange;
        #endregion

        /// <summary>
        /// Stays null until SetworkSelect assigns it, so every member that forwards to it throws
        /// NullReferenceException before then.
        /// </summary>
        A_WorkSelect workSelect = null;
        public void Work(double x, double y, double nx, double ny)
        {
            workSelect.Work(x, y, nx, ny);
        }
        /// <summary>
        /// Lists only the public instance events declared directly on Image, because the lookup
        /// uses typeof(Image) with DeclaredOnly. Events inherited from base classes and this
        /// class's own DataChange are not included.
        /// </summary>
        public virtual EventInfo[] GetEvents
        {
            get
            {
                return typeof(Image).GetEvents(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public);
            }
        }
        /// <summary>
        /// Packs position and size into one Thickness: Left and Top are the margin offsets, while
        /// Right carries Width and Bottom carries Height. For example, Margin (10,20) with size
        /// 50×30 gives (10,20,50,30).
        /// </summary>
        public Thickness GetThickness
        {
            get
            {
                return new Thickness(Margin.Left, Margin.Top, Width, Height);
            }
        }
        /// <summary>
        /// Reports WorkType.None while no work selector is attached, and ignores assignments in
        /// that state.
        /// </summary>
        private WorkType workType
        {
            get
            {
                if (workSelect != null)
                    return workSelect.workType;
                else
                    return WorkType.None;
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
        public virtual void ShowWrok(WorkType workType)
        {
            workSelect.ShowWrok(workType);
        }
        /// <summary>
        /// Moves the control by adding the offsets to the current margin, and resets the right and
        /// bottom margins to 0. For example, margin (10,20) with offsets (5,-3) becomes
        /// (15,17,0,0).
        /// </summary>
        public virtual void CorrectionOffset(double left, double top)
        {
            Margin = new Thickness(Margin.Left + left, Margin.Top + top, 0, 0);
        }
        /// <summary>
        /// Returns true only when the whole rectangle from Margin plus Width and Height lies inside
        /// the given bounds. For example, Margin (10,20) with size 50×30 against left 0, right 100,
        /// top 0, bottom 60 gives 50 ≤ 60 and 60 ≤ 100, so the result is true. If Width or Height
        /// is NaN, every comparison is false, so the result is false.
        /// </summary>
        public virtual bool CheckIsAppointArea(double left, double right, double top, double bottom)
        {
            Thickness e = Margin;
            if (e.Left >= left && e.Top >= top)
            {
                double h = Height;
                double w = Width;
                if (h + e.Top <= bottom && w + e.Left <= right)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// The cast throws InvalidCastException for any UIElement that is not an A_WorkSelect.
        /// </summary>
        public UIElement SetworkSelect
        {
            set
            {
                workSelect = (A_WorkSelect)value;
            }
        }
        private object[] _contextMenuList = null;
        /// <summary>
        /// Builds the six menu items on first access and returns the same cached array afterwards,
        /// so the click handlers are attached only once.
        /// </summary>
        public object[] contextMenuList
        {
            get
            {
                if (_contextMenuList != null)
                    return _contextMenuList;
                else
                {
                    List<object> items = new List<object>();
                    MenuItem selimg = new MenuItem();
                    selimg.Header = "图片选择";
                    selimg.Click += new RoutedEventHandler(selImg_Click);
                    MenuItem a = new MenuItem();
                    a.Header = "图片另存为";
                    a.Click += new RoutedEventHandler(saveAsImg_Click);
                    MenuItem SetFill = new MenuItem();
                    SetFill.Header = "Fill";
                    SetFill.Click += new RoutedEventHandler(fill_Click);

                    MenuItem SetNone = new MenuItem();
                    SetNone.Header = "None";
                    SetNone.Click += new RoutedEventHandler(none_Click);

                    MenuItem SetUniform = new MenuItem();
                    SetUniform.Header = "Uniform";
                    SetUniform.Click += new RoutedEventHandler(uniform_Click);

                    MenuItem SetUniformToFill = new MenuItem();
                    SetUniformToFill.Header = "UniformToFill";
                    SetUniformToFill.Click += new RoutedEventHandler(uniformToFill_Click);
                    items.Add(selimg);
                    items.Add(a);
                    items.Add(SetFill);
                    items.Add(SetNone);
                    items.Add(SetUniform);
                    items.Add(SetUniformToFill);
                    _contextMenuList = items.ToArray();
                    // Marks Fill as the current choice to match the Stretch set in the
                    // constructor; the Stretch handlers uncheck this item when another mode is
                    // picked.
                    _checkMenuitem = SetFill;
                    return _contextMenuList;
                }

            }
        }

        /// <summary>
        /// Does nothing unless picture bytes have been recorded in ImageBodyStr.
        /// </summary>
        private void saveAsImg_Click(object sender, RoutedEventArgs e)
        {
            if (ImageBodyStr.Length > 0)
            {
                System.Windows.Forms.SaveFileDialog o = new System.Windows.Forms.SaveFileDialog();
                o.Filter = "(图片文件)JPG|*.jpg|(图片文件)PNG|*.png";
                if (o.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Renders the control as it appears on screen, through a VisualBrush, into a
                    // 96-DPI bitmap of Width×Height; the casts drop any fractional part of the
                    // size.
                    RenderTargetBitmap tagetImage = new RenderTargetBitmap((Int32)(Width), (Int32)Height, 96, 96, PixelFormats.Pbgra32);
                    VisualBrush vb = new VisualBrush(this);
                    vb.ViewboxUnits = BrushMappingMode.Absolute;
                    vb.Viewbox = new Rect(0, 0, Width, Height);
                    DrawingVisual dv = new DrawingVisual();
                    using (DrawingContext dc = dv.RenderOpen())
                    {
                        dc.DrawRectangle(vb, null, new Rect(0, 0, Width, Height));
                    }
                    tagetImage.Render(dv);
                    FileStream fs = null;
                    try
                    {
                        // FileMode.Create creates or truncates the file before the extension is
                        // checked. A name ending in neither .png nor .jpg is therefore left as an
                        // empty file.
                        fs = new FileStream(o.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.Read, 1024, false);
                        if (System.IO.Path.GetExtension(o.FileName).ToLower() == ".png")
                        {
                            PngBitmapEncoder encoder = new PngBitmapEncoder();
                            encoder.Frames.Add(BitmapFrame.Create(tagetImage));
                            encoder.Save(fs as Stream);
                        }
                        else if (System.IO.Path.GetExtension(o.FileName).ToLower() == ".jpg")
                        {
                            JpegBitmapEncoder encoder = new JpegBitmapEncoder();
                            encoder.Frames.Add(BitmapFrame.Create(tagetImage));
                            encoder.Save(fs as Stream);
                        }
                    }
                    catch { }
                    finally
                    {
                        if (fs != null)
                        {
                            fs.Close();
                            fs.Dispose();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Loads the chosen file into memory, records its bytes in ImageBodyStr, and displays it;
        /// errors are silently ignored.
        /// </summary>
        private void selImg_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog o = new System.Windows.Forms.OpenFileDialog();
            o.Filter = "(图片文件)JPG|*.jpg|(图片文件)PNG|*.png";
            if (o.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                MemoryStream mstream = new MemoryStream();
                FileStream fs = null;
                try
                {
                    fs = new FileStream(o.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read, 1024, false);
                    int readSize = 0;
                    // Copies the file in 1024-byte chunks and stops at the first short read. For
                    // example, a 2500-byte file is read as 1024 + 1024 + 452 bytes.
                    do
                    {
                        Byte[] buffer = new Byte[1024];
                        readSize = fs.Read(buffer, 0, 1024);
                        mstream.Write(buffer, 0, readSize);
                    } while (readSize == 1024);
                    // The stream has to be rewound because BitmapImage reads from its current
                    // position.
                    mstream.Position = 0;
                    BitmapImage img = new BitmapImage();
                    img.BeginInit();
                    img.StreamSource = mstream;
                    img.EndInit();
                    // Setting the body string also decodes the bytes and assigns Source. The next
                    // line then replaces that image with one built from this stream.
                    SetImageSourceBody(mstream.ToArray());
                    Source = img;
                }
                catch { }
                finally
                {
                    if (fs != null)
                    {
                        fs.Close();
                        fs.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Each Stretch handler applies its mode and moves the check mark from the previously
        /// chosen item to the clicked one. _checkMenuitem is set when contextMenuList is first
        /// read.
        /// </summary>
        private void uniformToFill_Click(object sender, RoutedEventArgs e)
        {
            Stretch = System.Windows.Media.Stretch.UniformToFill;
            _checkMenuitem.IsChecked = false;
            ((MenuItem)sender).IsChecked = true;
            _checkMenuitem = ((MenuItem)sender);
        }

        private void uniform_Click(object sender, RoutedEventArgs e)
        {
            Stretch = System.Windows.Media.Stretch.Uniform;
            _checkMenuitem.IsChecked = false;
            ((MenuItem)sender).IsChecked = true;
            _checkMenuitem = ((MenuItem)sender);
        }

        private void none_Click(object sender, RoutedEventArgs e)
        {
            Stretch = System.Windows.Media.Stretch.None;
            _checkMenuitem.IsChecked = false;
            ((MenuItem)sender).IsChecked = true;
            _checkMenuitem = ((MenuItem)sender);
        }

        private void fill_Click(object sender, RoutedEventArgs e)
        {
            Stretch = System.Windows.Media.Stretch.Fill;
            _checkMenuitem.IsChecked = false;
            ((MenuItem)sender).IsChecked = true;
            _checkMenuitem = ((MenuItem)sender);
        }

        /// <summary>
        /// Currently checked Stretch menu item; null until contextMenuList has been read.
        /// </summary>
        MenuItem _checkMenuitem = null;
        public UIElement GetworkSelect
        {
            get
            {
                return workSelect;
            }
        }

        public void ShowWrok()
        {
            workSelect.ShowWrok();
        }
        public void HideWrok()
        {
            workSelect.HideWrok();
        }

        /// <summary>
        /// Top and Left alignment make Margin act as an absolute position, which the geometry
        /// members above depend on.
        /// </summary>
        public A_Image()
        {
            Stretch = System.Windows.Media.Stretch.Fill;
            initBitImage();
            VerticalAlignment = System.Windows.VerticalAlignment.Top;
            HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            SourceUpdated += new EventHandler<DataTransferEventArgs>(A_Image_SourceUpdated);
            PreviewMouseMove += new MouseEventHandler(A_UI_PreviewMouseMove);
        }
        /// <summary>
        /// Any mouse movement over the control makes it focusable and gives it keyboard focus.
        /// </summary>
        private void A_UI_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            this.Focusable = true;
            Keyboard.Focus(this);
        }

        /// <summary>
        /// Whenever SourceUpdated fires and Source is null, the default picture is loaded again.
        /// </summary>
        private void A_Image_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            if (Source == null)
            {
                initBitImage();
            }
        }
        /// <summary>
        /// Reads the picture file from the Images folder under the application base directory,
        /// using the same chunked copy as selImg_Click. If the file is missing nothing happens, and
        /// read errors are ignored.
        /// </summary>
        private void initBitImage()
        {
            string path = System.AppDomain.CurrentDomain.BaseDirectory + "\\Images\\valvario.png";
            if (File.Exists(path))
            {
                MemoryStream mstream = new MemoryStream();
                FileStream fs = null;
                try
                {
                    fs = new FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read, 1024, false);
                    int readSize = 0;
                    do
                    {
                        Byte[] buffer = new Byte[1024];
                        readSize = fs.Read(buffer, 0, 1024);
                        mstream.Write(buffer, 0, readSize);
                    } while (readSize == 1024);
                    mstream.Position = 0;
                    BitmapImage img = new BitmapImage();
                    img.BeginInit();
                    img.StreamSource = mstream;
                    img.EndInit();
                    SetImageSourceBody(mstream.ToArray());
                    Source = img;
                }
                catch { }
                finally
                {
                    if (fs != null)
                    {
                        fs.Close();
                        fs.Dispose();
                    }
                }
            }
        }
        private string _ImageBodyStr = string.Empty;
        public string ImageBodyStr
        {
            get
            {
                return _ImageBodyStr;
            }
            // Null or empty values are ignored, so the previous string and image remain. A value
            // without any comma is stored but leaves Source unchanged.
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    _ImageBodyStr = value;
                    string[] args = ImageBodyStr.Split(',');

                    if (args.Count() > 1)
                    {
                        MemoryStream mstream = new MemoryStream();
                        // The string ends with a trailing comma, so the last split element is
                        // empty and is skipped. For example, "1,2," splits into ["1","2",""] and
                        // two bytes are written. A part outside 0–255 or not numeric makes
                        // byte.Parse throw, and the setter does not catch it.
                        for (int i = 0; i < args.Length - 1; i++)
                        {
                            mstream.WriteByte(byte.Parse(args[i]));
                        }
                        mstream.Position = 0;
                        BitmapImage img = new BitmapImage();
                        img.BeginInit();
                        img.StreamSource = mstream;
                        img.EndInit();
                        Source = img;
                    }
                }
                
            }
        }

        /// <summary>
        /// Encodes each byte as a decimal number followed by a comma, so {1,2} becomes "1,2,". An
        /// empty array yields an empty string, which the setter ignores.
        /// </summary>
        public void SetImageSourceBody(byte[] ImageBody)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in ImageBody)
            {
                sb.Append(b);
                sb.Append(",");
            }
            ImageBodyStr = sb.ToString();
        }

        /// <summary>
        /// Hides the inherited property only to attach the Hidden serialization attribute; get and
        /// set pass straight to the base property.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new ImageSource Source
        {
            get
            {
                return base.Source;
            }
            set
            {
                base.Source = value;
            }
        }
        /// <summary>
        /// Creates a new 16×16 Image on every access; its Source stays unset when the icon file is
        /// absent.
        /// </summary>
        public static Image IcoShow
        {
            get
            {
                Image img = new Image();
                img.Height = 16;
                img.Width = 16;
                string path = System.AppDomain.CurrentDomain.BaseDirectory + "ICO\\InsertPictureHS.png";
                if (File.Exists(path))
                {
                    var uri = new Uri(path);
                    var bitmap = new BitmapImage(uri);
                    img.Source = bitmap;
                }
                return img;
            }
        }
        #region 数据绑定
        private PointItemCollection _DataPoints = new PointItemCollection();
        /// <summary>
        /// 点位
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PointItemCollection DataPoints
        {
            get
            {
                return _DataPoints;
            }
            set
            {
                _DataPoints = value;
            }
        }
        /// <summary>
        /// There is no setter, so Content serialization fills this existing collection instead of
        /// replacing it.
        /// </summary>
        private TextValueCollection _PropertyBindData = new TextValueCollection();
        /// <summary>
        /// 数据绑定
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TextValueCollection PropertyBindData
        {
            get
            {
                return _PropertyBindData;
            }
        }
        /// <summary>
        /// 事件脚本
        /// </summary>
        private TextValueCollection _ScriptEvents = new TextValueCollection();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TextValueCollection ScriptEvents
        {
            get
            {
                return _ScriptEvents;
            }
        }
        #endregion

        private string _OpacityMaskImageBody = null;
        /// <summary>
        /// On first read while null, the string is derived from the current OpacityMask through
        /// BaseControl. Assigning a string stores it and hands it to BaseControl.SetImageBody
        /// together with OpacityMaskProperty.
        /// </summary>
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
                BaseControl.SetImageBody(this, OpacityMaskProperty, value);
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Brush OpacityMask
        {
            get
            {
                return base.OpacityMask;
            }
            // Refreshes the cached mask string after each assignment so it stays in step with the
            // brush.
            set
            {
                base.OpacityMask = value;
                BaseControl.SetImageSourceBody(ref _OpacityMaskImageBody, value);
            }
        }
        /// <summary>
        /// MemberwiseClone makes a shallow copy. The clone shares workSelect, the cached menu items
        /// and the binding collections with this instance.
        /// </summary>
        public virtual UIElement CopyThis()
        {
            UIElement t = (UIElement)(MemberwiseClone());
            return t;
        }
        #region 设置数据接口
        public event EventHandler DataChange
        {
            // Lock-free update: reads the current delegate and combines the handler into it.
            // CompareExchange publishes the result only if the field still holds what was read,
            // and the loop retries when another thread changed it in between.
            add
            {
                EventHandler e = _DataChange;
                EventHandler e1;
                do
                {
                    e1 = e;
                    EventHandler e2 = (EventHandler)Delegate.Combine(e1, value);
                    e = System.Threading.Interlocked.CompareExchange(ref _DataChange, e2, e1);
                }
                while (e != e1);
            }
            // Same retry loop as add, using Delegate.Remove; removing a handler that is not
            // subscribed leaves the list unchanged.
            remove
            {
                EventHandler e = _DataChange;
                EventHandler e1;
                do
                {
                    e1 = e;
                    EventHandler e2 = (EventHandler)Delegate.Remove(e1, value);
                    e = System.Threading.Interlocked.CompareExchange(ref _DataChange, e2, e1);
                }
                while (e != e1);
            }
        }
        /// <summary>
        /// Plain stored string; nothing in this class reads it apart from the property getter.
        /// </summary>
        private string _WcfServiceAddres;
        public string WcfServiceAddres { set { _WcfServiceAddres = value; } get { return _WcfServiceAddres; } }
        #endregion
    }
}
