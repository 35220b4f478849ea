/*
 * Exception for calculation errors; without a message it reports a fixed "error while computing
 * data" text.
 */
using System;

namespace Valvario.CalcBase
{
    /// <summary>
    /// 计算异常类
    /// </summary>
    public class CalcException : Exception
    {
        public CalcException(String Message) : base(Message)
        {
        }

        public CalcException() : base("计算数据时发生错误")
        {
        }
    }
}
