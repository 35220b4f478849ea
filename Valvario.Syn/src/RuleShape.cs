/*
 * Seven rule forms: point name or description matched by containment or regex, or operation type
 * and code.
 */
namespace Valvario.Syn
{
    public enum RuleShape
    {
        ComprisePointName,

        ComprisePointDescribe,

        RegexPointName,

        RegexPointDescribe,

        SuitedOperationType,

        SuitedOperationCode,

        SuitedOperationCodeAndType,
    }
}
