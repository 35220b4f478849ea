/*
 * NamePropertyChanged is fixed at 0; later members count upward, so TableGridChanged is 5.
 */
namespace Valvario.Window.Controls
{
    /// <summary>
    /// 界面编辑器工作状态
    /// </summary>
    public enum WorkState
    {
        NamePropertyChanged = 0,
        PropertyChanged,
        CreateUI,
        RemoveUI,
        WidthAndHeightChanged,
        TableGridChanged
    }
}
