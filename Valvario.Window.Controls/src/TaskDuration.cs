/*
 * Internal enum declared from Unknown (0, the default) through VeryShort to VeryLong (5).
 */
namespace Valvario.Window.Controls
{
    /// <summary>
    /// 任务预执行时间
    /// </summary>
    internal enum TaskDuration
    {
        Unknown,

        VeryShort,

        Short,

        Medium,

        Long,

        VeryLong
    }
}
