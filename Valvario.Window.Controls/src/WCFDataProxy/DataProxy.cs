using System.CodeDom.Compiler;
using System.ServiceModel;
using System.IO;
using System;
namespace Valvario.Window.Controls.WCFDataProxy
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "WCFDataProxy.DataProxy")]
    public interface DataProxy
    {
        [OperationContract(Action = "http://tempuri.org/DataProxy/GetPoint", ReplyAction = "http://tempuri.org/DataProxy/GetPointResponse")]
        DataPoint GetPoint(string PointName);

        [OperationContract(Action = "http://tempuri.org/DataProxy/GetPoints", ReplyAction = "http://tempuri.org/DataProxy/GetPointsResponse")]
        DataPoint[] GetPoints(string[] PointNames);

        [OperationContract(Action = "http://tempuri.org/DataProxy/GetServiceDirs", ReplyAction = "http://tempuri.org/DataProxy/GetServiceDirsResponse")]
        string[] GetServiceDirs();

        [OperationContract(Action = "http://tempuri.org/DataProxy/GetServiceDirPoints", ReplyAction = "http://tempuri.org/DataProxy/GetServiceDirPointsResponse")]
        DataPoint[] GetServiceDirPoints(string ServiceDirName);

        [OperationContract(Action = "http://tempuri.org/DataProxy/GetServiceDirPointsStream", ReplyAction = "http://tempuri.org/DataProxy/GetServiceDirPointsStreamResponse")]
        Stream GetServiceDirPointsStream(string ServiceDirName);

        [OperationContract(Action = "http://tempuri.org/DataProxy/GetPointStream", ReplyAction = "http://tempuri.org/DataProxy/GetPointStreamResponse")]
        Stream GetPointStream(string[] PointNames);

        [OperationContract(Action = "http://tempuri.org/DataProxy/GetHisData", ReplyAction = "http://tempuri.org/DataProxy/GetHisDataResponse")]
        HisData GetHisData(string PointName, string key, DateTime Btime, DateTime Etime, int Step);

        [OperationContract(Action = "http://tempuri.org/DataProxy/GetHisDataStream", ReplyAction = "http://tempuri.org/DataProxy/GetHisDataStreamResponse")]
        HisStream GetHisDataStream(string PointName, string key, DateTime Btime, DateTime Etime, int Step);

        [OperationContract(Action = "http://tempuri.org/DataProxy/GetHisDataByte", ReplyAction = "http://tempuri.org/DataProxy/GetHisDataByteResponse")]
        byte[] GetHisDataByte(string PointName, string key, DateTime Btime, DateTime Etime, int Step);

        [OperationContract(Action = "http://tempuri.org/DataProxy/GetHisDataBytes", ReplyAction = "http://tempuri.org/DataProxy/GetHisDataBytesResponse")]
        byte[] GetHisDataBytes(string[] PointNames, DateTime Btime, DateTime Etime, int Step);

        [OperationContract(Action = "http://tempuri.org/DataProxy/GetHisDatas", ReplyAction = "http://tempuri.org/DataProxy/GetHisDatasResponse")]
        HisData[] GetHisDatas(string[] PointNames, DateTime Btime, DateTime Etime, int Step);
    }
}
