namespace Valvario.Window.Controls
{
    /// <summary>
    /// 告警历史统计时间段样式枚举
    /// </summary>
    public enum TimeFormat
    {
        /// <summary>
        /// 自动
        /// </summary>
        Auto,
        /// <summary>
        /// 年月日时分秒，2009年3月15日 11:54:48
        /// </summary>
        LongTime,
        /// <summary>
        /// 年月日时分，2009年3月15日 11:54
        /// </summary>
        ShortTime,
        /// <summary>
        /// 年月日, 2009年3月15日
        /// </summary>
        LongDate,
        /// <summary>
        /// 年月，2009年3月
        /// </summary>
        ShortDate,
        /// <summary>
        /// 年，2009年
        /// </summary>
        Year,
        /// <summary>
        /// 月，3月
        /// </summary>
        Month,
        /// <summary>
        /// 时间段，23:52:36 ~ 23:52:38
        /// </summary>
        Hour,
        /// <summary>
        /// 时间段，23:52:36 ~ 23:52:58
        /// </summary>
        Minute
    }
}
