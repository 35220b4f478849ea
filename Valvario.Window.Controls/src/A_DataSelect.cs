/*
 * Templated WPF control that shows and opens editors for the data points of one selected element.
 * OnApplyTemplate looks up three named template parts, wires their handlers and calls analyse. The
 * SelectUI setter also calls analyse, but only once the template parts exist. analyse enables the
 * control only when exactly one IValvarioControl is selected, and fills both text boxes from it.
 * Clicks and focus open modal dialogs: the first box and the button open the shared
 * DataPointSelect window, and the second box opens a new DataPointBind window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Valvario.Window;
using System.Windows.Input;

namespace Valvario.Window.Controls
{
    [TemplatePart(Name = "apacedata", Type = typeof(TextBox))]
    [TemplatePart(Name = "dataBinding", Type = typeof(TextBox))]
    [TemplatePart(Name = "selButton", Type = typeof(Button))]
    public class A_DataSelect : ContentControl
    {
        private TextBox apacedata;
        private TextBox dataBinding;
        private Button selButton;
        /// <summary>
        /// Created once and reused for every selection dialog; its settings are reapplied before
        /// each ShowDialog.
        /// </summary>
        DataPointSelect pointSelect = new DataPointSelect();
        DataPointBind pointBind = null;
        private UIElement[] selectUI;
        public A_DataSelect()
        {

        }
        static A_DataSelect()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(A_DataSelect), new FrameworkPropertyMetadata(typeof(A_DataSelect)));
        }
        /// <summary>
        /// 模板加载
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The template must supply all three parts with these exact names and types: a missing
            // part gives null and the handler wiring below throws, and a wrong type makes the cast
            // throw.
            apacedata = (TextBox)this.GetTemplateChild("apacedata");
            dataBinding = (TextBox)this.GetTemplateChild("dataBinding");
            selButton = (Button)this.GetTemplateChild("selButton");
            apacedata.GotFocus += new RoutedEventHandler(apacedata_GotKeyboardFocus);
            apacedata.MouseDoubleClick += apacedata_MouseDoubleClick;
            dataBinding.GotFocus += new RoutedEventHandler(apacedata_GotFocus);
            selButton.Click += new RoutedEventHandler(selButton_Click);
            // Needed here because a SelectUI value set before the template loaded was stored
            // without being analysed.
            analyse();
        }

        private void selButton_Click(object sender, RoutedEventArgs e)
        {
            // Passing the Button as sender makes the check in apacedata_GotKeyboardFocus open the
            // dialog even when data points already exist.
            apacedata_GotKeyboardFocus(sender, new RoutedEventArgs());
        }

        void apacedata_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            apacedata_GotKeyboardFocus(sender, new RoutedEventArgs());
        }
        void apacedata_GotFocus(object sender, RoutedEventArgs e)
        {
            // Reached only through focus; analyse keeps this control disabled unless exactly one
            // IValvarioControl is selected.
            pointBind = new DataPointBind((IValvarioControl)selectUI[0]);
            pointBind.WindowStyle = System.Windows.WindowStyle.ToolWindow;
            pointBind.ShowInTaskbar = false;
            pointBind.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            pointBind.ShowDialog();
            // Runs only after the modal dialog has closed.
            Keyboard.Focus(pointBind);
        }
        void apacedata_GotKeyboardFocus(object sender, RoutedEventArgs e)
        {

            if (selectUI != null && selectUI.Length == 1)
            {
                if (selectUI[0] is IValvarioControl)
                {
                    IValvarioControl controlElem = (IValvarioControl)selectUI[0];
                    // A TextBox sender opens the dialog only when the element has no data points;
                    // a Button sender always opens it. For example, with two data points, focusing
                    // the box does nothing, but clicking the button opens the dialog.
                    if ((controlElem.DataPoints.Count == 0 && sender is TextBox) || sender is Button)
                    {
                        pointSelect.WindowStyle = System.Windows.WindowStyle.ToolWindow;
                        pointSelect.ShowInTaskbar = true;
                        pointSelect.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                        // Copied on every opening, so the dialog uses the current
                        // DataProxyAddress.
                        pointSelect.ProxyAddress = DataProxyAddress;
                        pointSelect.TargetControl = (IValvarioControl)selectUI[0];
                        pointSelect.ShowDialog();
                        Keyboard.Focus(pointSelect);
                    }
                }
            }
        }

        /// <summary>
        /// 所选控件
        /// </summary>
        public UIElement[] SelectUI
        {
            // Set-only; analyse is skipped until OnApplyTemplate has assigned the parts.
            set { selectUI = value; if (apacedata != null) analyse(); }
        }
        /// <summary>
        /// Backing store for DataProxyAddress; it is only read when the selection dialog opens.
        /// </summary>
        string sort;
        /// <summary>
        /// 数据库连接IP地址
        /// </summary>
        public string DataProxyAddress 
        {
            get { return sort; }
            set { sort = value; } 
        }

        /// <summary>
        /// 解析控件
        /// </summary>
        private void analyse()
        {
            if (selectUI != null && selectUI.Length == 1)
            {
                // Enabled here, then disabled again below if the single element is not an
                // IValvarioControl.
                this.IsEnabled = true;
                if (selectUI[0] is IValvarioControl)
                {
                    IValvarioControl controlElem = (IValvarioControl)selectUI[0];
                    // With any data points, this shows the first one's ToString; otherwise it
                    // shows the count text, which in this branch is always zero.
                    apacedata.Text = controlElem.DataPoints.Count > 0 ? controlElem.DataPoints[0].ToString() :
                         " 已选择" + controlElem.DataPoints.Count + "个数据点";
                    dataBinding.Text = "已绑定"+controlElem.PropertyBindData.Count+"个数据点";
                }
                else
                {
                    this.IsEnabled = false;
                }
            }
            else
            {
                // Reached for a null or empty selection and for a selection of two or more
                // elements.
                this.IsEnabled = false;
            }
        }
    }
}
