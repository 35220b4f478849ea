namespace Valvario.ClientTools
{
    /// <summary>
    /// 编辑窗口的打开方式：编辑已有项，或新建（CalcConfig/editCalc 用 add，AlarmConfig/editAlarm 用 addnew）。
    /// </summary>
    public enum edittype
    {
        edit,
        add,
        addnew
    }

    /// <summary>
    /// McbViewForm 按 FindKey 查找点的方式。
    /// </summary>
    public enum FindType
    {
        ComprisePointDescribe,
        ComprisePointName,
        RegexPointDescribe,
        RegexPointName,
        SuitedOperationCode,
        SuitedOperationType,
        SuitedOperationCodeAndType
    }
}
