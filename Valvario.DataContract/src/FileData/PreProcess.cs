/*
 * Declares two int-backed enums whose members take the values 0, 1, 2 in order.
 */
using System.Runtime.Serialization;

namespace Valvario.DataContract.FileData
{
    public enum ArarmCheckMethod:int
    {
        contrast,
        area,
        popple
    }
    public enum AoppleType : int
    {
        ascend,
        descend,
        poise
    }
}
