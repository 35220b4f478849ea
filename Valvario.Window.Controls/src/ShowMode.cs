/*
 * Two-state enum; Background is 0 and is therefore the default value.
 */
namespace Valvario.Window.Controls
{
    /// <summary>
    /// 控件展示状态枚举
    /// </summary>
    public enum ShowMode
    {
        Background,
        Foreground
    }
}
