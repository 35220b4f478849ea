/*
 * Defines a page object whose members take element names, property strings, query keys and
 * coordinates but ignore every argument and keep no state between calls, so calls can come in any
 * order and no call changes what a later one returns.
 */
using System.Windows.Markup;
using System.Windows;
using Valvario.Window.Controls;
using System.Windows.Controls;
using Valvario.Client;
using Valvario.DataContract;
using System.Windows.Media;
using Color = System.Windows.Media.Color;
using System.Xml.Serialization;
using LineCap = System.Windows.Media.PenLineCap;
using System.Windows.Media.Effects;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Valvario.Window.Controls
{
    /// <summary>
    /// Each member returns a fixed result whatever its arguments: false, null or an empty string.
    /// The void members change nothing.
    /// </summary>
    public class Page
    {
        public bool SetColorValue(string Target, string Property, string ColorValue)
        {
            // Callers that branch on this result take the not-applied path for every target,
            // property and color string, null included.
            return false;
        }

        public object getElementById(string name)
        {
            return null;
        }

        public void Rotate(string name, double angle)
        {
        }

        public string QueryString(string key)
        {
            return string.Empty;
        }

        public bool RemoveControl(string name)
        {
            return false;
        }

        public void MoveControl(string name, int left, int top)
        {
        }
    }
}
