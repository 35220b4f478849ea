namespace Valvario.Window.Controls
{
    /// <summary>
    /// 告警历史统计时刻时间段样式枚举
    /// </summary>
    public enum TimeSpace
    {
        /// <summary>
        /// 指定时间
        /// </summary>
        Space,
        /// <summary>
        /// 时间长度(例如，告警时长)
        /// </summary>
        Span
    }
}
