/*
 * Edits four string attributes of a BaseElement in a dialog. The caller must assign objectAttr
 * before the window loads, because Window_Loaded reads the element at once. Loading fills two
 * combo boxes and two text boxes from the attributes, using defaults where an attribute is empty
 * or missing. Window_Closed writes all four back, so edits are kept on any close, including the
 * one from the label click handler.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Valvario.Common.ConfigWork;
using Valvario.Common;

namespace Valvario.ClientTools
{
    using Window = System.Windows.Window;
    /// <summary>
    /// AttributeEdit.xaml 的交互逻辑
    /// </summary>
    public partial class AttributeEdit : Window
    {
        private BaseElement _objectAttr;

        public AttributeEdit()
        {
            InitializeComponent();
        }

        public object objectAttr
        {
            set
            {
                // A value that is not a BaseElement throws InvalidCastException here, and the
                // property has no getter.
                _objectAttr = (BaseElement)value;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.comStartType.ItemsSource = Enum.GetNames(typeof(StartupType));
            this.comIsBureff.ItemsSource = new string[] { "true", "false" };

            // An empty activation selects the first enum name, while a stored value is matched
            // against the names.
            if (string.IsNullOrEmpty(_objectAttr.GetAttribute("activation")))
            {
                this.comStartType.SelectedIndex = 0;
            }
            else
            {
                this.comStartType.SelectedValue = _objectAttr.GetAttribute("activation");
            }

            if (string.IsNullOrEmpty(_objectAttr.GetAttribute("isBueffer")))
            {
                this.comIsBureff.SelectedIndex = 0;
            }
            else
            {
                this.comIsBureff.SelectedValue = _objectAttr.GetAttribute("isBueffer");
            }

            if (string.IsNullOrEmpty(_objectAttr.GetAttribute("dataDir")))
            {
                this.textDataDir.Text = "\\";
            }
            else
            {
                this.textDataDir.Text = _objectAttr.GetAttribute("dataDir");
            }

            if (string.IsNullOrEmpty(_objectAttr.GetAttribute("maxPointCount")))
            {
                this.textMaxPointCount.Text = "50000";
            }
            else
            {
                this.textMaxPointCount.Text = _objectAttr.GetAttribute("maxPointCount");
            }
        }

        private void label10_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // With nothing selected, the stored attribute keeps its old value.
            if (this.comStartType.SelectedItem != null)
                _objectAttr.SetAttribute("activation", this.comStartType.SelectedItem.ToString());
            if (this.comIsBureff.SelectedItem != null)
                _objectAttr.SetAttribute("isBueffer", this.comIsBureff.SelectedItem.ToString());
            // Text is saved as typed without checks, so the defaults shown at load (a backslash,
            // 50000) become stored values on close.
            _objectAttr.SetAttribute("dataDir", this.textDataDir.Text);
            _objectAttr.SetAttribute("maxPointCount", this.textMaxPointCount.Text);
        }
    }
}
