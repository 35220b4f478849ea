namespace Valvario.Window.Controls.CustomType
{
    /// <summary>
    /// 鼠标按键枚举定义。
    /// </summary>
    public enum MouseButtons
    {
        /// <summary>
        /// 无。
        /// </summary>
        None,
        
        /// <summary>
        /// 左键。
        /// </summary>
        Left,

        /// <summary>
        /// 右键。
        /// </summary>
        Right,

        /// <summary>
        /// 中键。
        /// </summary>
        Middle = 4
    }
}
