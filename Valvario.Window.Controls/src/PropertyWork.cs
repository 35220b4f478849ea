/*
 * Sets one named property, through reflection, on several elements of a design surface as a single
 * undoable change. About writes one shared new value to all of them, and RollBack gives each
 * element back its own saved value. Each call looks the elements up again by name and skips any
 * name that finds nothing.
 */
using System.Windows;
using System.Reflection;
using System.Collections.Generic;

namespace Valvario.Window.Controls
{
    public class PropertyWork : IWorkManage
    {
        #region 속성 정의 //

        public List<string> TargetName { get; set; }
        public string PropertyName { get; set; }
        /// <summary>
        /// One value shared by every target: About writes this same object to each element it
        /// finds.
        /// </summary>
        public object newValue { get; set; }
        /// <summary>
        /// Keyed by target name. RollBack reads the entry for each name that still resolves, so
        /// every such name needs a key or the indexer throws KeyNotFoundException.
        /// </summary>
        public Dictionary<string, object> oldValue { get; set; }

        #endregion

        #region 작업추가 //

        public void About(A_DesignPalette Design)
        {
            FrameworkElement Element = null;
            PropertyInfo pi;

            foreach (string _TargetName in TargetName)
            {
                Element = (FrameworkElement)Design.FindName(_TargetName);

                if (Element != null)
                {
                    // The property is found on each element's runtime type, so targets of
                    // different types can each expose a property with this name.
                    pi = Element.GetType().GetProperty(PropertyName);
                    pi.SetValue(Element, newValue, null);
                }
            }
        }

        #endregion

        #region 작업취소 //

        public void RollBack(A_DesignPalette Design)
        {
            FrameworkElement Element = null;
            PropertyInfo pi;

            foreach (string _TargetName in TargetName)
            {
                Element = (FrameworkElement)Design.FindName(_TargetName);

                if (Element != null)
                {
                    pi = Element.GetType().GetProperty(PropertyName);
                    pi.SetValue(Element, oldValue[_TargetName], null);
                }
            }
        }

        #endregion
    }
}
