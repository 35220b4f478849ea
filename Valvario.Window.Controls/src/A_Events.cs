/*
 * Builds a panel that lists events for the one selected designer element and opens an editor when
 * an entry is focused. Setting SelectUI, or applying the template, runs analyse. analyse gathers
 * fixed mouse, keyboard and data event names plus the names from the element's GetEvents, and
 * hands each list to createPorperty. createPorperty appends one Expander per list to the
 * BrushModes template panel, each row a label plus a TextBox tagged with the event name. Focusing
 * a TextBox opens EventsEdit for that name, while modeSel, shared by the mouse handlers, tracks
 * the clicked row so hover colors skip it.
 */
namespace Valvario.Window.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Linq;


    public class A_Events : ContentControl
    {
        //属性注册事件
        public event DependencyPropertyChangedEventHandler PropertyChanged;
        public A_Events()
        {

        }

        /// <summary>
        /// 过滤控件属性
        /// </summary>
        private string[] lType;
        public string[] LeachType
        {
            get { return lType; }
            set { lType = value; }
        }

        static A_Events()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(A_Events),
          new FrameworkPropertyMetadata(typeof(A_Events)));
        }
        /// <summary>
        /// Template part that receives the generated Expanders; it is null until OnApplyTemplate
        /// runs, which is why the SelectUI setter checks it before rebuilding.
        /// </summary>
        Panel BrushModes;
        /// <summary>
        /// Row last clicked; it keeps its hover color because the leave handler skips it.
        /// </summary>
        StackPanel modeSel;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            BrushModes = (Panel)this.GetTemplateChild("BrushModes");
            // First build once the template part exists, so a SelectUI value set before the
            // template was applied still gets its rows.
            analyse();
        }

        #region 事件处理
        /// <summary>
        /// Restores #FF595959 on leave unless the row is the clicked one; both branches do the
        /// same, so any row other than modeSel is reset.
        /// </summary>
        void newStack_MouseLeave(object sender, MouseEventArgs e)
        {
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
        /// <summary>
        /// Only the previous selection is repainted here: the new row already carries #FFBABABA
        /// from MouseMove, and once it is modeSel the leave handler no longer resets it, so it
        /// stays highlighted.
        /// </summary>
        void newStack_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (modeSel != null && modeSel != (StackPanel)sender)
            {
                modeSel.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF595959"));
            }
            modeSel = (StackPanel)sender;

        }
        //显示处理
        private void createPorperty(string[] propertys, string typeName)
        {
            // Callers only get here with one selected control, and selectUI[0] must implement
            // IValvarioControl.
            if (selectUI == null || selectUI.Count() == 0) return;
            Expander tp = new Expander();
            StackPanel panel2 = new StackPanel();
            tp.IsExpanded = true;
            tp.Header = typeName;
            tp.Content = panel2;
            tp.Foreground = System.Windows.Media.Brushes.White;
        
            foreach (string pname in propertys)
            {
                StackPanel panel1 = new StackPanel();
                panel1.Orientation = Orientation.Horizontal;
                panel1.MouseLeftButtonDown += new MouseButtonEventHandler(newStack_MouseLeftButtonDown);
                panel1.MouseMove += new MouseEventHandler(newStack_MouseMove);
                panel1.MouseLeave += new MouseEventHandler(newStack_MouseLeave);
                Label lab = new Label();
                lab.Foreground = System.Windows.Media.Brushes.White;
                lab.Margin = new Thickness(0, 0, 0, 0);
                lab.Content = pname;
                lab.Width = 160;
                lab.FlowDirection = FlowDirection.RightToLeft;
                lab.FontSize = 12;
                panel1.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF595959"));
                panel1.Margin = new Thickness(0, 1, 0, 0);
                Control content = new System.Windows.Controls.TextBox();
                content.GotFocus += new RoutedEventHandler(textValue_GotFocus);
                content.Foreground = System.Windows.Media.Brushes.White;
                content.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF595959"));
                // Rows for events already present in the element's ScriptEvents show the name
                // followed by "..." and the others start empty; for example a stored MouseEnter
                // shows "MouseEnter...".
                if (((IValvarioControl)selectUI[0]).ScriptEvents.ContainsEvent(pname))
                {
                    ((System.Windows.Controls.TextBox)content).Text = pname + "...";
                }
                content.Width = 100;
                content.Height = 20;
                content.FontSize = 12;
                content.Margin = new Thickness(5, 0, 0, 0);
                content.Tag = pname;
                panel1.Children.Add(lab);
                panel1.Children.Add(content);
                panel1.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                panel1.Width = 278;
                panel2.Children.Add(panel1);

            }
            BrushModes.Children.Add(tp);
            // Expanding and collapsing both run the same handler.
            tp.Expanded += new RoutedEventHandler(expder_Expanded);
            tp.Collapsed += new RoutedEventHandler(expder_Expanded);
        }

        private void textValue_GotFocus(object sender, RoutedEventArgs e)
        {
            if (selectUI == null || selectUI.Count() != 1) return;
            // The Tag set in createPorperty carries the event name, which the dialog receives
            // together with the selected element; ShowDialog blocks until the dialog is closed.
            EventsEdit edit = new EventsEdit(((System.Windows.Controls.TextBox)sender).Tag.ToString(), (IValvarioControl)selectUI[0]);
            edit.WindowStyle = WindowStyle.ToolWindow;
            edit.ShowInTaskbar = true;
            edit.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // Once the dialog closes, the box gets the "..." suffix whatever the dialog did,
            // matching the marker used for stored events.
            edit.ShowDialog();
            ((System.Windows.Controls.TextBox)sender).Text = ((System.Windows.Controls.TextBox)sender).Tag.ToString() + "...";
        }

        void expder_Expanded(object sender, RoutedEventArgs e)
        {
            // Adds up the ActualHeight of every child of BrushModes; the cast to Control holds
            // because createPorperty only adds Expanders there.
            double height = 0;
            foreach (Control co in BrushModes.Children)
            {
                height += co.ActualHeight;
            }
        }
        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
        }
        /// <summary>
        /// Reads the property name from the ComboBox Tag, finds that property on the first selected
        /// element by reflection and parses the selected text into its enum type; for example Tag
        /// "Visibility" with "Hidden" yields Visibility.Hidden. The event reuses Label.NameProperty
        /// as its key, with the property name as old value and the parsed value as new value.
        /// </summary>
        private void A_Attributes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var combox = (ComboBox)sender;
            var name = combox.Tag.ToString();
            var tp = selectUI[0].GetType().GetProperty(name);
            object obj = Enum.Parse(tp.PropertyType, combox.SelectedValue.ToString());
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new DependencyPropertyChangedEventArgs(Label.NameProperty, name, obj));
            }
        }

        /// <summary>
        /// Raises the same event shape as the enum handler, but parses the selection with
        /// bool.Parse, so it must read True or False (case ignored).
        /// </summary>
        private void A_Attributes_boolSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var combox = (ComboBox)sender;
            var name = combox.Tag.ToString();
            object obj = bool.Parse(combox.SelectedValue.ToString());
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new DependencyPropertyChangedEventArgs(Label.NameProperty, name, obj));
            }
        }
        #endregion

        /// <summary>
        /// Elements chosen in the designer; only a single selection produces event rows, and
        /// selectUI[0] is cast to IValvarioControl.
        /// </summary>
        private UIElement[] selectUI;
        /// <summary>
        /// 设置选择UI对象
        /// </summary>
        public UIElement[] SelectUI
        {
            set
            {

                selectUI = value;
                // A rebuild needs both the template part and exactly one element. Clearing first
                // matters because createPorperty only appends; any other selection leaves the
                // previous rows in place.
                if (BrushModes != null && selectUI != null && selectUI.Count() == 1)
                {
                    BrushModes.Children.Clear();
                    analyse();
                }
            }
        }
        /// <summary>
        /// 分析特性
        /// </summary>
        private void analyse()
        {
            // With one element selected, emits four groups in fixed order: mouse, keyboard, data,
            // and the element's own events.
            if (selectUI != null && selectUI.Count() == 1)
            {
                List<string> mouses = new List<string>();
                List<string> keybords = new List<string>();
                List<string> dataSchl = new List<string>();
                List<string> attr = new List<string>();
                mouses.Add("MouseEnter");
                mouses.Add("MouseLeave");
                mouses.Add("MouseLeftButtonDown");
                mouses.Add("MouseLeftButtonUp");
                mouses.Add("MouseMove");
                mouses.Add("Loaded");
                keybords.Add("KeyDown");
                keybords.Add("KeyUp");
                dataSchl.Add("DataChange");
                // Only the Name of each entry from GetEvents is used, both as the row label and as
                // the editor key.
                var events = ((IValvarioControl)this.selectUI[0]).GetEvents;
                foreach (var eventInfo in events)
                {
                    attr.Add(eventInfo.Name);
                }
                createPorperty(mouses.ToArray(), "鼠标事件");
                createPorperty(keybords.ToArray(), "键盘事件");
                createPorperty(dataSchl.ToArray(), "数据事件");
                createPorperty(attr.ToArray(), "特性事件");
            }
        }
    }
}
