/*
 * Sets one named property, through reflection, on several elements of a design surface as a single
 * undoable change, with its own new and old value for each element. About and RollBack both look
 * every target up again by name, skip names that find nothing, and read the dictionary entry under
 * that same name.
 */
using System.Windows;
using System.Reflection;
using System.Collections.Generic;

namespace Valvario.Window.Controls
{
    public class PropertyWorkMultiState : IWorkManage
    {
        #region 속성 정의 //

        public List<string> TargetName { get; set; }
        public string PropertyName { get; set; }
        /// <summary>
        /// Keyed by target name. About throws KeyNotFoundException for any name that resolves but
        /// has no entry here.
        /// </summary>
        public Dictionary<string, object> newValue { get; set; }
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
                    pi = Element.GetType().GetProperty(PropertyName);
                    // For example, targets "a" and "b" with newValue {a: 10, b: 20} end with a at
                    // 10 and b at 20, not one shared value.
                    pi.SetValue(Element, newValue[_TargetName], null);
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
                    // oldValue needs a key for every name that resolves, the same as newValue does
                    // in About.
                    pi.SetValue(Element, oldValue[_TargetName], null);
                }
            }
        }

        #endregion
    }
}
