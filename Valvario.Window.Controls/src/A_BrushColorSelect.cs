/*
 * A WPF colour picker that lists every Color-typed property of the objects in SelectUI as a row
 * with a label and a preview swatch. Clicking a row selects it and switches the template's tab
 * control to the editor matching the swatch's brush type. Colour changes from the colour or
 * resource editors go through BrushValue, which raises PropertyChanged carrying the selected
 * property name and the new colour. The rows are built only after OnApplyTemplate has fetched the
 * named parts, because analyse and createPorperty use BrushModes and tabSel.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Input;
using System.Reflection;

namespace Valvario.Window.Controls
{
    public class A_BrushColorSelect : ContentControl
    {
        public event DependencyPropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Objects being edited; the row list is built from these by reflection.
        /// </summary>
        private object[] selectUI = null;
        private StackPanel BrushModes;
        private A_ColorSelect colorSel;
        private A_FillImage fillImageSel;
        private A_Shadow shadowSel;
        private A_ColorResource resSel;
        private Rectangle backRect;
        private TabControl tabSel;
        private StackPanel ExpanderPanel;
        private Expander ExpanderElemlent;
        /// <summary>
        /// Set to false whenever SelectStack moves the tab control, and back to true when the tab
        /// selection changes.
        /// </summary>
        private bool isChanged = true;
        /// <summary>
        /// Currently selected row; Children[0] is its Label and Children[1] its preview Rectangle.
        /// </summary>
        private StackPanel modeSel;

        static A_BrushColorSelect()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(A_BrushColorSelect), new FrameworkPropertyMetadata(typeof(A_BrushColorSelect)));

        }
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Each part is cast directly, so a part of another type throws, and a missing part
            // leaves a null field that fails at the event hookups below.
            this.BrushModes = (StackPanel)GetTemplateChild("BrushModes");
            this.ExpanderPanel = (StackPanel)GetTemplateChild("ExpanderPanel");
            this.ExpanderElemlent = (Expander)GetTemplateChild("ExpanderElemlent");
            this.shadowSel = (A_Shadow)GetTemplateChild("shadowSel");
            this.resSel = (A_ColorResource)GetTemplateChild("resSel");
            this.colorSel = (A_ColorSelect)GetTemplateChild("colorSel");
            this.backRect = (Rectangle)GetTemplateChild("BackRect");
            this.tabSel = (TabControl)this.GetTemplateChild("TabSel");
            this.fillImageSel = (A_FillImage)GetTemplateChild("fillImageSel");
            
            colorSel.ColorChange += new System.EventHandler(colorSel_ColorChange);
            resSel.ColorChange += new System.EventHandler(resSel_ColorChange);

            this.ExpanderPanel.SizeChanged += new SizeChangedEventHandler(ExpanderPanel_SizeChanged);
            this.ExpanderElemlent.IsExpanded = true;
        }

        #region ExpanderFunction

        /// <summary>
        /// Keeps the control's height, and the background rectangle's, equal to the expander
        /// panel's actual height, so the control grows and shrinks with the expanded content.
        /// </summary>
        private void ExpanderPanel_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            this.Height = this.ExpanderPanel.ActualHeight;
            this.backRect.Height = this.Height;
        }

        #endregion
        /// <summary>
        /// 选中某个底板模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabSel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // This handler is attached only by SelectStack when a row is clicked, so tab switches
            // made while rows are being built do not reach it.
            this.backRect.Height = this.Height;
            isChanged = true;
        }

        private Color _BrushValue;
        public Color BrushValue
        {
            get { return _BrushValue; }
            // Setting this raises PropertyChanged only when a row is selected; SelectStack writes
            // _BrushValue directly so that picking a row does not raise it.
            set
            {
                _BrushValue = value;
                if (modeSel!=null)
                {
                    // The row label holds the property name, which is passed on as the event's old
                    // value.
                    string arg = ((Label)modeSel.Children[0]).Content.ToString();
                    if(PropertyChanged!=null)
                    {
                        // NameProperty only fills the required slot of the event args; listeners
                        // read OldValue as the property name and NewValue as the Color.
                        PropertyChanged(this , new DependencyPropertyChangedEventArgs(FrameworkElement.NameProperty,arg,value ) );
                    }
                }
            }
        }

        /// <summary>
        /// Assigns BrushValue first so the event fires, then repaints the selected row's swatch
        /// with the same colour.
        /// </summary>
        void resSel_ColorChange(object sender, System.EventArgs e)
        {
            BrushValue = ((ColorEventArgs)e).ColorValue;
            if (modeSel != null) ((Rectangle)modeSel.Children[1]).Fill = new SolidColorBrush(BrushValue);
        }
        void colorSel_ColorChange(object sender, System.EventArgs e)
        {
            BrushValue = ((ColorEventArgs)e).ColorValue;
            if (modeSel != null) ((Rectangle)modeSel.Children[1]).Fill = new SolidColorBrush(BrushValue);
        }

        #region SelectFunction
        public object[] SelectUI
        {
            get
            {
                return selectUI;
            }
            // Rows are rebuilt only once the template has been applied; before that BrushModes is
            // null and nothing is built.
            set
            {
                selectUI = value;
                if (BrushModes != null) analyse();
            }
        }
        string _defProperty;
        /// <summary>
        /// Name of the last selected property, kept across rebuilds so the same property is
        /// selected again when SelectUI changes.
        /// </summary>
        private string defProperty
        {
            get
            {
                return _defProperty;
            }
            set
            {
                _defProperty = value;
            }
        }

        /// <summary>
        /// Clears modeSel before rebuilding, so the old row cannot stay selected after its panel is
        /// removed.
        /// </summary>
        private void createPorperty(string[] propertys)
        {
            modeSel = null;
            BrushModes.Children.Clear();
            foreach (string str in propertys)
            {
                StackPanel newStack = new StackPanel();
                newStack.Orientation = Orientation.Horizontal;
                newStack.MouseLeftButtonDown +=new MouseButtonEventHandler(newStack_MouseLeftButtonDown);
                newStack.MouseMove +=new MouseEventHandler(newStack_MouseMove);
                newStack.MouseLeave += new MouseEventHandler(newStack_MouseLeave);
                Label lbl = new Label();
                lbl.Foreground = Brushes.White;
                lbl.Width = 150;
                lbl.FlowDirection = FlowDirection.RightToLeft;
                lbl.Content = str;
                lbl.FontSize = 12;
                newStack.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF595959"));
                newStack.Margin = new Thickness(0,1,0,0);

                Rectangle rec = new Rectangle();
                rec.Width = 65; rec.Height = 15;
                rec.Margin = new Thickness(5, 0, 0, 0);
                rec.Stroke = Brushes.Black;
                rec.StrokeThickness = 1.0;

                // Swatches are filled only for a single object; with several objects the fill
                // stays null, so selecting such a row moves the tab control to index 3.
                if (selectUI.Length == 1)
                {
                    // Reads the property by reflection; str comes from analyse, which lists only
                    // Color properties, so the cast matches.
                    rec.Fill = new SolidColorBrush((Color)selectUI[0].GetType().GetProperty (str).GetValue(selectUI[0], null));
                }
                
                newStack.Children.Add(lbl);
                newStack.Children.Add(rec);
                newStack.HorizontalAlignment = HorizontalAlignment.Left;
                newStack.Width = 278;
                newStack.Tag = str;
                BrushModes.Children.Add(newStack);
                // The first row whose name equals defProperty is selected without raising events
                // and given the highlight colour.
                if (modeSel == null && str == defProperty)
                {
                    SelectStack(newStack, false);
                    newStack.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFBABABA"));
                }
            }
            this.backRect.Height = this.Height;

            // If no row matched defProperty, the first row is selected instead; an empty list
            // selects nothing.
            if (modeSel == null && BrushModes.Children.Count > 0)
            {
                SelectStack(BrushModes.Children[0], false);
                ((StackPanel)BrushModes.Children[0]).Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFBABABA"));
            }
        }

        /// <summary>
        /// Hover colouring is restored on leave for every row except the selected one, which keeps
        /// its highlight.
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

        /// <summary>
        /// Highlights the row under the mouse; the selected row already has this colour and is left
        /// unchanged.
        /// </summary>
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
        /// Detaches the tab handler first, so the SelectedIndex changes below reach
        /// tabSel_SelectionChanged only when isSendEvents is true.
        /// </summary>
        private void SelectStack(object sender, bool isSendEvents)
        {
            tabSel.SelectionChanged -= new SelectionChangedEventHandler(tabSel_SelectionChanged);
            if (modeSel != null)
            {
                // Only the old row is reset to the normal colour; the new row keeps the highlight
                // it got from hovering or from createPorperty.
                if (modeSel != (StackPanel)sender) modeSel.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF595959"));
            }
            modeSel = (StackPanel)sender;
            Rectangle rec = (Rectangle)modeSel.Children[1];
            if (rec.Fill is SolidColorBrush) this._BrushValue = ((SolidColorBrush)rec.Fill).Color;
            if (isSendEvents)
            {
                tabSel.SelectionChanged += new SelectionChangedEventHandler(tabSel_SelectionChanged);
            }
            // Chooses the tab by the swatch's brush: null goes to 3, a gradient to 1, a solid
            // colour to 0 and an image to 4.
            if (rec.Fill == null)
            {
                isChanged = false;
                tabSel.SelectedIndex = 3;
            }
            else if (rec.Fill is GradientBrush)
            {
                isChanged = false;
                tabSel.SelectedIndex = 1;
                shadowSel.SetBrushValue(rec.Fill);
            }
            else if (rec.Fill is SolidColorBrush)
            {
                isChanged = false;
                tabSel.SelectedIndex = 0;
                // The colour editor is loaded only on a user click, so building the rows does not
                // push values into it.
                if (isSendEvents) colorSel.Value = ((SolidColorBrush)rec.Fill).Color;
            }
            else if (rec.Fill is ImageBrush)
            {
                isChanged = false;
                tabSel.SelectedIndex = 4;
            }
            // Remembering the Tag makes a later rebuild select this property again.
            defProperty = modeSel.Tag.ToString();
        }

        void newStack_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            SelectStack(sender, true);
        }

        /// <summary>
        /// Collects the names of every public Color property and passes them to createPorperty;
        /// with no objects the list is empty and all rows are cleared.
        /// </summary>
        private void analyse()
        {
            List<string> arrPropertys = new List<string>();
            if (selectUI != null && selectUI.Length > 0)
            {
                System.Type T = null;
                // With several objects, the properties come from ContentControl, so only its Color
                // properties are offered for the whole set.
                if (selectUI.Length > 1) { T = typeof(ContentControl); ((TabItem)tabSel.Items[4]).Visibility = Visibility.Collapsed; }
                else if (selectUI.Length == 1 && selectUI[0] is A_BindLable) { T = selectUI[0].GetType(); ((TabItem)tabSel.Items[4]).Visibility = Visibility.Collapsed; }
                else
                {
                    ((TabItem)tabSel.Items[4]).Visibility = Visibility.Visible;
                    T = selectUI[0].GetType();
                }
                // Only properties whose declared type is exactly Color are kept.
                PropertyInfo[] properys = T.GetProperties();
                foreach (PropertyInfo pro in properys)
                {
                    if (pro.PropertyType == typeof(Color))
                    {
                        arrPropertys.Add(pro.Name);
                    }
                }

                ((TabItem)tabSel.Items[1]).Visibility = Visibility.Collapsed;
                ((TabItem)tabSel.Items[3]).Visibility = Visibility.Collapsed;
                ((TabItem)tabSel.Items[4]).Visibility = Visibility.Collapsed;
            }
            // Whenever at least one object is given, tabs 1, 3 and 4 end up collapsed before the
            // rows are built, whatever the branch above set.
            createPorperty(arrPropertys.ToArray());
        }
        #endregion

    }
}
