/*
 * Edits the Brush-typed properties of the currently selected canvas elements. Assigning SelectUI
 * reflects over the element type and builds one clickable row per Brush property, each with a name
 * label and a swatch rectangle. Clicking a row makes it current, loads its brush into the matching
 * tab and remembers its name, so a rebuild reselects it. Edits from the child editors, or a tab
 * switch, become BrushValue. They are painted onto the current row's swatch and raise
 * PropertyChanged with the property name and the new brush.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media;
using System.Reflection;
using System.Windows.Shapes;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows;
using System.Linq;

namespace Valvario.Window.Controls
{
    public class A_BrushSelect : ContentControl
    {
        #region 属性值变化事件
        //事件声明1、声明一个与委托：当类的成员概括改变时，发生的属性
        public event DependencyPropertyChangedEventHandler PropertyChanged;
        #endregion

        public A_BrushSelect()
        {
        }

        static A_BrushSelect()
        {
            //这里的样式名要与模板类的名称一致，否知将无应用默认模板样式
            DefaultStyleKeyProperty.OverrideMetadata(typeof(A_BrushSelect), new FrameworkPropertyMetadata(typeof(A_BrushSelect)));
        }

        /// <summary>
        /// Holds the generated property rows; it is null until the template is applied, which the
        /// SelectUI setter checks before building rows.
        /// </summary>
        StackPanel BrushModes;

        A_ColorSelect colorSel;
        A_FillImage fillImageSel;
        A_Shadow shadowSel;
        A_ColorResource resSel;
        Rectangle backRect;
        TabControl tabSel;

        StackPanel ExpanderPanel;
        Expander ExpanderElemlent; //渐变渐变组
        /// <summary>
        /// Every part fetched here must exist in the template under these names, because the casts
        /// and subscriptions below dereference each one without a null check. The tab's
        /// SelectionChanged handler is not attached here; SelectStack attaches it when the user
        /// clicks a row.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            BrushModes = (StackPanel)this.GetTemplateChild("BrushModes");
            ExpanderPanel = (StackPanel)this.GetTemplateChild("ExpanderPanel");
            ExpanderElemlent = (Expander)this.GetTemplateChild("ExpanderElemlent");

            shadowSel = (A_Shadow)this.GetTemplateChild("shadowSel");
            resSel = (A_ColorResource)this.GetTemplateChild("resSel");
            colorSel = (A_ColorSelect)this.GetTemplateChild("colorSel");
            backRect = (Rectangle)this.GetTemplateChild("BackRect");
            tabSel = (TabControl)this.GetTemplateChild("TabSel");
            fillImageSel = (A_FillImage)this.GetTemplateChild("fillImageSel");

            shadowSel.ValueChange += new EventHandler(shadowSel_ValueChange);
            colorSel.ColorChange += new EventHandler(colorSel_ColorChange);
            resSel.ColorChange += new EventHandler(resSel_ColorChange);
            fillImageSel.PropertyChanged += new DependencyPropertyChangedEventHandler(fillImageSel_PropertyChanged);
            ExpanderPanel.SizeChanged += new SizeChangedEventHandler(ExpanderPanel_SizeChanged);

            // Expanding the group gives ExpanderPanel its full size, and its SizeChanged handler
            // then sets this control's height.
            ExpanderElemlent.IsExpanded = true;
        }


        #region 图片填充
        /// <summary>
        /// Sends the image editor's brush to BrushValue and to the current row's swatch; with no
        /// current row, only the stored value changes and no event is raised.
        /// </summary>
        void fillImageSel_PropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            A_FillImage fillImage = sender as A_FillImage;
            BrushValue = fillImage.Value;
            if (modeSel != null)
                ((Rectangle)modeSel.Children[1]).Fill = BrushValue;
        }
        #endregion





        /// <summary>
        /// Keeps the control and its background rectangle as tall as the expander content.
        /// </summary>
        void ExpanderPanel_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            this.Height = ExpanderPanel.ActualHeight;
            backRect.Height = this.Height;
        }

        #region 调整StackPanel选择的宽度

        /// <summary>
        /// Makes the newly selected tab's brush current: index 3 clears it, indices 0 and 2 wrap
        /// the chosen color in a new SolidColorBrush, and indices 1 and 4 take the gradient or
        /// image brush. Apart from index 3, nothing is read while isChanged is false, which
        /// SelectStack sets when it switches the tab itself to show an existing brush.
        /// </summary>
        private void tabSel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (tabSel.SelectedIndex == 3)
            {//空
                if (modeSel != null)
                {
                    BrushValue = null;
                    ((Rectangle)modeSel.Children[1]).Fill = BrushValue;
                }
            }
            else
            {
                if (tabSel.SelectedIndex == 0)//纯色
                {
                    //不是程序控制则发生变化
                    if (isChanged)
                    {
                        BrushValue = new SolidColorBrush(colorSel.Value);
                        if (modeSel != null)
                            ((Rectangle)modeSel.Children[1]).Fill = BrushValue;
                    }
                }
                else if (tabSel.SelectedIndex == 1)
                {//渐变色，阴影颜色
                    if (isChanged)
                    {
                        BrushValue = shadowSel.Value;
                        if (modeSel != null)
                            ((Rectangle)modeSel.Children[1]).Fill = BrushValue;
                    }
                }
                else if (tabSel.SelectedIndex == 2)
                {//资源颜色
                    if (isChanged)
                    {
                        BrushValue = new SolidColorBrush(resSel.Value);
                        if (modeSel != null)
                            ((Rectangle)modeSel.Children[1]).Fill = BrushValue;
                    }
                }
                else if (tabSel.SelectedIndex == 4)
                {//背景图片
                    if (isChanged)
                    {
                        BrushValue = fillImageSel.Value;
                        if (modeSel != null)
                            ((Rectangle)modeSel.Children[1]).Fill = BrushValue;
                    }
                }
            }
            backRect.Height = this.Height;
            // Re-arms the handler after a skipped switch, so the suppression covers one selection
            // change only.
            isChanged = true;
        }
        #endregion

        /// <summary>
        /// SelectStack writes this field directly, so it can load a row's brush without raising
        /// PropertyChanged.
        /// </summary>
        Brush _BrushValue;
        /// <summary>
        /// 本控件的属性值
        /// </summary>
        public Brush BrushValue
        {
            get { return this._BrushValue; }
            set//有值改变
            {
                _BrushValue = value;
                if (modeSel != null)
                {//如果是null则表示未选择
                    string name = ((Label)modeSel.Children[0]).Content.ToString();
                    //事件声明2、定义触发事件的条件
                    if (this.PropertyChanged != null)
                    {
                        // NameProperty only serves as a carrier so the standard event args can
                        // transport the label text as the old value and the brush as the new
                        // value.
                        PropertyChanged(this, new DependencyPropertyChangedEventArgs(FrameworkElement.NameProperty, name, value));
                    }
                }
            }
        }


        /// <summary>
        /// Wraps the resource editor's reported Color in a new SolidColorBrush and paints the
        /// current swatch with it.
        /// </summary>
        private void resSel_ColorChange(object sender, EventArgs e)
        {
            BrushValue = new SolidColorBrush(((ColorEventArgs)e).ColorValue);
            if (modeSel != null)
                ((Rectangle)modeSel.Children[1]).Fill = BrushValue;
        }

        private void colorSel_ColorChange(object sender, EventArgs e)
        {
            BrushValue = new SolidColorBrush(((ColorEventArgs)e).ColorValue);
            if (modeSel != null)
                ((Rectangle)modeSel.Children[1]).Fill = BrushValue;

        }

        private void shadowSel_ValueChange(object sender, EventArgs e)
        {
            // CloneCurrentValue hands out a separate modifiable copy, so the returned brush is not
            // the instance the gradient editor keeps.
            BrushValue = ((BrushEventArgs)e).Brush.CloneCurrentValue();
            if (modeSel != null)
                ((Rectangle)modeSel.Children[1]).Fill = BrushValue;
        }


        private UIElement[] selectUI = null;
        /// <summary>
        /// Setting the selection rebuilds the rows only after the template is applied; a null or
        /// empty array produces no rows.
        /// </summary>
        public UIElement[] SelectUI//构件画布控件
        {
            get { return selectUI; }
            set
            {
                selectUI = value;
                if (BrushModes!=null)
                    analyse();
            }
        }

        private string _defProperty;
        /// <summary>
        /// Name of the most recently selected property; createPorperty reselects the row with this
        /// name, so Background stays active when switching to another element that also has
        /// Background.
        /// </summary>
        private string defProperty
        {
            get
            {//自动选择哪一属性
                return _defProperty;
            }
            set
            {
                _defProperty = value;
            }
        }

        /// <summary>
        /// Clears the rows and the current selection, then builds one row per name with the label
        /// as Children[0] and the swatch as Children[1], an order every handler relies on. Swatches
        /// show the element's actual brush only for a single selection. The row matching
        /// defProperty is selected, otherwise the first row, both without re-attaching the tab
        /// handler.
        /// </summary>
        private void createPorperty(string[] propertys)
        {
            modeSel = null;//重置
            BrushModes.Children.Clear();
            foreach (string item in propertys)
            {
                StackPanel newStack = new StackPanel();
                newStack.Orientation = Orientation.Horizontal;
                newStack.MouseLeftButtonDown += new MouseButtonEventHandler(newStack_MouseLeftButtonDown);
                newStack.MouseMove += new MouseEventHandler(newStack_MouseMove);
                newStack.MouseLeave += new MouseEventHandler(newStack_MouseLeave);

                Label newElement = new Label();
                newElement.Foreground = Brushes.White;
                newElement.Width = 150;
                newElement.FlowDirection = FlowDirection.RightToLeft;
                newElement.Content = item;
                newElement.FontSize = 12;

                newStack.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF595959"));
                newStack.Margin = new Thickness(0, 1, 0, 0);

                Rectangle newRect = new Rectangle();
                newRect.Width = 65;
                newRect.Height = 15;
                newRect.Margin = new Thickness(5, 0, 0, 0);
                newRect.Stroke = Brushes.Black;
                newRect.StrokeThickness = 1;
                if (selectUI.Length == 1)
                {
                    // Reflection reads the named Brush property's current value from the single
                    // selected element.
                    newRect.Fill = (Brush)selectUI[0].GetType().GetProperty(item).GetValue(selectUI[0], null);
                }

                newStack.Children.Add(newElement);
                newStack.Children.Add(newRect);

                newStack.HorizontalAlignment = HorizontalAlignment.Left;
                newStack.Width = 278;
                newStack.Tag = item;

                BrushModes.Children.Add(newStack);

                if (modeSel == null && item == defProperty)
                {//如果没有选择则选择默认第一个【因在分析时，看选中颜色控件，若无预选择则选择第一个StackPanle控件】
                    SelectStack(newStack, false);
                    newStack.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFBABABA"));//按下背景色更改
                }

            }
            backRect.Height = this.Height;
            if (modeSel == null && BrushModes.Children.Count > 0)
            {//如果没有选择则选择默认第一个
                SelectStack(BrushModes.Children[0], false);
                ((StackPanel)BrushModes.Children[0]).Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFBABABA"));//按下背景色更改
            }
        }

        /// <summary>
        /// Restores the normal background for any row other than the current one, so only the
        /// current row stays highlighted.
        /// </summary>
        void newStack_MouseLeave(object sender, MouseEventArgs e)
        {
            if (modeSel == null)
            {
                ((StackPanel)sender).Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF595959"));
            }
            else
            {
                if (modeSel != (StackPanel)sender)
                    ((StackPanel)sender).Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF595959"));
            }
        }

        void newStack_MouseMove(object sender, MouseEventArgs e)
        {
            if (modeSel == null)
            {
                ((StackPanel)sender).Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFBABABA"));
            }
            else
            {
                if (modeSel != (StackPanel)sender)
                    ((StackPanel)sender).Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFBABABA"));
            }
        }

        /// <summary>
        /// Detaching first keeps at most one subscription when a user click re-adds the handler.
        /// The row's brush type picks the tab; a brush of any other type leaves the tab unchanged.
        /// A solid color is pushed into colorSel only for user clicks.
        /// </summary>
        private void SelectStack(object sender, bool isSendEvents)
        {
            //选择颜色不要外部影响到该控件（根据TAB控件的事件而发生的两类事件集合）
            tabSel.SelectionChanged -= new SelectionChangedEventHandler(tabSel_SelectionChanged);
            //自己根据条件触发
            if (modeSel != null && modeSel != (StackPanel)sender)
            {
                modeSel.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF595959"));
            }
            modeSel = (StackPanel)sender;
            Rectangle modeRect = (Rectangle)modeSel.Children[1];
            _BrushValue = modeRect.Fill;
            if (isSendEvents)
            {
                tabSel.SelectionChanged += new SelectionChangedEventHandler(tabSel_SelectionChanged);
            }

            // Tab indices are 0 solid, 1 gradient, 2 resource, 3 none and 4 image. isChanged is
            // cleared only when the index will change, so the handler skips the switch caused by
            // code and no stale false is left for the user's next tab change.
            if (modeRect.Fill == null)
            {
                isChanged = tabSel.SelectedIndex == 3;
                tabSel.SelectedIndex = 3;
            }
            else if (modeRect.Fill is GradientBrush)
            {
                isChanged = tabSel.SelectedIndex == 1;
                tabSel.SelectedIndex = 1;
                shadowSel.SetBrushValue(modeRect.Fill);
            }
            else if (modeRect.Fill is SolidColorBrush)
            {
                isChanged = tabSel.SelectedIndex == 0;
                tabSel.SelectedIndex = 0;
                if (isSendEvents)
                    colorSel.Value = ((SolidColorBrush)modeRect.Fill).Color;
            }
            else if (modeRect.Fill is ImageBrush)
            {
                isChanged = tabSel.SelectedIndex == 4;
                tabSel.SelectedIndex = 4;
            }

            //绑定标签，正文
            defProperty = modeSel.Tag.ToString();

        }

        /// <summary>
        /// The row being edited, or null if none; its Children[1] swatch is repainted on every
        /// brush change.
        /// </summary>
        StackPanel modeSel;//选中的
        void newStack_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            SelectStack(sender, true);
        }

        /// <summary>
        /// 获取样式（当不想触发事件时设置false）
        /// </summary>
        bool isChanged = true;

        /// <summary>
        /// 提取选择控件的属性 
        /// </summary>
        private void analyse()
        {
            // A null or empty selection leaves the list empty, so createPorperty just clears the
            // rows.
            List<string> propertysList = new List<string>();
            if (selectUI != null && selectUI.Length > 0)
            {
                Type selType = null;
                if (selectUI.Length > 1)
                {//多个选择，将公共属性提取出来显示
                    // With several elements, only the Brush properties ContentControl exposes,
                    // such as Background and Foreground, are offered, and the image tab at index 4
                    // is hidden.
                    selType = typeof(ContentControl);//以Form作为公共元素
                    ((TabItem)tabSel.Items[4]).Visibility = Visibility.Collapsed;
                }
                else if (selectUI.Length == 1 && (selectUI[0] as A_BindLable) != null)
                {//这是特例是绑定控件，所以不提取父类值了
                    selType = selectUI[0].GetType();
                    ((TabItem)tabSel.Items[4]).Visibility = Visibility.Collapsed;
                }
                else
                {//单个属性则直接显示
                    ((TabItem)tabSel.Items[4]).Visibility = Visibility.Visible;
                    selType = selectUI[0].GetType();
                }
                PropertyInfo[] infos = selType.GetProperties();
                foreach (PropertyInfo pti in infos)
                {
                    // Exact type match: properties typed as a Brush subclass, such as
                    // SolidColorBrush, are not listed.
                    if (pti.PropertyType == typeof(Brush))
                    {//添加所有颜色符合的属性
                        propertysList.Add(pti.Name);
                    }
                }
            }
            createPorperty(propertysList.ToArray());//生成属性菜单
        }

    }
}
