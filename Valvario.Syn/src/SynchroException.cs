/*
 * Exception for synchronization errors, with a fixed default message when none is given.
 */
using System;

namespace Valvario.Syn
{
    public class SynchroException : Exception
    {
        public SynchroException(string Message) : base(Message) { }
        public SynchroException() : base("同步数据时发生错误") { }
    }
}
