/*
 * Records the grouping of named elements. Redo passes the elements found by name to Combination,
 * and undo passes the group that holds the first target to UnCombination.
 */
using System.Collections.Generic;
using System.Windows;

namespace Valvario.Window.Controls
{
    /// <summary>
    /// 组合任务
    /// </summary>
    public class CombinationWork : IWorkManage
    {
        /// <summary>
        /// 目标
        /// </summary>
        public List<string> TargetName { get; set; }
        public void About(A_DesignPalette Design)
        {
            List<UIElement> targetArray = new List<UIElement>();
            foreach (var item in TargetName)
            {
                targetArray.Add((UIElement)Design.FindName(item));
            }
           
            Design.Combination(targetArray);
        }
        public void RollBack(A_DesignPalette Design)
        {
            // The group is taken to be the first target's parent, looked up again by its name, so
            // that parent must be a named A_Canvas registered with the palette.
            string CanvasName = ((FrameworkElement)(((FrameworkElement)Design.FindName(TargetName[0])).Parent)).Name;
            Design.UnCombination((A_Canvas)Design.FindName(CanvasName));
        }
    }
}
