/*
 * Provides a WPF design surface on which controls are placed, selected, dragged, resized, aligned,
 * grouped, reordered and transformed, with each edit pushed to a bounded undo/redo list. The
 * design can be saved, loaded and published as compressed XAML. OnApplyTemplate must run before
 * any editing, because it fetches the inner panel desigonChild, the rubber-band rectangle and the
 * named menu items, and wires the mouse, key and menu handlers to them. Those handlers change the
 * shared SelectUis list and record work in workRows, and SendSelect copies the selection to the
 * side panels given to the constructor. Each control accepted by CheckWorkUI gets an A_WorkSelect
 * companion placed beside it in the same panel. Names are kept unique in this control's name
 * scope, because work records identify targets by name, and the save path strips the companions
 * from a reparsed copy before writing.
 */
using Valvario.Common;
using Valvario.Compress;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Threading;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.IO;
using System.Xml;
using System.Net;
using Valvario.Window.Controls.CustomType;


namespace Valvario.Window.Controls
{
    /// <summary>
    /// The parameterless constructor runs only the licence load and the caller check. The
    /// seven-argument constructor stores the side panels and attaches the Loaded and Unloaded
    /// handlers, which the rest of the editor relies on.
    /// </summary>
    public class A_DesignPalette : ContentControl
    {
        #region All UI Action Event
        /// <summary>
        /// 显示设在属性窗口事件
        /// </summary>
        public event DependencyPropertyChangedEventHandler ShowPropertyWindow;

        /// <summary>
        /// Custom clipboard format name. UiCopy and UiCut store a List&lt;string&gt; of XAML under
        /// it, and UiStick, IsClipboard and GetMenuItems test for it.
        /// </summary>
        private const string Valvario_UI_Clipboard = "Valvario_UI_Clipboard";

        /// <summary>
        ///  平面工作状态改变事件
        /// </summary>
        public event EventHandler WorkStateChanged;

        /// <summary>
        /// 选择平面上的对象
        /// </summary>
        public event EventHandler SelectItemChanged;
        #endregion

        #region 设计面板字段
        /// <summary>
        /// Origin for the next incremental Work call, refreshed on every mouse move. It is relative
        /// to the parent A_Canvas when a single selected item sits in one, and relative to
        /// desigonChild otherwise.
        /// </summary>
        private Point DowPoint;
        /// <summary>
        /// Position in desigonChild where the left button went down. The rubber band is anchored
        /// here, and mouse-up subtracts it from the release point to rebuild the pre-drag values
        /// for undo.
        /// </summary>
        private Point StartDowPoint;
        /// <summary>
        /// Template part holding the placed controls. It is null until OnApplyTemplate runs, and
        /// its Parent is the panel that SaveXalm serialises.
        /// </summary>
        private Panel desigonChild;
        /// <summary>
        /// Rubber-band rectangle from the template. Its Visibility tells mouse-up whether a band
        /// drag happened, which then means either sized creation or area selection.
        /// </summary>
        private Rectangle SelectRectangle;
        /// <summary>
        /// Side panels that receive the selection in SendSelect. Attributes, ObjectSelect,
        /// UnifySelect and BrushSelect also feed edits back into Attributes_PropertyChanged while
        /// this control is loaded.
        /// </summary>
        private A_Attributes Attributes;
        /// <summary>
        /// Tool palette. A non-empty Tag on its SelectElement names the type or XAML file to create
        /// and puts the surface into create mode; an empty Tag means the pointer tool.
        /// </summary>
        private A_ToolsSelect ToolsSelect;
        private A_BrushSelect BrushSelect;
        private A_DataSelect DataSelect;
        private A_ObjectSelect ObjectSelect;
        private A_UnifySelect UnifySelect;
        private A_Events EventSelect;

        /// <summary>
        /// Set on left-button down and cleared on up. CheckMoueDow also clears it whenever the
        /// physical button is found released, so a mouse-up that never arrives cannot leave a drag
        /// running.
        /// </summary>
        private bool IsMouseDow = false;
        /// <summary>
        /// Current selection. Most commands act on it and cast its items to IValvarioControl, so
        /// only such controls should be added to it.
        /// </summary>
        private SelectUIManage SelectUis = new SelectUIManage();
        /// <summary>
        /// Shape being drawn by the current creation gesture (line or multi-point shape). While it
        /// is non-null, selection, nudging and drag recording are blocked. It is cleared by a right
        /// click, a double click, a line's mouse-up or the shape's Unloaded event.
        /// </summary>
        private FrameworkElement CreateNewUiObject = null;
        /// <summary>
        /// Set while a drag is moving several items (this flag) or a single item (onlyUIWork).
        /// Mouse-up records an undo entry only if one of the two is set.
        /// </summary>
        private bool multiUIWork = false;
        private bool onlyUIWork = false;
        /// <summary>
        /// Script text that SaveSiftXalm collects from the ScriptEvents of saved controls. outXmal
        /// resets it before each save and writes it into its own element beside the XAML.
        /// </summary>
        private string JavaScriptCode = string.Empty;
        /// <summary>
        /// Serialised design cached by Release and ReleaseTrend for the asynchronous upload
        /// callbacks. GetReleaseBody compresses it, and RequestReady clears it after the design
        /// body has been sent.
        /// </summary>
        private string _outXaml = string.Empty;
        /// <summary>
        /// Raised only for the duration of a publish or export serialisation and lowered straight
        /// afterwards, together with ReleaseAddressUrl.
        /// </summary>
        private bool IsRelease = false;
        /// <summary>
        /// Publish address that goes with IsRelease; it is reset to empty once serialisation ends.
        /// </summary>
        private string ReleaseAddressUrl = string.Empty;
        #endregion

        #region 构造与属性同步
        /// <summary>
        /// Used when no panels are supplied: it only performs the licence load and the caller
        /// check, and leaves the panel fields and the Loaded/Unloaded wiring unset.
        /// </summary>
        public A_DesignPalette()
        {
            // Loads the licence file from the application base directory. ProtectClass.IsInit
            // keeps it from loading a second time in the same process.
            if (!ProtectClass.IsInit)
            {
                ProtectClass.Init(AppDomain.CurrentDomain.BaseDirectory + "design.licence");
            }
            // Construction fails unless the assembly that called this constructor carries a
            // GuidAttribute whose value BaseConfig.GetAssemblyGuid contains.
            if (!IsAuthorize(System.Reflection.Assembly.GetCallingAssembly()))
            {
                throw new Exception("Error call failure");
            }
        }

        /// <summary>
        /// Stores the property, tool, brush, data, object, unify and event panels. Subscribing to
        /// their change events waits for Loaded, so Unloaded can undo it and a palette removed from
        /// the tree stops taking edits from shared panels.
        /// </summary>
        public A_DesignPalette(A_Attributes Attributes, A_ToolsSelect ToolsSelect, A_BrushSelect BrushSelect, A_DataSelect DataSelect, A_ObjectSelect ObjectSelect, A_UnifySelect UnifySelect, A_Events EventSelect)
        {
            this.Attributes = Attributes;
            this.ToolsSelect = ToolsSelect;
            this.BrushSelect = BrushSelect;
            this.DataSelect = DataSelect;
            this.ObjectSelect = ObjectSelect;
            this.UnifySelect = UnifySelect;
            this.EventSelect = EventSelect;
            // Loaded and Unloaded are paired so that panel subscriptions exist only while the
            // palette is in the visual tree.
            this.Loaded += new RoutedEventHandler(A_DesignPalette_Loaded);
            this.Unloaded += new RoutedEventHandler(A_DesignPalette_Unloaded);
        }

        /// <summary>
        /// 检查调用程序集是否被授权
        /// </summary>
        private bool IsAuthorize(System.Reflection.Assembly callAssembly)
        {
            // Scans the caller's attributes, inherited ones included, and decides on the first
            // GuidAttribute found. An assembly without one falls through to false.
            foreach (object attribute in callAssembly.GetCustomAttributes(true))
            {
                // Matches the framework's GuidAttribute by its full type name string.
                if (attribute.GetType().ToString() == "System.Runtime.InteropServices.GuidAttribute")
                {
                    System.Runtime.InteropServices.GuidAttribute guid = (System.Runtime.InteropServices.GuidAttribute)attribute;
                    // Authorised only when the configured GUID list contains this assembly's GUID
                    // value.
                    return BaseConfig.GetAssemblyGuid.Contains(guid.Value);
                }
            }
            return false;
        }

        private void A_DesignPalette_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removing a newly built delegate works because delegate equality compares target and
            // method. These four lines therefore undo the four subscriptions made in Loaded.
            Attributes.PropertyChanged -= new DependencyPropertyChangedEventHandler(Attributes_PropertyChanged);
            ObjectSelect.PropertyChanged -= new DependencyPropertyChangedEventHandler(Attributes_PropertyChanged);
            UnifySelect.PropertyChanged -= new DependencyPropertyChangedEventHandler(Attributes_PropertyChanged);
            BrushSelect.PropertyChanged -= new DependencyPropertyChangedEventHandler(Attributes_PropertyChanged);
        }

        private void A_DesignPalette_Loaded(object sender, RoutedEventArgs e)
        {
            // All four panels report through one handler, which reads OldValue as the property
            // name and NewValue as the value to apply.
            Attributes.PropertyChanged += new DependencyPropertyChangedEventHandler(Attributes_PropertyChanged);
            ObjectSelect.PropertyChanged += new DependencyPropertyChangedEventHandler(Attributes_PropertyChanged);
            UnifySelect.PropertyChanged += new DependencyPropertyChangedEventHandler(Attributes_PropertyChanged);
            BrushSelect.PropertyChanged += new DependencyPropertyChangedEventHandler(Attributes_PropertyChanged);
        }

