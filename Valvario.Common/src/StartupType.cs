
namespace Valvario.Common {
    /// <summary>
    /// 启动方式
    /// </summary>
    public enum StartupType {
        /// <summary>
        /// 自动启动
        /// </summary>
        auto,
        /// <summary>
        /// 手工启动
        /// </summary>
        handiwork,
        /// <summary>
        /// 禁止启动
        /// </summary>
        forbid
    }
}
