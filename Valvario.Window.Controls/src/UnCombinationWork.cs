/*
 * Records ungrouping, the reverse of CombinationWork. Redo dissolves the group holding the first
 * target through UnCombination, and undo regroups the elements found by name through Combination.
 */
using System.Collections.Generic;
using System.Windows;

namespace Valvario.Window.Controls
{
    /// <summary>
    /// 拆解任务
    /// </summary>
    public class UnCombinationWork : IWorkManage
    {
        /// <summary>
        /// 目标
        /// </summary>
        public List<string> TargetName { get; set; }
        public void About(A_DesignPalette Design)
        {
            // The group is taken to be the first target's parent, fetched again through its name,
            // so that parent must be a named A_Canvas the palette can find.
            string CanvasName = ((FrameworkElement)(((FrameworkElement)Design.FindName(TargetName[0])).Parent)).Name;
            Design.UnCombination((A_Canvas)Design.FindName(CanvasName));
        }
        public void RollBack(A_DesignPalette Design)
        {
            List<UIElement> targetArray = new List<UIElement>();
            foreach (var item in TargetName)
            {
                targetArray.Add((UIElement)Design.FindName(item));
            }
            Design.Combination(targetArray);
        }
    }
}
