/*
 * Builds a toolbox of selectable tools from loaded .NET assemblies and from folders of XAML files,
 * and reports which tile the user picked. Setting Assemblys or calling ReLoad runs analyse, which
 * refills the Tools template panel with one Expander per assembly name and per permitted
 * expand-control folder. Every group is a WrapPanel whose first tile is a pointer arrow, also kept
 * in the panel's Tag, followed by tiles built by CreateUI or CreateExpandUI. Tile clicks set
 * modeSel and raise SelectChanges. The selected tile's Tag identifies the tool: empty for the
 * pointer, DesignAttribute.TypeName for assembly tools, and the file path for XAML tools.
 */
namespace Valvario.Window.Controls
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Shapes;

    public class A_ToolsSelect : ContentControl
    {
        //构造函数
        public A_ToolsSelect()
            : base()
        {

        }
        static A_ToolsSelect()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(A_ToolsSelect),
          new FrameworkPropertyMetadata(typeof(A_ToolsSelect)));

        }

        /// <summary>
        /// Template part that holds the groups; it is null before OnApplyTemplate, in which case
        /// analyse returns right after resetting the selection.
        /// </summary>
        private StackPanel Tools;
        private StackPanel HeadTools;
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            Tools = (StackPanel)this.GetTemplateChild("Tools");
            HeadTools = (StackPanel)this.GetTemplateChild("HeadTools");
            // Rebuilds once the template exists, so an Assemblys value set before that still
            // appears.
            analyse();
        }

        /// <summary>
        /// 添加箭头到工具列表
        /// </summary>
        private UIElement CreateSelectArrow()
        {
            // Builds the pointer tile: a white arrow drawn from (16,16) to (5,5) on a 16x16 canvas
            // and scaled by the Viewbox. Its empty Tag lets consumers of SelectElement tell it
            // apart from tool tiles.
            StackPanel panel = new StackPanel();
            panel.Orientation = Orientation.Horizontal;
            panel.MouseLeftButtonDown += new MouseButtonEventHandler(newStack_MouseLeftButtonDown);
            panel.MouseMove += new MouseEventHandler(newStack_MouseMove);
            panel.MouseLeave += new MouseEventHandler(newStack_MouseLeave);
            panel.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF595959"));
            panel.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            panel.Width = 100;
            Viewbox icon = new Viewbox();
            icon.Height = 16;
            icon.Width = 16;

            Canvas can = new Canvas();
            can.Width = 16;
            can.Height = 16;
            A_ArrowLine line = new A_ArrowLine();
            line.X1 = 16;
            line.Y1 = 16;
            line.X2 = 5;
            line.Y2 = 5;
            line.Stroke = System.Windows.Media.Brushes.White;
            line.StrokeThickness = 2;
            line.ArrowFill = System.Windows.Media.Brushes.Black;
            line.ArrowSize = new Size(4, 8);
            can.Children.Add(line);
            icon.Child = can;
            Label lab = new Label();
            lab.Content = "指针";
            lab.Foreground = System.Windows.Media.Brushes.White;
            panel.Tag = "";
            panel.Children.Add(icon);
            panel.Children.Add(lab);
            return panel;
        }
        //选择处理事件
        public event EventHandler SelectChanges;

        /// <summary>
        /// Tile currently selected, shared by the hover handlers, BackCallArrow and SelectElement;
        /// analyse resets it because the old tiles are discarded.
        /// </summary>
        StackPanel modeSel = null;
        public void UnSelect()
        {
            // Only drops the reference; the old tile keeps its #FFBABABA background until the
            // mouse moves over it and leaves.
            modeSel = null;
        }
        /// <summary>
        /// 获取选着工具元素
        /// </summary>
        public UIElement SelectElement
        {
            // Returns the selected StackPanel tile, or null; callers read its Tag to learn which
            // tool was picked.
            get { return modeSel; }
        }

        public void ReLoad()
        {
            analyse();
        }
        /// <summary>
        /// 分析程序集加载到工具板
        /// </summary>
        private void analyse()
        {
            // Clearing happens before the null checks, so a null assemblys list still empties the
            // panel.
            if (Tools != null) Tools.Children.Clear();
            modeSel = null;
            if (Tools == null || assemblys==null) return;
            foreach (string only in assemblys)
            {
                // Looks the assembly up by simple name among those already loaded in the
                // AppDomain. Single throws unless exactly one loaded assembly has that name, so
                // the assembly must be loaded before Assemblys is set.
                Assembly Ass = AppDomain.CurrentDomain.GetAssemblies().Single(Assembly => Assembly.GetName().Name == only);
                Type t = typeof(AssemblyDescriptionAttribute);
                Object[] arrobj = Ass.GetCustomAttributes(t, false);
                // arrobj[0] requires the assembly to carry an AssemblyDescriptionAttribute; its
                // Description becomes the group header.
                AssemblyDescriptionAttribute desciption = (AssemblyDescriptionAttribute)arrobj[0];
                Expander exp = new Expander();
                exp.IsExpanded = true;
                exp.Header = desciption.Description;
                exp.Foreground = System.Windows.Media.Brushes.White;
                exp.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF999999"));
                if (Ass != null)//加载控件
                {
                    // Only types with exactly one DesignAttribute become tools, which also
                    // guarantees CreateUI a non-null attribute.
                    List<Type> types = GetServers(Ass);
                    WrapPanel panel = new WrapPanel();
                    panel.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF595959"));
                    var arrow = CreateSelectArrow();
                    panel.Children.Add(arrow);
                    // The arrow is kept in the WrapPanel's Tag so BackCallArrow can find the
                    // pointer of whichever group holds the selection.
                    panel.Tag = arrow;
                    foreach (Type t1 in types)
                    {
                        panel.Children.Add(CreateUI(t1));
                    }
                    exp.Content = panel;
                }
                Tools.Children.Add(exp);
            }
            // Second source: each subdirectory of the application folder joined with
            // BaseConfig.ExpandControl; Directory.GetDirectories throws if that folder does not
            // exist.
            foreach (string sdir in Directory.GetDirectories(AppDomain.CurrentDomain.BaseDirectory + Valvario.Common.BaseConfig.ExpandControl))
            {

                var dir = new DirectoryInfo(sdir);
                string dirName = dir.Name;
                // A folder is shown only when RunSettings.Default.ShowToolNames is set and IndexOf
                // finds the folder name in it; these groups start collapsed, unlike the assembly
                // groups.
                if (RunSettings.Default.ShowToolNames != null && RunSettings.Default.ShowToolNames.IndexOf(dirName) != -1)
                {
                    Expander exp = new Expander();
                    exp.IsExpanded = false;
                    exp.Header = dirName;
                    exp.Foreground = System.Windows.Media.Brushes.White;
                    exp.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF999999"));
                    WrapPanel panel = new WrapPanel();
                    panel.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF595959"));
                    var arrow = CreateSelectArrow();
                    panel.Children.Add(arrow);
                    panel.Tag = arrow;
                    var files = Directory.GetFiles(sdir, "*.cxmal");
                    foreach (var file in files)
                    {
                        // Each file is parsed twice, once as a 16x16 tile of fixed width and once
                        // as a 32x32 auto-width copy for the tooltip, because one parsed element
                        // cannot sit in two places of the visual tree.
                        var iui = (FrameworkElement)CreateExpandUI(file, 16, 16, 9, false);
                        iui.ToolTip = CreateExpandUI(file, 32, 32, 32, true);
                        panel.Children.Add((UIElement)iui);

                    }
                    exp.Content = panel;
                    Tools.Children.Add(exp);
                }
            }
        }

        /// <summary>
        /// 返回指针工具
        /// </summary>
        public void BackCallArrow()
        {
            if (modeSel != null)
            {
                // The selected tile's parent is its group WrapPanel, whose Tag holds that group's
                // arrow; for example a tool chosen in the second group returns to the second
                // group's pointer. SelectChanges is not raised here.
                StackPanel back = (StackPanel)((WrapPanel)modeSel.Parent).Tag;
                modeSel.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF595959"));
                modeSel = back;
                modeSel.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFBABABA"));
            }
        }

        #region 事件处理
        void newStack_MouseLeave(object sender, MouseEventArgs e)
        {
            // Hover paints #FFBABABA and leave paints #FF595959, except on the selected tile, so
            // its highlight persists.
            if (modeSel == null)
            {
                ((StackPanel)sender).Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF595959"));
            }
            else if (modeSel != (StackPanel)sender)
            {
                ((StackPanel)sender).Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF595959"));
            }
        }
        void newStack_MouseMove(object sender, MouseEventArgs e)
        {
            if (modeSel == null)
            {
                ((StackPanel)sender).Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFBABABA"));
            }
            else if (modeSel != (StackPanel)sender)
            {
                ((StackPanel)sender).Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFBABABA"));
            }
        }
        void newStack_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only the previous tile is repainted; the clicked one is already highlighted by
            // MouseMove. The handler is then copied to a local before the null check and the call.
            if (modeSel != null && modeSel != (StackPanel)sender)
            {
                modeSel.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF595959"));
            }
            modeSel = (StackPanel)sender;
            EventHandler handler = SelectChanges;
            if (handler != null) handler(this, EventArgs.Empty);
        }
        #endregion
        /// <summary>
        /// 创建扩展控件UI用于显示
        /// </summary>
        private UIElement CreateExpandUI(string expFilePath, double viewWidth, double viewHeigh, double fontSize, bool isAutoWidth)
        {
            StackPanel panel = new StackPanel();
            panel.Orientation = Orientation.Horizontal;
            panel.MouseLeftButtonDown += new MouseButtonEventHandler(newStack_MouseLeftButtonDown);
            panel.MouseMove += new MouseEventHandler(newStack_MouseMove);
            panel.MouseLeave += new MouseEventHandler(newStack_MouseLeave);
            panel.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF595959"));
            panel.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            // The tooltip copy leaves Width unset so it sizes to its content.
            if (!isAutoWidth) panel.Width = 100;
            Viewbox icon = new Viewbox();
            icon.Height = viewWidth;
            icon.Width = viewHeigh;
            icon.Margin = new Thickness(3, 3, 0, 0);
            string xaml = File.ReadAllText(expFilePath, Encoding.UTF8);
            // The .cxmal file is read as UTF-8 and parsed as XAML; its root must be a
            // FrameworkElement, since it is cast for Margin and RenderTransform.
            UIElement eui = (UIElement)System.Windows.Markup.XamlReader.Parse(xaml);
            ((FrameworkElement)eui).Margin = new Thickness(0, 0, 0, 0);
            var tobj = (((FrameworkElement)eui).GetValue(UIElement.RenderTransformProperty));
            // If the root's RenderTransform is a TransformGroup, its first ScaleTransform is reset
            // to 1, so the preview shows the element unscaled and the Viewbox alone does the
            // sizing.
            if (tobj != null && tobj is TransformGroup)
            {
                TransformGroup tg = (TransformGroup)tobj;
                ScaleTransform scale = (ScaleTransform)GetTransTypeValue(typeof(ScaleTransform), tg.Children);
                if (scale != null)
                {
                    scale.ScaleX = 1d;
                    scale.ScaleY = 1d;
                }
            }
            icon.Child = (UIElement)eui;
            Label lab = new Label();
            // The label shows the file name without its extension, while the Tag stores the full
            // path for the selection.
            lab.Content = System.IO.Path.GetFileNameWithoutExtension(expFilePath);
            lab.Foreground = System.Windows.Media.Brushes.White;
            panel.Tag = expFilePath;
            panel.Children.Add(icon);
            panel.Children.Add(lab);
            return panel;
        }

        #region 创建处理转
        /// <summary>
        /// Returns the first transform whose runtime type equals Transtype exactly; derived types
        /// do not match, and null is returned when none does.
        /// </summary>
        protected Transform GetTransTypeValue(Type Transtype, TransformCollection collenction)
        {
            foreach (Transform tf in collenction)
            {
                if (tf.GetType() == Transtype)
                {
                    return tf;
                }
            }
            return null;
        }


        /// <summary>
        /// 创建UI
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private UIElement CreateUI(Type type)
        {
            StackPanel panel = new StackPanel();
            panel.Orientation = Orientation.Horizontal;
            panel.MouseLeftButtonDown += new MouseButtonEventHandler(newStack_MouseLeftButtonDown);
            panel.MouseMove += new MouseEventHandler(newStack_MouseMove);
            panel.MouseLeave += new MouseEventHandler(newStack_MouseLeave);
            panel.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF595959"));
            panel.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            panel.Width = 100;
            Viewbox icon = new Viewbox();
            icon.Height = 16;
            icon.Width = 16;
            icon.Margin = new Thickness(3, 3, 0, 0);
            DesignAttribute design = GetDesignAttribute(type);
            // Reads a property named IcoShow from the tool type by reflection and uses its value,
            // which must be a UIElement, as the icon.
            UIElement ui = (UIElement)type.GetProperty("IcoShow").GetValue(type, null);
            icon.Child = ui;
            Label lab = new Label();
            // design is non-null here because GetServers keeps only types with exactly one
            // DesignAttribute; its Name labels the tile and its TypeName becomes the Tag.
            lab.Content = design.Name;
            lab.Foreground = System.Windows.Media.Brushes.White;
            panel.Tag = design.TypeName;
            panel.Children.Add(icon);
            panel.Children.Add(lab);
            return panel;
        }
        private DesignAttribute GetDesignAttribute(Type mTypeof)
        {
            // Inherited attributes count too; zero matches or several matches yield null.
            object[] tpArrayObj = mTypeof.GetCustomAttributes(typeof(DesignAttribute), true);
            if (tpArrayObj.Length == 1)
            {
                return (DesignAttribute)tpArrayObj[0];
            }
            return null;
        }
        private List<Type> GetServers(Assembly assembly)
        {

            List<Type> list = new List<Type>();
            // GetTypes lists every type defined in the assembly, public or not.
            Type[] types = assembly.GetTypes();
            foreach (Type type in types)
            {
                object[] tpArrayObj = type.GetCustomAttributes(typeof(DesignAttribute), true);
                if (tpArrayObj.Length == 1)
                {
                    list.Add(type);
                }
            }
            return list;
        }
        #endregion


        string[] assemblys;
        /// <summary>
        /// 设置程序集列表
        /// </summary>
        public string[] Assemblys
        {
            set
            {
                // Setting the list rebuilds at once. Before the template is applied, analyse stops
                // at the null Tools check and OnApplyTemplate builds the groups later.
                assemblys = value;
                analyse();
            }
        }



    }
}
