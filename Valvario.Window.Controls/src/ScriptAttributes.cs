/*
 * A ListBox pop-up that suggests script members by reflection: Show lists a type's properties as
 * "Name=" entries and its declared public instance methods, ShowPage lists Page's methods, and
 * ShowValue lists candidate values for one property type. The item list is rebuilt only when the
 * requested type differs from preType. A double-click or a released Space key calls Hide, which
 * raises SelectChanged with the chosen value. If that value ends in '=', Hide keeps the pop-up
 * open and switches to the value list for the property's type.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Reflection;
using  Valvario.Window.Controls.CustomType;
using System.Windows.Media;
using System.Windows.Input;

namespace Valvario.Window.Controls
{
    public class ScriptAttributes : ListBox
    {
        public event DependencyPropertyChangedEventHandler SelectChanged;
        /// <summary>
        /// Not read anywhere in this class.
        /// </summary>
        ScrollViewer scroll = new ScrollViewer();

        public ScriptAttributes()
        {
            // Selection hands out the Value text (the string to insert) while the list shows Text,
            // so SelectChanged carries Value.
            this.SelectedValuePath = "Value";
            this.DisplayMemberPath = "Text";
            this.Width = 300;
            this.VerticalAlignment = VerticalAlignment.Top;
            this.HorizontalAlignment = HorizontalAlignment.Left;
            // Both handlers go through Hide, which commits the current selection; Space is watched
            // on key-up in the preview phase.
            this.MouseDoubleClick +=new MouseButtonEventHandler(ScriptAttributes_MouseDoubleClick);
            this.PreviewKeyUp += new KeyEventHandler(ScriptAttributes_KeyDown);
        }
        void ScriptAttributes_SelectChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            Hide();
        }
        /// <summary>
        /// Type whose members are currently in Items; null means the list holds something else
        /// (such as values) and must be rebuilt.
        /// </summary>
        private Type preType;

        public void ShowPage(double left, double top)
        {
            this.Margin = new Thickness(left, top, 0, 0);
            // When Page's member list is already loaded, the pop-up only moves and becomes visible
            // again.
            if (preType != null)
                if (preType == typeof(Page))
                {
                    this.Visibility = Visibility.Visible;
                    return;
                }
            preType = typeof(Page);
            this.Items.Clear();
            var Methods = typeof(Page).GetMethods(BindingFlags.Public | BindingFlags.Instance).OrderBy(MethodInfo => MethodInfo.Name);
            foreach (var item in Methods)
            {
                // Method entries show Text "Name()" but insert the full signature, e.g. Foo(int a,
                // string b) gives Value "Foo(Int32 a,String b)".
                if (item.IsPublic)
                {
                    Item li = new Item();
                    li.Text = item.Name + "()";
                    li.Value = item.Name + "(" + GetParmestr(item) + ")";
                    this.Items.Add(li);
                }
            }
            this.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Moves the pop-up only; items and visibility stay as they are.
        /// </summary>
        public void Show(double left, double top)
        {
            this.Margin = new Thickness(left, top, 0, 0);
        }

        public void ShowValue(Type type)
        {
            this.Items.Clear();
            // Clearing preType forces the next Show or ShowPage call to rebuild the member list.
            preType = null;
            if (type == typeof(bool))
            {
                TypeItem t = new TypeItem();
                t.Text = "false";
                t.Value = "false";
                TypeItem t2 = new TypeItem();
                t2.Text = "true";
                t2.Value = "true";
                // true is added before false, so SelectedIndex 0 preselects true.
                this.Items.Add(t2);
                this.Items.Add(t);
            }
            else if (type == typeof(System.Windows.Media.Brush))
            {
                TypeItem t = new TypeItem();
                t.Text = type.Name;
                t.Value = "Page.ColorConvert(\"#FF000000\")";
                this.Items.Add(t);
            }
            else if (type.IsEnum)
            {
                Array ary = Enum.GetValues(type);
                foreach (var item in ary)
                {
                    TypeItem t = new TypeItem();
                    t.Text = item.ToString();
                    t.Value = "Page.EnumConvert(\"" + type.FullName + "\",\"" + item.ToString() + "\")";
                    this.Items.Add(t);
                }
            }
            else if (type == typeof(string))
            {
                TypeItem l = new TypeItem();
                l.Text = "Value";
                l.Value = "\"\"";
                this.Items.Add(l);
            }
            else
            {
                TypeItem l = new TypeItem();
                l.Text = type.Name;
                l.Value = type.Name;
                this.Items.Add(l);
            }
            // Preselecting the first entry lets Space or a double-click commit a value without any
            // further clicks.
            if (this.Items.Count > 0)
                this.SelectedIndex = 0;
        }

        public void Show(Type control, double left, double top)
        {
            this.Margin = new Thickness(left, top, 0, 0);
            if (preType != null)
                if (preType == control)
                {
                    this.Visibility = Visibility.Visible;
                    return;
                }
            preType = control;
            this.Items.Clear();
            var Propertys = control.GetProperties();
            foreach (var item in Propertys.OrderBy(PropertyInfo => PropertyInfo.Name))
            {
                // Writable or readable properties become "Name=" entries that carry their
                // PropertyType, which Hide uses to offer values.
                if (item.CanRead || item.CanWrite)
                {
                    // Names found in A_Attributes.CommonFiltrateProperty are left out of the list.
                    if (A_Attributes.CommonFiltrateProperty.Contains(item.Name))
                        continue;
                    TypeItem li = new TypeItem();
                    li.Text = item.Name;
                    li.Value = item.Name + "=";
                    li.Type = item.PropertyType;
                    this.Items.Add(li);
                }
            }
            // DeclaredOnly limits the list to methods declared on the type itself, not inherited
            // ones.
            var Methods = control.GetMethods(BindingFlags.DeclaredOnly|BindingFlags.Public |BindingFlags.Instance).OrderBy(MethodInfo => MethodInfo.Name);
            foreach (var item in Methods)
            {
                if (item.IsPublic && item.ReflectedType.IsClass)
                {
                    Item li = new Item();
                    li.Text = item.Name + "()";
                    li.Value = item.Name + "(" + GetParmestr(item) + ")";
                    this.Items.Add(li);
                }
            }
            if (this.Items.Count > 0)
                this.SelectedIndex = 0;
            this.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Builds "Type name" pairs joined by commas with no spaces, using the short type name; a
        /// method with no parameters gives "".
        /// </summary>
        private string GetParmestr(MethodInfo value)
        {
            string result=string.Empty;
            foreach (var item in value.GetParameters())
            {
                if (result.Length > 0) result += ",";
                result += item.ParameterType.Name + " " + item.Name;
            }
            return result;
        }
        private void ScriptAttributes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                Hide(); 
            }
        }
        void ScriptAttributes_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Hide();
        }

        public void Hide()
        {
            // With no subscriber or no selection, nothing is sent and the pop-up simply hides.
            if (SelectChanged != null && this.SelectedValue != null)
            {
                SelectChanged(this, new DependencyPropertyChangedEventArgs(ListBox.SelectedItemsProperty, this.SelectedValue, this.SelectedValue));
                // A trailing '=' marks a property entry; the list then becomes the value picker
                // for that property's type and stays visible.
                if (this.SelectedValue.ToString().ToCharArray().Last() == '=')
                {
                    ShowValue(((TypeItem)this.SelectedItem).Type);
                    return;
                }
            }
            this.Visibility = Visibility.Hidden;
        }
    }
}