        /// <summary>
        /// 属性窗口修改属性时，同步到选中的对象并记录工作
        /// OldValue为属性名称，NewValue为新值
        /// </summary>
        public void Attributes_PropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The panels use DependencyPropertyChangedEventArgs as a carrier: NewValue is the
            // value to apply and OldValue holds the property name as text, so OldValue must not be
            // null.
            object newValue = e.NewValue;
            object oldValue = null;
            string propertyName = e.OldValue.ToString();
            System.Reflection.PropertyInfo property;
            // A rename is honoured only for a single selection, because two controls cannot share
            // one name in the scope. It records a NamePropertyChangedWork so undo can restore the
            // old name. With several items selected, a Name change falls through to the generic
            // branch below.
            if (propertyName == "Name" && SelectUis.Count == 1)
            {
                NamePropertyChangedWork nameWork = new NamePropertyChangedWork();
                // The property is found by reflection on the concrete type. If the type has no
                // such property, nothing changes and no work is recorded.
                property = SelectUis[0].GetType().GetProperty(propertyName);
                if (property != null)
                {
                    oldValue = property.GetValue(SelectUis[0], null);
                    nameWork.newName = newValue.ToString();
                    nameWork.oldName = oldValue.ToString();
                    property.SetValue(SelectUis[0], newValue, null);
                    // The rename is pushed onto the undo list only after it has been applied to
                    // the control.
                    workRows.AddWrok(nameWork);
                }
            }
            else if (propertyName == "FontFamily")
            {
                // The panel sends a FontFamily object; a null family leaves every selected control
                // unchanged.
                System.Windows.Media.FontFamily fontFamily = (System.Windows.Media.FontFamily)newValue;
                if (fontFamily == null) return;
                // Reduces the family to its en-us name, then gives each target a new FontFamily
                // built from that name rather than the instance the panel sent.
                string familyName = fontFamily.FamilyNames[XmlLanguage.GetLanguage("en-us")];
                // One PropertyWork covers the whole selection. TargetName lists the controls that
                // accepted the change, oldValue keeps each one's previous value keyed by name, and
                // newValue holds the single value they all received.
                PropertyWork work = new PropertyWork();
                work.TargetName = new List<string>();
                work.PropertyName = propertyName;
                work.newValue = newValue;
                work.oldValue = new Dictionary<string, object>();
                foreach (FrameworkElement item in SelectUis)
                {
                    // Selected controls whose type lacks the property are skipped without error.
                    property = item.GetType().GetProperty(propertyName);
                    if (property != null)
                    {
                        string name = item.Name;
                        oldValue = property.GetValue(item, null);
                        // A setter that throws, for example on a read-only property, leaves that
                        // control out of the undo record and does not stop the rest of the
                        // selection.
                        try
                        {
                            property.SetValue(item, new System.Windows.Media.FontFamily(familyName), null);
                            work.TargetName.Add(name);
                            // Keyed by Name so that undo can find each control again by its
                            // registered name.
                            work.oldValue.Add(name, oldValue);
                        }
                        catch
                        {
                        }
                    }
                }
                // Nothing is pushed when no selected control accepted the value, for example when
                // every item lacked the property.
                if (work.TargetName.Count > 0)
                {
                    workRows.AddWrok(work);
                }
            }
            else
            {
                // Generic path: the raw NewValue is assigned to every selected control that
                // exposes a property with this name.
                PropertyWork work = new PropertyWork();
                work.TargetName = new List<string>();
                work.PropertyName = propertyName;
                work.newValue = newValue;
                work.oldValue = new Dictionary<string, object>();
                foreach (FrameworkElement item in SelectUis)
                {
                    property = item.GetType().GetProperty(propertyName);
                    if (property != null)
                    {
                        string name = item.Name;
                        oldValue = property.GetValue(item, null);
                        try
                        {
                            // The value is assigned as is. Reflection performs no conversion, so a
                            // value of the wrong type throws and that control is skipped.
                            property.SetValue(item, newValue, null);
                            work.TargetName.Add(name);
                            work.oldValue.Add(name, oldValue);
                        }
                        catch
                        {
                        }
                    }
                }
                if (work.TargetName.Count > 0)
                {
                    workRows.AddWrok(work);
                }
            }
        }

        /// <summary>
        /// Relays the undo list's state change outward with the original sender, so the host can
        /// refresh its undo and redo commands.
        /// </summary>
        private void workRows_WorkStateChanged(object sender, EventArgs e)
        {
            if (WorkStateChanged != null)
            {
                WorkStateChanged(sender, e);
            }
        }

        /// <summary>
        /// 合并选中的网格单元
        /// </summary>
        private void UniteGridItem_Click(object sender, RoutedEventArgs e)
        {
            // Assumes the first selected item is a BaseControl inside an A_TableGrid. GetMenuItems
            // offers this entry only when SelectIsGridItem holds and the selection is not a single
            // item.
            A_TableGrid tableGrid = ((BaseControl)SelectUis[0]).Parent as A_TableGrid;
            tableGrid.UniteItem(SelectUis.ToArray());
        }

        /// <summary>
        /// 获取设计面板
        /// </summary>
        public Panel GetDesignElement
        {
            // Null until the template has been applied.
            get { return desigonChild; }
        }

        /// <summary>
        /// 获取撤销与重做状态
        /// </summary>
        public RollBackType WorkState
        {
            // Tells which of undo and redo are available; GetMenuItems maps it onto the Ctrl_Z and
            // Ctrl_P items.
            get { return workRows.WorkState; }
        }

        /// <summary>
        /// 选中对象的数量
        /// </summary>
        public int SelectCount
        {
            get { return SelectUis.Count(); }
        }
        #endregion

        #region 屬性加載到設計畫布
        /// <summary>
        /// 是否需求试发布供试服环境使用或内部测试
        /// </summary>
        private bool IsThrend = false; 
        #endregion
        #region 屬性管理


        #region 发布
        /// <summary>
        /// 获取发布体
        /// </summary>
        /// <returns>返回发布体字节数据</returns>
        private byte[] GetReleaseBody()
        {
            // Packs the cached _outXaml into a Releaseformat record and binary-serialises it,
            // producing the design-body payload of a publish.
            Valvario.Compress.Releaseformat release = new Valvario.Compress.Releaseformat();
            // The file name is the local path of the current design URI without its extension.
            // Release and ReleaseTrend therefore refuse to start when no URI is set.
            release.FileName = System.IO.Path.GetFileNameWithoutExtension(_Xmalfilenuri.LocalPath);
            // The body is the UTF-8 XAML compressed with ZipCompress, the same encoding that
            // SaveToFile writes to disk.
            release.FileBody = CompressBoty(_outXaml);
            release.ReleaseData = DateTime.Now;
            release.SavePath = string.Empty;
            // IsThrend is set by ReleaseTrend and cleared by Release, and chooses between the
            // trial and the normal release type.
            if (IsThrend)
                release.FileType = Valvario.Compress.ReleaseType.Thrend;
            else
                release.FileType = Valvario.Compress.ReleaseType.Relase;
            release.Version = "2.1.2.427";
            // Serialises the whole record into memory; the resulting byte array is what
            // RequestReady writes to the request stream.
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter serializer = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            //是存入MemoryStrem中
            MemoryStream ms = new MemoryStream();
            serializer.Serialize(ms, release);
            //获取Byte类型的数组
            return ms.ToArray();
        }
        /// <summary>
        /// 获取发布图片
        /// </summary>
        /// <returns>获取一个发布体资源</returns>
        private byte[] GetReleaseImageBody()
        {
            // Builds one image record per call from the first entry of imageUrl, whose key is the
            // image's source URI and whose value is the name to publish under. It then removes
            // that entry so the next call moves on; with no entries it returns null.
            Releaseformat release = new Releaseformat();
            if (imageUrl.Count > 0)
            {
                // The key is parsed as a URI, and its local path is read from disk as the image
                // bytes.
                string fileNameWithoutExtension = new Uri(imageUrl.First().Key).LocalPath;
                release.FileName = imageUrl.First().Value;
                release.FileBody = GetImageBody(fileNameWithoutExtension);

                release.ReleaseData = DateTime.Now;
                // Images carry SavePath Image, whereas the design body record leaves SavePath
                // empty.
                release.SavePath = "Image";
                release.Version = "2.1.2.427";
                release.FileType = ReleaseType.Image;

                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter serializer = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                //是存入MemoryStrem中
                MemoryStream ms = new MemoryStream();
                serializer.Serialize(ms, release);
                //获取Byte类型的数组
                imageUrl.Remove(imageUrl.First().Key);//移除首个资源
                return ms.ToArray();
            }
            else
                return null;
        }

        /// <summary>
        /// Reads the whole file into one buffer sized from its length. FileShare.ReadWrite lets the
        /// read proceed while another process has the file open for writing.
        /// </summary>
        private byte[] GetImageBody(string filename)
        {
            //文件写入的文件流
            FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            //储存的位置和数据
            byte[] body = new byte[fileStream.Length];
            fileStream.Read(body, 0, (int)fileStream.Length);
            fileStream.Close();
            return body;
        }
        #endregion
        
        #region 保存
        /// <summary>
        /// Builds the complete save document each time it is read. It serialises the design root,
        /// collects script code during that pass, and wraps both in a namespaced envelope with
        /// Desigon and JavaScriptCode children. Reading it has side effects: JavaScriptCode is
        /// reset, imageUrl is cleared, and the live root's size and A_Grid settings are
        /// overwritten.
        /// </summary>
        private string outXmal
        {
            get
            {

                // Must be cleared before SaveXalm runs, because SaveSiftXalm appends to it and
                // skips functions it already contains.
                JavaScriptCode = string.Empty;
                // Serialises the parent panel of desigonChild, so that panel and its first child
                // become the saved root.
                string desigonXalm = SaveXalm((Panel)desigonChild.Parent);
                XmlDocument xd = new XmlDocument();
                // All three elements share prefix w and one namespace. LoadFile selects
                // w:Valvario.Desigon/w:Desigon with the same namespace, so renaming either element
                // or changing the namespace breaks loading.
                XmlNode xnHMIDesigon = xd.CreateNode(XmlNodeType.Element, "w", "Valvario.Desigon", "http://www.hmidesign.example");
                XmlNode xnHMIDesigonXmal = xd.CreateNode(XmlNodeType.Element, "w", "Desigon", "http://www.hmidesign.example");
                XmlNode xnHMIDesigonJavaScript = xd.CreateNode(XmlNodeType.Element, "w", "JavaScriptCode", "http://www.hmidesign.example");
                // InnerXml parses the XAML string into child nodes, so the XAML must be
                // well-formed XML or this line throws.
                xnHMIDesigonXmal.InnerXml = desigonXalm;
                // InnerText escapes the script, so angle brackets and ampersands in it survive the
                // round trip through the envelope.
                xnHMIDesigonJavaScript.InnerText = JavaScriptCode;
                xnHMIDesigon.AppendChild(xnHMIDesigonXmal);
                xnHMIDesigon.AppendChild(xnHMIDesigonJavaScript);
                xd.AppendChild(xnHMIDesigon);
                xnHMIDesigonJavaScript.InnerText = JavaScriptCode;
                StringBuilder sb = new StringBuilder();
                XmlWriterSettings xs = new XmlWriterSettings();
                xs.Indent = true;
                // With a StringBuilder target the writer produces a string and declares UTF-16,
                // not this Encoding setting. LoadFile reads the text back with LoadXml from a
                // string, where the declaration does not drive decoding.
                xs.Encoding = Encoding.UTF8;
                XmlWriter xw = XmlWriter.Create(sb, xs);
                xd.WriteTo(xw);
                xw.Flush();
                xw.Close();
                return sb.ToString();
            }
        }
        /// <summary>
        /// Inverse of the decompression in LoadFile: the text becomes UTF-8 bytes, and ZipCompress
        /// then compresses them.
        /// </summary>
        private byte[] CompressBoty(string bodyString)
        {
            byte[] body = Encoding.UTF8.GetBytes(bodyString);
            body = Valvario.Compress.ZipCompress.CompressBoty(body);
            return body;
        }
        #endregion

        /// <summary>
        /// 图片引用列表
        /// </summary>
        private Dictionary<string, string> imageUrl = new Dictionary<string, string>();

        /// <summary>
        /// 保存到本地磁盘文件
        /// </summary>
        /// <param name="filename">本地文件名</param>
        /// <param name="loachUrl">发布地址</param>
        public Dictionary<string, string> SaveToFile(string filename,string loachUrl)
        {
            // Export variant: raises the release flag and address, writes the compressed envelope
            // to filename, then returns imageUrl as it stands after serialisation. The returned
            // dictionary is the field itself, so the next save clears it.
            IsRelease = true;
            ReleaseAddressUrl = loachUrl;

            // The flags are raised before outXmal is read and lowered after the write, so they
            // apply only during this serialisation.
            byte[] body = CompressBoty(outXmal);
            //文件写入的文件流
            FileStream fileStream = new FileStream(filename, FileMode.Create);
            //储存的位置和数据
            fileStream.Write(body, 0, body.Length);
            fileStream.Flush();
            fileStream.Close();

            // The flags are reset only when the write completes; if the write throws, they stay
            // raised.
            IsRelease = false;
            ReleaseAddressUrl = string.Empty;
            return imageUrl;
        }

        /// <summary>
        /// 保存工业UI到磁盘文件
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public bool SaveToFile(string filename)
        {
            // Plain save with release mode off. FileMode.Create truncates an existing file. It
            // always returns true, and failures surface as exceptions to the caller.
            IsRelease = false;
            byte[] body = CompressBoty(outXmal);
            //文件写入的文件流
            FileStream fileStream = new FileStream(filename, FileMode.Create);
            //储存的位置和数据
            fileStream.Write(body, 0, body.Length);
            fileStream.Flush();
            fileStream.Close();
            return true;
        }

        /// <summary>
        /// 保存当前文件
        /// </summary>
        /// <returns>返回保存结果</returns>
        public bool SaveToFile()
        {
            // Any exception from the dialog, the path or the write turns into a false result.
            try
            {
                IsRelease = false;
                // With no current URI the user is asked for a target. If they cancel, the URI
                // stays null, nothing is written and true is still returned.
                if (_Xmalfilenuri == null)
                {
                    System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
                    saveFileDialog1.Filter = "*.axmal(Apace组态文件)|*.axmal|*.xmal(Wpf设计文件)|*.xmal";
                    if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The chosen path becomes the current design URI, so later saves go there
                        // without asking again.
                        _Xmalfilenuri = new Uri(saveFileDialog1.FileName);
                    }
                    else _Xmalfilenuri = null;
                }

                // A non-file URI, such as a design loaded over HTTP, is not written back.
                if (_Xmalfilenuri != null && _Xmalfilenuri.IsFile)
                {
                    SaveToFile(_Xmalfilenuri.LocalPath);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 发布试服文件
        /// </summary>
        /// <param name="ServiceUrl">发布的文件全路径</param>
        /// <returns>返回保存结果</returns>
        public bool ReleaseTrend(string ServiceUrl)
        {
            // Trial publish. It follows the same flow as Release but raises IsThrend, so
            // GetReleaseBody tags the record as a trial.
            IsThrend = true;
            // Publishing needs a saved design, because the record's file name comes from the URI;
            // without one the user is warned and nothing is sent.
            if (_Xmalfilenuri == null)
            {
                System.Windows.MessageBox.Show("为确保设计文件副本，建议本地保留设计原始文件，请保存设计文件后发布到Internet", "发布到Internet", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            IsRelease = true;
            ReleaseAddressUrl = ServiceUrl;
            // Caches the serialised design in _outXaml for RequestReady; the release flags are
            // raised while it is built.
            _outXaml = outXmal;


            if (string.IsNullOrEmpty(_outXaml))
                return false;
            else
            {
                ReleaseAddressUrl = string.Empty;
                IsRelease = false;

                // Starts an asynchronous POST: RequestReady writes the body and ResponseReady
                // reads the reply. True only means the request was started, not that the publish
                // succeeded.
                Uri uri = new Uri(ServiceUrl);
                WebRequest wr = WebRequest.Create(uri);
                wr.Method = "POST";
                wr.ContentType = "application/x-www-form-urlencoded";
                wr.BeginGetRequestStream(new AsyncCallback(RequestReady), wr);
                wr.BeginGetResponse(new AsyncCallback(ResponseReady), wr);
                return true;
            }
        }

        /// <summary>
        /// 获取发布后的文件体
        /// </summary>
        /// <returns></returns>
        public byte[] GetReleaseFileBody()
        {
            // Returns the compressed envelope without publishing. The release flags are not
            // raised, so this is the same data a plain save writes; the result is null only when
            // the serialised text is empty.
            _outXaml = outXmal;
            if (string.IsNullOrEmpty(_outXaml))
                return null;
            else
            {
                byte[] body = CompressBoty(_outXaml);
                return body;
            }
        }

        /// <summary>
        /// 发布文件到指定目录
        /// </summary>
        /// <param name="ServiceUrl">发布的文件全路径</param>
        /// <returns>返回保存结果</returns>
        public bool Release(string ServiceUrl)
        {
            // Normal publish. It clears IsThrend so that an earlier trial publish does not carry
            // over into this record.
            IsThrend = false;
            if (_Xmalfilenuri == null)
            {
                System.Windows.MessageBox.Show("为确保设计文件副本，建议本地保留设计原始文件，请保存设计文件后发布到Internet", "发布到Internet", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            IsRelease = true;
            ReleaseAddressUrl = ServiceUrl;
            _outXaml = outXmal;


            if (string.IsNullOrEmpty(_outXaml))
                return false;
            else
            {
                ReleaseAddressUrl = string.Empty;
                IsRelease = false;

                Uri uri = new Uri(ServiceUrl);
                WebRequest wr = WebRequest.Create(uri);
                wr.Method = "POST";
                wr.ContentType = "application/x-www-form-urlencoded";
                wr.BeginGetRequestStream(new AsyncCallback(RequestReady), wr);
                wr.BeginGetResponse(new AsyncCallback(ResponseReady), wr);
                return true;
            }
        }

        #region IHmiDesigonControl 成员
        /// <summary>
        /// Request-stream callback; each request carries exactly one record. While imageUrl has
        /// entries it sends the next image record, and only when none remain does it send the
        /// design body and clear the cache.
        /// </summary>
        void RequestReady(IAsyncResult asyncResult)
        {
            // The WebRequest travels as the async state, so this callback can finish the same
            // request it belongs to.
            WebRequest request = asyncResult.AsyncState as WebRequest;
            try
            {
                Stream webStream = request.EndGetRequestStream(asyncResult);
                // The StreamWriter only wraps the stream. Bytes go straight to BaseStream, and
                // disposing the writer closes the request stream.
                using (StreamWriter sw = new StreamWriter(webStream))
                {
                    if (imageUrl.Count > 0)
                    {
                        byte[] post = GetReleaseImageBody();
                        sw.BaseStream.Write(post, 0, post.Length);
                        sw.Flush();
                    }
                    else
                    {
                        byte[] post = GetReleaseBody();
                        sw.BaseStream.Write(post, 0, post.Length);
                        sw.Flush();
                        // The cached design is dropped once the design body has been sent.
                        _outXaml = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are shown in a message box with the request address and stack trace; no
                // retry follows.
                System.Windows.MessageBox.Show(ex.Message + request.RequestUri.AbsoluteUri +"\n ErrorInfo:"+ ex.StackTrace , "发布失败", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        /// <summary>
        /// Reads the server's reply as text. A reply of saveimageok, in any case, means an image
        /// was accepted and triggers another POST to the same address; any other reply is treated
        /// as the URI of the published page and opened.
        /// </summary>
        void ResponseReady(IAsyncResult asyncResult)
        {
            try
            {
                WebRequest request = asyncResult.AsyncState as WebRequest;
                WebResponse response = request.EndGetResponse(asyncResult);
                using (Stream webStream = response.GetResponseStream())
                {
                    StreamReader sr = new StreamReader(webStream);
                    string readerString = sr.ReadToEnd().ToString();
                    // Example with two images: the first POST sends image 1 and gets saveimageok,
                    // the second sends image 2 and gets saveimageok, and the third finds imageUrl
                    // empty and sends the design, whose reply is the page URI.
                    if (readerString.ToLower() == "saveimageok")
                    {
                        Uri uri = new Uri(request.RequestUri.AbsoluteUri);
                        WebRequest wr = WebRequest.Create(uri);
                        wr.Method = "POST";
                        wr.ContentType = "application/x-www-form-urlencoded";
                        wr.BeginGetRequestStream(new AsyncCallback(RequestReady), wr);
                        wr.BeginGetResponse(new AsyncCallback(ResponseReady), wr);
                    }
                    else
                    {
                        // A reply that is not an absolute URI makes the Uri constructor throw; the
                        // catch below reports it as a publish failure.
                        Uri uri = new Uri(readerString);
                        // Launches the browser executable named here, passing the page address as
                        // its argument.
                        System.Diagnostics.Process.Start(@"iexplore.exe", uri.AbsoluteUri);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message + "\n ErrorInfo:" + ex.StackTrace, "发布失败", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }
        #endregion

        #region WCF通讯设置
        /// <summary>
        /// Data service address. SaveXalm copies it into the saved A_Grid, SendSelect hands it to
        /// DataSelect, and LoadXamlFile replaces it from a loaded design.
        /// </summary>
        private string _WcfServiceProxyAddres = "http://localhost/DataProxy.svc";
        public string WcfServiceAddres
        {
            get { return _WcfServiceProxyAddres; }
            set { _WcfServiceProxyAddres = value; }
        }
        /// <summary>
        /// Update interval kept as text. It is round-tripped through the A_Grid together with the
        /// service address.
        /// </summary>
        private string _UpTimeSpace = "30000";
        public string UpTimeSpace
        {
            get { return _UpTimeSpace; }
            set { _UpTimeSpace = value; }
        }
        #endregion

        #endregion

        #region 查找替換

        /// <summary>
        /// 查找出來的結果
        /// </summary>
        List<UIElement> FindResult = new List<UIElement>(); 

        /// <summary>
        /// 替換該控件並繼續查找下一個
        /// </summary>
        /// <param name="pointName"></param>
        /// <param name="replacePointName"></param>
        public void ReplacePointName(string pointName, string replacePointName)
        {
            // Replaces the point name only in the control the search currently shows, then moves
            // on to the next hit, wrapping to the first.
            if (FindCurrently != null && FindCurrently is IValvarioControl)
            {
                ((IValvarioControl)FindCurrently).DataPoints.ReplacePointName(pointName, replacePointName);
                FindNext();
            }
        }
        /// <summary>
        /// 替換所有該控件
        /// </summary>
        /// <param name="pointName"></param>
        /// <param name="replacePointName"></param>
        public void ReplaceAllPointName(string pointName, string replacePointName)
        {
            // Uses the hits of the last search, so FindPointnameControl must have run beforehand
            // for the intended name.
            foreach (UIElement item in FindResult)
            {
                if (item is IValvarioControl)
                {
                    ((IValvarioControl)item).DataPoints.ReplacePointName(pointName, replacePointName);
                }
            }
        }

        /// <summary>
        /// 替換控件點位信息
        /// </summary>
        public void ReplacePointMaping(Dictionary<string, string> pointMaping)
        {
            // Applies a name mapping to every control on the surface and descends into nested
            // panels through the overload. Unlike the replace methods, it does not depend on a
            // previous search.
            foreach (FrameworkElement item in desigonChild.Children)
            {
                if (item is IValvarioControl)
                {
                    ((IValvarioControl)item).DataPoints.MapingPointName(pointMaping);
                }
                // A control that is both an IValvarioControl and a Panel is mapped itself and then
                // recursed into.
                if (item is Panel)
                {
                    ReplacePointMaping(pointMaping, item as Panel);
                }
            }
        }


        /// <summary>
        /// 遞歸查找
        /// </summary>
        public void ReplacePointMaping(Dictionary<string, string> pointMaping,Panel par)
        {
            // Same walk one level down: depth-first, in the order of par.Children.
            foreach (FrameworkElement item in par.Children)
            {
                if (item is IValvarioControl)
                {
                    ((IValvarioControl)item).DataPoints.MapingPointName(pointMaping);
                }
                if (item is Panel)
                {
                    ReplacePointMaping(pointMaping,item as Panel);
                }
            }
        }

        /// <summary>
        /// 顯示或隱藏選中組合的邊框
        /// </summary>
        public void ShowOrHidBord()
        {
            // Toggles the border of each selected A_Canvas group; other selected items are
            // ignored.
            foreach (UIElement item in SelectUis)
            {
                ShowOrHidBord(item);
            }
        }

        /// <summary>
        /// Flips IsShowBorder on the group's A_WorkSelect and recurses into the group. Nested
        /// groups therefore flip too, and a nested group whose state differed from its parent's
        /// stays opposite to it.
        /// </summary>
        private void ShowOrHidBord(UIElement only)
        {
            if (only is A_Canvas)
            {
                if (((A_WorkSelect)((IValvarioControl)only).GetworkSelect).IsShowBorder)
                {
                    ((A_WorkSelect)((IValvarioControl)only).GetworkSelect).IsShowBorder = false;
                }else
                    ((A_WorkSelect)((IValvarioControl)only).GetworkSelect).IsShowBorder = true;
                foreach (UIElement item in ((A_Canvas)only).Children)
                {
                    ShowOrHidBord(item);
                }
            }
        }

        /// <summary>
        /// 根據關鍵字查找控件
        /// </summary>
        public bool FindPointnameControl(string pointName)
        {
            // Every search starts from an empty hit list, and hits are collected depth-first in
            // tree order.
            FindResult.Clear();
            foreach (FrameworkElement item in this.desigonChild.Children)
            {
                if (item is IValvarioControl)
                {
                    // Whether a control matches is decided by its data point collection.
                    if (((IValvarioControl)item).DataPoints.FindPointName(pointName))
                    {
                        FindResult.Add(item);
                    }
                }
                if (item is Panel)
                {
                    FindPointnameControl(pointName, item as Panel);
                }
            }
            // On a hit, the first match becomes both the current item and the only selection. Its
            // handles are shown and the panels updated, and FindNext continues from there.
            if (FindResult.Count > 0)
            {
                FindCurrently = FindResult[0];
                UnSelect();
                ((IValvarioControl)FindCurrently).ShowWrok();
                this.SelectUis.Add(FindCurrently);
                SendSelect();
                return true;
            }
            else
            {
                // With no hit the previous selection is left alone and the current item is
                // cleared, so FindNext and ReplacePointName then do nothing.
                FindCurrently = null;
                return false;
            }
        }

        /// <summary>
        /// 遞歸查找
        /// </summary>
        public void FindPointnameControl(string pointName, Panel par)
        {
            foreach (FrameworkElement item in par.Children)
            {
                if (item is IValvarioControl)
                {
                    if (((IValvarioControl)item).DataPoints.FindPointName(pointName))
                    {
                        FindResult.Add(item);
                    }
                }
                if (item is Panel)
                {
                    FindPointnameControl(pointName, item as Panel);
                }
            }
        }
        /// <summary>
        /// 根據名稱查找控件
        /// </summary>
        public bool FindNameControl(string conName)
        {
            // Case-insensitive substring match on Name, e.g. searching pump matches Pump1 and
            // mainPUMP. Only direct children of desigonChild are checked, not those inside nested
            // panels.
            FindResult.Clear();
            foreach (FrameworkElement item in this.desigonChild.Children)
            {
                if (item.Name.ToUpper().IndexOf(conName.ToUpper()) != -1 && item is IValvarioControl
                        )
                {
                    FindResult.Add(item);
                }
            }
            if (FindResult.Count > 0)
            {
                FindCurrently = FindResult[0];
                UnSelect();
                ((IValvarioControl)FindCurrently).ShowWrok();
                this.SelectUis.Add(FindCurrently);
                SendSelect();
                return true;
            }
            else
            {
                FindCurrently = null;
                return false;
            }
        }

        /// <summary>
        /// 当前查找到的控件
        /// </summary>
        UIElement FindCurrently = null;

        /// <summary>
        /// 查找下一個
        /// </summary>
        public void FindNext()
        {
            //用於遊覽下一個結果
            if (FindResult.Count > 0)
            {
                // IndexOf returns -1 when the current item is no longer among the hits; the walk
                // then restarts at the first hit.
                int index = FindResult.IndexOf(FindCurrently);
                if (index != -1)
                {
                    // Wraps around: with three hits the order is 0, 1, 2, 0 and so on.
                    if (FindCurrently == FindResult.Last())
                    {
                        FindCurrently = FindResult[0];
                    }
                    else
                    {
                        FindCurrently = FindResult[index + 1];
                    }
                    UnSelect();
                    ((IValvarioControl)FindCurrently).ShowWrok();
                    this.SelectUis.Add(FindCurrently);
                    SendSelect();
                }
                else
                {
                    FindCurrently = FindResult[0];
                    UnSelect();
                    ((IValvarioControl)FindCurrently).ShowWrok();
                    this.SelectUis.Add(FindCurrently);
                    SendSelect();
                }
            }
        }
        #endregion 

        #region 对象管理
        /// <summary>
        /// 获取设计面板的所有UI对象
        /// </summary>
        public Panel GetContext
        {
            // Returns a detached copy of the design. The live panel is written to XAML and parsed
            // back, then SaveSiftXalm strips the handle companions from the copy, so the caller
            // can inspect it without touching the surface.
            get {
                string str = System.Windows.Markup.XamlWriter.Save(desigonChild);
                Panel Pdesigon = (Panel)System.Windows.Markup.XamlReader.Parse(str);

                List<UIElement> delList = new List<UIElement>();
                SaveSiftXalm(Pdesigon);
                return Pdesigon;
            }
        }

        /// <summary>
        /// 加载资源
        /// </summary>
        public bool LoadFile()
        {
            // Loads from _Xmalfilenuri. A file URI is read from disk and any other URI is fetched
            // with GET; both paths decompress, decode UTF-8, parse the envelope and pass the inner
            // Desigon XAML to LoadXamlFile.
            if (_Xmalfilenuri != null && _Xmalfilenuri.IsFile)
            {
                //文件读取的文件流
                StreamReader reader=null;
                try
                {
                    // The bytes are read raw through the reader's BaseStream; the StreamReader
                    // serves only as the file handle, and no text decoding happens on it.
                    reader = new StreamReader(_Xmalfilenuri.LocalPath);
                    byte[] Content = new byte[reader.BaseStream.Length];
                    //数据转为XalmT字符串
                    reader.BaseStream.Read(Content, 0, Content.Length);
                    // Undoes the ZipCompress step of CompressBoty before the text is decoded.
                    Content = Valvario.Compress.ZipCompress.DeCompressBoty(Content);
                    string xalm = Encoding.UTF8.GetString(Content);
                    XmlDocument xd2 = new XmlDocument();
                    // With a null resolver, external DTDs and entities referenced by the file are
                    // not fetched during parsing.
                    xd2.XmlResolver = null;
                    xd2.LoadXml(xalm);
                    XmlNamespaceManager nms2 = new XmlNamespaceManager(xd2.NameTable);
                    nms2.AddNamespace("w", "http://www.hmidesign.example");
                    // The path must match the envelope built by outXmal. A file without it is
                    // rejected with an exception rather than a false result.
                    XmlNode xnHMIxn2 = xd2.SelectSingleNode("w:Valvario.Desigon/w:Desigon", nms2);
                    if (xnHMIxn2 != null)
                    {
                        string strXmal = xnHMIxn2.InnerXml;
                        // Returning from inside try still runs the finally block, which closes the
                        // reader.
                        return LoadXamlFile(strXmal);
                    }
                    else throw new Exception("设计源文件格式错误，不能被识别.");
                }
                finally {
                    if (reader != null)
                    {
                        reader.Close();
                        reader.Dispose();
                    }
                }
            }
            else if (_Xmalfilenuri != null && !_Xmalfilenuri.IsFile)
            {
                //Online access to saving and loading
                HttpWebRequest http = (HttpWebRequest)WebRequest.Create(_Xmalfilenuri);
                // Synchronous GET on the calling thread; the UI waits until the whole response has
                // arrived.
                http.Method = "GET";
                http.ContentType = "application/x-www-form-urlencoded";
                HttpWebResponse response = (HttpWebResponse)http.GetResponse();

                // Buffers the whole response stream in memory before decompressing it. The cast
                // requires the helper to return a MemoryStream.
                MemoryStream ms = (MemoryStream)BaseConfig.ReadNetStreamToMemory(response.GetResponseStream(), false);
                byte[] Content = Valvario.Compress.ZipCompress.DeCompressBoty(ms.ToArray());

                //数据转为xalm字符串
                string xalm = Encoding.UTF8.GetString(Content);
                XmlDocument xd2 = new XmlDocument();
                xd2.XmlResolver = null;
                xd2.LoadXml(xalm);
                XmlNamespaceManager nms2 = new XmlNamespaceManager(xd2.NameTable);
                nms2.AddNamespace("w", "http://www.hmidesign.example");
                XmlNode xnHMIxn2 = xd2.SelectSingleNode("w:Valvario.Desigon/w:Desigon", nms2);
                if (xnHMIxn2 != null)
                {
                    string strXmal = xnHMIxn2.InnerXml;
                    var res= LoadXamlFile(strXmal);
                    ms.Close();
                    ms.Dispose();
                    return res;
                }

                else throw new Exception("设计源文件格式错误，不能被识别.");
            }
            // Also reached when _Xmalfilenuri is null.
            return false;
        }

        public bool LoadFile(Uri fileUri)
        {
            // The URI is set first, so it also becomes the save target for SaveToFile().
            _Xmalfilenuri = fileUri;
            return LoadFile();
        }

        /// <summary>
        /// Current design location, either a local file or a web address. SaveToFile() uses it as
        /// its target, and publishing requires it.
        /// </summary>
        private Uri _Xmalfilenuri = null;

        public Uri Xmalfilenuri
        {
            get { return _Xmalfilenuri; }
            set { _Xmalfilenuri = value; }
        }
        #endregion

        #region 导出图形片体



        /// <summary>
        /// Parses the saved root panel, copies its size and grid settings onto this control, and
        /// re-adds each child of the root's first child to desigonChild through AddUI, which names,
        /// wraps and registers it. Existing content is not cleared, so loading onto a non-empty
        /// surface appends.
        /// </summary>
        public bool LoadXamlFile(string xaml)
        {
            Panel mpadata = (Panel)System.Windows.Markup.XamlReader.Parse(xaml);
            if (mpadata != null)
            {
                // An unset size falls back to 1024 by 768; a root saved without Height, for
                // example, gets 768.
                this.Height = double.IsNaN(mpadata.Height) ? 768 : mpadata.Height;
                this.Width = double.IsNaN(mpadata.Width) ? 1024 : mpadata.Width;
                if (mpadata.Background is SolidColorBrush)
                {
                    // A transparent solid root background is replaced with white.
                    if (((SolidColorBrush)mpadata.Background).Color == Colors.Transparent)
                    {
                        mpadata.Background = new SolidColorBrush(Colors.White);
                    }
                }

                // The palette itself is drawn slightly see-through after a load.
                this.Opacity = 0.9;

                // When the first child is an A_Grid, it carries the service address, the interval
                // and the background, which is where SaveXalm writes them.
                if (mpadata.Children[0] is A_Grid)
                {
                    WcfServiceAddres = ((A_Grid)mpadata.Children[0]).WcfServiceAddres;
                    UpTimeSpace = ((A_Grid)mpadata.Children[0]).UpTimeSpace;
                    this.Background = ((A_Grid)mpadata.Children[0]).Background;
                }
                // Requires the root to have at least one child and that child to be a Panel.
                foreach (UIElement item in ((Panel)mpadata.Children[0]).Children)
                {
                    // Each child is written out and parsed again to detach it from the parsed
                    // tree, since a WPF element can have only one logical parent.
                    string xmlNode = XamlWriter.Save(item);
                    FrameworkElement xamlfe = (FrameworkElement)XamlReader.Parse(xmlNode);
                    AddUI(xamlfe, desigonChild);
                }
                return true;
            }
            else return false;
        }

        /// <summary>
        /// 挂接工作面板对象
        /// </summary>
        /// <param name="desigon">对象列表</param>
        private void LoadSiftXamlFile(Panel desigon)
        {
            // After a panel has been added, walks its subtree and gives each qualifying child a
            // companion, copying the child's render transform onto it. Companions are collected
            // first and appended afterwards, because changing Children while enumerating it would
            // throw.
            List<A_WorkSelect> WorkSelectCons = new List<A_WorkSelect>();
            A_WorkSelect TempeMoveAdorner;
            Object ts;//检查是否含有转换
            foreach (FrameworkElement item in desigon.Children)
            {
                // Only elements that pass CheckWorkUI and implement IValvarioControl get a
                // companion.
                if (CheckWorkUI(item) && item is IValvarioControl)
                {
                    TempeMoveAdorner = new A_WorkSelect(item, false);
                    TempeMoveAdorner.WorkTarget = item;
                    ((IValvarioControl)item).SetworkSelect = TempeMoveAdorner;
                    WorkSelectCons.Add(TempeMoveAdorner);

                    //解决变换丢失的问题,需对变换限制类(三维对象方向)做改变
                    ts = item.GetValue(FrameworkElement.RenderTransformProperty);
                    // Mirrors the origin and the transform onto the companion, so its outline
                    // matches the rotated or skewed control.
                    if (ts != null)
                    {
                        TempeMoveAdorner.workControl.RenderTransformOrigin = new Point(item.RenderTransformOrigin.X, item.RenderTransformOrigin.Y);
                        TempeMoveAdorner.workControl.SetValue(FrameworkElement.RenderTransformProperty, ts);
                    }
                }

                // Recursing before this level's companions are appended means nested companions
                // land in their own panels.
                if (item is Panel)
                {
                    LoadSiftXamlFile((Panel)item);
                }
            }
            foreach (A_WorkSelect item in WorkSelectCons)
            {
                desigon.Children.Add(item);
            }
        }

        #region 将设计文件流中的数据转化为指定类型
        public void CheckUIProperty(FrameworkElement ui)
        {
            // Normalises a control before saving: any cursor not named in WebCursors becomes
            // Arrow, and Hidden becomes Collapsed.
            if (ui.Cursor != null)
            {
                // Compared by Cursor.ToString(). Cross, for example, is not listed and is reset to
                // Arrow, while Hand is kept.
                if (!WebCursors.Contains(ui.Cursor.ToString()))
                {
                    ui.Cursor = Cursors.Arrow;
                }
            }
            // Collapsed also frees the layout space that a Hidden element would still reserve.
            if (ui.Visibility == Visibility.Hidden)
            {
                ui.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 将设计文件流中的数据转化为指定类型
        /// </summary>
        /// <param name="desigon">要处理的面板</param>
        public void SaveSiftXalm(Panel desigon)
        {
            // Prepares a parsed copy for saving. It normalises each child, marks A_WorkSelect
            // companions for removal, gathers script functions into JavaScriptCode, wraps string
            // content in a TextBlock and recurses into nested panels. The removals wait until the
            // loop ends because the collection is being enumerated.
            System.Collections.Generic.List<UIElement> DelWorkSelect = new System.Collections.Generic.List<UIElement>();
            UIElement control;
            for (System.Collections.IEnumerator e = desigon.Children.GetEnumerator(); e.MoveNext(); )
            {
                control = (UIElement)e.Current;
                CheckUIProperty((FrameworkElement)control);

                if (control is A_WorkSelect)
                {
                    DelWorkSelect.Add(control);
                }
                else if (control is IValvarioControl)
                {
                    // Each script event's text is scanned for a function name, so the same
                    // function is not appended twice.
                    foreach (CustomType.Item item in ((IValvarioControl)control).ScriptEvents)
                    {
                        string funName = string.Empty;
                        // Example: for function onClick(e) {...}, index finds function, and the
                        // first space and the first parenthesis after it bound the name, giving
                        // funName " onClick" with its leading space.
                        int index = (item.Value).ToString().IndexOf("function");
                        if (index != -1)
                        {
                            int indexOf = (item.Value).ToString().IndexOf('(', index);
                            if (indexOf != -1)
                            {
                                int indexOfP = (item.Value).ToString().IndexOf(' ', index);
                                // The space must come before the parenthesis; for an unnamed
                                // function(e), funName stays empty.
                                if (indexOfP != -1 && indexOfP < indexOf)
                                {
                                    funName = (item.Value).ToString().Substring(indexOfP, indexOf - indexOfP);
                                }
                            }
                        }
                        // A name already present anywhere in the collected code suppresses the
                        // append. An empty funName matches at index 0, so scripts without a
                        // function name are not appended.
                        if (JavaScriptCode.IndexOf(funName) == -1)
                        {
                            JavaScriptCode += "\r\n" + item.Value;
                        }
                    }
                }
                // Panels are recursed into whether or not they are also IValvarioControl.
                if (control is Panel)
                {
                    SaveSiftXalm((Panel)control);
                }
                if (control is ContentControl)
                {
                    // String content is replaced by a TextBlock holding the same text. This
                    // happens only on the copy being saved.
                    if (((ContentControl)control).Content != null && ((ContentControl)control).Content is string)
                    {
                        string content = ((ContentControl)control).Content.ToString();
                        TextBlock tb = new TextBlock();
                        tb.Text = content;
                        ((ContentControl)control).Content = tb;
                    }
                }
            }
            // Companions are removed only after the enumeration above has finished.
            foreach (var item in DelWorkSelect)
            {
                control = (UIElement)item;
                desigon.Children.Remove(control);
            }
        }
        #endregion

        #region 将设计文件流中的数据转化为指定类型
        /// <summary>
        /// 获取设计面板的xaml
        /// </summary>
        public string SaveXalm()
        {
            // Serialises the parent of desigonChild, the same root that outXmal wraps.
            return SaveXalm((Panel)desigonChild.Parent);
        }
        /// <summary>
        /// 将设计文件流中的数据转化为指定类型
        /// </summary>
        /// <param name="saveObject">要保存的面板</param>
        public string SaveXalm(Panel saveObject)
        {
            // Clears imageUrl at the start of every save, so it reflects only the latest
            // serialisation.
            imageUrl.Clear();
            CheckUIProperty(saveObject);
            // These assignments change the live root and its A_Grid, not a copy: the root takes
            // this control's size, background image and service settings before being written.
            saveObject.Height = this.Height;
            saveObject.Width = this.Width;
            if (saveObject.Children[0] is A_Grid)
            {
                A_Grid saveAGrid = (A_Grid)saveObject.Children[0];
                saveAGrid.Width = this.Width;
                saveAGrid.Height = this.Height;
                // Stores this control's background into the grid's image body field, which is
                // passed by reference.
                BaseControl.SetImageSourceBody(ref saveAGrid._BackgroundImageBody, this.Background);
                saveAGrid.WcfServiceAddres = WcfServiceAddres;
                saveAGrid.UpTimeSpace = UpTimeSpace;
            }
            // 将设计面板的所有xaml写入文件流中
            string str = System.Windows.Markup.XamlWriter.Save(saveObject);

            // Parsing again gives a detached copy, so removing companions and rewriting content
            // does not disturb the surface.
            Panel Pdesigon = (Panel)System.Windows.Markup.XamlReader.Parse(str);
            List<UIElement> delList = new List<UIElement>();
            SaveSiftXalm(Pdesigon);
            // Second write, of the cleaned copy; the string replacements below operate on this
            // text.
            str = System.Windows.Markup.XamlWriter.Save(Pdesigon);
            //去掉动画
            str = str.Replace("<DoubleAnimationUsingKeyFrames.KeyFrames>", "");
            str = str.Replace("</DoubleAnimationUsingKeyFrames.KeyFrames>", "");
             str = str.Replace("<Storyboard.Children>","");
            str = str.Replace("</Storyboard.Children>","");
            // Rewrites the owner in trigger RoutedEvent values, e.g. FrameworkElement.Loaded
            // becomes Canvas.Loaded.
            str = str.Replace("RoutedEvent=\"FrameworkElement.","RoutedEvent=\"Canvas.");
            //解决组的渲染错误
            str = str.Replace("(TransformGroup.Children).","(TransformGroup.Children)");
            return str;
        }
        #endregion


        #endregion

        #region 控件工作站

        #region 子类必须重写函數
        /// <summary>
        /// Binds to the template parts and wires the handlers. The -= before each += on the
        /// selection, undo list and menu items stops a second template application from doubling
        /// those handlers.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            SelectUis.SelectItemChanged -= new EventHandler(SelectUis_SelectItemChanged);
            SelectUis.SelectItemChanged += new EventHandler(SelectUis_SelectItemChanged);
            workRows.WorkStateChanged -= new EventHandler(workRows_WorkStateChanged);
            workRows.WorkStateChanged += new EventHandler(workRows_WorkStateChanged);

            // UniteGridItem is built in code rather than in the template; GetMenuItems adds it to
            // the menu when a group of grid cells is selected.
            UniteGridItem.Header = "合并单元格";
            UniteGridItem.Click += new RoutedEventHandler(UniteGridItem_Click);

            // The template must contain a Panel named desigonChild. It is also registered in this
            // control's name scope so name lookups find it.
            desigonChild = (Panel)this.GetTemplateChild("desigonChild");
            if (this.FindName("desigonChild") == null)
                this.RegisterName("desigonChild", desigonChild);
            SelectRectangle = (Rectangle)this.GetTemplateChild("SelectRectangle");
            // Preview events reach this panel before its children, so the surface sees clicks on
            // placed controls before those controls handle them.
            this.desigonChild.PreviewMouseMove += new MouseEventHandler(desigonChild_MouseMove);
            this.desigonChild.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(desigonChild_MouseLeftButtonDown);
            this.desigonChild.PreviewMouseLeftButtonUp += new MouseButtonEventHandler(desigonChild_MouseLeftButtonUp);
            // The right-button handler runs on release.
            this.desigonChild.PreviewMouseRightButtonUp += new MouseButtonEventHandler(desigonChild_PreviewMouseRightButtonDown);
            this.desigonChild.PreviewKeyDown += new KeyEventHandler(desigonChild_PreviewKeyDown);
            this.desigonChild.ContextMenuOpening += new ContextMenuEventHandler(desigonChild_ContextMenuOpening);
            desigonChild.Cursor = Cursors.Cross;

            // Snapshot of the template's context menu items. GetMenuItems rebuilds the menu from
            // it whenever the menu opens, because desigonChild_ContextMenuOpening clears the live
            // Items first.
            MenuItems = new object[desigonChild.ContextMenu.Items.Count];
            desigonChild.ContextMenu.Items.CopyTo(MenuItems, 0);

            #region 快捷键菜单绑定
            // Every named menu item must exist in the template, otherwise the Click wiring below
            // fails on null.
            Ctrl_Z = (MenuItem)GetTemplateChild("Ctrl_Z");
            Ctrl_A = (MenuItem)GetTemplateChild("Ctrl_A");
            Ctrl_G = (MenuItem)GetTemplateChild("Ctrl_G");
            Ctrl_U = (MenuItem)GetTemplateChild("Ctrl_U");
            Ctrl_Q = (MenuItem)GetTemplateChild("Ctrl_Q");
            Ctrl_C = (MenuItem)GetTemplateChild("Ctrl_C");
            Ctrl_P = (MenuItem)GetTemplateChild("Ctrl_P");
            Ctrl_V = (MenuItem)GetTemplateChild("Ctrl_V");
            Ctrl_X = (MenuItem)GetTemplateChild("Ctrl_X");
            Delete = (MenuItem)GetTemplateChild("Delete");
            Ctrl_F = (MenuItem)GetTemplateChild("Ctrl_F");
            Ctrl_F3 = (MenuItem)GetTemplateChild("Ctrl_F3");
            Ctrl_T = (MenuItem)GetTemplateChild("Ctrl_T");
            Ctrl_B = (MenuItem)GetTemplateChild("Ctrl_B");
            Ctrl_I = (MenuItem)GetTemplateChild("Ctrl_I");
            Ctrl_C_Img = (MenuItem)GetTemplateChild("Ctrl_C_Img");

            overturnX = (MenuItem)GetTemplateChild("overturnX");
            overturnY = (MenuItem)GetTemplateChild("overturnY");
            slantX45 = (MenuItem)GetTemplateChild("slantX45");
            slantY45 = (MenuItem)GetTemplateChild("slantY45");
            Alt_L = (MenuItem)GetTemplateChild("Alt_L");
            Alt_R = (MenuItem)GetTemplateChild("Alt_R");
            Alt_T = (MenuItem)GetTemplateChild("Alt_T");
            Alt_B = (MenuItem)GetTemplateChild("Alt_B");
            Alt_S = (MenuItem)GetTemplateChild("Alt_S");
            Alt_V = (MenuItem)GetTemplateChild("Alt_V");
            Ctrl_R = (MenuItem)GetTemplateChild("Ctrl_R");

            // Detaching before attaching keeps the wiring single when the template is applied
            // again.
            Ctrl_U.Click -= new RoutedEventHandler(MenuItem_Click_Ctrl_U);
            Ctrl_G.Click -= new RoutedEventHandler(MenuItem_Click_Ctrl_G);
            Ctrl_Z.Click -= new RoutedEventHandler(MenuItem_Click_Ctrl_Z);
            Ctrl_A.Click -= new RoutedEventHandler(MenuItem_Click_Ctrl_A);
            Ctrl_Q.Click -= new RoutedEventHandler(MenuItem_Click_Ctrl_Q);
            Ctrl_C.Click -= new RoutedEventHandler(MenuItem_Click_Ctrl_C);
            Ctrl_C_Img.Click -= new RoutedEventHandler(Ctrl_C_Img_Click);
            Ctrl_P.Click -= new RoutedEventHandler(MenuItem_Click_Ctrl_P);
            Ctrl_V.Click -= new RoutedEventHandler(MenuItem_Click_Ctrl_V);
            Ctrl_X.Click -= new RoutedEventHandler(MenuItem_Click_Ctrl_X);
            Delete.Click -= new RoutedEventHandler(MenuItem_Click_Delete);
            Ctrl_F.Click -= new RoutedEventHandler(MenuItem_Click_Ctrl_F);
            Ctrl_F3.Click -= new RoutedEventHandler(MenuItem_Click_Ctrl_F3);
            Ctrl_T.Click -= new RoutedEventHandler(MenuItem_Click_Ctrl_T);
            Ctrl_B.Click -= new RoutedEventHandler(MenuItem_Click_Ctrl_B);
            Ctrl_I.Click -= new RoutedEventHandler(MenuItem_Click_Ctrl_I);
            overturnX.Click -= new RoutedEventHandler(MenuItem_Click_overturnX);
            overturnY.Click -= new RoutedEventHandler(MenuItem_Click_overturnY);
            slantX45.Click -= new RoutedEventHandler(MenuItem_Click_slantX45);
            slantY45.Click -= new RoutedEventHandler(MenuItem_Click_slantY45);
            Alt_L.Click -= new RoutedEventHandler(MenuItem_Click_Alt_L);
            Alt_R.Click -= new RoutedEventHandler(MenuItem_Click_Alt_R);
            Alt_T.Click -= new RoutedEventHandler(MenuItem_Click_Alt_T);
            Alt_B.Click -= new RoutedEventHandler(MenuItem_Click_Alt_B);
            Alt_S.Click -= new RoutedEventHandler(MenuItem_Click_Alt_S);
            Alt_V.Click -= new RoutedEventHandler(Alt_V_Click);
            Ctrl_R.Click -= new RoutedEventHandler(Ctrl_R_Click);

            Ctrl_U.Click +=  new RoutedEventHandler(MenuItem_Click_Ctrl_U);
            Ctrl_G.Click += new RoutedEventHandler(MenuItem_Click_Ctrl_G);
            Ctrl_Z.Click += new RoutedEventHandler(MenuItem_Click_Ctrl_Z);
            Ctrl_A.Click += new RoutedEventHandler(MenuItem_Click_Ctrl_A);
            Ctrl_Q.Click += new RoutedEventHandler(MenuItem_Click_Ctrl_Q);
            Ctrl_C.Click += new RoutedEventHandler(MenuItem_Click_Ctrl_C);
            Ctrl_C_Img.Click += new RoutedEventHandler(Ctrl_C_Img_Click);
            Ctrl_P.Click += new RoutedEventHandler(MenuItem_Click_Ctrl_P);
            Ctrl_V.Click += new RoutedEventHandler(MenuItem_Click_Ctrl_V);
            Ctrl_X.Click += new RoutedEventHandler(MenuItem_Click_Ctrl_X);
            Delete.Click += new RoutedEventHandler(MenuItem_Click_Delete);
            Ctrl_F.Click += new RoutedEventHandler(MenuItem_Click_Ctrl_F);
            Ctrl_F3.Click += new RoutedEventHandler(MenuItem_Click_Ctrl_F3);
            Ctrl_T.Click += new RoutedEventHandler(MenuItem_Click_Ctrl_T);
            Ctrl_B.Click += new RoutedEventHandler(MenuItem_Click_Ctrl_B);
            Ctrl_I.Click += new RoutedEventHandler(MenuItem_Click_Ctrl_I);
            overturnX.Click += new RoutedEventHandler(MenuItem_Click_overturnX);
            overturnY.Click += new RoutedEventHandler(MenuItem_Click_overturnY);
            slantX45.Click += new RoutedEventHandler(MenuItem_Click_slantX45);
            slantY45.Click += new RoutedEventHandler(MenuItem_Click_slantY45);
            Alt_L.Click += new RoutedEventHandler(MenuItem_Click_Alt_L);
            Alt_R.Click += new RoutedEventHandler(MenuItem_Click_Alt_R);
            Alt_T.Click += new RoutedEventHandler(MenuItem_Click_Alt_T);
            Alt_B.Click += new RoutedEventHandler(MenuItem_Click_Alt_B);
            Alt_S.Click += new RoutedEventHandler(MenuItem_Click_Alt_S);
            Alt_V.Click += new RoutedEventHandler(Alt_V_Click);
            Ctrl_R.Click += new RoutedEventHandler(Ctrl_R_Click);

            #endregion
        }

        /// <summary>
        /// Ungroups a single selected A_Canvas and records an UnCombinationWork naming the controls
        /// that UnCombination left selected.
        /// </summary>
        private void MenuItem_Click_Ctrl_U(object sender, RoutedEventArgs e)
        {
            if (SelectCount == 1 && SelectUis[0] is A_Canvas)
            {
                this.UnCombination((A_Canvas)SelectUis[0]);
                UnCombinationWork work = new UnCombinationWork();
                List<string> targetNames = new List<string>();
                // After UnCombination the selection holds the released children, so those are the
                // names recorded.
                foreach (FrameworkElement item in SelectUis)
                {
                    if (item is IValvarioControl)
                    {
                        targetNames.Add(item.Name);
                    }
                }
                work.TargetName = targetNames;
                workRows.AddWrok(work);
            }
        }
        /// <summary>
        /// Groups the selection into a new A_Canvas and records the names of its IValvarioControl
        /// children as a CombinationWork.
        /// </summary>
        private void MenuItem_Click_Ctrl_G(object sender, RoutedEventArgs e)
        {
            if (SelectCount > 1)
            {
                // Combination returns null for fewer than two items, and then nothing is recorded.
                A_Canvas combination = this.Combination(SelectUis.ToList());
                if (combination != null)
                {
                    CombinationWork work = new CombinationWork();
                    List<string> targetNames = new List<string>();
                    // The canvas also holds the companions added with each child; only
                    // IValvarioControl children are named in the record.
                    foreach (FrameworkElement item in combination.Children)
                    {
                        if (item is IValvarioControl)
                        {
                            targetNames.Add(item.Name);
                        }
                    }
                    work.TargetName = targetNames;
                    workRows.AddWrok(work);
                }
            }
        }
        /// <summary>
        /// The Alt_V item runs VerticalSpace, which spaces items along the horizontal axis.
        /// </summary>
        private void Alt_V_Click(object sender, RoutedEventArgs e)
        {
            this.VerticalSpace();
        }

        /// <summary>
        /// Forwards the selection manager's change event to this control's listeners.
        /// </summary>
        private void SelectUis_SelectItemChanged(object sender, EventArgs e)
        {
            if (SelectItemChanged != null)
            {
                SelectItemChanged(sender, e);
            }
        }

        /// <summary>
        /// The image copy runs only when something is selected.
        /// </summary>
        private void Ctrl_C_Img_Click(object sender, RoutedEventArgs e)
        {
            if (SelectUis.Count > 0)
            {
                UiCopyImage();
            }
        }
        /// <summary>
        /// Asks the host to show the property window; the event carries empty arguments.
        /// </summary>
        private void Ctrl_R_Click(object sender, RoutedEventArgs e)
        {
            if (ShowPropertyWindow != null)
            {
                ShowPropertyWindow(this, new DependencyPropertyChangedEventArgs());
            }
        }

        /// <summary>
        /// 初始话设计面板
        /// </summary>
        protected virtual void InitDesign()
        {
            // Alternative setup for subclasses. It attaches the same mouse, key and menu-opening
            // handlers as OnApplyTemplate, except right-click, and snapshots the menu;
            // desigonChild must already be set.
            this.desigonChild.PreviewMouseMove += new MouseEventHandler(desigonChild_MouseMove);
            this.desigonChild.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(desigonChild_MouseLeftButtonDown);
            this.desigonChild.PreviewMouseLeftButtonUp += new MouseButtonEventHandler(desigonChild_MouseLeftButtonUp);
            this.desigonChild.PreviewKeyDown += new KeyEventHandler(desigonChild_PreviewKeyDown);
            this.desigonChild.ContextMenuOpening += new ContextMenuEventHandler(desigonChild_ContextMenuOpening);
            desigonChild.Cursor = Cursors.Cross;

            // Same menu snapshot as in OnApplyTemplate.
            MenuItems = new object[desigonChild.ContextMenu.Items.Count];
            desigonChild.ContextMenu.Items.CopyTo(MenuItems, 0);
        }
        #endregion

        #endregion

        #region 公共静态常量
        /// <summary>
        /// 系统静态值，这些鼠标形状才能被正确解释
        /// </summary>
        public static List<string> WebCursors = new List<string>() 
        {
            "Arrow",
            "Eraser",
            "Hand",
            "IBeam",
            "None",
            "SizeNS",
            "SizeWE",
            "Stylus",
            "Wait"
        };
        #endregion

        #region 公共私有常量


        #region 菜单控件名字列表
        internal static System.CodeDom.Compiler.CompilerResults compilerResults;
        #endregion


        #endregion

        #region 完成向量图纸，工业控件创建初始化
        /// <summary>
        /// Points the default style key at this type, so the theme style for A_DesignPalette
        /// supplies the template with desigonChild, SelectRectangle and the menu items.
        /// </summary>
        static A_DesignPalette()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(A_DesignPalette), new FrameworkPropertyMetadata(typeof(A_DesignPalette)));
        }
        #endregion
        #region 选择工具状态下获取要创建的对象
        /// <summary>
        /// 当控件为用户自定义的试图时
        /// </summary>
        /// <returns></returns>
        private FrameworkElement GetToolSelectUI()
        {
            // The tool's Tag names either a XAML file on disk or a type. A file is parsed and
            // placed at the top left; a type is created through its parameterless constructor and
            // given default brushes when it is a polygon, list box or text box.
            string typeName = ((FrameworkElement)ToolsSelect.SelectElement).Tag.ToString();
            // An empty Tag means the pointer tool, so nothing is created.
            if (string.IsNullOrEmpty(typeName))
            {
                return null;
            }
            else
            {
                // File existence is checked first, so a Tag that is both an existing path and a
                // type name loads the file.
                if (File.Exists(typeName))
                {
                    string xmalString = File.ReadAllText(typeName, Encoding.UTF8);
                    FrameworkElement fe = (FrameworkElement)System.Windows.Markup.XamlReader.Parse(xmalString);
                    // Reset to the top left so the caller's margin alone positions it.
                    fe.Margin = new Thickness(0, 0, 0, 0);
                    fe.VerticalAlignment = VerticalAlignment.Top;
                    fe.HorizontalAlignment = HorizontalAlignment.Left;
                    return fe;
                }
                else
                {
                    // Type.GetType needs an assembly-qualified name unless the type is in the
                    // calling assembly or the core library; an unknown name yields null.
                    Type type = Type.GetType(typeName);
                    FrameworkElement fe = (FrameworkElement)type.Assembly.CreateInstance(type.FullName);
                    // Default brushes for a click-created control: a black polygon fill, a black
                    // list-box border and a green text-box border, each with a white background
                    // where set.
                    if (fe.GetType() == typeof(A_Polygon))
                    {
                        fe.SetValue(A_Polyline.FillProperty, new SolidColorBrush(Colors.Black));
                    }
                    else if (fe.GetType() == typeof(A_ListBox))
                    {
                        fe.SetValue(A_ListBox.BorderBrushProperty, new SolidColorBrush(Colors.Black));
                        fe.SetValue(A_ListBox.BackgroundProperty, new SolidColorBrush(Colors.White));
                    }
                    else if (fe.GetType() == typeof(A_TextBox))
                    {
                        fe.SetValue(A_TextBox.BorderBrushProperty, new SolidColorBrush(Colors.Green));
                        fe.SetValue(A_TextBox.BackgroundProperty, new SolidColorBrush(Colors.White));
                    }
                    return fe;
                }
            }

        }

        /// <summary>
        /// 通过判断设计工具属性，获取要创建的控件，此为有参数选择时获取创建的控件
        /// </summary>
        /// <param name="width">曾经创建的宽度</param>
        /// <param name="height">曾经创建的高度</param>
        /// <returns></returns>
        private FrameworkElement GetToolSelectUI(double width, double height)
        {
            // Same as the parameterless version, but a created type is sized to the rubber band's
            // width and height. A XAML file keeps its own size, and list and text boxes get gray
            // borders here instead.
            string typeName = ((FrameworkElement)ToolsSelect.SelectElement).Tag.ToString();
            if (string.IsNullOrEmpty(typeName))
            {
                return null;
            }
            else
            {
                if (File.Exists(typeName))
                {
                    string xmalString = File.ReadAllText(typeName, Encoding.UTF8);
                    FrameworkElement fe = (FrameworkElement)System.Windows.Markup.XamlReader.Parse(xmalString);
                    fe.Margin = new Thickness(0, 0, 0, 0);
                    fe.VerticalAlignment = VerticalAlignment.Top;
                    fe.HorizontalAlignment = HorizontalAlignment.Left;
                    return fe;
                }
                else
                {
                    Type type = Type.GetType(typeName);
                    FrameworkElement fe = (FrameworkElement)type.Assembly.CreateInstance(type.FullName);
                    // E.g. a band dragged 200 wide and 80 high gives a 200 by 80 control.
                    fe.Width = width;
                    fe.Height = height;

                    if (fe.GetType() == typeof(A_Polygon))
                    {
                        fe.SetValue(A_Polyline.FillProperty, new SolidColorBrush(Colors.Black));
                    }
                    else if (fe.GetType() == typeof(A_ListBox))
                    {
                        fe.SetValue(A_ListBox.BorderBrushProperty, new SolidColorBrush(Colors.Gray));
                        fe.SetValue(A_ListBox.BackgroundProperty, new SolidColorBrush(Colors.White));
                    }
                    else if (fe.GetType() == typeof(A_TextBox))
                    {
                        fe.SetValue(A_TextBox.BorderBrushProperty, new SolidColorBrush(Colors.Gray));
                        fe.SetValue(A_TextBox.BackgroundProperty, new SolidColorBrush(Colors.White));
                    }
                    return fe;
                }
            }
        }
        #endregion

        public void LoadTextControls(string cxmal)
        {
            // Adds a fixed red path with a 0.5 stroke to desigonChild through AddUI, which names
            // it.
            System.Windows.Shapes.Path fe = new System.Windows.Shapes.Path();
            Color color = (Color)ColorConverter.ConvertFromString("#FFFF0000");
            fe.StrokeThickness = 0.5;
            fe.Data = Geometry.Parse("F0 M0 1108.91 L5.67 1095.31 L17.01 1122.52 L28.35 1095.31 L39.69 1122.52 L51.02 1095.31 L62.36 1122.52 L68.03 1108.91");
            fe.Stroke = new SolidColorBrush(color);
            AddUI(fe, desigonChild);
        }
        /// <summary>
        /// Decides which elements get an A_WorkSelect companion: panels, buttons, images, frames,
        /// selectors, text inputs, text blocks and range controls. Types outside this list, such as
        /// shapes, are placed without a companion.
        /// </summary>
        private bool CheckWorkUI(FrameworkElement UI)
        {
            if (UI is Canvas || UI is StackPanel ||
                UI is Canvas || UI is ButtonBase ||
                UI is Image || UI is Frame ||
                UI is Selector || UI is TextBoxBase ||
                UI is TextBlock || UI is Panel ||
                UI is RangeBase)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Two-point line types. Alignment and skewing skip them, and creation sets their X1 to Y2
        /// by reflection.
        /// </summary>
        private bool CheckLineUI(FrameworkElement UI)
        {
            if (UI is A_ArrowLine || UI is A_Line)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Multi-point types drawn click by click. Creation sets their Points string, and each
        /// further click adds a point.
        /// </summary>
        private bool CheckMuchLineUI(FrameworkElement UI)
        {
            if (UI is A_ArrowPolyline || UI is A_Polygon || UI is A_Polyline)
            {
                return true;
            }
            return false;
        }

        #region 选中对象的剪切图形操作
        /// <summary>
        /// Renders a shallow copy of the whole control at 96 dpi into a PNG and puts it on the
        /// clipboard. The image covers the full surface, not just the selected items.
        /// </summary>
        private void UiCopyImage()
        {
            Mouse.SetCursor(Cursors.Wait);
            if (SelectUis.Count > 0)
            {
                // The bitmap is Width by Height truncated to whole pixels, so the control needs an
                // explicit size.
                RenderTargetBitmap renderBitmap = new RenderTargetBitmap((int)this.Width, (int)this.Height, 96d, 96d, PixelFormats.Pbgra32);
                ContentControl cc = (ContentControl)this.MemberwiseClone();
                renderBitmap.Render(cc);
                MemoryStream stream = new MemoryStream();
                PngBitmapEncoder pngImage = new PngBitmapEncoder() { Interlace = PngInterlaceOption.Off };
                pngImage.Frames.Add(BitmapFrame.Create(renderBitmap));
                pngImage.Save(stream);
                // Rewinds the stream so BitmapImage reads the PNG from its start.
                stream.Position = 0;
                BitmapImage bi = new BitmapImage();
                bi.BeginInit();
                bi.StreamSource = stream;
                bi.EndInit();
                // Placed as a bitmap, so other applications can paste it, and UiStick(Panel)
                // accepts it as an image.
                System.Windows.Clipboard.SetImage(bi);
            }
            Mouse.SetCursor(Cursors.Arrow);
        }
        #endregion

        #region 属性操作CRUD

        /// <summary>
        /// Groups controls by computing their common bounding box and adding an A_Canvas there.
        /// Each control's offset is shifted into canvas coordinates, then each one is moved by
        /// serialising it, deleting the original and adding the parsed copy inside the canvas. The
        /// new canvas becomes the only selection.
        /// </summary>
        public A_Canvas Combination(List<UIElement> selUis)
        {
            if (selUis.Count > 1)
            {
                List<Thickness> list = new List<Thickness>();

                foreach (var item in selUis)
                {
                    IValvarioControl iHmi = (IValvarioControl)item;
                    if (iHmi != null)
                    {
                        // GetThickness gives each control's extent, read here as Left/Top plus
                        // Right/Bottom.
                        list.Add(iHmi.GetThickness);
                    }
                }
                // Example: extents (10,20,50,40) and (40,5,30,60) give Left 10 and Top 5, Right
                // max(60,70) = 70 and Bottom max(60,65) = 65, so the canvas is 60 by 60 at (10,5).
                Thickness SelectThickness = new Thickness(list.Min(min => min.Left), list.Min(min => min.Top), list.Max(max => max.Right + max.Left), list.Max(max => max.Bottom + max.Top));

                A_Canvas canvas = new A_Canvas();
                canvas.Margin = new Thickness(SelectThickness.Left, SelectThickness.Top, 0, 0);
                canvas.Width = SelectThickness.Right - SelectThickness.Left;
                canvas.Height = SelectThickness.Bottom - SelectThickness.Top;
                // The canvas is added before its children, so it is named and registered first.
                AddUI(canvas, desigonChild);
                foreach (var item in selUis)
                {
                    IValvarioControl iHmi = (IValvarioControl)item;

                    // Shifts each control by the box origin, so positions become relative to the
                    // canvas; a control at Left 40 ends up at 30 when the box starts at 10.
                    iHmi.CorrectionOffset(-SelectThickness.Left, -SelectThickness.Top);
                }
                List<string> xmls = new List<string>();
                foreach (var item in selUis)
                {
                    // Serialised after the shift, so the copies carry canvas-relative positions.
                    string xmal = XamlWriter.Save(item);
                    xmls.Add(xmal);
                    // Deleting unregisters the original's name, which lets the parsed copy keep
                    // that same name in AddUI.
                    DeleUI((FrameworkElement)item);
                }
                foreach (var item in xmls)
                {
                    string xmal = item;
                    FrameworkElement UI = (FrameworkElement)System.Windows.Markup.XamlReader.Parse(xmal);
                    object margin = UI.Margin;
                    UI.Margin = (Thickness)margin;
                    // A serialised panel can still contain its old companions; they are stripped
                    // before AddUI creates fresh ones.
                    RemoveWorkControl(UI);
                    AddUI(UI, canvas);
                }
                // The canvas shows its handles as the new single selection.
                canvas.ShowWrok();
                UnSelect();
                SelectUis.Add(canvas);
                SendSelect();
                return canvas;
            }
            else return null;
        }

        /// <summary>
        /// UI工业控件解组功能
        /// </summary>
        public void UnCombination(A_Canvas Targetcanva)
        {
            // Ungroups a canvas. Each control is shifted back by the canvas margin and serialised,
            // the canvas is deleted with its whole subtree, and each control is parsed into
            // desigonChild and selected.
            Thickness thickness = Targetcanva.Margin;
            foreach (var item in Targetcanva.Children)
            {
                UIElement element = (UIElement)item;
                // Only IValvarioControl children are shifted and copied out; everything else,
                // companions included, is discarded with the canvas.
                if (element is IValvarioControl)
                {
                    ((IValvarioControl)element).CorrectionOffset(thickness.Left, thickness.Top);
                }
            }
            // Serialised after the shift, so the copies carry surface coordinates.
            List<string> xmls = new List<string>();
            string xmalstring = string.Empty;
            foreach (var item in Targetcanva.Children)
            {
                UIElement element = (UIElement)item;
                if (element is IValvarioControl)
                {
                    xmalstring = XamlWriter.Save(element);
                    xmls.Add(xmalstring);
                }
            }
            // Deleting the canvas first unregisters its children's names, so the parsed copies can
            // reuse them.
            DeleUI(Targetcanva);
            UnSelect();
            foreach (var item in xmls)
            {
                FrameworkElement UI = (FrameworkElement)System.Windows.Markup.XamlReader.Parse(item);
                object margin = UI.Margin;
                UI.Margin = (Thickness)margin;
                RemoveWorkControl(UI);
                AddUI(UI, desigonChild);
                ((IValvarioControl)UI).ShowWrok();
                SelectUis.Add(UI);
            }
            SendSelect();
        }
        #region 选中对象的复制操作
        /// <summary>
        /// 选中对象的赋制操作
        /// </summary>
        public void UiCopy()
        {
            // Copies the selection to the clipboard as a list of XAML strings, one per item, each
            // built from the item's CopyThis result rather than from the item itself.
            Mouse.SetCursor(Cursors.Wait);
            List<string> xmls = new List<string>();
            string xmalstring = string.Empty;
            foreach (var item in SelectUis)
            {
                // Requires every selected item to implement IValvarioControl.
                UIElement element = ((IValvarioControl)item).CopyThis();
                xmalstring = XamlWriter.Save(element);
                xmls.Add(xmalstring);
            }
            // Stored under the custom format as a List<string>, which UiStick reads back under the
            // same name.
            System.Windows.Clipboard.SetData(Valvario_UI_Clipboard, xmls);
            Mouse.SetCursor(Cursors.Arrow);
        }
        #endregion
        /// <summary>
        /// UI全选
        /// </summary>
        public void SelAll()
        {
            SelAll(desigonChild);
        }
        #region 选中对象的全选操作
        /// <summary>
        /// Selects every IValvarioControl directly inside ParPanel, without descending into nested
        /// panels.
        /// </summary>
        private void SelAll(Panel ParPanel)
        {
            SelectUis.Clear();
            foreach (FrameworkElement item in ParPanel.Children)
            {
                if (item is IValvarioControl)
                {
                    ((IValvarioControl)item).ShowWrok();
                    SelectUis.Add(item);
                }
            }
            // When the panel is itself a control, such as a group, its own handles are hidden so
            // that only its children appear selected.
            if (ParPanel is IValvarioControl)
            {
                ((IValvarioControl)ParPanel).HideWrok();
            }
            SendSelect();
        }
        #endregion

        #region 向量图形复制撸作

        #region 粘贴到指定面板
        /// <summary>
        /// 选中对象的黏贴到
        /// </summary>
        /// <param name="ParPanel">粘贴到的面板</param>
        /// <param name="Zindex">显示隐藏值</param>
        private void UiStick(Panel ParPanel, int Zindex)
        {
            // Pastes copied controls at index 0 of ParPanel, the bottom of its drawing order. This
            // path records no undo entry.
            if (System.Windows.Clipboard.ContainsData(Valvario_UI_Clipboard))
            {
                UnSelect();
                List<string> xmlStrings = (List<string>)System.Windows.Clipboard.GetData(Valvario_UI_Clipboard);
                foreach (var item in xmlStrings)
                {
                    FrameworkElement UI = (FrameworkElement)System.Windows.Markup.XamlReader.Parse(item);
                    object margin = UI.Margin;
                    UI.Margin = (Thickness)margin;
                    // Each item goes to index 0 with its companion at 1, so among the pasted items
                    // the first one ends up drawn highest.
                    AddUI(UI, ParPanel, 0);
                    SelectUis.Add(UI);
                    ((IValvarioControl)UI).ShowWrok();
                }
                SendSelect();
            }
        }

        /// <summary>
        /// True when the clipboard holds copied controls or any image, the two kinds that
        /// UiStick(Panel) can paste.
        /// </summary>
        public bool IsClipboard
        {
            get {
                if (System.Windows.Clipboard.ContainsData(Valvario_UI_Clipboard))
                {
                    return true;
                }
                else if (System.Windows.Clipboard.ContainsImage())
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        public void UiStick()
        {
            // Paste target: a single selected panel first, then a focused A_Canvas or
            // A_StackPanel, and otherwise the surface.
            if (SelectUis.Count == 1 && SelectUis[0] is Panel)
            {
                UiStick((Panel)SelectUis[0]);
            }
            else if (Keyboard.FocusedElement is A_Canvas || Keyboard.FocusedElement is A_StackPanel)
            {
                UiStick((Panel)Keyboard.FocusedElement);
            }
            else
            {
                UiStick(desigonChild);
            }
        }
        /// <summary>
        /// Strips A_WorkSelect companions from a deserialised panel tree, depth-first. Removals are
        /// collected first so Children is not modified during enumeration.
        /// </summary>
        private void RemoveWorkControl(UIElement objectTarget)
        {
            if (objectTarget is Panel)
            {
                List<UIElement> deles = new List<UIElement>();
                foreach (UIElement item in ((Panel)objectTarget).Children)
                {
                    if (item is Panel)
                    {
                        RemoveWorkControl(item);
                    }
                    if (item is A_WorkSelect)
                    {
                        deles.Add(item);
                    }
                }
                // Removal happens after enumeration, for the same reason.
                foreach (var item in deles)
                {
                    ((Panel)objectTarget).Children.Remove(item);
                }
            }
        }

        /// <summary>
        /// 选中对象的黏贴到
        /// </summary>
        /// <param name="ParPanel">粘贴到的面板</param>
        private void UiStick(Panel ParPanel)
        {
            // Pastes into ParPanel. Copied controls are reparsed, cleaned of old companions, added
            // under free names and selected, and one CreateWork records the parent name and XAML
            // of each. If the clipboard holds an image instead, it is re-encoded as JPEG and
            // either added as a new A_Image or swapped into a single selected A_Image.
            if (System.Windows.Clipboard.ContainsData(Valvario_UI_Clipboard))
            {
                UnSelect();
                CreateWork work = new CreateWork();
                work.TargetName = new Dictionary<string, string>();
                work.WorkXaml = new Dictionary<string, string>();

                List<string> xmlStrings = (List<string>)System.Windows.Clipboard.GetData(Valvario_UI_Clipboard);
                foreach (var item in xmlStrings)
                {
                    FrameworkElement UI = (FrameworkElement)System.Windows.Markup.XamlReader.Parse(item);
                    object margin = UI.Margin;
                    UI.Margin = (Thickness)margin;
                    // Old companions inside a pasted group are removed so AddUI can attach fresh
                    // ones.
                    RemoveWorkControl(UI);
                    // AddUI renames an item whose name is taken, so a copy pasted beside its
                    // original gets the next free numbered type name.
                    AddUI(UI, ParPanel);
                    SelectUis.Add(UI);
                    ((IValvarioControl)UI).ShowWrok();
                    work.TargetName.Add(UI.Name, ParPanel.Name);
                    // Parent name and XAML are captured after AddUI, so they carry the name the
                    // item finally received.
                    work.WorkXaml.Add(UI.Name, XamlWriter.Save(UI));
                }
                if (work.TargetName.Count > 0)
                {
                    workRows.AddWrok(work);
                }
                SendSelect();
            }
            else if (System.Windows.Clipboard.ContainsImage())
            {
                // The clipboard bitmap is re-encoded as JPEG, and the same bytes serve as both the
                // stored image body and the displayed source.
                BitmapSource bitmap = System.Windows.Clipboard.GetImage();
                A_Image image = null;
                MemoryStream s = new MemoryStream();
                JpegBitmapEncoder jpegImage = new JpegBitmapEncoder();
                jpegImage.Frames.Add(BitmapFrame.Create(bitmap));
                jpegImage.Save(s);
                s.Position = 0;
                BitmapImage rawImage = new BitmapImage();
                rawImage.BeginInit();
                rawImage.StreamSource = s;
                rawImage.EndInit();
                image = new A_Image();

                image.SetImageSourceBody(s.ToArray());
                image.Width = rawImage.Width;
                image.Height = rawImage.Height;
                image.Source = rawImage;

                // With nothing selected, a new A_Image sized to the picture is added and recorded
                // as a creation. Any selection other than one A_Image leaves the canvas unchanged.
                if (SelectUis.Count == 0)
                {

                    image = new A_Image();

                    image.SetImageSourceBody(s.ToArray());
                    image.Width = rawImage.Width;
                    image.Height = rawImage.Height;
                    image.Source = rawImage;

                    AddUI(image, ParPanel);
                    CreateWork work = new CreateWork();
                    work.TargetName = new Dictionary<string, string>();
                    work.WorkXaml = new Dictionary<string, string>();

                    work.TargetName.Add(image.Name, ParPanel.Name);
                    work.WorkXaml.Add(image.Name, XamlWriter.Save(image));
                    workRows.AddWrok(work);
                }
                else if (SelectUis.Count == 1 && SelectUis[0] is A_Image)
                {
                    // One selected A_Image: its image body text is kept as the old value, then the
                    // body, size and source are replaced and a PropertyWork on ImageBodyStr is
                    // pushed.
                    image = SelectUis[0] as A_Image;
                    string str = image.ImageBodyStr;
                    image.SetImageSourceBody(s.ToArray());
                    image.Width = rawImage.Width;
                    image.Height = rawImage.Height;
                    image.Source = rawImage;
                    PropertyWork work = new PropertyWork();
                    work.TargetName = new List<string>();
                    work.TargetName.Add(image.Name);
                    work.PropertyName = "ImageBodyStr";
                    work.newValue = image.ImageBodyStr;
                    work.oldValue.Add(image.Name, str);
                    workRows.AddWrok(work);
                }
            }
        }
        #endregion

        /// <summary>
        /// 选中对象的剪切操作
        /// </summary>
        public void UiCut()
        {
            // Copies the selected controls as XAML, without CopyThis unlike UiCopy, then deletes
            // them through DeleSeleUI, which records the removal for undo.
            List<string> xmls = new List<string>();
            string xmalstring = string.Empty;
            foreach (var item in SelectUis)
            {
                xmalstring = XamlWriter.Save(item);
                xmls.Add(xmalstring);
            }
            System.Windows.Clipboard.SetData(Valvario_UI_Clipboard, xmls);
            DeleSeleUI();
        }
        #endregion

        #endregion

        #region 向量图对象上下层管理

        public void Permute()
        {
            // Swaps the drawing order of exactly two selected items, possibly across panels, by
            // removing each and reinserting it at the other's former index minus one.
            if (SelectUis.Count == 2)
            {
                Panel PaompPanel = (Panel)((FrameworkElement)SelectUis[0]).Parent;
                Panel PaompPanel2 = (Panel)((FrameworkElement)SelectUis[1]).Parent;
                // Both indexes are read before any removal; AddUI turns a negative index into 0.
                int father = PaompPanel.Children.IndexOf(SelectUis[0]);
                int father2 = PaompPanel2.Children.IndexOf(SelectUis[1]);
                DeleUI((FrameworkElement)SelectUis[0]);
                AddUI((FrameworkElement)SelectUis[0], PaompPanel2, father2 - 1);
                DeleUI((FrameworkElement)SelectUis[1]);
                AddUI((FrameworkElement)SelectUis[1], PaompPanel, father - 1);
            }
        }
        /// <summary>
        /// With one item, it is removed and re-added at the end of its panel. With several, they
        /// are cut and pasted into desigonChild, which also appends them and records the removal
        /// and the creation as separate undo entries.
        /// </summary>
        public void PermuteTop()
        {
            if (SelectUis.Count == 1)//单个对象的时候，置前增减
            {
                Panel PaompPanel = (Panel)((FrameworkElement)SelectUis[0]).Parent;
                DeleUI((FrameworkElement)SelectUis[0]);
                // Appending makes the item last in Children, which WPF draws above earlier
                // siblings unless ZIndex says otherwise.
                AddUI((FrameworkElement)SelectUis[0], PaompPanel);
            }
            else if (SelectUis.Count > 0)
            {
                // Cut and paste move the items to the top level of the surface even if they came
                // from nested panels.
                UiCut();
                IInputElement mofe = Keyboard.FocusedElement;
                UiStick(desigonChild);
            }
        }

        /// <summary>
        /// Mirror of PermuteTop: a single item is reinserted at index 0, and several are cut and
        /// pasted at index 0 of desigonChild; that paste adds no undo entry of its own.
        /// </summary>
        public void PermuteBottom()
        {
            if (SelectUis.Count == 1)//单个对象的时候，置后增减
            {
                Panel PaompPanel = (Panel)((FrameworkElement)SelectUis[0]).Parent;
                DeleUI((FrameworkElement)SelectUis[0]);
                AddUI((FrameworkElement)SelectUis[0], PaompPanel, 0);
            }
            else if (SelectUis.Count > 0)
            {
                UiCut();
                IInputElement mofe = Keyboard.FocusedElement;
                UiStick(desigonChild, 0);
            }
        }
        #endregion

        #region 向量图对象对齐方式

        /// <summary>
        /// Aligns left edges to the smallest Margin.Left among the selected non-line items and
        /// records old and new margins per name in one PropertyWorkMultiState. At least two such
        /// items are needed.
        /// </summary>
        public void LeftRange()
        {
            if (SelectUis != null && SelectUis.Count > 1)
            {
                List<FrameworkElement> fes2 = new List<FrameworkElement>();
                FrameworkElement fe;
                foreach (UIElement item in SelectUis)
                {
                    fe = (FrameworkElement)item;
                    // Two-point and multi-point lines are excluded from alignment.
                    if (!CheckLineUI(fe) && !CheckMuchLineUI(fe))
                    {
                        fes2.Add(fe);
                    }
                }
                if (fes2.Count <= 1) return;
                // E.g. lefts 30, 10 and 50 all become 10; tops and the other sides stay as they
                // were.
                var min = fes2.Min(FrameworkElement => FrameworkElement.Margin.Left);
                PropertyWorkMultiState work = new PropertyWorkMultiState();
                work.newValue = new Dictionary<string, object>();
                work.oldValue = new Dictionary<string, object>();
                work.TargetName = new List<string>();
                work.PropertyName = "Margin";
                foreach (var item in fes2)
                {
                    fe = item;
                    Thickness temp = fe.Margin;
                    work.TargetName.Add(fe.Name);
                    // Old and new values are stored as separate Thickness copies keyed by name, so
                    // undo can restore each item.
                    work.oldValue.Add(fe.Name, new Thickness(temp.Left, temp.Top, temp.Right, temp.Bottom));
                    temp.Left = min;
                    fe.Margin = temp;
                    work.newValue.Add(fe.Name, new Thickness(temp.Left, temp.Top, temp.Right, temp.Bottom));
                }
                if (work.TargetName.Count > 0)
                {
                    workRows.AddWrok(work);
                }
            }
        }

        public void RightRange()
        {
            if (SelectUis != null && SelectUis.Count > 1)
            {
                List<FrameworkElement> fes2 = new List<FrameworkElement>();
                FrameworkElement fe;
                foreach (UIElement item in SelectUis)
                {
                    fe = (FrameworkElement)item;
                    if (!CheckLineUI(fe) && !CheckMuchLineUI(fe))
                    {
                        fes2.Add(fe);
                    }
                }
                if (fes2.Count <= 1) return;
                // The right edge is Margin.Left + Width. E.g. items at left 10 width 40 and left
                // 30 width 50 share the right edge 80, so the first moves to left 40.
                var max = fes2.Max(FrameworkElement => FrameworkElement.Margin.Left + FrameworkElement.Width);
                PropertyWorkMultiState work = new PropertyWorkMultiState();
                work.newValue = new Dictionary<string, object>();
                work.oldValue = new Dictionary<string, object>();
                work.TargetName = new List<string>();
                work.PropertyName = "Margin";
                foreach (var item in fes2)
                {
                    fe = item;
                    Thickness temp = fe.Margin;
                    work.TargetName.Add(fe.Name);
                    work.oldValue.Add(fe.Name, new Thickness(temp.Left, temp.Top, temp.Right, temp.Bottom));
                    temp.Left = max - fe.Width;
                    fe.Margin = temp;
                    work.newValue.Add(fe.Name, new Thickness(temp.Left, temp.Top, temp.Right, temp.Bottom));
                }
                if (work.TargetName.Count > 0)
                {
                    workRows.AddWrok(work);
                }
            }
        }

        public void TopRange()
        {
            if (SelectUis != null && SelectUis.Count > 1)
            {
                List<FrameworkElement> fes2 = new List<FrameworkElement>();
                FrameworkElement fe;
                foreach (UIElement item in SelectUis)
                {
                    fe = (FrameworkElement)item;
                    if (!CheckLineUI(fe) && !CheckMuchLineUI(fe))
                    {
                        fes2.Add(fe);
                    }
                }
                if (fes2.Count <= 1) return;
                // Same as LeftRange on the vertical axis: every top becomes the smallest
                // Margin.Top.
                var min = fes2.Min(FrameworkElement => FrameworkElement.Margin.Top);
                PropertyWorkMultiState work = new PropertyWorkMultiState();
                work.newValue = new Dictionary<string, object>();
                work.oldValue = new Dictionary<string, object>();
                work.TargetName = new List<string>();
                work.PropertyName = "Margin";
                foreach (var item in fes2)
                {
                    fe = item;
                    Thickness temp = fe.Margin;
                    work.TargetName.Add(fe.Name);
                    work.oldValue.Add(fe.Name, new Thickness(temp.Left, temp.Top, temp.Right, temp.Bottom));
                    temp.Top = min;
                    fe.Margin = temp;
                    work.newValue.Add(fe.Name, new Thickness(temp.Left, temp.Top, temp.Right, temp.Bottom));
                }
                if (work.TargetName.Count > 0)
                {
                    workRows.AddWrok(work);
                }
            }
        }

        public void BottomRange()
        {
            if (SelectUis != null && SelectUis.Count > 1)
            {
                List<FrameworkElement> fes2 = new List<FrameworkElement>();
                FrameworkElement fe;
                foreach (UIElement item in SelectUis)
                {
                    fe = ((FrameworkElement)item);
                    if (!CheckLineUI(fe) && !CheckMuchLineUI(fe))
                    {
                        fes2.Add(fe);
                    }
                }
                if (fes2.Count <= 1) return;
                // The bottom edge is Margin.Top + Height, and each item's top becomes the largest
                // bottom minus its own height.
                var max = fes2.Max(FrameworkElement => FrameworkElement.Margin.Top + FrameworkElement.Height);
                PropertyWorkMultiState work = new PropertyWorkMultiState();
                work.newValue = new Dictionary<string, object>();
                work.oldValue = new Dictionary<string, object>();
                work.TargetName = new List<string>();
                work.PropertyName = "Margin";
                foreach (var item in fes2)
                {
                    fe = item;
                    Thickness temp = fe.Margin;
                    work.TargetName.Add(fe.Name);
                    work.oldValue.Add(fe.Name, new Thickness(temp.Left, temp.Top, temp.Right, temp.Bottom));
                    temp.Top = max - fe.Height;
                    fe.Margin = temp;
                    work.newValue.Add(fe.Name, new Thickness(temp.Left, temp.Top, temp.Right, temp.Bottom));
                }
                if (work.TargetName.Count > 0)
                {
                    workRows.AddWrok(work);
                }
            }
        }

        /// <summary>
        /// 横向平均分布
        /// </summary>
        public void HorizontalSpace()
        {
            // Sorts the non-line items by Margin.Top and places each one below its predecessor,
            // repeating the gap measured between the first two. Three or more such items are
            // needed.
            if (SelectUis != null && SelectUis.Count > 2)
            {
                List<FrameworkElement> fes2 = new List<FrameworkElement>();
                foreach (FrameworkElement item in SelectUis)
                {
                    if (!CheckLineUI(item) && !CheckMuchLineUI(item))
                    {
                        fes2.Add(item);
                    }
                }
                if (fes2.Count <= 2) return;
                fes2 = fes2.OrderBy(FrameworkElement => FrameworkElement.Margin.Top).ToList();
                // E.g. tops 0, 50 and 200 with heights 30 give a gap of 50 - 30 = 20; the second
                // stays at 50 and the third moves to 50 + 30 + 20 = 100.
                double spaceValue = fes2[1].Margin.Top - (fes2[0].Margin.Top + fes2[0].Height);
                // A gap of zero, or an overlap, leaves everything as is and records nothing.
                if (spaceValue > 0)
                {
                    PropertyWorkMultiState work = new PropertyWorkMultiState();
                    work.newValue = new Dictionary<string, object>();
                    work.oldValue = new Dictionary<string, object>();
                    work.TargetName = new List<string>();
                    work.PropertyName = "Margin";
                    for (int i = 1; i < fes2.Count; i++)
                    {
                        Thickness temp = fes2[i].Margin;
                        work.TargetName.Add(fes2[i].Name);
                        work.oldValue.Add(fes2[i].Name, new Thickness(temp.Left, temp.Top, temp.Right, temp.Bottom));
                        temp.Top = fes2[i - 1].Margin.Top + fes2[i - 1].Height + Math.Abs(spaceValue);
                        fes2[i].Margin = temp;
                        work.newValue.Add(fes2[i].Name, new Thickness(temp.Left, temp.Top, temp.Right, temp.Bottom));
                    }
                    if (work.TargetName.Count > 0)
                    {
                        workRows.AddWrok(work);
                    }
                }
            }
        }

        /// <summary>
        /// 竖向向平均分布
        /// </summary>
        public void VerticalSpace()
        {
            // Same spacing rule on the horizontal axis: the items are sorted by Margin.Left and
            // each is placed to the right of its predecessor with the first gap.
            if (SelectUis != null && SelectUis.Count > 2)
            {
                List<FrameworkElement> fes2 = new List<FrameworkElement>();
                foreach (FrameworkElement item in SelectUis)
                {
                    if (!CheckLineUI(item) && !CheckMuchLineUI(item))
                    {
                        fes2.Add(item);
                    }
                }
                if (fes2.Count <= 2) return;
                fes2 = fes2.OrderBy(FrameworkElement => FrameworkElement.Margin.Left).ToList();
                // E.g. lefts 0, 70 and 300 with widths 50 give a gap of 20, so the lefts become 0,
                // 70 and 140.
                double spaceValue = fes2[1].Margin.Left - (fes2[0].Margin.Left + fes2[0].Width);
                if (spaceValue > 0)
                {
                    PropertyWorkMultiState work = new PropertyWorkMultiState();
                    work.newValue = new Dictionary<string, object>();
                    work.oldValue = new Dictionary<string, object>();
                    work.TargetName = new List<string>();
                    work.PropertyName = "Margin";
                    for (int i = 1; i < fes2.Count; i++)
                    {
                        Thickness temp = fes2[i].Margin;
                        work.TargetName.Add(fes2[i].Name);
                        work.oldValue.Add(fes2[i].Name, new Thickness(temp.Left, temp.Top, temp.Right, temp.Bottom));
                        temp.Left = fes2[i - 1].Margin.Left + fes2[i - 1].Width + Math.Abs(spaceValue);
                        fes2[i].Margin = temp;
                        work.newValue.Add(fes2[i].Name, new Thickness(temp.Left, temp.Top, temp.Right, temp.Bottom));
                    }
                    if (work.TargetName.Count > 0)
                    {
                        workRows.AddWrok(work);
                    }
                }
            }
        }

        /// <summary>
        /// 先横向平均分布后竖向对齐
        /// </summary>
        public void SpaceRange()
        {
            // Tries vertical spacing first and falls back to horizontal only when the first
            // vertical gap is not positive. Neither path records an undo entry.
            if (SelectUis != null && SelectUis.Count > 2)
            {
                List<FrameworkElement> fes2 = new List<FrameworkElement>();
                foreach (FrameworkElement item in SelectUis)
                {
                    if (!CheckLineUI(item) && !CheckMuchLineUI(item))
                    {
                        fes2.Add(item);
                    }
                }
                if (fes2.Count <= 2) return;
                fes2 = fes2.OrderBy(FrameworkElement => FrameworkElement.Margin.Top).ToList();
                double spaceValue = fes2[1].Margin.Top - (fes2[0].Margin.Top + fes2[0].Height);
                if (spaceValue > 0)
                {
                    for (int i = 1; i < fes2.Count; i++)
                    {
                        Thickness temp = fes2[i].Margin;
                        temp.Top = fes2[i - 1].Margin.Top + fes2[i - 1].Height + Math.Abs(spaceValue);
                        fes2[i].Margin = temp;
                    }
                }
                else
                {
                    // Fallback: re-sorts by Margin.Left and spaces along x when the first
                    // horizontal gap is positive.
                    fes2 = fes2.OrderBy(FrameworkElement => FrameworkElement.Margin.Left).ToList();
                    double spaceValue2 = fes2[1].Margin.Left - (fes2[0].Margin.Left + fes2[0].Width);
                    if (spaceValue2 > 0)
                    {
                        for (int i = 1; i < fes2.Count; i++)
                        {
                            Thickness temp = fes2[i].Margin;
                            temp.Left = fes2[i - 1].Margin.Left + fes2[i - 1].Width + Math.Abs(spaceValue2);
                            fes2[i].Margin = temp;
                        }
                    }
                }
            }
        }
        #endregion

        #region 向量图对象增删改查操作
        /// <summary>
        /// 向ParPanel添加对象
        /// </summary>
        /// <param name="objectView">添加的对象</param>
        /// <param name="ParPanel">增加到的面板</param>
        /// <param name="Addindex">添加到的位置</param>
        private void AddUI(FrameworkElement objectView, Panel ParPanel, int Addindex)
        {
            // Inserts objectView at Addindex with its companion right after it, attaches
            // companions inside a panel subtree, and registers the name if it is free. Unlike the
            // two-argument overload, it assigns no new name. A negative index becomes 0.
            if (Addindex < 0) Addindex = 0;
            if (Addindex > ParPanel.Children.Count) Addindex = ParPanel.Children.Count - 1;
            //添加对象
            object margin = objectView.Margin;
            objectView.Margin = (Thickness)margin;
            ParPanel.Children.Insert(Addindex, objectView);
            if (CheckWorkUI(objectView))
            {
                // Companions created on this path get true as the second constructor argument; the
                // other add paths pass false.
                A_WorkSelect TempeMoveAdorner = new A_WorkSelect(objectView, true);
                TempeMoveAdorner.WorkTarget = objectView;
                ((IValvarioControl)objectView).SetworkSelect = TempeMoveAdorner;
                ParPanel.Children.Insert(Addindex + 1, TempeMoveAdorner);
            }

            //检查对象是否有子类对象 需迭代
            if (objectView is Panel)
            {
                LoadSiftXamlFile((Panel)objectView);
            }
            // Registration is skipped when the name is already taken, which leaves the earlier
            // element registered under it.
            if (FindName(objectView.Name) == null)
                RegisterName(objectView.Name, objectView);
        }

        /// <summary>
        /// Unregisters desigonChild and every named element under it from this control's name
        /// scope.
        /// </summary>
        public void UnRegname()
        {
            if (desigonChild != null)
                UnRegname(desigonChild);
        }

        /// <summary>
        /// Depth-first: the children are unregistered and nested panels walked, then the element
        /// itself is unregistered.
        /// </summary>
        private void UnRegname(FrameworkElement uiControl)
        {
            if (uiControl is Panel)
            {
                foreach (FrameworkElement item in ((Panel)uiControl).Children)
                {

                    if (this.FindName(item.Name) != null)
                        UnregisterName(item.Name);
                    if (item is Panel)
                    {
                        UnRegname(item as Panel);
                    }
                }
            }
            if (this.FindName(uiControl.Name) != null)
                UnregisterName(uiControl.Name);
        }

        /// <summary>
        /// Gives every element in the subtree a name that is unique in this scope and registers it.
        /// Elements that have no name, carry the placeholder Valvario_Name, or use a name held by
        /// another element get a generated name based on their type.
        /// </summary>
        public void RegName()
        {
            if (desigonChild != null)
                RegName(desigonChild);
        }

        private void RegName(FrameworkElement uiControl)
        {
            object findObject;
            if (uiControl is Panel)
            {
                foreach (FrameworkElement item in ((Panel)uiControl).Children)
                {
                    // 对象没有设置名称或名为Apace_Name的对象
                    if (item.Name == null || item.Name == string.Empty || (item.Name == "Valvario_Name"))
                    {
                        // E.g. an unnamed A_Line becomes A_Line0, or A_Line1 if A_Line0 is already
                        // taken.
                        item.Name = getAtuoCreateUiName(item.GetType().Name);
                    }
                    else
                    {
                        findObject = FindName(item.Name);
                        // An element already registered under its own name keeps that name.
                        if (findObject != null && findObject != item)
                        {
                            item.Name = getAtuoCreateUiName(item.GetType().Name);
                        }
                    }
                    RegisterName(item.Name, item);
                    if (item is Panel)
                    {
                        RegName(item as Panel);
                    }
                }
            }

            // The root of the subtree gets the same treatment after its descendants.
            if (uiControl.Name == null || uiControl.Name == string.Empty || (uiControl.Name == "Valvario_Name"))
            {
                uiControl.Name = getAtuoCreateUiName(uiControl.GetType().Name);
            }
            else
            {
                findObject = FindName(uiControl.Name);
                if (findObject != null && findObject != uiControl)
                {
                    uiControl.Name = getAtuoCreateUiName(uiControl.GetType().Name);
                }
            }
            // Every element in the subtree ends registered, so DeleUI and the undo list can find
            // it by name.
            RegisterName(uiControl.Name, uiControl);
        }

        /// <summary>
        /// 向ParPanel添加对象
        /// </summary>
        /// <param name="objectView">添加的对象</param>
        /// <param name="ParPanel">增加到的面板</param>
        public void AddUI(FrameworkElement objectView, Panel ParPanel)
        {
            // 需自动检测设置和重写名字
            RegName(objectView);
            //添加对象
            object margin = objectView.Margin;
            // The name was fixed by RegName before the element enters the tree, so the companion
            // and any undo record see the final name.
            objectView.Margin = (Thickness)margin;
            // Appended last, so it draws above existing siblings, with its companion directly
            // after it.
            ParPanel.Children.Add(objectView);
            if (CheckWorkUI(objectView))
            {
                A_WorkSelect TempeMoveAdorner = new A_WorkSelect(objectView, false);
                TempeMoveAdorner.WorkTarget = objectView;
                ((IValvarioControl)objectView).SetworkSelect = TempeMoveAdorner;

                    //解决控件的旋转问题，单例的工作WORK不转动，二拷贝的转动
                    if (!(objectView is BaseControl))
                    {
                        // The transform is copied onto the companion only for elements that are
                        // not BaseControl. For BaseControl items, the rotation undo path reads the
                        // transform from GetworkTarget instead.
                        object ts = objectView.GetValue(FrameworkElement.RenderTransformProperty);//解决变换丢失的问题,需对变换限制类 (三维对象方向)做改变
                        if (ts != null)
                        {
                            TempeMoveAdorner.workControl.RenderTransformOrigin = new Point(objectView.RenderTransformOrigin.X, objectView.RenderTransformOrigin.Y);
                            TempeMoveAdorner.workControl.SetValue(FrameworkElement.RenderTransformProperty, ts);
                        }
                    }
                ParPanel.Children.Add(TempeMoveAdorner);
            }

            //检查对象是否有子类对象 需迭代
            if (objectView is Panel)
            {
                // Attaches companions to the children of an added panel, for example the members
                // of a pasted group.
                LoadSiftXamlFile((Panel)objectView);
            }
        }


        /// <summary>
        /// 获取自动增加对象的名称
        /// </summary>
        /// <param name="typeName">类型名称</param>
        /// <returns></returns>
        public string getAtuoCreateUiName(string typeName)
        {
            // Finds the first free name among typeName0, typeName1 and so on by probing FindName.
            // The counter restarts at 0 on each call, so numbers freed by deleted controls are
            // reused.
            WorkcontroIndex = 0;
            string tName = typeName + WorkcontroIndex;
            while (FindName(tName) != null)
            {
                WorkcontroIndex++;
                tName = typeName + WorkcontroIndex;
            }
            return tName;
        }

        /// <summary>
        /// 用于自增加对象的名称用
        /// </summary>
        public int getAtuoCreateWorkUiName
        {
            // Returns the shared counter and then increments it; getAtuoCreateUiName resets the
            // same counter.
            get { return WorkcontroIndex++; }
        }

        private int WorkcontroIndex = 0;
        #region 向量图对象定义
        /// <summary>
        /// Undo/redo history shared by every edit path. Records are pushed with AddWrok and
        /// replayed against this control by RollBack and About.
        /// </summary>
        private DesignWorkManage workRows = new DesignWorkManage(30);

        /// <summary>
        /// Removes the companions that belong to an element and, for panels, to all its
        /// descendants, before the element itself is taken out. BaseControl types are skipped.
        /// </summary>
        private void DeleUIWorkObject(FrameworkElement only)
        {
            if (only is Panel)
            {
                // Children are copied into an array first, because removing companions changes the
                // collection being walked.
                FrameworkElement[] feTemp = ((Panel)only).Children.OfType<FrameworkElement>().ToArray();
                foreach (FrameworkElement item in feTemp)
                {
                    DeleUIWorkObject(item);
                }
            }
            // The companion is removed from the element's own parent panel, where AddUI placed it.
            if (!(only is BaseControl))
            {
                if (only is IValvarioControl)
                {
                    ((Panel)only.Parent).Children.Remove(((IValvarioControl)only).GetworkSelect);
                }
            }
        }


        /// <summary>
        /// Full removal: names in the subtree are unregistered and companions removed, then the
        /// element leaves its parent and the search hits. Its parent must be a Panel.
        /// </summary>
        public void DeleUI(FrameworkElement only)
        {
            UnRegname(only);
            DeleUIWorkObject(only);
            if (this.FindName(only.Name) != null)
            {
                this.UnregisterName(only.Name);
            }
            ((Panel)only.Parent).Children.Remove(only);
            // Dropping the element from the hits keeps FindNext from landing on a deleted control.
            if (FindResult != null)
            {
                FindResult.Remove(only);
            }
        }

        /// <summary>
        /// Deletes the whole selection and records one RemoveWork holding each item's parent name
        /// and XAML, captured before removal so undo can rebuild the items in place.
        /// </summary>
        public void DeleSeleUI()
        {
            RemoveWork work = new RemoveWork();

            work.TargetName = new Dictionary<string, string>();
            work.WorkXaml = new Dictionary<string, string>();
            FrameworkElement fe;
            foreach (FrameworkElement item in SelectUis)
            {
                fe = item;
                // The parent name is read before DeleUI detaches the item, after which Parent
                // would be null.
                work.TargetName.Add(fe.Name, ((FrameworkElement)fe.Parent).Name);
                work.WorkXaml.Add(fe.Name, XamlWriter.Save(fe));
                DeleUI(fe);
            }
            if (work.TargetName.Count > 0)
            {
                workRows.AddWrok(work);
            }

            // The selection is emptied without hiding handles, since the items are already gone;
            // SendSelect then clears the panels.
            SelectUis.Clear();
            SendSelect();
        }
        #endregion

        #region 向量图设计界面自应布局
        /// <summary>
        /// True only while the left button is physically held and a press started on the surface.
        /// Reading it resets IsMouseDow whenever the button is up.
        /// </summary>
        private bool CheckMoueDow
        {
            get
            {
                if (Mouse.LeftButton == MouseButtonState.Pressed && IsMouseDow)
                {
                    return true;
                }
                else
                {
                    IsMouseDow = false;
                    return false;
                }
            }
        }

        /// <summary>
        /// Create mode: a drawing gesture is in progress, or the tool palette has a non-empty Tag.
        /// </summary>
        private bool CheckIsCreateUi
        {
            get
            {
                if (CreateNewUiObject != null)
                {
                    return true;
                }
                else if (ToolsSelect.SelectElement != null && ((FrameworkElement)ToolsSelect.SelectElement).Tag.ToString() != string.Empty)
                {
                    return true;
                }
                return false;
            }
        }
        #endregion

        #region 构造菜单
        /// <summary>
        /// 是否选择的是网格单元
        /// </summary>
        public bool SelectIsGridItem
        {
            // True when the selection is non-empty and the first item's parent is an A_TableGrid;
            // every BaseControl item must also have that exact parent.
            get
            {

                if (SelectUis.Count == 0) return false;
                DependencyObject GridParent = null;
                foreach (FrameworkElement item in SelectUis)
                {
                    if (GridParent == null)
                    {
                        GridParent = item.Parent;
                    }
                    if (!(GridParent is A_TableGrid))
                    {
                        return false;
                    }
                    if (item is BaseControl)
                    {
                        if (item.Parent != GridParent)
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Template menu items looked up by name in OnApplyTemplate; GetMenuItems enables and
        /// disables them from the selection and the undo state.
        /// </summary>
        MenuItem Ctrl_Z;
        MenuItem Ctrl_G;
        MenuItem Ctrl_U;
        MenuItem Ctrl_A;
        MenuItem Ctrl_Q;
        MenuItem Ctrl_P;
        MenuItem Ctrl_C;
        MenuItem Ctrl_C_Img;
        MenuItem Ctrl_V;
        MenuItem Ctrl_X;
        MenuItem Delete;
        MenuItem Ctrl_F;
        MenuItem Ctrl_F3;
        MenuItem Ctrl_T;
        MenuItem Ctrl_B;
        MenuItem Ctrl_I;


        MenuItem overturnX;
        MenuItem overturnY;
        MenuItem slantX45;
        MenuItem slantY45;
        MenuItem Alt_L;
        MenuItem Alt_R;
        MenuItem Alt_T;
        MenuItem Alt_B;
        MenuItem Alt_S;
        MenuItem Alt_V;
        MenuItem Ctrl_R;


        /// <summary>
        /// Merge-cells item created in code. It is not part of the template's menu snapshot and is
        /// added separately by GetMenuItems.
        /// </summary>
        MenuItem UniteGridItem = new MenuItem();

        /// <summary>
        /// 菜单子项列表
        /// </summary>
        private Array MenuItems = null;
        /// <summary>
        /// 获得菜单子项,静态暂定
        /// </summary>
        public Array GetMenuItems
        {
            // Builds the context menu for the current state. It starts with the single selected
            // control's own entries plus a separator, or the merge-cells item for a group of grid
            // cells, then adds every template item re-enabled, then disables items by selection
            // size, clipboard and undo state.
            get
            {

                System.Collections.Generic.List<object> menus = new List<object>();
                if (this.SelectUis != null && this.SelectUis.Count == 1)
                {
                    // Entries supplied by the selected control come first.
                    object[] oos = ((IValvarioControl)SelectUis[0]).contextMenuList;
                    foreach (var item in oos)
                    {
                        object mi = item;
                        menus.Add(mi);
                    }
                    // A separator is added only when the control contributed entries.
                    if (oos.Length > 0) menus.Add(new Separator());
                }
                else
                {
                    if (SelectIsGridItem)
                    {
                        menus.Add(UniteGridItem);
                    }
                }
                foreach (object item in this.MenuItems)
                {
                    object mi = item;
                    ((Control)mi).IsEnabled = true;
                    menus.Add(mi);
                }
                // No selection: every command that needs a target is turned off.
                if (SelectUis == null || SelectUis.Count == 0)
                {
                    Ctrl_T.IsEnabled = false;
                    Ctrl_B.IsEnabled = false;
                    Ctrl_I.IsEnabled = false;
                    overturnX.IsEnabled = false;
                    overturnY.IsEnabled = false;
                    slantX45.IsEnabled = false;
                    slantY45.IsEnabled = false;
                    Alt_L.IsEnabled = false;
                    Alt_R.IsEnabled = false;
                    Alt_T.IsEnabled = false;
                    Alt_B.IsEnabled = false;
                    Alt_S.IsEnabled = false;
                    Delete.IsEnabled = false;
                    Ctrl_C.IsEnabled = false;
                    Ctrl_C_Img.IsEnabled = false;
                    Ctrl_X.IsEnabled = false;
                    Ctrl_G.IsEnabled = false;
                    Ctrl_U.IsEnabled = false;
                }
                else if (SelectUis != null && SelectUis.Count == 1)
                {
                    // Single item: alignment, grouping and swapping need several items, and
                    // ungrouping is enabled only for an A_Canvas.
                    Ctrl_I.IsEnabled = false;
                    Alt_L.IsEnabled = false;
                    Alt_R.IsEnabled = false;
                    Alt_T.IsEnabled = false;
                    Alt_B.IsEnabled = false;
                    Alt_S.IsEnabled = false;
                    Ctrl_G.IsEnabled = false;
                    if (SelectUis[0] is A_Canvas)
                    {
                        Ctrl_U.IsEnabled = true;
                    }
                    else
                    {
                        Ctrl_U.IsEnabled = false;
                    }
                }
                else if (SelectUis != null && SelectUis.Count > 1)
                {
                    // Several items: flips, skews and top/bottom ordering are off, swapping needs
                    // exactly two items, and grouping is on.
                    overturnX.IsEnabled = false;
                    overturnY.IsEnabled = false;
                    slantX45.IsEnabled = false;
                    slantY45.IsEnabled = false;
                    Ctrl_T.IsEnabled = false;
                    Ctrl_B.IsEnabled = false;
                    if (SelectUis.Count != 2) Ctrl_I.IsEnabled = false;
                    Ctrl_G.IsEnabled = true;
                    Ctrl_U.IsEnabled = false;
                }
                // Paste needs the custom control format; an image alone on the clipboard does not
                // enable this item, although UiStick can paste one.
                if (!System.Windows.Clipboard.ContainsData(Valvario_UI_Clipboard))
                {
                    Ctrl_V.IsEnabled = false;
                }
                // The undo state maps directly: RollBack enables undo, About enables redo,
                // RollBackOrAbout enables both, and None enables neither.
                RollBackType work = this.workRows.WorkState;
                if (work == RollBackType.None)
                {
                    Ctrl_Z.IsEnabled = false;
                    Ctrl_P.IsEnabled = false;
                }
                else if (work == RollBackType.RollBack)
                {
                    Ctrl_Z.IsEnabled = true;
                    Ctrl_P.IsEnabled = false;
                }
                else if (work == RollBackType.About)
                {

                    Ctrl_Z.IsEnabled = false;
                    Ctrl_P.IsEnabled = true;
                }
                else if (work == RollBackType.RollBackOrAbout)
                {
                    Ctrl_Z.IsEnabled = true;
                    Ctrl_P.IsEnabled = true;
                }
                return menus.ToArray();
            }
        }
        #endregion


        #region 查找对象
        /// <summary>
        /// 获取新UI对象的判断
        /// </summary>
        /// <param name="mTypeof">控件类型</param>
        /// <returns>返回该控件的描述字节码</returns>
        private DesignAttribute GetDesignAttribute(Type mTypeof)
        {
            // Returns the DesignAttribute on a type, inherited ones included; null when there is
            // none or more than one.
            object[] oos = mTypeof.GetCustomAttributes(typeof(DesignAttribute), true);
            if (oos.Length == 1)
            {
                return (DesignAttribute)oos[0];
            }
            return null;
        }
        #endregion

        #region 设计列表
        /// <summary>
        /// 重做
        /// </summary>
        public virtual void WorkForward()
        {
            // Redo: replays the next undone record against this control.
            workRows.About(this);
        }
        /// <summary>
        /// 是否有编辑工作
        /// </summary>
        public bool IsEdit
        {
            get
            {
                // True while the undo list reports edit work.
                return workRows.IsBeingWork;
            }
        }

        /// <summary>
        /// 获取已经选中的控件列表
        /// </summary>
        public List<UIElement> GetSelectUis
        {
            // Hands out the live selection list; changing it directly bypasses SendSelect and the
            // handle display.
            get { return SelectUis; }
        }

        public virtual void WorkRollBack()
        {
            // Undo: reverts the latest recorded work against this control.
            workRows.RollBack(this);
        }
        #endregion

        #region 场景对象操作
        /// <summary>
        /// 用于移动，改变大小等行为
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="nx"></param>
        /// <param name="ny"></param>
        private void Work(double x, double y, double nx, double ny)
        {
            // Passes a drag from (x,y) to (nx,ny) to each selected control, whose current work
            // type set by ShowWrok decides how it is applied. The arrow keys, for instance, call
            // Work(1,0,0,0) in MoveTo mode for a move of -1 on x.
            foreach (IValvarioControl item in SelectUis)
            {
                item.Work(x, y, nx, ny);
            }
        }

        /// <summary>
        /// 将选中对象发送到各属性面板
        /// </summary>
        private void SendSelect()
        {
            // Each panel gets its own array copy of the selection, so later changes to SelectUis
            // are not seen until the next call. DataSelect also receives the current service
            // address.
            Attributes.SelectUI = SelectUis.ToArray();
            BrushSelect.SelectUI = SelectUis.ToArray();
            DataSelect.SelectUI = SelectUis.ToArray();
            DataSelect.DataProxyAddress = WcfServiceAddres;
            ObjectSelect.SelectUI = SelectUis.ToArray();
            UnifySelect.SelectUI = SelectUis.ToArray();
            EventSelect.SelectUI = SelectUis.ToArray();
        }
        #endregion

        #region 设计转换操作

        /// <summary>
        /// X轴倾斜
        /// </summary>
        /// <param name="angle"></param>
        private void SkewTransformX(double angle)
        {
            // Skews each selected non-line item: BaseControl types skew themselves, and other
            // controls skew through their A_WorkSelect companion.
            if (this.SelectUis != null && this.SelectUis.Count > 0)
            {
                foreach (FrameworkElement item in SelectUis)
                {
                    if (!CheckMuchLineUI(item) && !CheckLineUI(item))
                    {
                        if (item is BaseControl)
                        {
                            ((BaseControl)item).SkewTransformX(angle);
                        }
                        else if (item is IValvarioControl)
                        {
                            ((A_WorkSelect)(((IValvarioControl)item).GetworkSelect)).SkewTransformX(angle);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Y轴倾斜
        /// </summary>
        /// <param name="angle"></param>
        private void SkewTransformY(double angle)
        {
            if (this.SelectUis != null && this.SelectUis.Count > 0)
            {
                foreach (FrameworkElement item in SelectUis)
                {
                    if (!CheckMuchLineUI(item) && !CheckLineUI(item))
                    {
                        if (item is BaseControl)
                        {
                            ((BaseControl)item).SkewTransformY(angle);
                        }
                        else if (item is IValvarioControl)
                        {
                            ((A_WorkSelect)(((IValvarioControl)item).GetworkSelect)).SkewTransformY(angle);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// x轴翻转
        /// </summary>
        private void TransformReverseX()
        {
            // Flips each selected item except two-point lines; unlike skewing, multi-point shapes
            // are included.
            if (this.SelectUis != null && this.SelectUis.Count > 0)
            {
                foreach (FrameworkElement item in SelectUis)
                {
                    if (!CheckLineUI(item))
                    {
                        if (item is BaseControl)
                        {
                            ((BaseControl)item).TransformReverseX();
                        }
                        else if (item is IValvarioControl)
                        {
                            ((A_WorkSelect)(((IValvarioControl)item).GetworkSelect)).TransformReverseX();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Vertical counterpart of TransformReverseX, with the same routing between BaseControl and
        /// companion.
        /// </summary>
        private void TransformReverseY()
        {
            if (this.SelectUis != null && this.SelectUis.Count > 0)
            {
                foreach (FrameworkElement item in SelectUis)
                {
                    if (!CheckLineUI(item))
                    {
                        if (item is BaseControl)
                        {
                            ((BaseControl)item).TransformReverseY();
                        }
                        else if (item is IValvarioControl)
                        {
                            ((A_WorkSelect)(((IValvarioControl)item).GetworkSelect)).TransformReverseY();
                        }
                    }
                }
            }
        }
        #endregion

        #region 取消选择
        /// <summary>
        /// Hides the handles of every selected item and empties the list without notifying the
        /// panels; callers follow with SendSelect when the panels must update.
        /// </summary>
        private void UnSelect()
        {
            foreach (UIElement item in SelectUis)
            {
                ((IValvarioControl)item).HideWrok();
            }
            SelectUis.Clear();
        }

        #endregion

        #region 设计面板事件
        /// <summary>
        /// 初始化菜单
        /// </summary>
        private void desigonChild_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // Rebuilds the menu each time it opens. An item still attached to another parent item
            // is detached first, because a WPF element can belong to only one items collection at
            // a time.
            desigonChild.ContextMenu.Items.Clear();
            foreach (object mi in GetMenuItems)
            {
                if (((Control)mi).Parent != null)
                {
                    ((HeaderedItemsControl)((Control)mi).Parent).Items.Remove(mi);
                }
                desigonChild.ContextMenu.Items.Add(mi);
            }
        }

        /// <summary>
        /// Handles arrow nudges, Delete, left-Ctrl shortcuts, F3 and the polyline keys for the
        /// surface. isHandled controls only whether arrow presses are marked handled; the other
        /// shortcuts mark the event handled regardless.
        /// </summary>
        public void OnKeyDown(KeyEventArgs e, bool isHandled)
        {
            if (e.Key == Key.Left)
            {
                // Nudging is blocked during a mouse drag and while a shape is being drawn.
                if (!CheckMoueDow && SelectUis.Count > 0 && CreateNewUiObject == null)
                {
                    PropertyWorkMultiState work = new PropertyWorkMultiState();
                    work.TargetName = new List<string>();
                    work.oldValue = new Dictionary<string, object>();
                    work.newValue = new Dictionary<string, object>();
                    work.PropertyName = "Margin";

                    foreach (var item in SelectUis)
                    {
                        IValvarioControl ui = (IValvarioControl)item;
                        string name = ((FrameworkElement)ui).Name;
                        Thickness ot = ((FrameworkElement)ui).Margin;
                        // The recorded margins for a one-pixel move left keep only Left and Top;
                        // Right and Bottom become 0.
                        Thickness key = new Thickness(ot.Left - 1, ot.Top, 0, 0);
                        ui.ShowWrok(WorkType.MoveTo);
                        // A drag from x=1 to x=0 in MoveTo mode, i.e. a move of -1 on x. Right
                        // uses 0 to 1 on x, Down 0 to 1 on y, and Up 1 to 0 on y.
                        ui.Work(1, 0, 0, 0);
                        work.TargetName.Add(name);
                        work.newValue.Add(name, key);
                        work.oldValue.Add(name, ot);
                        if (isHandled)
                            e.Handled = true;
                    }
                    // One undo entry per key press covers all selected items.
                    workRows.AddWrok(work);
                }
            }
            else if (e.Key == Key.Right)
            {
                if (!CheckMoueDow && SelectUis.Count > 0 && CreateNewUiObject == null)
                {
                    PropertyWorkMultiState work = new PropertyWorkMultiState();
                    work.TargetName = new List<string>();
                    work.oldValue = new Dictionary<string, object>();
                    work.newValue = new Dictionary<string, object>();
                    work.PropertyName = "Margin";

                    foreach (var item in SelectUis)
                    {
                        IValvarioControl ui = (IValvarioControl)item;
                        string name = ((FrameworkElement)ui).Name;
                        Thickness ot = ((FrameworkElement)ui).Margin;
                        Thickness key = new Thickness(ot.Left + 1, ot.Top, 0, 0);
                        ui.ShowWrok(WorkType.MoveTo);
                        ui.Work(0, 0, 1, 0);
                        work.TargetName.Add(name);
                        work.newValue.Add(name, key);
                        work.oldValue.Add(name, ot);
                        if (isHandled)
                            e.Handled = true;
                    }
                    workRows.AddWrok(work);
                }
            }
            else if (e.Key == Key.Down)
            {
                if (!CheckMoueDow && SelectUis.Count > 0 && CreateNewUiObject == null)
                {
                    PropertyWorkMultiState work = new PropertyWorkMultiState();
                    work.TargetName = new List<string>();
                    work.oldValue = new Dictionary<string, object>();
                    work.newValue = new Dictionary<string, object>();
                    work.PropertyName = "Margin";

                    foreach (var item in SelectUis)
                    {
                        IValvarioControl ui = (IValvarioControl)item;
                        string name = ((FrameworkElement)ui).Name;
                        Thickness ot = ((FrameworkElement)ui).Margin;
                        Thickness key = new Thickness(ot.Left, ot.Top + 1, 0, 0);
                        ui.ShowWrok(WorkType.MoveTo);
                        ui.Work(0, 0, 0, 1);
                        work.TargetName.Add(name);
                        work.newValue.Add(name, key);
                        work.oldValue.Add(name, ot);
                        if (isHandled)
                            e.Handled = true;
                    }
                    workRows.AddWrok(work);
                }
            }
            else if (e.Key == Key.Up)
            {
                if (!CheckMoueDow && SelectUis.Count > 0 && CreateNewUiObject == null)
                {
                    PropertyWorkMultiState work = new PropertyWorkMultiState();
                    work.TargetName = new List<string>();
                    work.oldValue = new Dictionary<string, object>();
                    work.newValue = new Dictionary<string, object>();
                    work.PropertyName = "Margin";

                    foreach (var item in SelectUis)
                    {
                        IValvarioControl ui = (IValvarioControl)item;
                        string name = ((FrameworkElement)ui).Name;
                        Thickness ot = ((FrameworkElement)ui).Margin;
                        Thickness key = new Thickness(ot.Left, ot.Top - 1, 0, 0);
                        ui.ShowWrok(WorkType.MoveTo);
                        ui.Work(0, 1, 0, 0);
                        work.TargetName.Add(name);
                        work.newValue.Add(name, key);
                        work.oldValue.Add(name, ot);
                        if (isHandled)
                            e.Handled = true;
                    }
                    workRows.AddWrok(work);
                }
            }
            else if (e.Key == Key.Delete)
            {
                // Delete removes the selection and records it for undo.
                DeleSeleUI();//删除对象
                e.Handled = true;
            }
            else if (e.Key == Key.C && (Keyboard.GetKeyStates(Key.LeftCtrl) == KeyStates.Down || Keyboard.GetKeyStates(Key.LeftCtrl) == (KeyStates.Down | KeyStates.Toggled)))
            {
                // Only the left Ctrl key counts, and its state must be Down with or without
                // Toggled; the right Ctrl key does not trigger these shortcuts.
                UiCopy();//复制对象
                e.Handled = true;
            }
            else if (e.Key == Key.A && (Keyboard.GetKeyStates(Key.LeftCtrl) == KeyStates.Down || Keyboard.GetKeyStates(Key.LeftCtrl) == (KeyStates.Down | KeyStates.Toggled)))
            {
                // Ctrl+A from inside a nested panel selects that panel's children; otherwise it
                // selects the surface's.
                if (!(e.Source is Panel))
                {
                    SelAll(desigonChild);
                }
                else
                {
                    SelAll((Panel)e.Source);
                }
                e.Handled = true;
            }
            else if (e.Key == Key.Q && (Keyboard.GetKeyStates(Key.LeftCtrl) == KeyStates.Down || Keyboard.GetKeyStates(Key.LeftCtrl) == (KeyStates.Down | KeyStates.Toggled)))
            {
                UnSelect();//清除选择
                e.Handled = true;
            }
            else if (e.Key == Key.V && (Keyboard.GetKeyStates(Key.LeftCtrl) == KeyStates.Down || Keyboard.GetKeyStates(Key.LeftCtrl) == (KeyStates.Down | KeyStates.Toggled)))
            {
                // Ctrl+V pastes into the panel the key came from, then into a single selected
                // panel, and otherwise into the surface.
                if (e.Source is Panel)
                {
                    UiStick((Panel)e.Source);
                }
                else if (SelectUis.Count == 1 && SelectUis[0] is Panel)
                {
                    UiStick((Panel)SelectUis[0]);
                }
                else
                {
                    UiStick(desigonChild);
                }
                e.Handled = true;
            }
            else if (e.Key == Key.X && (Keyboard.GetKeyStates(Key.LeftCtrl) == KeyStates.Down || Keyboard.GetKeyStates(Key.LeftCtrl) == (KeyStates.Down | KeyStates.Toggled)))
            {
                UiCut();//剪切对象
                e.Handled = true;
            }
            else if (e.Key == Key.Z && (Keyboard.GetKeyStates(Key.LeftCtrl) == KeyStates.Down || Keyboard.GetKeyStates(Key.LeftCtrl) == (KeyStates.Down | KeyStates.Toggled)))
            {
                WorkRollBack();
                e.Handled = true;
            }
            else if (e.Key == Key.F && (Keyboard.GetKeyStates(Key.LeftCtrl) == KeyStates.Down || Keyboard.GetKeyStates(Key.LeftCtrl) == (KeyStates.Down | KeyStates.Toggled)))
            {
                // Requires the hosting window to implement IValvarioWindow.
                IValvarioWindow mainForm = (IValvarioWindow)System.Windows.Window.GetWindow(this);
                mainForm.ShowFindWindow();
                e.Handled = true;
            }
            else if (e.Key == Key.H && (Keyboard.GetKeyStates(Key.LeftCtrl) == KeyStates.Down || Keyboard.GetKeyStates(Key.LeftCtrl) == (KeyStates.Down | KeyStates.Toggled)))
            {
                IValvarioWindow mainForm = (IValvarioWindow)System.Windows.Window.GetWindow(this);
                mainForm.ShowFindReplaceWindow();
                e.Handled = true;
            }
            else if (e.Key == Key.F3)
            {
                // F3 continues the last search and wraps around at the end.
                FindNext();
                e.Handled = true;
            }
            else if (e.Key == Key.Escape)
            {
                // Escape is passed on to a single selected polyline; the event is not marked
                // handled here.
                if (SelectUis.Count == 1 && SelectUis[0] is A_Polyline)
                {
                    ((A_Polyline)SelectUis[0]).OnKeyDown(e);
                }
            }
            else if (e.Key == Key.Return)
            {
                if (SelectUis.Count == 1 && SelectUis[0] is A_Polyline)
                {
                    // Enter resumes point editing on a single selected polyline by making it the
                    // shape under construction again.
                    CreateNewUiObject = ((FrameworkElement)SelectUis[0]);
                    ((IValvarioControl)CreateNewUiObject).ShowWrok(WorkType.PolylinePoint);
                }
            }
        }
        /// <summary>
        /// 组合键菜单
        /// </summary>
        private void desigonChild_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Key handling from the surface always allows arrow presses to be marked handled.
            OnKeyDown(e, true);
        }

        /// <summary>
        /// A right release cancels in priority order: an open rubber band, a selection when the
        /// click missed every control, a multi-point shape being drawn, and finally an active
        /// creation tool or an empty selection, which switches the palette back to the arrow.
        /// </summary>
        private void desigonChild_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            ////展现鼠标右键状态下复制状态下关闭鼠标右键状态和复制状态
            if (SelectRectangle.Visibility == Visibility.Visible)
            {
                SelectRectangle.Visibility = Visibility.Collapsed;
                e.Handled = true;
            }
            else if (SelectUis.Count > 0 && (!(e.Source is IValvarioControl)
                                            && !(e.Source is A_WorkSelect)))
            {
                UnSelect();
                e.Handled = true;
            }
            else if (CheckMuchLineUI(CreateNewUiObject))
            {
                // Ends click-by-click drawing of a multi-point shape and clears the selection.
                CreateNewUiObject = null;
                UnSelect();
                e.Handled = true;
            }
            else if ((ToolsSelect.SelectElement != null && ((FrameworkElement)ToolsSelect.SelectElement).Tag.ToString() != string.Empty) || (SelectUis.Count == 0))
            {
                // Switches back to the pointer tool when a creation tool is active or nothing is
                // selected.
                ToolsSelect.BackCallArrow();
                e.Handled = true;
            }
        }
        #endregion

        #region 设计面板鼠标事件操作

        /// <summary>
        /// Walks up while the parent is an A_Canvas, so a click inside a group, or inside nested
        /// groups, resolves to the highest ancestor reached through A_Canvas parents.
        /// </summary>
        private object CheckSelTarget(object source)
        {
            object so = source;
            while (((FrameworkElement)so).Parent is A_Canvas) { so = ((FrameworkElement)so).Parent; }
            return so;
        }


        /// <summary>
        /// 主要体现的是左键的工作
        /// </summary>
        private void desigonChild_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Left press. It records the start point, then handles in turn: a plain click on an
            // unselected control with the pointer tool, a double click, one step of shape
            // creation, Ctrl-click toggling, a press on a selected or unselected item or
            // companion, and a press on empty space.
            KeyStates KeyState = Keyboard.GetKeyStates(Key.LeftCtrl);
            StartDowPoint = e.GetPosition(desigonChild);
            IsMouseDow = true;
            object so = CheckSelTarget(e.Source);
            // Fast path: a single click with the pointer tool and left Ctrl up.
            if (e.ClickCount == 1
                && ToolsSelect.SelectElement != null
                && string.IsNullOrEmpty(((FrameworkElement)ToolsSelect.SelectElement).Tag.ToString()) && KeyState != KeyStates.Down && KeyState != (KeyStates.Down | KeyStates.Toggled))
            {
                // The tests use e.Source but the resolved group so is what gets selected; a press
                // on an already selected item falls through to the drag set-up below.
                if (!(SelectUis.Count > 0 && SelectUis.Contains((UIElement)e.Source))
                    && e.Source is IValvarioControl && (CreateNewUiObject == null))
                {
                    UnSelect();
                    SelectUis.Add((UIElement)so);
                    ((IValvarioControl)so).ShowWrok(WorkType.MoveTo);
                    SendSelect();
                    // The drag origin is relative to the item's parent, matching what mouse move
                    // uses for single-item drags.
                    DowPoint = e.GetPosition((FrameworkElement)((FrameworkElement)so).Parent);
                    e.Handled = true;
                    return;
                }
            }
            // A double click on a control, or on its companion, opens a modal editor for its
            // DataChange event.
            if (e.ClickCount == 2)
            {
                if (so is IValvarioControl)
                {
                    EventsEdit windwo = new EventsEdit("DataChange", (IValvarioControl)so);
                    windwo.WindowStyle = WindowStyle.ToolWindow;
                    windwo.ShowInTaskbar = true;
                    windwo.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                    windwo.ShowDialog();
                    return;
                }
                else if (so is A_WorkSelect)
                {
                    EventsEdit windwo = new EventsEdit("DataChange", (IValvarioControl)((A_WorkSelect)so).WorkTarget);
                    windwo.WindowStyle = WindowStyle.ToolWindow;
                    windwo.ShowInTaskbar = true;
                    windwo.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                    windwo.ShowDialog();
                    return;
                }
            }
            // Creation mode: the first press with a line or multi-point tool creates the shape at
            // the press point, and later presses extend a multi-point shape. Other tools are
            // created on mouse-up from the rubber band.
            if (CheckIsCreateUi)
            {
                if (CreateNewUiObject == null)
                {
                    UnSelect();
                    FrameworkElement fe = GetToolSelectUI();
                    if (CheckLineUI(fe))
                    {
                        // Both end points start at the press point, e.g. (120,80) to (120,80);
                        // later drag events reshape the line through Work.
                        fe.GetType().GetProperty("X1").SetValue(fe, StartDowPoint.X, null);
                        fe.GetType().GetProperty("Y1").SetValue(fe, StartDowPoint.Y, null);
                        fe.GetType().GetProperty("X2").SetValue(fe, StartDowPoint.X, null);
                        fe.GetType().GetProperty("Y2").SetValue(fe, StartDowPoint.Y, null);
                        CreateNewUiObject = fe;
                        // Unloaded clears CreateNewUiObject if the shape is removed in the middle
                        // of the gesture, for example by undo.
                        CreateNewUiObject.Unloaded += new RoutedEventHandler(CreateNewUiObject_Unloaded);
                        AddUI(CreateNewUiObject, desigonChild);
                        ((IValvarioControl)CreateNewUiObject).ShowWrok();
                        SelectUis.Add(CreateNewUiObject);
                        SendSelect();
                        return;
                    }
                    else if (CheckMuchLineUI(fe))
                    {
                        var point= e.GetPosition(desigonChild);
                        // Starts with two identical points so there is a free end to move, e.g.
                        // "120,80 120,80".
                        string points = point.X.ToString() + "," + point.Y.ToString() + " " + point.X.ToString() + "," + point.Y.ToString();
                        fe.GetType().GetProperty("Points").SetValue(fe, points, null);
                        AddUI(fe, desigonChild);
                        CreateNewUiObject = fe;
                        CreateNewUiObject.Unloaded += new RoutedEventHandler(CreateNewUiObject_Unloaded);
                        ((IValvarioControl)CreateNewUiObject).ShowWrok();
                        SelectUis.Add(fe);
                        SendSelect();
                        return;
                    }
                }
                else
                {
                    // A double click finishes the multi-point shape; a single click adds a point
                    // at the cursor through PolylinePoint work.
                    if (CheckMuchLineUI(CreateNewUiObject) && CreateNewUiObject != null)
                    {
                        if (e.ClickCount > 1)
                        {
                            CreateNewUiObject = null;
                        }
                        else
                        {
                            Point Source = e.GetPosition(desigonChild);
                            ((IValvarioControl)CreateNewUiObject).ShowWrok(WorkType.PolylinePoint);
                            ((IValvarioControl)CreateNewUiObject).Work(0, 0, Source.X, Source.Y);
                        }
                    }
                    // In creation mode a press never falls through to selection handling.
                    return;
                }
            }
            // With Ctrl held in any state other than None or Toggled, a press toggles the resolved
            // item in or out of the selection.
            if (KeyState != KeyStates.None && KeyState != KeyStates.Toggled && so is IValvarioControl && (CreateNewUiObject == null))
            {
                //按住Ctrl时切换对象的选中状态
                if (!SelectUis.Contains((UIElement)so))
                {
                    SelectUis.Add((UIElement)so);
                    ((IValvarioControl)so).ShowWrok(WorkType.Work_All_Assembly);
                }
                else
                {
                    ((IValvarioControl)so).HideWrok();
                    SelectUis.Remove((UIElement)so);
                }
                // Drag origin is parent-relative for one item and surface-relative for several,
                // matching mouse move.
                if (SelectUis.Count() == 1)//单次拷贝
                {
                    DowPoint = e.GetPosition((FrameworkElement)((FrameworkElement)so).Parent);
                }
                else if (SelectUis.Count() > 1)
                {
                    DowPoint = e.GetPosition(desigonChild);
                }
            }
            else if (KeyState != KeyStates.None && KeyState != KeyStates.Toggled && so is A_WorkSelect && (CreateNewUiObject == null))
            {
                // Same toggle when the press lands on a companion; the companion's WorkTarget is
                // what enters the selection.
                A_WorkSelect workSelect = (A_WorkSelect)so;
                if (!SelectUis.Contains(workSelect.WorkTarget))
                {
                    SelectUis.Add(workSelect.WorkTarget);
                    workSelect.ShowWrok();
                }
                else
                {
                    workSelect.HideWrok();
                    SelectUis.Remove(workSelect.WorkTarget);
                }
                if (SelectUis.Count() == 1)
                {
                    DowPoint = e.GetPosition((FrameworkElement)((FrameworkElement)so).Parent);
                }
                else if (SelectUis.Count() > 1)
                {
                    DowPoint = e.GetPosition(desigonChild);
                }
            }
            else if (so is A_WorkSelect && !CheckIsCreateUi && (CreateNewUiObject == null) && (KeyState == KeyStates.None || KeyState == KeyStates.Toggled))
            {
                // Pressing an already selected item keeps the selection so a group of items can be
                // dragged; only the drag origin is set.
                if (SelectUis.Contains(((A_WorkSelect)so).WorkTarget))//单次拷贝
                {
                    if (SelectUis.Count() == 1)//单次拷贝
                    {
                        DowPoint = e.GetPosition((FrameworkElement)((FrameworkElement)so).Parent);
                    }
                    else if (SelectUis.Count() > 1)
                    {
                        DowPoint = e.GetPosition(desigonChild);
                    }
                    return;
                }
                else
                {
                    UnSelect();
                    ((A_WorkSelect)(so)).ShowWrok();
                    SelectUis.Add(((A_WorkSelect)so).WorkTarget);//单次拷贝
                    // Only Attributes is updated here; SendSelect at the end updates all the
                    // panels.
                    Attributes.SelectUI = SelectUis.ToArray();
                }
            }
            else if (so is IValvarioControl && !CheckIsCreateUi && (CreateNewUiObject == null) && (KeyState == KeyStates.None || KeyState == KeyStates.Toggled))
            {
                if (SelectUis.Contains((UIElement)so))//单次拷贝
                {
                    if (SelectUis.Count() == 1)//单次拷贝
                    {
                        DowPoint = e.GetPosition((FrameworkElement)((FrameworkElement)so).Parent);
                    }
                    else if (SelectUis.Count() > 1)
                    {
                        DowPoint = e.GetPosition(desigonChild);
                    }
                    return;
                }
                else
                {
                    UnSelect();
                    ((IValvarioControl)so).ShowWrok(WorkType.Work_All_Assembly);
                    SelectUis.Add((UIElement)so);//单次拷贝
                    Attributes.SelectUI = SelectUis.ToArray();
                }
            }
            else
            {

                // Empty space clears the selection and any shape in progress, and the rubber band
                // can then start on mouse move.
                UnSelect();//清除选择
                Attributes.SelectUI = SelectUis.ToArray();
                CreateNewUiObject = null;
            }
            SendSelect();
        }

        /// <summary>
        /// Ends the gesture if the shape under construction leaves the tree.
        /// </summary>
        private void CreateNewUiObject_Unloaded(object sender, RoutedEventArgs e)
        {
            CreateNewUiObject = null;
        }

        /// <summary>
        /// 主要体现的是移动的工作
        /// </summary>
        private void desigonChild_MouseMove(object sender, MouseEventArgs e)
        {
            // Runs on every move. It sets the cursor for create mode, grows the rubber band while
            // dragging with nothing selected, moves the free end of a shape being drawn, or drags
            // the selection by the step since the last event, and finally stores the current point
            // as the next step's origin.
            System.Windows.Point Source = e.GetPosition(desigonChild);
            if (SelectUis.Count == 0)
            {
                // Keeps keyboard focus on the surface while nothing is selected, so shortcuts
                // reach PreviewKeyDown.
                if (!desigonChild.IsFocused)
                {
                    Keyboard.Focus(desigonChild);
                }
            }
            
            // A cross cursor signals create mode; the arrow signals selection.
            if (!CheckIsCreateUi)
            {
                desigonChild.Cursor = Cursors.Arrow;
            }
            else 
            {
                desigonChild.Cursor = Cursors.Cross;
            }
            // First move of a drag with nothing selected anchors the band at the press point.
            if (CheckMoueDow && SelectUis.Count == 0 && SelectRectangle.Visibility == Visibility.Hidden)
            {
                SelectRectangle.Margin = new Thickness(StartDowPoint.X, StartDowPoint.Y, 0, 0);
                SelectRectangle.Visibility = Visibility.Visible;
            }
            else if (CheckMoueDow && SelectUis.Count == 0 && SelectRectangle.Visibility == Visibility.Visible)
            {
                // The band follows the pointer in any direction. E.g. a press at (100,100) with
                // the pointer at (60,130) gives X = -40, so Left becomes 60 and Width 40, while
                // Height is 30 from top 100.
                double X = Source.X - StartDowPoint.X, Y = Source.Y - StartDowPoint.Y;
                if (X < 0)
                {
                    Thickness ss = SelectRectangle.Margin;
                    ss.Left = Source.X;
                    SelectRectangle.Margin = ss;
                    SelectRectangle.Width = Math.Abs(X);
                }
                else
                {
                    SelectRectangle.Width = X;
                }
                if (Y < 0)
                {
                    Thickness ss = SelectRectangle.Margin;
                    ss.Top = Source.Y;
                    SelectRectangle.Margin = ss;
                    SelectRectangle.Height = Math.Abs(Y);
                }
                else
                {
                    SelectRectangle.Height = Y;
                }
            }
            else if (!CheckMoueDow && CheckMuchLineUI(CreateNewUiObject))
            {
                // Between clicks of a multi-point shape, the free end follows the pointer.
                Work(DowPoint.X, DowPoint.Y, Source.X, Source.Y);
                SendSelect();
            }
            else
            {
                // Outside a band drag the rectangle is hidden and reset to zero size.
                SelectRectangle.Visibility = Visibility.Hidden;
                SelectRectangle.Height = 0;
                SelectRectangle.Width = 0;
            }

            // Several items: each is put in MoveTo mode and moved by the step from DowPoint, and
            // multiUIWork tells mouse-up to record the move.
            if (CheckMoueDow && SelectUis.Count > 1)
            {
                foreach (IValvarioControl item in SelectUis)
                {
                    item.ShowWrok(WorkType.MoveTo);
                    item.Work(DowPoint.X, DowPoint.Y, Source.X, Source.Y);
                }
                multiUIWork = true;
            }
            else if (!CheckMoueDow && SelectUis.Count > 1)
            {
                multiUIWork = false;
            }
            else if (CheckMoueDow && SelectUis.Count == 1)
            {
                // Inside a group, the position is taken relative to the group, so the step is in
                // the item's own coordinates.
                if (((FrameworkElement)SelectUis[0]).Parent is A_Canvas)
                {
                    Source = e.GetPosition((FrameworkElement)((FrameworkElement)SelectUis[0]).Parent);
                }
                Work(DowPoint.X, DowPoint.Y, Source.X, Source.Y);
                onlyUIWork = true;
            }
            else if (!CheckMoueDow && SelectUis.Count == 1)
            {
                onlyUIWork = false;
            }

            // The next origin uses the same coordinate space as this step.
            if (CheckMoueDow && SelectUis.Count == 1 && ((FrameworkElement)SelectUis[0]).Parent is A_Canvas)
            {
                DowPoint = e.GetPosition((FrameworkElement)((FrameworkElement)SelectUis[0]).Parent);
            }
            else
            {
                DowPoint = e.GetPosition(desigonChild);
            }
        }

        /// <summary>
        /// 主要体现想鼠标左键的释放
        /// </summary>
        private void desigonChild_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Release: ends the press, records undo for a completed drag, then either creates a
            // control from the rubber band, selects what the band encloses, or finishes a
            // two-point line.
            IsMouseDow = false;
            // Refreshes the panels so they show the single item's values after the drag.
            if (SelectUis.Count == 1)
            {
                SendSelect();
            }
            #region 拖动对象运动文档工作列表
            // Only a drag that moved something is recorded, and never during shape creation.
            if ((onlyUIWork || multiUIWork) && CreateNewUiObject == null)
            {
                Point Source = e.GetPosition(desigonChild);
                // Old values are rebuilt by subtracting the total pointer travel from the current
                // values; an item now at Left 150 after a drag from x=100 to x=130 is recorded
                // with old Left 120.
                if (Source.X != StartDowPoint.X || Source.Y != StartDowPoint.Y)
                {
                    if (SelectUis.Count() == 1)//单次拷贝
                    {
                        // Move: the new margin is the current one, and the old margin is the
                        // current one minus the travel.
                        if (((IValvarioControl)SelectUis[0]).GetWorkType() == WorkType.MoveTo)
                        {
                            string Name = ((FrameworkElement)SelectUis[0]).Name;
                            Thickness ot = ((FrameworkElement)SelectUis[0]).Margin;
                            Thickness os = new Thickness(ot.Left - (Source.X - StartDowPoint.X), ot.Top - (Source.Y - StartDowPoint.Y), 0, 0);
                            PropertyWork work = new PropertyWork();
                            work.TargetName = new List<string>();
                            work.oldValue = new Dictionary<string, object>();
                            work.TargetName.Add(Name);
                            work.PropertyName = "Margin";
                            work.newValue = ot;
                            work.oldValue.Add(Name, os);

                            workRows.AddWrok(work);
                        }
                        else if (((IValvarioControl)SelectUis[0]).GetWorkType() == WorkType.ChangeSize_W_H)
                        {
                            // Width and height resize: the old size is the current size minus the
                            // travel on each axis.
                            string Name = ((FrameworkElement)SelectUis[0]).Name;
                            double nw = ((FrameworkElement)SelectUis[0]).Width;
                            double ow = nw - (Source.X - StartDowPoint.X);
                            double nh = ((FrameworkElement)SelectUis[0]).Height;
                            double oh = nh - (Source.Y - StartDowPoint.Y);

                            WidthAndHeightWork work = new WidthAndHeightWork();
                            work.TargetName = Name;
                            work.newHeight = nh;
                            work.newWidth = nw;
                            work.oldHeight = oh;
                            work.oldWidth = ow;
                            workRows.AddWrok(work);
                        }
                        else if (((IValvarioControl)SelectUis[0]).GetWorkType() == WorkType.B_ChangeSize)//保持宽高比的放大与缩小操化
                        {
                            // Aspect-ratio resize: only the vertical travel is used to rebuild the
                            // old height, and the old width is taken equal to the new one.
                            string Name = ((FrameworkElement)SelectUis[0]).Name;
                            double nw = ((FrameworkElement)SelectUis[0]).Width;
                            double ow = nw;
                            double nh = ((FrameworkElement)SelectUis[0]).Height;
                            double oh = nh - (Source.Y - StartDowPoint.Y);

                            WidthAndHeightWork work = new WidthAndHeightWork();
                            work.TargetName = Name;
                            work.newHeight = nh;
                            work.newWidth = nw;
                            work.oldHeight = oh;
                            work.oldWidth = ow;
                            workRows.AddWrok(work);
                        }
                        else if (((IValvarioControl)SelectUis[0]).GetWorkType() == WorkType.ChangeWidth)//变化宽度
                        {
                            // Width change from the left edge: the margin moved with the travel
                            // and the width moved against it. A travel of +20 gives old Left =
                            // Left - 20 and old Width = Width + 20.
                            string Name = ((FrameworkElement)SelectUis[0]).Name;
                            Thickness ot = ((FrameworkElement)SelectUis[0]).Margin;
                            Thickness os = new Thickness(ot.Left - (Source.X - StartDowPoint.X), ot.Top, 0, 0);
                            double nw = ((FrameworkElement)SelectUis[0]).Width;
                            double ow = nw + (Source.X - StartDowPoint.X);

                            LiensPropertyWork work = new LiensPropertyWork();
                            work.TargetName = Name;
                            work.PropertyName = new List<string> { "Width", "Margin" };//设计方便移动时因为Margin的更改，而去除移动对 与左边的距离
                            work.newValue = new Dictionary<string, object>();
                            work.newValue.Add("Width", nw);
                            work.newValue.Add("Margin", ot);
                            work.oldValue = new Dictionary<string, object>();
                            work.oldValue.Add("Width", ow);
                            work.oldValue.Add("Margin", os);
                            workRows.AddWrok(work);
                        }
                        else if (((IValvarioControl)SelectUis[0]).GetWorkType() == WorkType.ChangeRenderTransformOrigin)//变化旋转中心
                        {
                            // Rotation centre: converts the current relative origin to pixels,
                            // subtracts the travel and converts back. E.g. origin 0.5 on a
                            // 200-wide item is 100 px, so a 40 px drag right gives an old origin
                            // of 60/200 = 0.3.
                            string Name = ((FrameworkElement)SelectUis[0]).Name;
                            Point ot = ((FrameworkElement)SelectUis[0]).RenderTransformOrigin;

                            #region 如果为对象的类
                            Point LineOffSet = new Point();
                            LineOffSet.X = (ot.X) * (((FrameworkElement)SelectUis[0]).ActualWidth == double.NaN ? ((FrameworkElement)SelectUis[0]).Width : ((FrameworkElement)SelectUis[0]).ActualWidth);
                            LineOffSet.Y = (ot.Y) * (((FrameworkElement)SelectUis[0]).ActualHeight == double.NaN ? ((FrameworkElement)SelectUis[0]).Height : ((FrameworkElement)SelectUis[0]).ActualHeight);
                            Point Position = new Point();
                            Position.X = LineOffSet.X - (Source.X - StartDowPoint.X);
                            Position.Y = LineOffSet.Y - (Source.Y - StartDowPoint.Y);
                            Point os = new Point();
                            os.X = Position.X / ((FrameworkElement)SelectUis[0]).ActualWidth;
                            os.Y = Position.Y / ((FrameworkElement)SelectUis[0]).ActualHeight;

                            PropertyWork work = new PropertyWork();
                            work.TargetName = new List<string>();
                            work.TargetName.Add(Name);
                            work.PropertyName = "RenderTransformOrigin";
                            work.oldValue = new Dictionary<string, object>();
                            work.newValue = ot;
                            work.oldValue.Add(Name, os);
                            workRows.AddWrok(work);
                            #endregion
                        }
                        else if (((IValvarioControl)SelectUis[0]).GetWorkType() == WorkType.ChangeMarginY)//变化Y
                        {
                            // Height change from the top: the old top is the current top minus the
                            // vertical travel, and the old height is the current height plus that
                            // travel.
                            string Name = ((FrameworkElement)SelectUis[0]).Name;
                            Thickness ot = ((FrameworkElement)SelectUis[0]).Margin;
                            Thickness os = new Thickness(ot.Left, ot.Top - (Source.Y - StartDowPoint.Y), 0, 0);
                            double nw = ((FrameworkElement)SelectUis[0]).Height;
                            double ow = nw + (Source.Y - StartDowPoint.Y);

                            LiensPropertyWork work = new LiensPropertyWork();
                            work.TargetName = Name;
                            work.PropertyName = new List<string> { "Height", "Margin" };//设计方便移动时因为Margin的更改，而去除移动对 与左边的距离
                            work.newValue = new Dictionary<string, object>();
                            work.newValue.Add("Height", nw);
                            work.newValue.Add("Margin", ot);
                            work.oldValue = new Dictionary<string, object>();
                            work.oldValue.Add("Height", ow);
                            work.oldValue.Add("Margin", os);
                            workRows.AddWrok(work);
                        }
                        else if (((IValvarioControl)SelectUis[0]).GetWorkType() == WorkType.ChangeWidthX)//变化X
                        {
                            // Width change from the right edge: the old width is the current width
                            // minus the horizontal travel, and the height is unchanged.
                            string Name = ((FrameworkElement)SelectUis[0]).Name;
                            double nw = ((FrameworkElement)SelectUis[0]).Width;
                            double ow = nw - (Source.X - StartDowPoint.X);
                            double nh = ((FrameworkElement)SelectUis[0]).Height;
                            double oh = nh;

                            WidthAndHeightWork work = new WidthAndHeightWork();
                            work.TargetName = Name;
                            work.newHeight = nh;
                            work.newWidth = nw;
                            work.oldHeight = oh;
                            work.oldWidth = ow;
                            workRows.AddWrok(work);
                        }
                        else if (((IValvarioControl)SelectUis[0]).GetWorkType() == WorkType.RotateX)//旋转
                        {
                            // Rotation: the old angle is the StartRotateAngle captured by the
                            // control or its companion, and the new angle is read from the
                            // RotateTransform in the transform group.
                            double StartRotateAngle = 0;
                            double endRotateAngle = 0;
                            string Name = ((FrameworkElement)SelectUis[0]).Name;

                            TransformGroup tg = null;
                            // BaseControl types keep their transforms on GetworkTarget; other
                            // controls carry the group on the element itself.
                            if (SelectUis[0] is BaseControl)
                            {
                                if (((BaseControl)SelectUis[0]).GetworkTarget.RenderTransform is TransformGroup)
                                {
                                    tg = (TransformGroup)((BaseControl)SelectUis[0]).GetworkTarget.RenderTransform;
                                    StartRotateAngle = ((BaseControl)SelectUis[0]).StartRotateAngle;
                                }
                            }
                            else
                            {
                                tg = (TransformGroup)((FrameworkElement)SelectUis[0]).RenderTransform;
                                StartRotateAngle=((A_WorkSelect)(((IValvarioControl)SelectUis[0]).GetworkSelect)).StartRotateAngle;

                            }

                            // Nothing is recorded when the group has no RotateTransform.
                            RotateTransform rt = (RotateTransform)GetTransTypeValue(typeof(RotateTransform), tg.Children);
                            if (rt != null)
                            {
                                endRotateAngle = rt.Angle;
                                TransformChangedWork work = new TransformChangedWork();
                                work.TargetName = new List<string>();
                                work.oldValue = new Dictionary<string, object>();
                                work.newValue = new Dictionary<string, object>();
                                work.TargetName.Add(Name);
                                work.oldValue.Add(Name, StartRotateAngle);
                                work.newValue.Add(Name, endRotateAngle);
                                work.TransType = TransformChangedWork.TransformType.Rotate;
                                workRows.AddWrok(work);
                            }
                        }


                    }
                    else if (SelectUis.Count() > 1)//多次拷贝
                    {
                        // A multi-item drag is recorded only when the first item is in MoveTo
                        // mode, and the same travel is subtracted from every item.
                        if (((IValvarioControl)SelectUis[0]).GetWorkType() == WorkType.MoveTo)
                        {
                            PropertyWorkMultiState pw = new PropertyWorkMultiState();
                            pw.TargetName = new List<string>();
                            pw.oldValue = new Dictionary<string, object>();
                            pw.newValue = new Dictionary<string, object>();
                            pw.PropertyName = "Margin";
                            foreach (FrameworkElement item in SelectUis)
                            {
                                string Name = item.Name;
                                Thickness ot = item.Margin;
                                Thickness os = new Thickness(ot.Left - (Source.X - StartDowPoint.X), ot.Top - (Source.Y - StartDowPoint.Y), 0, 0);

                                pw.TargetName.Add(Name);
                                pw.newValue.Add(Name, ot);
                                pw.oldValue.Add(Name, os);

                            }
                            workRows.AddWrok(pw);
                        }
                    }
                    // Panels are refreshed once the drag has been recorded.
                    SendSelect();
                }
            }

            #endregion

            #region 主要完成控件的创建，包括向量图外加事件，或控件网格自定义添加等操作功能
            // Band released with nothing selected: either the tool's control is created at the
            // band, or the controls inside it are selected.
            if (SelectRectangle.Visibility == Visibility.Visible)
            {
                if (SelectUis.Count == 0)
                {
                    if (CheckIsCreateUi && (CreateNewUiObject == null))
                    {
                        Panel TargetParent = desigonChild;
                        // The new control is sized to the band and placed at its top left,
                        // relative to desigonChild's margin. A band at (200,150) with a surface
                        // margin of (10,10) gives margin (190,140).
                        CreateNewUiObject = GetToolSelectUI(SelectRectangle.Width, SelectRectangle.Height);
                        AddUI(CreateNewUiObject, TargetParent);
                        Thickness tickness = SelectRectangle.Margin;
                        tickness.Left = tickness.Left - TargetParent.Margin.Left;
                        tickness.Top = tickness.Top - TargetParent.Margin.Top;
                        CreateNewUiObject.Margin = tickness;
                        // A new table starts with three rows and three columns; a new group shows
                        // a one-pixel border on its companion.
                        if (CreateNewUiObject is A_TableGrid)
                        {
                            ((A_TableGrid)CreateNewUiObject).AddNewRow(3);
                            ((A_TableGrid)CreateNewUiObject).AddNewColumn(3);
                        }
                        else if (CreateNewUiObject is A_Canvas)
                        {
                            ((A_WorkSelect)((A_Canvas)CreateNewUiObject).GetworkSelect).BorderThickness = new Thickness(1);
                        }

                        // Recorded with the parent's name and the XAML after positioning, so undo
                        // can remove the control and redo can rebuild it.
                        CreateWork work = new CreateWork();
                        work.TargetName = new Dictionary<string, string>();
                        work.WorkXaml = new Dictionary<string, string>();
                        work.TargetName.Add(CreateNewUiObject.Name, TargetParent.Name);
                        work.WorkXaml.Add(CreateNewUiObject.Name, XamlWriter.Save(CreateNewUiObject));
                        workRows.AddWrok(work);
                        // Clearing ends the gesture, so the next press starts a fresh creation.
                        CreateNewUiObject = null;

                    }
                    else
                    {
                        UnSelect();//清除选择
                        // Band selection checks only direct children of the surface; nested items
                        // are reached through their groups.
                        foreach (UIElement item in desigonChild.Children)
                        {
                            if (item is IValvarioControl)
                            {
                                System.Windows.Point Source = e.GetPosition(desigonChild);
                                IValvarioControl fe = (IValvarioControl)item as IValvarioControl;
                                // The band's edges are passed in the order left, right, top,
                                // bottom.
                                if (fe.CheckIsAppointArea(SelectRectangle.Margin.Left, SelectRectangle.Margin.Left + SelectRectangle.Width,
                                    SelectRectangle.Margin.Top, SelectRectangle.Margin.Top + SelectRectangle.Height))
                                {
                                    fe.ShowWrok();
                                    SelectUis.Add(item);
                                }
                            }
                        }
                        SendSelect();
                    }
                }
                // After any band release the rectangle is hidden and reset to zero size.
                SelectRectangle.Visibility = Visibility.Hidden;
                SelectRectangle.Height = 0;
                SelectRectangle.Width = 0;
            }
            else if (CreateNewUiObject != null)
            {
                // A two-point line is finished on release; multi-point shapes continue until a
                // double or right click.
                if (CheckLineUI(CreateNewUiObject))
                {
                    CreateNewUiObject = null;
                }
            }
            #endregion
        }

        /// <summary>
        /// ///通过变化类型获取该类变化值
        /// </summary>
        /// <param name="Transtype">获取指定变化类型</param>
        /// <param name="collenction">通过给定的集合</param>
        /// <returns>返回获取的结果</returns>
        protected System.Windows.Media.Transform GetTransTypeValue(Type Transtype, System.Windows.Media.TransformCollection collenction)
        {
            // Returns the first transform whose exact type matches; subclasses do not count, and
            // null is returned when nothing matches.
            foreach (System.Windows.Media.Transform item in collenction)
            {
                if (item.GetType() == Transtype)
                {
                    return item;
                }
            }
            return null;
        }
        #endregion
        #region 菜单：Delete

        /// <summary>
        /// ///菜单事件：撤销
        /// </summary>
        private void MenuItem_Click_Ctrl_Z(object sender, RoutedEventArgs e)
        {
            // Menu undo, the same as Ctrl+Z.
            WorkRollBack();
        }

        /// <summary>
        /// ///菜单事件：重做
        /// </summary>
        private void MenuItem_Click_Ctrl_P(object sender, RoutedEventArgs e)
        {
            // The Ctrl_P item is redo.
            WorkForward();
        }

        /// <summary>
        /// ///菜单事件：全选
        /// </summary>
        private void MenuItem_Click_Ctrl_A(object sender, RoutedEventArgs e)
        {
            // Menu select-all always acts on the top-level surface.
            SelAll(desigonChild);
            e.Handled = true;
        }


        /// <summary>
        /// ///菜单事件：清除
        /// </summary>
        private void MenuItem_Click_Ctrl_Q(object sender, RoutedEventArgs e)
        {
            UnSelect();
            e.Handled = true;
        }

        /// <summary>
        /// ///菜单事件：复制
        /// </summary>
        private void MenuItem_Click_Ctrl_C(object sender, RoutedEventArgs e)
        {
            UiCopy();
            e.Handled = true;
        }

        /// <summary>
        /// ///菜单事件：黏贴
        /// </summary>
        private void MenuItem_Click_Ctrl_V(object sender, RoutedEventArgs e)
        {
            // Menu paste always targets the surface, unlike Ctrl+V, which prefers the focused or
            // selected panel.
            UiStick(desigonChild);
            e.Handled = true;

        }

        /// <summary>
        /// ///菜单事件：剪切
        /// </summary>
        private void MenuItem_Click_Ctrl_X(object sender, RoutedEventArgs e)
        {
            UiCut();
            e.Handled = true;
        }

        /// <summary>
        /// ///菜单事件：Delete
        /// </summary>
        private void MenuItem_Click_Delete(object sender, RoutedEventArgs e)
        {
            DeleSeleUI();
            e.Handled = true;
        }

        /// <summary>
        /// ///菜单事件：查找
        /// </summary>
        private void MenuItem_Click_Ctrl_F(object sender, RoutedEventArgs e)
        {
            // Requires the hosting window to implement IValvarioWindow.
            IValvarioWindow mainForm = (IValvarioWindow)System.Windows.Window.GetWindow(this);
            mainForm.ShowFindWindow();
        }

        /// <summary>
        /// ///菜单事件：查找下一个
        /// </summary>
        private void MenuItem_Click_Ctrl_F3(object sender, RoutedEventArgs e)
        {
            // Continues the last search and wraps around at the end.
            FindNext();
        }
        #endregion
        #region 菜单：顶置底置

        /// <summary>
        /// 菜单事件：顶置
        /// </summary>
        private void MenuItem_Click_Ctrl_T(object sender, RoutedEventArgs e)
        {
            // Brings the selection to the front of the drawing order.
            PermuteTop();
        }

        /// <summary>
        /// 菜单事件：底置
        /// </summary>
        private void MenuItem_Click_Ctrl_B(object sender, RoutedEventArgs e)
        {
            // Sends the selection to the back of the drawing order.
            PermuteBottom();
        }

        /// <summary>
        /// 菜单事件：交换两个对象的层次
        /// </summary>
        private void MenuItem_Click_Ctrl_I(object sender, RoutedEventArgs e)
        {
            Permute();
        }
        #endregion

        #region 排版工具菜单
        /// <summary>
        /// 居左对齐
        /// </summary>
        private void MenuItem_Click_Alt_L(object sender, RoutedEventArgs e)
        {
            // Menu entry for left-edge alignment.
            LeftRange();
        }
        /// <summary>
        /// 居右对齐
        /// </summary>
        private void MenuItem_Click_Alt_R(object sender, RoutedEventArgs e)
        {
            RightRange();
        }
        /// <summary>
        /// 顶端排版
        /// </summary>
        private void MenuItem_Click_Alt_T(object sender, RoutedEventArgs e)
        {
            TopRange();
        }
        /// <summary>
        /// 底端排版
        /// </summary>
        private void MenuItem_Click_Alt_B(object sender, RoutedEventArgs e)
        {
            BottomRange();
        }
        /// <summary>
        /// 横向平均分布
        /// </summary>
        private void MenuItem_Click_Alt_S(object sender, RoutedEventArgs e)
        {
            // The Alt_S item is bound to HorizontalSpace, which spaces items along the vertical
            // axis.
            HorizontalSpace();
        }
        #endregion
        #region 转换:翻转
        /// <summary>
        /// x轴翻转
        /// </summary>
        private void MenuItem_Click_overturnX(object sender, RoutedEventArgs e)
        {
            // Flips the selection; two-point lines are skipped.
            TransformReverseX();
        }

        /// <summary>
        /// y轴翻转
        /// </summary>
        private void MenuItem_Click_overturnY(object sender, RoutedEventArgs e)
        {
            TransformReverseY();
        }
        #endregion
        #region 变换：X45倾斜
        /// <summary>
        /// x45度倾斜
        /// </summary>
        private void MenuItem_Click_slantX45(object sender, RoutedEventArgs e)
        {
            // Toggles the skew. A checked item resets it to 0; an unchecked one skews by -45, or
            // by +45 with left Ctrl held, and the check mark flips afterwards.
            if (((MenuItem)sender).IsChecked)
            {
                SkewTransformX(0);
            }
            else
            {
                if (Keyboard.GetKeyStates(Key.LeftCtrl) == KeyStates.Down || Keyboard.GetKeyStates(Key.LeftCtrl) == (KeyStates.Down | KeyStates.Toggled))
                {
                    SkewTransformX(45);
                }
                else
                {
                    SkewTransformX(-45);
                }
            }
            ((MenuItem)sender).IsChecked = !((MenuItem)sender).IsChecked;
        }

        /// <summary>
        /// y45度倾斜
        /// </summary>
        private void MenuItem_Click_slantY45(object sender, RoutedEventArgs e)
        {
            // Same toggle on the Y axis: reset to 0 when checked, otherwise -45, or +45 with left
            // Ctrl held.
            if (((MenuItem)sender).IsChecked)
            {
                SkewTransformY(0);
            }
            else
            {
                if (Keyboard.GetKeyStates(Key.LeftCtrl) == KeyStates.Down || Keyboard.GetKeyStates(Key.LeftCtrl) == (KeyStates.Down | KeyStates.Toggled))
                {
                    SkewTransformY(45);
                }
                else
                {
                    SkewTransformY(-45);
                }
            }
            ((MenuItem)sender).IsChecked = !((MenuItem)sender).IsChecked;
        }
        #endregion
        #endregion

        #region IValvarioWindow IAparatemDesigonInterface Member
        public static DateTime GetOverdueTime()
        {
            // Expiry date as reported by the licence component.
            return ProtectClass.GetExpiredTime();
        }

        /// <summary>
        /// 是否为注册版
        /// </summary>
        /// <returns></returns>
        public static bool GetIsRegister()
        {
            // Registered only when the licence file exists in the application base directory and
            // loading it leaves the licence component initialised.
            if(File.Exists(AppDomain.CurrentDomain.BaseDirectory + "design.licence"))
                {
                    //设计器加载LICENSE认证机制
                    InitRegister();
                    return ProtectClass.IsInit;
            }
            else
                return false;
        }
        /// <summary>
        /// 获取本机器码
        /// </summary>
        /// <returns></returns>
        public static string GetLocalHostKey()
        {
            // Machine code text as produced by the licence component.
            return ProtectClass.GetMachineCodeToString();
        }

        public static string GetServiceVersion()
        {
            // Maps the licence component's version number to one of two fixed labels: 1 gives the
            // first, and any other value gives the second.
            int res = ProtectClass.GetVersion();
            if (res == 1)
                return "景泰V1.0";
            else
                return "腾祥V2.0";
        }

        /// <summary>
        /// 手动加载protectClass类
        /// </summary>
        public static void InitRegister()
        {
            // Same guarded one-time load as in the parameterless constructor; repeat calls do
            // nothing once the component is initialised.
            if (!ProtectClass.IsInit)
            {
                ProtectClass.Init(AppDomain.CurrentDomain.BaseDirectory + "design.licence");
            }
        }
        #endregion
    }
}
