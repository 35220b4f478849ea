using System.CodeDom.Compiler;
using System.IO;
using System.ServiceModel;

namespace Valvario.MCB.PCollService
{
    /// <summary>
    /// 测点配置服务契约
    /// </summary>
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace = "http://www.valvario.com.cn/Service", ConfigurationName = "PCollService.IPointCollocateContract")]
    public interface IPointCollocateContract
    {
        [OperationContract(IsOneWay = true, Action = "http://www.valvario.com.cn/Service/IPointCollocateContract/AddPointInfoStream")]
        void AddPointInfoStream(Stream Stream);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IPointCollocateContract/DeletePointInfo", ReplyAction = "http://www.valvario.com.cn/Service/IPointCollocateContract/DeletePointInfoResponse")]
        bool DeletePointInfo(string PointName);

        [OperationContract(IsOneWay = true, Action = "http://www.valvario.com.cn/Service/IPointCollocateContract/DeletePointInfos")]
        void DeletePointInfos(string[] PointName);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IPointCollocateContract/GetAllPointStream", ReplyAction = "http://www.valvario.com.cn/Service/IPointCollocateContract/GetAllPointStreamResponse")]
        Stream GetAllPointStream(string ServiceName, string DirName);
    }
}
