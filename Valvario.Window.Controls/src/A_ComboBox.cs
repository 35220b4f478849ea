/*
 * Wraps an inner WPF ComboBox taken from the template part "WorkTarget" and keeps it in step with
 * an item collection and a selected index. The collection raises add, remove and clear events that
 * the control replays onto the inner box's Items, but only once the template has been applied.
 * Before that, items live only in the collection, and OnApplyTemplate copies them across by
 * reassigning StringItems. Selection flows both ways: setting SelectedIndex pushes into the inner
 * box, and the inner SelectionChanged writes back. The rest serves a designer: a preview control,
 * the Selector event list and a rectangle containment test.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using WC = System.Windows.Controls;

namespace Valvario.Window.Controls
{
    [Serializable]
    [DesignAttribute("单选框", "Valvario.Window.Controls.A_ComboBox,Valvario.Window.Controls", "基本", 0, 0)]
    public partial class A_ComboBox : BaseControl
    {
        #region 变量
        /// <summary>
        /// Stays null until OnApplyTemplate, so every handler that touches it checks for null
        /// first.
        /// </summary>
        private System.Windows.Controls.ComboBox ComboBoxElement = null;
        /// <summary>
        /// Subscribed in the constructor; the StringItems setter moves these subscriptions whenever
        /// the collection is replaced.
        /// </summary>
        private CustomType.ComboBoxItemCollection _StringItems = new CustomType.ComboBoxItemCollection();

        #region 装饰方法的值

        public static readonly DependencyProperty RenderTransformProperty;

        public static readonly DependencyProperty SelectedIndexProperty;
        

        #endregion 装饰方法的值

        #endregion

        public A_ComboBox()
        {
            _StringItems.OnAdd += new EventHandler(_StringItems_OnAdd);
            _StringItems.OnRemove += new EventHandler(_StringItems_OnRemove);
            _StringItems.OnClear += new EventHandler(_StringItems_OnClear);
        }
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            ComboBoxElement = (System.Windows.Controls.ComboBox)base.GetTemplateChild("WorkTarget");
            ComboBoxElement.SelectionChanged += new SelectionChangedEventHandler(ComboBoxElement_SelectionChanged);
            // Items are CustomType.Item objects; the inner box shows each item's Text and uses its
            // Value as the selected value.
            ComboBoxElement.DisplayMemberPath = "Text";
            ComboBoxElement.SelectedValuePath = "Value";
            // The index is read before the reload because the reload clears the inner Items, and
            // any resulting SelectionChanged would be written back into SelectedIndex.
            int index = SelectedIndex;
            if (StringItems != null && StringItems.Count > 0)
                StringItems = StringItems;
            ComboBoxElement.SelectedIndex = index;
        }
        public Object SelectedValue { get { CustomType.Item item = SelectedItem; return item == null ? null : item.Value; } }
        /// <summary>
        /// Returns null before the template exists or when nothing is selected.
        /// </summary>
        public CustomType.Item SelectedItem { get { if (ComboBoxElement == null || ComboBoxElement.SelectedIndex < 0) return null; return (CustomType.Item)ComboBoxElement.Items[ComboBoxElement.SelectedIndex]; } }
        void _StringItems_OnClear(object sender, EventArgs e)
        {
            if (ComboBoxElement != null) ComboBoxElement.Items.Clear();
        }

        void _StringItems_OnRemove(object sender, EventArgs e)
        {
            if (ComboBoxElement != null)
            {
                // The sender is the removed item itself, located in the inner Items by reference
                // or equality.
                int index = ComboBoxElement.Items.IndexOf(sender);
                ComboBoxElement.Items.RemoveAt(index);
            }
        }

        void _StringItems_OnAdd(object sender, EventArgs e)
        {
            if (this.ComboBoxElement != null)
            {
                // The sender is the added item, appended at the end, so the inner order follows
                // the order of additions.
                ComboBoxElement.Items.Add(sender);
            }
        }

        public override Thickness GetThickness
        {
            get
            {
                // The result packs position and size rather than margins: Right holds Width and
                // Bottom holds Height.
                return new Thickness(Margin.Left, Margin.Top, Width, Height);
            }
        }

        private void ComboBoxElement_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The setter pushes the same value back into the inner box, so no further change
            // follows.
            this.SelectedIndex = ComboBoxElement.SelectedIndex;
        }
        #region 继承属性
        static A_ComboBox()
        {
            #region 	对默认为NULL的属性进行赋值
            RenderTransformProperty = DependencyProperty.Register("RenderTransform", typeof(Transform), typeof(A_ComboBox), new PropertyMetadata(null));
            // The default of -1 means no selection, as with ComboBox.
            SelectedIndexProperty = DependencyProperty.Register("SelectedIndex",typeof(int),typeof(A_ComboBox),new PropertyMetadata(-1));
            #endregion 对默认为NULL的属性进行赋值
            // Makes WPF look up this type's own default style, which provides the WorkTarget
            // template.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(A_ComboBox), new FrameworkPropertyMetadata(typeof(A_ComboBox)));
        }

        #region CLR属性
        /// <summary>
        /// 控件矩阵变化
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public override System.Windows.Media.Transform RenderTransform
        {
            get { return (System.Windows.Media.Transform)GetValue(RenderTransformProperty); }
            set { SetValue(RenderTransformProperty, value); }
        }

        /// <summary>
        /// 控件矩阵变化原点
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override System.Windows.Point RenderTransformOrigin
        {
            get { return (System.Windows.Point)GetValue(UIElement.RenderTransformOriginProperty); }
            set { SetValue(UIElement.RenderTransformOriginProperty, value); }
        }

        /// <summary>
        /// 项目集
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CustomType.ComboBoxItemCollection StringItems
        {
            get { return _StringItems; }
            set
            {
                // The inner box is cleared even when value is null, leaving it empty.
                if (ComboBoxElement != null) ComboBoxElement.Items.Clear();
                if (value != null && value.Count > 0 && ComboBoxElement != null)
                {
                    foreach (CustomType.Item d in value)
                    {
                        ComboBoxElement.Items.Add(d);
                    }
                }
                // The handlers move from the old collection to the new one, so only the current
                // collection drives the inner box.
                if (_StringItems != null)
                {
                    _StringItems.OnAdd -= _StringItems_OnAdd;
                    _StringItems.OnRemove -= _StringItems_OnRemove;
                    _StringItems.OnClear -= _StringItems_OnClear;
                }
                if (value != null)
                {
                    value.OnAdd += new EventHandler(_StringItems_OnAdd);
                    value.OnRemove += new EventHandler(_StringItems_OnRemove);
                    value.OnClear += new EventHandler(_StringItems_OnClear);
                }
                _StringItems = value;
            }
        }
        /// <summary>
        /// 选中项的索引
        /// </summary>
        public int SelectedIndex
        {
            get { return (int)GetValue(SelectedIndexProperty); }
            set {
                // Before the template exists, only the dependency property is stored;
                // OnApplyTemplate applies it later.
                if (ComboBoxElement != null)
                {
                    ComboBoxElement.SelectedIndex = value;
                }
                SetValue(SelectedIndexProperty, value); }
        }

        #endregion CLR属性

        #region 图形显示属性以及事件
        /// <summary>
        /// 设计视图
        /// </summary>
        public static WC.ComboBox IcoShow
        {
            get
            {
                // Returns a new 50 by 20 preview instance on every read.
                return new WC.ComboBox() { Width = 50, Height = 20 };
            }
        }
        /// <summary>
        /// 事件List
        /// </summary>
        public override System.Reflection.EventInfo[] GetEvents
        {
            get
            {
                // DeclaredOnly limits the list to public instance events declared on Selector
                // itself, such as SelectionChanged, leaving out those inherited from ItemsControl
                // and its bases.
                return typeof(System.Windows.Controls.Primitives.Selector).GetEvents(System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
            }
        }
        #endregion 图形显示属性以及事件

        #region 绘制
        /// <summary>
        /// Returns true only when the rectangle from Margin.Left and Margin.Top, sized by Width and
        /// Height, lies wholly inside the bounds. For example, a margin of (10,10) with a size of
        /// 50 by 20 in the bounds 0..100 and 0..40 gives 60&lt;=100 and 30&lt;=40, so the result is
        /// true. A NaN Width or Height fails every comparison, so the result is false.
        /// </summary>
        public override bool CheckIsAppointArea(double left, double right, double top, double bottom)
        {
            Thickness thic = Margin;
            if (thic.Left >= left && thic.Top >= top)
            {
                double height = Height;
                double width = Width;
                if (height + thic.Top <= bottom && width + thic.Left <= right)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion 绘制
        #endregion 继承属性
    }
}
