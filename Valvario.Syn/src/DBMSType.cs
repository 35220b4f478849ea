/*
 * Enumerates three database system kinds, valued from zero: MsSql 0, Oracle 1, OleDB 2.
 */
namespace Valvario.Syn
{
    /// <summary>
    /// 数据库管理系统类型
    /// </summary>
    public enum DBMSType
    {
        MsSql,

        Oracle,

        OleDB,
    }
}
