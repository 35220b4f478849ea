using System.Windows;

namespace Valvario.Window
{
    /// <summary>
    /// 显示窗口接口类。
    /// </summary>
    public interface IValvarioWindow
    {
        /// <summary>
        /// 显示搜索窗体。
        /// </summary>
        void ShowFindWindow();

        /// <summary>
        /// 显示替换窗体。
        /// </summary>
        void ShowFindReplaceWindow();
        
        /// <summary>
        /// 获取当前设计对象。
        /// </summary>
        UIElement GetCurrentlyDesign { get; }

    }
}
