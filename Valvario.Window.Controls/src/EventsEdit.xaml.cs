/*
 * Edits the script of one named event on a control. On load it shows the script stored for that
 * event, or a function skeleton named after the control and the event. OK stores the text in the
 * control's ScriptEvents under the event name, and Cancel closes without storing. Typing a period
 * after page, this, sender or eventArgs opens a member picker below the caret, and the picked
 * entry is inserted at the caret.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Valvario.Window.Controls
{
    /// <summary>
    /// EventsEdit.xaml 的交互逻辑
    /// </summary>
    public partial class EventsEdit : System.Windows.Window
    {
        string eventName;
        IValvarioControl control;
        /// <summary>
        /// Member picker, added to the window's root on load and kept hidden until a period is
        /// typed.
        /// </summary>
        ScriptAttributes scriptAttr = new ScriptAttributes();

        public EventsEdit(string eventName, IValvarioControl control)
        {
            InitializeComponent();
            this.eventName = eventName;
            this.control = control;
            this.Title += ":" + eventName;

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            scriptAttr.Visibility = Visibility.Collapsed;

            scriptAttr.SelectChanged += new DependencyPropertyChangedEventHandler(scriptAttr_SelectChanged);
            RootElement.Children.Add(scriptAttr);

            EventCodes.Text = "";
            if (control != null)
            {
                if (control.ScriptEvents.ContainsEvent(eventName))
                {
                    string codes = control.ScriptEvents[eventName].ToString();
                    EventCodes.AppendText(codes as string);
                }
                else
                {
                    // For a control named btnOk and the event click, the header reads function
                    // btnOk_click(sender, eventArgs), followed by an empty body.
                    EventCodes.AppendText("function " + ((FrameworkElement)control).Name + '_' + eventName + "(sender, eventArgs) ");
                    EventCodes.AppendText("\r\n{");
                    EventCodes.AppendText("\r\n");
                    EventCodes.AppendText("\r\n");
                    EventCodes.AppendText("\r\n");
                    EventCodes.AppendText("\r\n");
                    EventCodes.AppendText("\r\n");
                    EventCodes.AppendText("\r\n");
                    EventCodes.AppendText("}");
                }
            }
        }

        #region 脚本编辑器事件关联
        /// <summary>
        /// 当前文本框内生成智能提示的右侧属性选择器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void scriptAttr_SelectChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Inserts the picked text at the caret and moves the caret past it; a pick ending in
            // '=' reopens the picker at the new caret, otherwise focus returns to the editor.
            int index = EventCodes.CaretIndex;
            EventCodes.Text = EventCodes.Text.Insert(index, e.NewValue.ToString());
            EventCodes.CaretIndex = index + e.NewValue.ToString().Length;

            //重新修改去掉最后.而显示选择器
            if (e.NewValue.ToString().ToCharArray().Last() == '=')
            {
                Rect rect = EventCodes.GetRectFromCharacterIndex(EventCodes.CaretIndex, true);
                scriptAttr.Show(rect.Left, rect.Top + rect.Height);
            }
            else
            {
                EventCodes.Focus();
            }
        }

        /// <summary>
        /// 取消按扭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void SelectOK_Click(object sender, RoutedEventArgs e)
        {
            control.ScriptEvents.Add(new Valvario.Window.Controls.CustomType.Item(eventName, EventCodes.Text));
            this.Close();
        }


        private void EventCodes_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.OemPeriod)
            {
                // KeyUp runs after the period is in the text, so the caret sits just past it.
                if (EventCodes.CaretIndex < 3)
                    return;
                Rect rect = EventCodes.GetRectFromCharacterIndex(EventCodes.CaretIndex, true);

                // Searches backward from the character before the period for a delimiter. In 'a
                // sender.' with the caret at 9, the search starts at 7, finds the space at 1, and
                // Substring(2, 6) yields sender.
                int objName = EventCodes.Text.LastIndexOfAny(new char[] { ' ', ';', '\n', '\r', '.', '(' }, EventCodes.CaretIndex - 2);
                string tempName = EventCodes.Text.Substring(objName + 1, EventCodes.CaretIndex - (objName + 2));
                // page and this both list page members, sender lists the control's type and
                // eventArgs the HtmlEvent type; for any other word no picker is shown, yet
                // keyboard focus still moves to it.
                if (tempName.CompareTo("page") == 0)//页面方法属性
                {
                    scriptAttr.ShowPage(rect.Left, rect.Top + rect.Height);
                }
                else if (tempName.CompareTo("this") == 0)//当前页面方法属性(本页面实例化ApacePage，主要供交互开发使用)
                {
                    scriptAttr.ShowPage(rect.Left, rect.Top + rect.Height);
                }
                else if (tempName.CompareTo("sender") == 0)
                {
                    scriptAttr.Show(control.GetType(), rect.Left, rect.Top + rect.Height);
                }
                else if (tempName.CompareTo("eventArgs") == 0)
                {
                    scriptAttr.Show(typeof(Valvario.Window.Controls.CustomType.HtmlEvent), rect.Left, rect.Top + rect.Height);
                }

                scriptAttr.Focusable = true;
                Keyboard.Focus(scriptAttr);

            }
        }

        /// <summary>
        /// Hides the picker whenever the editor regains focus.
        /// </summary>
        private void EventCodes_GotFocus(object sender, RoutedEventArgs e)
        {
            scriptAttr.Visibility = Visibility.Collapsed;
        }
        #endregion
    }
}
