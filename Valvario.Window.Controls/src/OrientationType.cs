/*
 * Two-value enum; Horizontal is 0, so an unset value means Horizontal.
 */
namespace Valvario.Window.Controls
{
    /// <summary>
    /// 方向
    /// </summary>
    public enum OrientationType
    {
        Horizontal,

        Vertical
    }
}
