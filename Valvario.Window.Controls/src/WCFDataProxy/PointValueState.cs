using System.CodeDom.Compiler;
using System.Runtime.Serialization;
namespace Valvario.Window.Controls.WCFDataProxy
{
    [DataContract(Name = "PointValueState", Namespace = "http://schemas.datacontract.org/2004/07/Valvario.WebSite.WcfProxy")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public enum PointValueState
    {
        [EnumMember]
        NoInit,
        [EnumMember]
        OK,
        [EnumMember]
        Lapse,
        [EnumMember]
        HighAlarm,
        [EnumMember]
        BosomAlarm,
        [EnumMember]
        LowAlarm,
        [EnumMember]
        Exceed
    }
}
