namespace Valvario.Window.Controls
{
    /// <summary>
    /// 界面控件如果需要回退或者关于功能,必须要根据此接口做实现
    /// </summary>
    public interface IWorkManage
    {
        /// <summary>
        /// 重写自V3.0.0.2
        /// </summary>
        void About(A_DesignPalette Design);

        /// <summary>
        /// 重写自V3.0.0.2
        /// </summary>
        void RollBack(A_DesignPalette Design);
    }
}
