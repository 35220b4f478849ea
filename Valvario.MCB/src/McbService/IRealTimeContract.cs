using System;
using System.CodeDom.Compiler;
using System.IO;
using System.ServiceModel;
using Valvario.DataContract.FileData;

namespace Valvario.MCB.McbService
{
    /// <summary>
    /// 实时数据服务契约
    /// </summary>
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace = "http://www.valvario.com.cn/Service", ConfigurationName = "McbService.IRealTimeContract")]
    public interface IRealTimeContract
    {
        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/NewRealData", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/NewRealDataResponse")]
        bool NewRealData(string PointName, double value);

        [OperationContract(IsOneWay = true, Action = "http://www.valvario.com.cn/Service/IRealTimeContract/NewRealDatas")]
        void NewRealDatas(Stream data);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/NewRealDatasReNoPointName", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/NewRealDatasReNoPointNameResponse")]
        string[] NewRealDatasReNoPointName(Stream data);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/NewRealDataValue", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/NewRealDataValueResponse")]
        bool NewRealDataValue(string PointName, DateTime PointTime, double value);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/NewRealDataObjcet", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/NewRealDataObjcetResponse")]
        bool NewRealDataObjcet(McbData Realvalue);

        [OperationContract(IsOneWay = true, Action = "http://www.valvario.com.cn/Service/IRealTimeContract/NewRealDataValueAny")]
        void NewRealDataValueAny(string PointName, DateTime PointTime, double value);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/GetSystemTime", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/GetSystemTimeResponse")]
        DateTime GetSystemTime();

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/GetSystemUtcTime", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/GetSystemUtcTimeResponse")]
        int GetSystemUtcTime();

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/GetConvertTime", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/GetConvertTimeResponse")]
        DateTime GetConvertTime(int Utc);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/GetPointsGuid", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/GetPointsGuidResponse")]
        string GetPointsGuid(string[] PointNames);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/GetPointsGuidStream", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/GetPointsGuidStreamResponse")]
        Stream GetPointsGuidStream(string PointGuid);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/RemovePointGuid", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/RemovePointGuidResponse")]
        void RemovePointGuid(string PointGuid);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/GetSpacePointStream", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/GetSpacePointStreamResponse")]
        Stream GetSpacePointStream(int Offset, int Length);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/GetPointInfosStream", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/GetPointInfosStreamResponse")]
        Stream GetPointInfosStream(string[] PointNames);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/GetSpacePointInfoStream", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/GetSpacePointInfoStreamResponse")]
        Stream GetSpacePointInfoStream(int Offset, int Length);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/GetPointCount", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/GetPointCountResponse")]
        int GetPointCount();

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/Math_Point_Sum", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/Math_Point_SumResponse")]
        double Math_Point_Sum(string[] Points);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/Math_Point_Avg", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/Math_Point_AvgResponse")]
        double Math_Point_Avg(string[] Points);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/Math_Point_Wtd", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/Math_Point_WtdResponse")]
        double Math_Point_Wtd(string[] Points, string[] wPoints);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/GetAllPoint", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/GetAllPointResponse")]
        McbData[] GetAllPoint();

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/GetAllPointStream", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/GetAllPointStreamResponse")]
        Stream GetAllPointStream();

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/GetPoint", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/GetPointResponse")]
        McbData GetPoint(string PointName);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/GetPoints", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/GetPointsResponse")]
        McbData[] GetPoints(string[] PointName);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/GetPointsStream", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/GetPointsStreamResponse")]
        Stream GetPointsStream(string[] PointName);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/GetBufferDataStream", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/GetBufferDataStreamResponse")]
        Stream GetBufferDataStream(string PointName);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/SelectPointName", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/SelectPointNameResponse")]
        McbData[] SelectPointName(string value);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/SelectPointNameStream", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/SelectPointNameStreamResponse")]
        Stream SelectPointNameStream(string value);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/SelectPointDescribe", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/SelectPointDescribeResponse")]
        McbData[] SelectPointDescribe(string value);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/GetHisServicePath", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/GetHisServicePathResponse")]
        string GetHisServicePath();

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/Contains", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/ContainsResponse")]
        bool Contains(string PointName);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/SelectPointDescribeStream", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/SelectPointDescribeStreamResponse")]
        Stream SelectPointDescribeStream(string value);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/SelectPointState", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/SelectPointStateResponse")]
        McbData[] SelectPointState(byte value);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/SelectPointStateStream", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/SelectPointStateStreamResponse")]
        Stream SelectPointStateStream(byte value);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/SelectPointNameRegex", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/SelectPointNameRegexResponse")]
        McbData[] SelectPointNameRegex(string regex);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/SelectPointNameRegexStream", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/SelectPointNameRegexStreamResponse")]
        Stream SelectPointNameRegexStream(string regex);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/SelectOperationType", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/SelectOperationTypeResponse")]
        McbData[] SelectOperationType(string regex);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/SelectOperationTypeStream", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/SelectOperationTypeStreamResponse")]
        Stream SelectOperationTypeStream(string regex);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/SelectOperationCode", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/SelectOperationCodeResponse")]
        McbData[] SelectOperationCode(string value);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/SelectOperationCodeStream", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/SelectOperationCodeStreamResponse")]
        Stream SelectOperationCodeStream(string value);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/SelectOperationCodeAndType", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/SelectOperationCodeAndTypeResponse")]
        McbData[] SelectOperationCodeAndType(string codevalue, string typevalue);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/SelectOperationCodeAndTypeStream", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/SelectOperationCodeAndTypeStreamResponse")]
        Stream SelectOperationCodeAndTypeStream(string codevalue, string typevalue);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/SelectPointDescribeRegex", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/SelectPointDescribeRegexResponse")]
        McbData[] SelectPointDescribeRegex(string regex);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/SelectPointDescribeRegexStream", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/SelectPointDescribeRegexStreamResponse")]
        Stream SelectPointDescribeRegexStream(string regex);

        [OperationContract(IsOneWay = true, Action = "http://www.valvario.com.cn/Service/IRealTimeContract/AddNewPointStream")]
        void AddNewPointStream(Stream Stream);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/DeletePoint", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/DeletePointResponse")]
        bool DeletePoint(string PointName);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IRealTimeContract/GetAllPointInfoStream", ReplyAction = "http://www.valvario.com.cn/Service/IRealTimeContract/GetAllPointInfoStreamResponse")]
        Stream GetAllPointInfoStream();
    }
}
