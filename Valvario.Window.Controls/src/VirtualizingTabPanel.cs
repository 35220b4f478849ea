using System.Windows.Controls;

namespace Valvario.Window.Controls
{
    /// <summary>
    /// 选项卡的虚拟化面板（Helper.FindVirtualizingTabPanel 在可视树中查找它）。
    /// </summary>
    public class VirtualizingTabPanel : VirtualizingStackPanel
    {
    }
}
