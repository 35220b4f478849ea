/*
 * Records a change to one or more properties of a single named element and replays it through
 * reflection. Redo writes newValue and undo writes oldValue for every name in PropertyName.
 */
using System.Collections.Generic;
using System.Windows;
using System.Reflection;

namespace Valvario.Window.Controls
{
    public class LiensPropertyWork : IWorkManage
    {
        /// <summary>
        ///目标控件名称
        /// </summary>
        public string TargetName { get; set; }

        /// <summary>
        /// 属性名称
        /// </summary>
        public List<string> PropertyName { get; set; }

        /// <summary>
        /// 新值
        /// </summary>
        public Dictionary<string,object> newValue { get; set; }
        /// <summary>
        /// 旧值
        /// </summary>
        public Dictionary<string,object> oldValue { get; set; }
        public void About(A_DesignPalette Design)
        {
            FrameworkElement target = null;
            target = (FrameworkElement)Design.FindName(TargetName);
            // If the element is not found, none of its properties are changed.
            if (target != null)
            {
                PropertyInfo psf;
                foreach (var item in PropertyName)
                {
                    // The property is looked up by name on the element's runtime type, and both
                    // value maps need an entry for each name. The stored value must already be of
                    // a type the property accepts, because SetValue does no conversion.
                    psf = target.GetType().GetProperty(item);
                    psf.SetValue(target, newValue[item], null);
                }
            }
           
        }
        public void RollBack(A_DesignPalette Design)
        {
            FrameworkElement target = null;
            target = (FrameworkElement)Design.FindName(TargetName);
            if (target != null)
            {
                PropertyInfo psf;
                foreach (var item in PropertyName)
                {
                    psf = target.GetType().GetProperty(item);
                    psf.SetValue(target, oldValue[item], null);
                }
            }
        }
    }
}
