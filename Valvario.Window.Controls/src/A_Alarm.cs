/*
 * An alarm control for a designer surface, with a shared visual-tree and cloning helper class. Its
 * constructor paints a background from an image beside the executable. Its cached context menu
 * chooses the alarm target through a modal dialog, loads or clears a sound, and plays or stops it.
 * One MediaPlayer and one play/stop MenuItem are shared by the menu getter and the click handlers,
 * so the item's enabled state follows whether the player has a source. Reflection exposes only the
 * events the control declares itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Valvario.Window.Controls
{

    /// <summary>
    /// 报警器
    /// </summary>
    [Design("报警器", "Valvario.Window.Controls.A_Alarm,Valvario.Window.Controls", "基本", 100, 100)]
    public class A_Alarm : BaseControl
    {
    #region Dependency Property

        /// <summary>
        /// A separate property registered on A_Alarm with a null default, so RenderTransform reads
        /// null until something sets it.
        /// </summary>
        public static readonly DependencyProperty RenderTransformProperty = DependencyProperty.Register("RenderTransform", typeof(Transform), typeof(A_Alarm), new PropertyMetadata(null));

    #endregion

        static A_Alarm()
        {
            // Tells WPF to look up the default style keyed by the A_Alarm type rather than by the
            // base class.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(A_Alarm), new FrameworkPropertyMetadata(typeof(A_Alarm)));
        }

        /// <summary>
        /// Each read builds a new 128x128 Image; if ICO\Alert.ico is absent beside the executable,
        /// the Image has no Source and shows nothing.
        /// </summary>
        public static Image IcoShow
        {
            get
            {
                Image IconShow = new Image();
                IconShow.Height = 128;
                IconShow.Width = 128;
                string file = AppDomain.CurrentDomain.BaseDirectory + "ICO\\Alert.ico";
                if (System.IO.File.Exists(file))
                {

                    Uri uri = new Uri(file);
                    BitmapImage icoBitmap = new BitmapImage(uri);
                    IconShow.Source = icoBitmap;

                }
                return IconShow;
            }
        }



        /// <summary>
        /// 覆盖弹出功能菜单
        /// </summary>
        public override object[] contextMenuList
        {
            get
            {
                try
                {
                    // The array is built once, and later reads return that same array; the finally
                    // block still runs on every read and refreshes the play item.
                    if (_contextMenuList != null) return _contextMenuList;
                    List<object> menuList = new List<object>();

                    MenuItem selalarm = new MenuItem();
                    selalarm.Header = "选择检测报警项";
                    selalarm.Click += new RoutedEventHandler(selalarm_Click);
                    MenuItem setsound = new MenuItem();
                    setsound.Header = "设定报警音";
                    setsound.Click += new RoutedEventHandler(setalarmSound_Click);


                    playSound.Header = "播放/停止";
                    playSound.Click += new RoutedEventHandler(playSound_Click);
                    menuList.Add (playSound);
                    // This setting does not last: the finally block runs after the return value is
                    // fixed and overwrites it, so once the getter returns, the item is enabled
                    // only when the player has a Source.
                    if (player.Source != null)
                    {
                        playSound.IsEnabled = false;
                    }
                    else
                    {
                        playSound.IsEnabled = true;

                    }

                    menuList.Add(selalarm);
                    menuList.Add(setsound);

                   _contextMenuList = menuList.ToArray();
                    return _contextMenuList;
                }
                finally
                {
                    // Runs on every read, cached or not, so closing the player (Source null) greys
                    // out play/stop the next time the menu is fetched.
                    if (player.Source != null)
                    {
                        playSound.IsEnabled = true;
                    }
                    else
                    {
                        playSound.IsEnabled = false;

                    }
                }
            }
        }
        private object[] _contextMenuList = null;

        /// <summary>
        /// A single MenuItem instance shared by the cached menu array and the getter's enable
        /// logic.
        /// </summary>
        MenuItem playSound = new MenuItem();
        MediaPlayer player = new MediaPlayer();//放声音的。

        /// <summary>
        /// 语音文件
        /// </summary>
        private void playSound_Click(object sender, RoutedEventArgs e)
        {
            // Stop resets Position to zero, so a click while playing stops, and the next click
            // plays again from the start.
            if (player.Position > TimeSpan.Zero)
            {
                player.Stop();
            }
            else
            {
                player.Play();
            }
        }

        private void setalarmSound_Click(object sender, RoutedEventArgs e)
        {
            // Stops current playback before the dialog opens, so the old sound does not keep
            // playing while a file is picked.
            player.Stop();
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.Filter = "(报警声音文件.wma)|*.wma|(mp3声音文件)|*.mp3|(AAC)|*.aac";
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (System.IO.File.Exists(openFileDialog.FileName))
                {
                    System.IO.FileStream fs = new System.IO.FileStream(openFileDialog.FileName, System.IO.FileMode.Open,
                                            System.IO.FileAccess.Read, System.IO.FileShare.Read, 1024, false);
                    Byte[] Picture = new Byte[fs.Length];
                    fs.Read(Picture, 0, Picture.Length);
                    // The raw bytes of the chosen file pass through the inherited converter, and
                    // its string result is what the control keeps in AlarmSound.
                    AlarmSound = ConvertImageSourceBody(Picture);
                    Picture = null;
                    fs.Close();
                    fs.Dispose();

                    //播放
                    player.Stop();
                    // Plays the picked file straight from disk as a preview; the stored string and
                    // the player source are set from the same file here.
                    player.Open(new Uri(openFileDialog.FileName));
                    player.Play();
                }

            }
            else
            {
                // Cancelling the dialog doubles as the clear path, and it asks only when a sound
                // is already stored.
                if (!string.IsNullOrEmpty(AlarmSound))
                {
                    MessageBoxResult re = System.Windows.MessageBox.Show("是否清除告警音？", "清除", MessageBoxButton.OKCancel, MessageBoxImage.Question);
                    if (re == MessageBoxResult.OK)
                    {
                        AlarmSound = "";
                        // Closing leaves the player with no Source, which the menu getter reads as
                        // "disable play/stop".
                        player.Close();
                    }
                }
            }

        }

        private void selalarm_Click(object sender, RoutedEventArgs e)
        {
#pragma warning disable
            Valvario.Window.Controls.Window.AlarmSelect selAlarm = new Window.AlarmSelect();
            selAlarm.WindowStyle = System.Windows.WindowStyle.ToolWindow;
            selAlarm.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            selAlarm.ShowDialog();
            // Whatever SelectAlarmCode holds when the modal dialog closes is copied into
            // AlarmTargetName.
            AlarmTargetName = selAlarm.SelectAlarmCode;

        }




        #region Event

        #region AboutAlarm

        public event EventHandler AboutAlarm;

        #endregion

        #endregion

        #region Method

        #region Constructor

        public A_Alarm()
        {
         
            // The background image is optional; without ICO\alarm.png the control keeps its
            // default background.
            string file = AppDomain.CurrentDomain.BaseDirectory + "ICO\\alarm.png";
            if (System.IO.File.Exists(file))
            {
                System.IO.FileStream fs = new System.IO.FileStream(file, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read, 1024, false);
                System.IO.MemoryStream ms = new MemoryStream();
                int length = 0;
                byte[] buffer;

                // Copies the file in 1024-byte chunks and stops at the first short read: a
                // 2500-byte file reads 1024, 1024, then 452, and the loop ends.
                do
                {
                    buffer = new byte[1024];
                    length = fs.Read(buffer, 0, 1024);
                    ms.Write(buffer, 0, length);


                } while (length == 1024);
                fs.Close();
                // Rewinds the memory stream so BitmapImage decodes from the first byte rather than
                // from the end just written.
                ms.Position = 0;
                BitmapImage image = new BitmapImage();
                image.BeginInit();
                image.StreamSource = ms;
                image.EndInit();
                ImageBrush bGround = new ImageBrush(image);



                this.Background = bGround;
            }

        }

        #endregion

        #region Public

        /// <summary>
        /// A plain CLR property with no dependency property behind it.
        /// </summary>
        public int RepeatBehavior { get; set; }

        public bool IsFlicker { get; set; }

        public int FlickerTimeSpan { get; set; }

        public double SpeedRatio { get; set; }
        /// <summary>
        /// Set from the alarm selection dialog in selalarm_Click.
        /// </summary>
        public string AlarmTargetName { get; set; }

        /// <summary>
        /// Set from the converted bytes of the chosen sound file, and emptied when the user
        /// confirms clearing it.
        /// </summary>
        public string AlarmSound { get; set; }//存放声音文件。

        #endregion

        #region Protected

        #region RenderTransform





        /// <summary>
        /// Content visibility tells designer serialization to write the transform object's own
        /// contents.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public override System.Windows.Media.Transform RenderTransform
        {
            get
            {
                return (Transform)GetValue(RenderTransformProperty);
            }
            set
            {
                SetValue(RenderTransformProperty, value);
            }
        }

        #endregion

        #region RenderTransformOrigin

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override System.Windows.Point RenderTransformOrigin
        {
            get
            {
                // Uses the inherited RenderTransformOriginProperty, unlike RenderTransform, which
                // uses this class's own registration.
                return (System.Windows.Point)GetValue(RenderTransformOriginProperty);
            }
            set
            {
                SetValue(RenderTransformOriginProperty, value);
            }
        }
        #endregion


        #region GetThickness

        public override System.Windows.Thickness GetThickness
        {
            get
            {
                // Packs position and size into one Thickness: Left and Top are the margin offsets,
                // while the Right and Bottom slots carry Width and Height; a 100x100 control at
                // margin (10,20) gives (10,20,100,100).
                return new System.Windows.Thickness(this.Margin.Left, this.Margin.Top, this.Width, this.Height);
            }
        }
        #endregion

        #endregion

        #endregion

        #region Get Events
#pragma warning disable
        public override EventInfo[] GetEvents
        {
            get
            {
                // DeclaredOnly excludes inherited events, so for this class the result holds just
                // AboutAlarm.
                return typeof(A_Alarm).GetEvents(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            }
        }
        #endregion


    }

    /// <summary>
    /// Static helpers for walking the WPF visual tree and copying elements through XAML.
    /// </summary>
    class Helper
    {
        /// <summary>
        /// Finds a Parent of a given item on the visual tree.
        /// </summary>
        /// <typeparam name="T">The type of the queried item.</typeparam>
        /// <param name="outerDepObj">A direct or indirect child of the
        /// queried item.</param>
        /// <returns>The first parent item that matches the submitted
        /// type parameter. If not matching item can be found,
        /// a null reference is being returned.</returns>
        public static T FindParentControl<T>(DependencyObject outerDepObj)
            where T : DependencyObject
        {
            // The search starts at the parent, so the object passed in is never itself returned
            // even if it is a T.
            DependencyObject dObjParent = System.Windows.Media.VisualTreeHelper.GetParent(outerDepObj);

            if (dObjParent == null) return null;



            if (dObjParent is T) return dObjParent as T;

            // Climbs one level per pass until the root, where GetParent yields null; the nearest
            // matching ancestor wins.
            while ((dObjParent = System.Windows.Media.VisualTreeHelper.GetParent(dObjParent)) != null)
            {
                if (dObjParent is T) return dObjParent as T;
            }

            return null;
        }





        /// <summary>
        /// Depth-first search of the visual tree below the given visual, returning the first
        /// VirtualizingTabPanel in child order, or null.
        /// </summary>
        public static VirtualizingTabPanel FindVirtualizingTabPanel(System.Windows.Media.Visual visual)
        {
            if (visual == null)
            {
                return null;
            }

            for (int i = 0; i < System.Windows.Media.VisualTreeHelper.GetChildrenCount(visual); ++i)
            {
                System.Windows.Media.Visual child = System.Windows.Media.VisualTreeHelper.GetChild(visual, i) as System.Windows.Media.Visual;

                if (child != null)
                {
                    // Each child is checked before its subtree is searched, so a match at a
                    // shallower level of one branch wins over deeper descendants in that branch.
                    if (child is VirtualizingTabPanel)
                    {
                        return (VirtualizingTabPanel)child;
                    }

                    // Recurses into the child; a null result falls through to the next sibling.
                    if (FindVirtualizingTabPanel(child) is VirtualizingTabPanel result)
                    {
                        return result;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 克隆一个元素。
        /// </summary>
        /// <param name="elementToClone"></param>
        /// <returns></returns>
        public static object CloneElement(object elementToClone)
        {
            // Serializes the element to a XAML string; the copy holds only what XamlWriter can
            // write.
            string elementString = System.Windows.Markup.XamlWriter.Save(elementToClone);
            // Parsing the string builds a fresh object graph separate from the original.
            return System.Windows.Markup.XamlReader.Load(new System.Xml.XmlTextReader(new StringReader(elementString)));
        }

    }
}
