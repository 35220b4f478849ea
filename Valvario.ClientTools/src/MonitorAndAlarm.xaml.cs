/*
 * Declares a content control whose static constructor makes its own type the default style key, so
 * its look comes from a theme style keyed to that type.
 */
using System.Windows;
using System.Windows.Controls;

namespace Valvario.ClientTools
{
    public class GroupWareState : ContentControl
    {
        static GroupWareState()
        {


            DefaultStyleKeyProperty.OverrideMetadata(typeof(GroupWareState), new FrameworkPropertyMetadata(typeof(GroupWareState)));

        }

        public GroupWareState()
        {
        }
    }
}
