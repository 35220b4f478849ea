/*
 * Records the creation of elements so it can be replayed or undone. Redo rebuilds each element
 * from its saved XAML into the parent panel named in TargetName, and undo deletes each element it
 * finds by name. Both walk the same key-to-parent map, so WorkXaml needs an entry for every key of
 * TargetName.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Controls;

namespace Valvario.Window.Controls
{
    /// <summary>
    /// 记录创建操作
    /// </summary>
    public class CreateWork:IWorkManage
    {
        /// <summary>
        /// 目标.key 目标名称  value为父容器的名称
        /// </summary>
        public Dictionary<string,string> TargetName { get; set; }
        /// <summary>
        /// 操作目标的Xaml,从Key此xaml进行反向操作
        /// </summary>
        public Dictionary<string,string> WorkXaml { get; set; }
        /// <summary>
        /// 重复操作
        /// </summary>
        /// <param name="Design"></param>
        public void About(A_DesignPalette Design)
        {
            Panel panel = null; //容器
            FrameworkElement workTarget=null;//操作目标
            foreach (var item in TargetName)
            {
                panel = (Panel)Design.FindName(item.Value);
                // If the parent is missing, that element is skipped with no error, and the other
                // entries are still recreated.
                if (panel!=null)
                {
                    workTarget=(FrameworkElement)XamlReader.Parse(WorkXaml[item.Key]);
                    Design.AddUI(workTarget, panel);
                }
            }
        }
        /// <summary>
        /// 撤消操作
        /// </summary>
        /// <param name="Design"></param>
        public void RollBack(A_DesignPalette Design)
        {
            Panel panel=null; //容器
            FrameworkElement workTarget=null;//操作目标
            foreach (var item in TargetName)
            {
                panel = (Panel)Design.FindName(item.Value);
                workTarget = (FrameworkElement)Design.FindName(item.Key);
                // An element no longer registered under its name is skipped, and the remaining
                // ones are still deleted.
                if (workTarget!=null)
                {
                    Design.DeleUI(workTarget);
                }
            }
        }
    }
}
