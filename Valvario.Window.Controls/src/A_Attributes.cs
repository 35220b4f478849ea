/*
 * Builds a property editor from reflection over the objects passed to SelectUI. analyse sorts
 * every readable and writable public property whose name is not in CommonFiltrateProperty into six
 * groups by type. createPorperty then adds one Expander per group to the template panel
 * BrushModes, with one row per property holding a name label and an editor. Editors never write to
 * the selected object: each edit is parsed and raised through PropertyChanged, with the property
 * name as OldValue and the new value as NewValue. When more than one object is selected,
 * properties and values are read from a new ContentControl instead of from the objects. modeSel
 * keeps the clicked row and is matched by property name when the panel is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
//提供了字体变量的类型
using System.Drawing.Text;
//提供了集合类型的继续类型
using System.Collections;
using Valvario.Window.Controls.Window;
using Valvario.Window.Controls.CustomType;
using System.Windows.Ink;
//所有ui类型
namespace Valvario.Window.Controls
{
    /// <summary>
    /// A_Attributes组件用于显示ui类型，类型属性设置等功能的实现。
    /// </summary>
    public class A_Attributes : ContentControl
    {
        /// <summary>
        /// 通用属性过滤
        /// 该变量定义了需要过滤出的通用属性，这个属性是用于项目中通用属性的过滤。
        /// </summary>
        public static string[] CommonFiltrateProperty = new string[] { "IsHyphenationEnabled", "ContentStringFormat", "ForceCursor", "AllowDrop", "ClipToBounds", "SnapsToDevicePixels", "Focusable", "IsCancel", "RenderSize", "ContextMenu", "Language", "RenderTransform", "IsDefaule", "FlowDirection", "Orientation", "IsEnabled", "IsHitTestVisible", "OverridesDefaultStyle", "Template", "FocusVisualStyle", "InputScope", "IsDefault", "Style", "LayoutTransform", "DataContext", "Clip", "BindingGroup", "CommandParameter", "CommandTarget", "CommandBindings", "BitmapEffect", "BitmapEffectInput", "Command", "ContentTemplateSelector", "Effect", "ClickMode", "IsThreeState", "LineStackingStrategy", "ImageBodyStr", "IsItemsHost", "BackgroundImageBody", "BorderImageBody", "FileImageBody", "ArrowImageBody", "StrokeImageBody", "ForegroundImageBody", "OpacityMaskImageBody", "FillImageBody","AlarmSound" };

        /// <summary>
        /// 属性过滤器事件
        /// </summary>
        public event DependencyPropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Set from the template part "BrushModes" in OnApplyTemplate, and it receives every group
        /// Expander. It stays null until the template is applied, which is why the SelectUI setter
        /// checks it before rebuilding.
        /// </summary>
        private Panel BrushModes;

        /// <summary>
        /// 属性列表选择
        /// </summary>
        private StackPanel modeSel;

        /// <summary>
        /// 构造函数
        /// </summary>
        public A_Attributes()
        {
        }
        /// <summary>
        /// The names in leachType choose which groups analyse builds, and they must equal the exact
        /// group labels analyse uses ("字符型", "值类型", "陈列型", "集合型", "布尔型", "其他"). With the
        /// parameterless constructor LeachType stays null and all six groups are built.
        /// </summary>
        public A_Attributes(string[] leachType)
        {
            // Read only inside analyse, so a change takes effect at the next rebuild (template
            // application or SelectUI assignment).
            LeachType = leachType;
        }

        /// <summary>
        /// 类型判断参数
        /// </summary>
        public string[] LeachType { get; set; }

        /// <summary>
        /// 静态构造，提供组件的默认Style
        /// </summary>
        static A_Attributes()
        {
            // Makes the control look up the theme Style keyed by A_Attributes. That style's
            // template has to contain a Panel named BrushModes, because analyse always adds
            // expanders to it, even empty ones when nothing is selected.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(A_Attributes), new FrameworkPropertyMetadata(typeof(A_Attributes)));
        }

        /// <summary>
        /// 重载模板应用方法
        /// </summary>
        public override void OnApplyTemplate()
        {
            // The base call comes first so the template's visual tree exists before
            // GetTemplateChild looks up the part.
            base.OnApplyTemplate();
            // The part has to be fetched before analyse runs, because createPorperty adds every
            // expander to BrushModes.
            BrushModes = (Panel)GetTemplateChild("BrushModes");
            // Builds the groups for whatever SelectUI already holds; a SelectUI assigned before
            // the template was applied is first displayed here.
            analyse();
        }

        /// <summary>
        /// 属性名的StackPanel的鼠标离开事件
        /// </summary>
        private void newStack_MouseLeave(object sender, MouseEventArgs e)
        {
            // Both branches restore the dark row colour #FF595959 when the row is not the clicked
            // one (no row clicked yet, or a different row). The clicked row keeps its light
            // highlight after the pointer leaves.
            if (modeSel == null)
            {
                ((StackPanel)sender).Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF595959"));
            }
            else if (modeSel != (StackPanel)sender)
            {
                ((StackPanel)sender).Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF595959"));
            }
        }

        /// <summary>
        /// 属性名的StackPanel的鼠标移动事件
        /// </summary>
        private void newStack_MouseMove(object sender, MouseEventArgs e)
        {
            // Hover paints the row light (#FFBABABA) unless it is the clicked row, which is
            // already light and is left alone.
            if (modeSel == null)
            {
                ((StackPanel)sender).Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFBABABA"));
            }
            else if (modeSel != (StackPanel)sender)
            {
                ((StackPanel)sender).Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFBABABA"));
            }
        }

        /// <summary>
        /// 属性名的StackPanel的鼠标按下事件
        /// </summary>
        private void newStack_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only the previously clicked row is repainted dark. The newly clicked row is not
            // painted here because MouseMove has already lit it before the button goes down.
            if (modeSel != null && modeSel != (StackPanel)sender)
            {
                // Returns the old selection to the normal dark row colour so only one row looks
                // selected.
                modeSel.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF595959"));
            }
            // The row's Tag, the property name, is what createPorperty compares later to restore
            // this selection after a rebuild.
            modeSel = (StackPanel)sender;
        }

        /// <summary>
        /// 根据属性名和属性类型来创建属性。
        /// </summary>
        /// <param name="propertys">属性名</param>
        /// <param name="typeName">属性类型</param>
        private void createPorperty(string[] propertys, string typeName)
        {


            // One Expander per group, with the group label as header. Every group except "其他"
            // starts expanded, and the Expander is added to BrushModes only after all its rows are
            // built.
            Expander expder = new Expander();
            StackPanel stack = new StackPanel();
            if (typeName != "其他")
                expder.IsExpanded = true;
            expder.Header = typeName;
            expder.Content = stack;
            expder.Foreground = Brushes.White;
            foreach (string property in propertys)
            {
                object obj = null;
                // For a multi-selection the values shown come from a fresh ContentControl, so
                // editors start from that control's defaults rather than from any selected object.
                if (selectUI.Length > 1)
                    obj = new ContentControl();
                else
                    obj = selectUI[0];
                // The names come from GetProperties on the same type analyse used, so the lookup
                // by name finds the property for that type.
                System.Reflection.PropertyInfo property_Info = obj.GetType().GetProperty(property);
                StackPanel newStack = new StackPanel();
                newStack.Orientation = Orientation.Horizontal;
                newStack.MouseLeftButtonDown += new MouseButtonEventHandler(newStack_MouseLeftButtonDown);
                newStack.MouseMove += new MouseEventHandler(newStack_MouseMove);
                newStack.MouseLeave += new MouseEventHandler(newStack_MouseLeave);
                // The property name on the row is the key used to find the same row again after
                // SelectUI changes.
                newStack.Tag = property_Info.Name;
                // Selection carries across a rebuild by name. If the new object also has a
                // property called, for example, "Width", that row becomes modeSel, its group is
                // forced open and the row is painted light.
                if (modeSel != null)
                {
                    if (property_Info.Name == modeSel.Tag.ToString())
                    {
                        modeSel = newStack;
                        expder.IsExpanded = true;
                        newStack.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFBABABA"));
                    }
                }
                // Every row except the restored selection gets the dark background and a 1-pixel
                // top gap that separates rows.
                if (modeSel != newStack)
                {
                    newStack.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF595959"));
                    newStack.Margin = new Thickness(0, 1, 0, 0);
                }
              
                // Label is 160 wide and laid out right to left, so the property name sits
                // right-aligned next to its editor.
                Label label = new Label();
                label.Foreground = Brushes.White;
                label.Margin = new Thickness(0, 0, 0, 0);
                label.Content = property;
                label.Width = 160;
                label.FlowDirection = FlowDirection.RightToLeft;
                label.FontSize = 12;
                Control control;
                // The "陈列型" group gets a ComboBox whose items depend on the current value's
                // runtime type, checked in order: Color, FontFamily, FontWeight, FontStretch,
                // FontStyle, TextAlignment, TextWrapping, then Cursor and TextDecorationCollection
                // by declared type, and any enum last.
                if (typeName == "陈列型")
                {

                    control = new ComboBox();
                    // The current value decides which branch fills the list. Cursor is tested by
                    // declared type instead, because a property with no cursor set returns null
                    // and would match no runtime-type test.
                    object nowValue = property_Info.GetValue(obj, null);
                    // Colour list holds the names of the static properties of Colors. The entry
                    // selected is the one whose colour prints the same as the current value, so
                    // #FFFF0000 selects "Red". When several names share a value, the last one
                    // found wins; when none matches, nothing is selected.
                    if (nowValue is Color)
                    {
                        List<string> colors = new List<string>();
                        string selectedColor = null;
                        foreach (PropertyInfo info in typeof(Colors).GetProperties())
                        {
                            colors.Add(info.Name);
                            // GetValue on a static property ignores its target argument, so
                            // typeof(Color) here only fills that parameter.
                            if (nowValue.ToString().Equals(((Color)info.GetValue(typeof(Color), null)).ToString()))
                            {
                                selectedColor = info.Name;
                            }
                        }
                        ((ComboBox)control).ItemsSource = colors.Distinct();
                        ((ComboBox)control).SelectedItem = selectedColor;
                        ((ComboBox)control).IsEditable = true;
                        ((ComboBox)control).KeyDown += new KeyEventHandler(A_Attributes_KeyDown);
                        ((ComboBox)control).SelectionChanged += new SelectionChangedEventHandler(A_Color_SelectionChanged);
                    }
                    else if (nowValue is FontFamily)
                    {
                        ((ComboBox)control).DisplayMemberPath = "Source";
                        //提供了一个InstalledFontCollection唯一的构造函数，用于查询与用户系统上可用的字体族。
                        InstalledFontCollection installedFonts = new InstalledFontCollection();
                        //，获取所请求的字体族的名称。
                        FontFamily family = new FontFamily();
                        // Installed fonts come from System.Drawing's InstalledFontCollection, and
                        // each is rebuilt as a WPF FontFamily from its name. DisplayMemberPath
                        // "Source" shows that name in the list.
                        foreach (System.Drawing.FontFamily family1 in installedFonts.Families)
                        {
                            family = new FontFamily(family1.Name);
                            ((ComboBox)control).Items.Add(family);
                        }
                        if (nowValue != null)
                            ((ComboBox)control).SelectedItem = nowValue;
                        else
                            ((ComboBox)control).Text = "";
                    }
                    else if (nowValue is FontWeight)
                    {
                        // Several FontWeights names share one weight, for example Normal and
                        // Regular are both 400. The Contains check keeps each weight only once, so
                        // the list has no duplicates.
                        List<FontWeight> fontWeights = new List<FontWeight>();
                        foreach (PropertyInfo info in typeof(FontWeights).GetProperties())
                        {
                            PropertyInfo fontWeightInfo = info;
                            FontWeight fontWeight = (FontWeight)fontWeightInfo.GetValue(typeof(FontWeights), null);
                            if (!fontWeights.Contains(fontWeight))
                            {
                                fontWeights.Add(fontWeight);
                            }
                        }
                        //控制选项
                        ((ComboBox)control).ItemsSource = fontWeights.Distinct();
                        //默认样式
                        if (nowValue != null)
                            ((ComboBox)control).SelectedItem = nowValue;
                        else
                            ((ComboBox)control).Text = "";

                    }
                    else if (nowValue is FontStretch)
                    {
                        // Same deduplication as the weights: FontStretches also has names with
                        // equal values, such as Normal and Medium, and each stretch is listed
                        // once.
                        List<FontStretch> fontStretch = new List<FontStretch>();
                        foreach (PropertyInfo info in typeof(FontStretches).GetProperties())
                        {
                            PropertyInfo fontWeightInfo = info;
                            FontStretch fontStretch1 = (FontStretch)fontWeightInfo.GetValue(typeof(FontStretches), null);
                            if (!fontStretch.Contains(fontStretch1))
                            {
                                fontStretch.Add(fontStretch1);
                            }
                        }
                        //控制选项
                        ((ComboBox)control).ItemsSource = fontStretch.Distinct();
                        //默认样式
                        if (nowValue != null)
                            ((ComboBox)control).SelectedItem = nowValue;
                        else
                            ((ComboBox)control).Text = "";
                    }
                    else if (nowValue is FontStyle)
                    {
                        // FontStyles values are listed as read, with no deduplication step.
                        List<FontStyle> fontStyle = new List<FontStyle>();
                        foreach (PropertyInfo info in typeof(FontStyles).GetProperties())
                        {
                            PropertyInfo fontWeightInfo = info;
                            fontStyle.Add((FontStyle)fontWeightInfo.GetValue(typeof(FontStyles), null));
                        }
                        ((ComboBox)control).ItemsSource = fontStyle;
                        if (nowValue != null)
                            ((ComboBox)control).SelectedItem = nowValue;
                        else
                            ((ComboBox)control).Text = "";
                    }
                    else if (nowValue is TextAlignment)
                    {
                        ((ComboBox)control).Items.Add(TextAlignment.Center);
                        ((ComboBox)control).Items.Add(TextAlignment.Left);
                        ((ComboBox)control).Items.Add(TextAlignment.Right);

                        if (nowValue != null)
                            ((ComboBox)control).Text = nowValue.ToString();
                        else
                            ((ComboBox)control).Text = "";
                    }
                    else if (nowValue is TextWrapping)
                    {
                        ((ComboBox)control).Items.Add(TextWrapping.NoWrap);
                        ((ComboBox)control).Items.Add(TextWrapping.Wrap);

                        if (nowValue != null)
                            ((ComboBox)control).Text = nowValue.ToString();
                        else
                            ((ComboBox)control).Text = "";
                    }
                    else if (property_Info.PropertyType == typeof(Cursor))
                    {
                        ((ComboBox)control).Items.Add(Cursors.Arrow);
                        ((ComboBox)control).Items.Add(Cursors.Hand);
                        ((ComboBox)control).Items.Add(Cursors.IBeam);
                        ((ComboBox)control).Items.Add(Cursors.None);
                        ((ComboBox)control).Items.Add(Cursors.SizeNS);
                        ((ComboBox)control).Items.Add(Cursors.SizeWE);
                        ((ComboBox)control).Items.Add(Cursors.SizeWE);
                        ((ComboBox)control).Items.Add(Cursors.Wait);

                        if (nowValue != null)
                            ((ComboBox)control).Text = nowValue.ToString();
                        else
                            ((ComboBox)control).Text = "";
                    }
                    else if (property_Info.PropertyType == typeof(TextDecorationCollection))
                    {
                        TextBlock item = new TextBlock();
                        ((ComboBox)control).Items.Add(TextDecorations.OverLine);
                        ((ComboBox)control).Items.Add(TextDecorations.Baseline);
                        ((ComboBox)control).Items.Add(TextDecorations.Strikethrough);
                        ((ComboBox)control).Items.Add(TextDecorations.Underline);

                        if (nowValue != null)
                            ((ComboBox)control).SelectedItem = nowValue;
                        else
                            ((ComboBox)control).Text = "";
                    }
                    else
                    {
                        // Any other member of this group is an enum, so every defined value of the
                        // declared type is listed and the current one is matched by name, for
                        // example "Visible".
                        foreach (object item in Enum.GetValues(property_Info.PropertyType))
                        {
                            ((ComboBox)control).Items.Add(item);
                        }
                        if (nowValue != null)
                            ((ComboBox)control).Text = nowValue.ToString();
                        else
                            ((ComboBox)control).Text = "";
                    }
                    // Handlers are attached only after the initial selection is set, so filling
                    // the box does not raise PropertyChanged. Colour boxes were already wired to
                    // A_Color_SelectionChanged above.
                    if (!(nowValue is Color))
                    {
                        ((ComboBox)control).SelectionChanged += new SelectionChangedEventHandler(A_Attributes_SelectionChanged);
                    }
                    // The property name in Tag is how the selection handlers know which property
                    // to report.
                    control.Tag = property;

                }
                else if (typeName == "布尔型")
                {
                    // Bool editor lists the strings "True" and "False"; the current value's
                    // ToString gives the same spelling, so Text selects the matching item.
                    control = new ComboBox();
                    object nowValue = property_Info.GetValue(obj, null);
                    ((ComboBox)control).Items.Add("True");
                    ((ComboBox)control).Items.Add("False");
                    if (nowValue != null)
                        ((ComboBox)control).Text = nowValue.ToString();
                    else
                        ((ComboBox)control).Text = "";
                    ((ComboBox)control).SelectionChanged += new SelectionChangedEventHandler(A_Attributes_boolSelectionChanged);
                    // A_Attributes_boolSelectionChanged reads this name back when reporting the
                    // change.
                    control.Tag = property;
                }
                else if (typeName == "字符型")
                {
                    // With several objects selected, Name is left out, since one name cannot be
                    // given to all of them.
                    if (selectUI.Length > 1 && property == "Name")
                    {
                        continue;
                    }
                    // String editor commits on Enter or on losing focus through CommandTextValue,
                    // and double-click opens the TextEdit dialog for longer text.
                    control = new TextBox();
                    object nowValue = property_Info.GetValue(obj, null);
                    if (nowValue != null)
                        ((TextBox)control).Text = nowValue.ToString();
                    else
                        ((TextBox)control).Text = "";
                    control.KeyDown += new KeyEventHandler(textValue_KeyDown);
                    control.LostFocus += new RoutedEventHandler(textValue_LostFocus);
                    control.MouseDoubleClick += new MouseButtonEventHandler(textValue_MouseDoubleClick);
                    control.Foreground = Brushes.White;
                    control.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF595959"));
                    control.Tag = property;

                }
                else if (typeName == "集合型")
                {
                    // Collection editor shows the collection's ToString and gets no LostFocus
                    // commit.
                    control = new TextBox();
                    object nowValue = property_Info.GetValue(obj, null);
                    if (nowValue != null)
                        ((TextBox)control).Text = nowValue.ToString();
                    else
                        ((TextBox)control).Text = "";
                    control.KeyDown += new KeyEventHandler(textValue_KeyDown);
                    // For the two item collection types, the Tag holds the collection object
                    // itself rather than a name, the text is read-only, and editing happens in the
                    // ItemSelect window opened on focus.
                    if (nowValue is TextValueCollection || nowValue is ComboBoxItemCollection)
                    {
                        control.Tag = nowValue;
                        control.GotFocus += new RoutedEventHandler(textValue_GotFocus);
                        ((TextBox)control).IsReadOnly = true;
                    }
                    control.Foreground = Brushes.White;
                    control.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF595959"));
                }
                else
                {
                    // Numeric and unrecognised properties share this plain TextBox. The typed text
                    // is converted by CommandTextValue according to the property's declared type.
                    control = new TextBox();
                    object nowValue = property_Info.GetValue(obj, null);
                    if (nowValue != null)
                        ((TextBox)control).Text = nowValue.ToString();
                    else
                        ((TextBox)control).Text = "";
                    control.KeyDown += new KeyEventHandler(textValue_KeyDown);
                    control.LostFocus += new RoutedEventHandler(textValue_LostFocus);
                    control.Foreground = Brushes.White;
                    control.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF595959"));
                    control.Tag = property;
                }
                // Every editor is 100 wide. The row width 278 fits label 160 + margin 5 + editor
                // 100, leaving 13 spare.
                control.Width = 100;
                control.Height = 20;
                control.FontSize = 12;
                control.Margin = new Thickness(5,0,0,0);
                newStack.Children.Add(label);
                newStack.Children.Add(control);
                newStack.HorizontalAlignment = HorizontalAlignment.Left;
                newStack.Width = 278;
                stack.Children.Add(newStack);
            }
            // Expanders are appended in the order analyse calls createPorperty, which sets the
            // order of the groups on screen.
            BrushModes.Children.Add(expder);
            expder.Expanded += new RoutedEventHandler(expder_Expanded);
            // Expanding and collapsing both go to the same handler.
            expder.Collapsed += new RoutedEventHandler(expder_Expanded);
        }

        /// <summary>
        /// 当comBox中的键被按下 数值变化事件
        /// </summary>
        private void A_Attributes_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter commits typed colour text. ColorConverter accepts a name like "Red" or
            // hex like "#FF00FF00"; text it cannot convert throws and is swallowed, so no event is
            // raised.
            if (e.Key == Key.Enter)
            {
                ComboBox box = (ComboBox)sender;
                string property = box.Tag.ToString();
                System.Reflection.PropertyInfo info = selectUI[0].GetType().GetProperty(property);
                try
                {
                    object obj = ColorConverter.ConvertFromString(box.Text);
                    if (PropertyChanged != null)
                    {
                        // Every change event in this class has this shape: NameProperty fills the
                        // property slot, OldValue carries the edited property's name and NewValue
                        // the parsed value, so listeners must read the target property from
                        // OldValue.
                        PropertyChanged(this, new DependencyPropertyChangedEventArgs(FrameworkElement.NameProperty, property, obj));
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 颜色选择器 数值变化事件
        /// </summary>
        private void A_Color_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Picking a colour name converts that name into a Color before raising the event. A
            // null selection or an unknown name ends in the empty catch without an event.
            ComboBox box = (ComboBox)sender;
            string property = box.Tag.ToString();
            System.Reflection.PropertyInfo info = selectUI[0].GetType().GetProperty(property);
            try
            {
                // Text still holds the previous entry while SelectionChanged runs, so the colour
                // is read from the selected item.
                object obj = ColorConverter.ConvertFromString(box.SelectedItem.ToString());
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new DependencyPropertyChangedEventArgs(FrameworkElement.NameProperty, property, obj));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 文本编辑器 弹出事件
        /// </summary>
        private void textValue_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Opens a modal TextEdit seeded with the current text and copies its EditContext back
            // into the box when it closes. No event is raised here; the value is committed later
            // by Enter or by losing focus.
            TextEdit textEdit = new TextEdit(((TextBox)sender).Text);
            textEdit.WindowStyle = System.Windows.WindowStyle.ToolWindow;
            textEdit.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            textEdit.ShowDialog();
            ((TextBox)sender).Text = textEdit.EditContext;
        }

        /// <summary>
        /// 选择条目编辑器 弹出事件
        /// </summary>
        private void textValue_GotFocus(object sender, RoutedEventArgs e)
        {
            // The Tag holds the collection (ComboBoxItemCollection or TextValueCollection) only for
            // boxes set up in the collection group.
            System.Collections.ObjectModel.Collection<Item> collection = ((TextBox)sender).Tag as System.Collections.ObjectModel.Collection<Item>;
            // Opens the modal item editor on the collection taken from the Tag. No PropertyChanged
            // event is raised from this handler.
            System.Windows.Window window = new ItemSelect(collection);
            window.WindowStyle = System.Windows.WindowStyle.ToolWindow;
            window.ShowInTaskbar = true;
            window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            window.ShowDialog();
        }

        /// <summary>
        /// 当expder发生Expanded和Collapsed事件
        /// </summary>
        private void expder_Expanded(object sender, RoutedEventArgs e)
        {
            // Adds up ActualHeight of every expander in BrushModes. The cast to Control holds
            // because createPorperty adds only Expanders.
            double height = 0;
            foreach (Control control in BrushModes.Children)
            {
                height += control.ActualHeight;
            }
        }

        /// <summary>
        /// 重写渲染方法
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            // Rendering is left entirely to the base class.
            base.OnRender(drawingContext);
        }


        /// <summary>
        /// 当ComBox SelectionChanged 变化选择
        /// </summary>
        private void A_Attributes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The changed property's type is looked up on the first selected object.
            ComboBox box = (ComboBox)sender;
            string property = box.Tag.ToString();
            System.Reflection.PropertyInfo info = selectUI[0].GetType().GetProperty(property);
            object content = null;
            // If the selected item is a string it is parsed as a value of the declared enum type.
            // Otherwise the item itself is reported, which covers the FontFamily, FontWeight,
            // FontStretch, FontStyle, Cursor and enum entries added to the list.
            if (box.SelectedValue is string)
                content = Enum.Parse(info.PropertyType, box.SelectedValue.ToString());
            else
                content = box.SelectedValue;
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new DependencyPropertyChangedEventArgs(FrameworkElement.NameProperty, property, content));
            }

        }

        /// <summary>
        /// 当ComBoxBool SelectionChanged 变化选择
        /// </summary>
        private void A_Attributes_boolSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox box = (ComboBox)sender;
            string property = box.Tag.ToString();
            // The selected item is one of the strings "True" or "False", so bool.Parse turns it
            // into the matching bool value.
            object obj = bool.Parse(box.SelectedValue.ToString());
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new DependencyPropertyChangedEventArgs(FrameworkElement.NameProperty, property, obj));
            }

        }

        /// <summary>
        /// 当输入文本框失去焦点出的事件
        /// </summary>
        private void textValue_LostFocus(object sender, RoutedEventArgs e)
        {
            // CanUndo is true only once the box has been edited, so tabbing through untouched
            // boxes raises no events.
            TextBox box = (TextBox)sender;
            if (box.CanUndo)
            {
                CommandTextValue(box);
            }
        }

        /// <summary>
        /// 文本框值命令
        /// </summary>
        private void CommandTextValue(TextBox text)
        {
            // Text is converted by the property's declared type in a fixed order: string, Brush,
            // FontFamily, Thickness, then enum or bool judged by the first object's current value,
            // then Uri, object, and finally a static Parse(string). Any exception undoes the last
            // edit, so the box returns to its previous text and no event is raised.
            try
            {
                object obj = null;
                string property = text.Tag.ToString();
                // Type information always comes from the first selected object.
                System.Reflection.PropertyInfo info = selectUI[0].GetType().GetProperty(property);
                if (info.PropertyType == typeof(string))
                {
                    obj = text.Text;
                }
                else if (info.PropertyType == typeof(Brush))
                {
                    // Only properties declared exactly as Brush take this path; "#FF0000FF"
                    // becomes a blue SolidColorBrush.
                    obj = new SolidColorBrush((Color)ColorConverter.ConvertFromString(text.Text));
                }
                else if (info.PropertyType == typeof(FontFamily))
                {
                    obj = new FontFamily(text.Text);
                }
                else if (info.PropertyType == typeof(Thickness))
                {
                    Thickness thick = new Thickness();
                    // Thickness needs exactly four comma-separated numbers in Left, Top, Right,
                    // Bottom order, so "1,2,3,4" gives Left 1, Top 2, Right 3, Bottom 4. "1,2,3"
                    // throws "格式错误" and is undone.
                    string[] th = text.Text.Split(',');
                    if (th.Length != 4)
                        throw new Exception("格式错误");
                    thick.Left = double.Parse(th[0]);
                    thick.Top = double.Parse(th[1]);
                    thick.Right = double.Parse(th[2]);
                    thick.Bottom = double.Parse(th[3]);
                    obj = thick;
                }
                else if (info.GetValue(selectUI[0], null) is Enum)
                {
                    obj = Enum.Parse(info.PropertyType, text.Text);
                }
                else if (info.GetValue(selectUI[0], null) is bool)
                {
                    obj = bool.Parse(text.Text);
                }
                else if (info.PropertyType == typeof(Uri))
                {
                    obj = new Uri(text.Text);
                }
                else if (info.PropertyType == typeof(object))
                {
                    obj = text.Text;
                }
                else
                {
                    // Numeric types fall through to their own Parse, so "12.5" for a double
                    // becomes 12.5. A type without Parse(string) leaves obj null, and the event
                    // still fires with a null NewValue.
                    System.Reflection.MethodInfo method = info.PropertyType.GetMethod("Parse", new Type[] { typeof(string) });
                    if (method != null)
                    {
                        obj = method.Invoke(info.PropertyType, new object[] { text.Text });
                    }
                }
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new DependencyPropertyChangedEventArgs(FrameworkElement.NameProperty, property, obj));
                }

            }
            catch
            {
                text.Undo();
            }
        }

        /// <summary>
        /// 输入文本框中的键被按下事件。
        /// </summary>
        private void textValue_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the text first and then moves keyboard focus to the next element.
            if (e.Key == Key.Enter)
            {
                TextBox text = (TextBox)sender;

                CommandTextValue(text);

                // Moving focus to the next element makes Enter act like tabbing to the following
                // editor.
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = sender as UIElement;
                keyboardFocus.MoveFocus(request);
            }
        }

        /// <summary>
        /// 对类属性做类型分析
        /// </summary>
        private void analyse()
        {
            //创建集合类型，来存不同类型的属性名
            List<string> value = new List<string>();//存放数值类型
            List<string> item = new List<string>();//存放 枚举，字体等选择类型
            List<string> boolList = new List<string>();//存放布尔值类型
            List<string> stringList = new List<string>();//存放字符串类型
            List<string> collectionList = new List<string>();//存放集合类型
            List<string> other = new List<string>();//存放其他类型
            //判断是否有1个以上的UI对象
            if (selectUI != null && selectUI.Length > 0)
            {

                //创建一个UI对象，如果对象不继续
                object obj = null;
                // A multi-selection is described by a new ContentControl, so only properties that
                // control has are listed.
                if (selectUI.Count() > 1)
                    obj = new ContentControl();
                else
                    obj = selectUI[0];
                //获取UI对象的属性集合
                System.Reflection.PropertyInfo[] propertys = obj.GetType().GetProperties();
                //遍历属性集合
                foreach (System.Reflection.PropertyInfo property in propertys)
                {
                    //如果属性可读可写且不是通用属性
                    if (property.CanRead && property.CanWrite && !CommonFiltrateProperty.Contains(property.Name))
                    {
                        //进行属性的类型判断，并把属性名存入所需的类型集合中
                        if (property.PropertyType == typeof(double) || property.PropertyType == typeof(int) || property.PropertyType == typeof(byte) || property.PropertyType == typeof(float) || property.PropertyType == typeof(long) || property.PropertyType == typeof(decimal) || property.PropertyType == typeof(short))
                        {
                            // Numeric types are recognised by declared type only; uint, ulong,
                            // sbyte and ushort are not in the test and end up in "其他".
                            value.Add(property.Name);
                        }
                        else if (property.PropertyType == typeof(string))
                        {
                            // Strings are tested by declared type before any value test, so a null
                            // string property still lands in the string group.
                            stringList.Add(property.Name);
                        }
                        else if (property.GetValue(obj, null) is Enum || property.GetValue(obj, null) is Color || property.GetValue(obj, null) is FontStretch || property.GetValue(obj, null) is FontStyle || property.GetValue(obj, null) is FontFamily || property.GetValue(obj, null) is FontWeight || property.PropertyType == typeof(Cursor))
                        {
                            // The choice types are tested on the current value, so a property of
                            // one of these types whose value is null does not match here. Cursor
                            // is the exception, tested by declared type, because its value can be
                            // null.
                            item.Add(property.Name);
                        }
                        else if (property.GetValue(obj, null) is ICollection)
                        {
                            // A collection is recognised only when the current value is non-null
                            // and implements ICollection.
                            collectionList.Add(property.Name);
                        }
                        else if (property.GetValue(obj, null) is bool)
                        {
                            // Bool is detected from the current value, which also puts nullable
                            // bool properties holding a value into this group.
                            boolList.Add(property.Name);
                        }
                        else
                        {
                            //这些属性是不能识别的属性。
                            other.Add(property.Name);
                        }

                    }
                }
            }
            //根据是否有类型说明来创建属性选择列表
            if (LeachType == null)
            {
                // Without LeachType the groups appear in the order string, numeric, choice, bool,
                // collection, other.
                createPorperty(stringList.ToArray(), "字符型");
                createPorperty(value.ToArray(), "值类型");
                createPorperty(item.ToArray(), "陈列型");
                createPorperty(boolList.ToArray(), "布尔型");
                createPorperty(collectionList.ToArray(), "集合型");
                createPorperty(other.ToArray(), "其他");
            }
            else
            {
                // With LeachType the collection group is built before the bool group, and groups
                // whose names are absent are not shown at all.
                if (LeachType.Contains("字符型"))
                    createPorperty(stringList.ToArray(), "字符型");
                if (LeachType.Contains("值类型"))
                    createPorperty(value.ToArray(), "值类型");
                if (LeachType.Contains("陈列型"))
                    createPorperty(item.ToArray(), "陈列型");
                if (LeachType.Contains("集合型"))
                    createPorperty(collectionList.ToArray(), "集合型");
                if (LeachType.Contains("布尔型"))
                    createPorperty(boolList.ToArray(), "布尔型");
                if (LeachType.Contains("其他"))
                    createPorperty(other.ToArray(), "其他");
            }
        }

        /// <summary>
        /// 传入数据源
        /// </summary>
        public object[] SelectUI
        {
            // Write-only input. Once the template exists, the panel is cleared and rebuilt at
            // once; before that, the value is only stored and OnApplyTemplate builds from it.
            // modeSel is kept across rebuilds so the selection can be restored by name.
            set
            {
                selectUI = value;
                if (BrushModes != null)
                {
                    // Clearing first keeps the previous object's expanders from staying alongside
                    // the new ones.
                    BrushModes.Children.Clear();
                    analyse();
                }
            }
        }
          
        /// <summary>
        /// Null until SelectUI is set. The change handlers use element 0 for type lookup, so they
        /// rely on a non-empty array having been assigned.
        /// </summary>
        private object[] selectUI;
    }
}
