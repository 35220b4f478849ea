namespace Valvario.Window.Controls
{
    /// <summary>
    /// 重写自V3.0.0.2
    /// </summary>
    public enum RollBackType
    {
        /// <summary>
        /// 无按钮命令
        /// </summary>
        None,
        /// <summary>
        /// 回退类型按钮命令枚举
        /// </summary>
        RollBack,
        /// <summary>
        /// 关于类型按钮命令枚举
        /// </summary>
        About,
        /// <summary>
        /// 回退或者关于类型按钮命令枚举
        /// </summary>
        RollBackOrAbout
    }
}
