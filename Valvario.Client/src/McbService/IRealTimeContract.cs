namespace Valvario.Client.McbService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.valvario.example/Service", ConfigurationName="McbService.IRealTimeContract")]
    public interface IRealTimeContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/NewRealData", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/NewRealDataResponse")]
        bool NewRealData(string PointName, double value);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/NewRealData", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/NewRealDataResponse")]
        System.IAsyncResult BeginNewRealData(string PointName, double value, System.AsyncCallback callback, object asyncState);
        
        bool EndNewRealData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://www.valvario.example/Service/IRealTimeContract/NewRealDatas")]
        void NewRealDatas(System.IO.Stream data);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/NewRealDatas")]
        System.IAsyncResult BeginNewRealDatas(System.IO.Stream data, System.AsyncCallback callback, object asyncState);
        
        void EndNewRealDatas(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/NewRealDatasReNoPointName", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/NewRealDatasReNoPointNameResponse" +
            "")]
        string[] NewRealDatasReNoPointName(System.IO.Stream data);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/NewRealDatasReNoPointName", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/NewRealDatasReNoPointNameResponse" +
            "")]
        System.IAsyncResult BeginNewRealDatasReNoPointName(System.IO.Stream data, System.AsyncCallback callback, object asyncState);
        
        string[] EndNewRealDatasReNoPointName(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/NewRealDataValue", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/NewRealDataValueResponse")]
        bool NewRealDataValue(string PointName, System.DateTime PointTime, double value);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/NewRealDataValue", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/NewRealDataValueResponse")]
        System.IAsyncResult BeginNewRealDataValue(string PointName, System.DateTime PointTime, double value, System.AsyncCallback callback, object asyncState);
        
        bool EndNewRealDataValue(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/NewRealDataObjcet", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/NewRealDataObjcetResponse")]
        bool NewRealDataObjcet(Valvario.DataContract.FileData.McbData Realvalue);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/NewRealDataObjcet", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/NewRealDataObjcetResponse")]
        System.IAsyncResult BeginNewRealDataObjcet(Valvario.DataContract.FileData.McbData Realvalue, System.AsyncCallback callback, object asyncState);
        
        bool EndNewRealDataObjcet(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://www.valvario.example/Service/IRealTimeContract/NewRealDataValueAny")]
        void NewRealDataValueAny(string PointName, System.DateTime PointTime, double value);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/NewRealDataValueAny")]
        System.IAsyncResult BeginNewRealDataValueAny(string PointName, System.DateTime PointTime, double value, System.AsyncCallback callback, object asyncState);
        
        void EndNewRealDataValueAny(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/GetSystemTime", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetSystemTimeResponse")]
        System.DateTime GetSystemTime();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/GetSystemTime", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetSystemTimeResponse")]
        System.IAsyncResult BeginGetSystemTime(System.AsyncCallback callback, object asyncState);
        
        System.DateTime EndGetSystemTime(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/GetSystemUtcTime", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetSystemUtcTimeResponse")]
        int GetSystemUtcTime();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/GetSystemUtcTime", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetSystemUtcTimeResponse")]
        System.IAsyncResult BeginGetSystemUtcTime(System.AsyncCallback callback, object asyncState);
        
        int EndGetSystemUtcTime(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/GetConvertTime", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetConvertTimeResponse")]
        System.DateTime GetConvertTime(int Utc);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/GetConvertTime", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetConvertTimeResponse")]
        System.IAsyncResult BeginGetConvertTime(int Utc, System.AsyncCallback callback, object asyncState);
        
        System.DateTime EndGetConvertTime(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/GetPointsGuid", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetPointsGuidResponse")]
        string GetPointsGuid(string[] PointNames);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/GetPointsGuid", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetPointsGuidResponse")]
        System.IAsyncResult BeginGetPointsGuid(string[] PointNames, System.AsyncCallback callback, object asyncState);
        
        string EndGetPointsGuid(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/GetPointsGuidStream", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetPointsGuidStreamResponse")]
        System.IO.Stream GetPointsGuidStream(string PointGuid);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/GetPointsGuidStream", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetPointsGuidStreamResponse")]
        System.IAsyncResult BeginGetPointsGuidStream(string PointGuid, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndGetPointsGuidStream(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/RemovePointGuid", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/RemovePointGuidResponse")]
        void RemovePointGuid(string PointGuid);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/RemovePointGuid", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/RemovePointGuidResponse")]
        System.IAsyncResult BeginRemovePointGuid(string PointGuid, System.AsyncCallback callback, object asyncState);
        
        void EndRemovePointGuid(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/GetSpacePointStream", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetSpacePointStreamResponse")]
        System.IO.Stream GetSpacePointStream(int Offset, int Length);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/GetSpacePointStream", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetSpacePointStreamResponse")]
        System.IAsyncResult BeginGetSpacePointStream(int Offset, int Length, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndGetSpacePointStream(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/GetPointInfos", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetPointInfosResponse")]
        Valvario.DataContract.FileData.PcmData[] GetPointInfos(string[] PointNames);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/GetPointInfos", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetPointInfosResponse")]
        System.IAsyncResult BeginGetPointInfos(string[] PointNames, System.AsyncCallback callback, object asyncState);
        
        Valvario.DataContract.FileData.PcmData[] EndGetPointInfos(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/GetPointInfosStream", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetPointInfosStreamResponse")]
        System.IO.Stream GetPointInfosStream(string[] PointNames);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/GetPointInfosStream", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetPointInfosStreamResponse")]
        System.IAsyncResult BeginGetPointInfosStream(string[] PointNames, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndGetPointInfosStream(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/GetSpacePointInfoStream", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetSpacePointInfoStreamResponse")]
        System.IO.Stream GetSpacePointInfoStream(int Offset, int Length);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/GetSpacePointInfoStream", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetSpacePointInfoStreamResponse")]
        System.IAsyncResult BeginGetSpacePointInfoStream(int Offset, int Length, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndGetSpacePointInfoStream(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/GetPointCount", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetPointCountResponse")]
        int GetPointCount();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/GetPointCount", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetPointCountResponse")]
        System.IAsyncResult BeginGetPointCount(System.AsyncCallback callback, object asyncState);
        
        int EndGetPointCount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/Math_Point_Sum", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/Math_Point_SumResponse")]
        double Math_Point_Sum(string[] Points);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/Math_Point_Sum", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/Math_Point_SumResponse")]
        System.IAsyncResult BeginMath_Point_Sum(string[] Points, System.AsyncCallback callback, object asyncState);
        
        double EndMath_Point_Sum(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/Math_Point_Avg", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/Math_Point_AvgResponse")]
        double Math_Point_Avg(string[] Points);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/Math_Point_Avg", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/Math_Point_AvgResponse")]
        System.IAsyncResult BeginMath_Point_Avg(string[] Points, System.AsyncCallback callback, object asyncState);
        
        double EndMath_Point_Avg(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/Math_Point_Wtd", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/Math_Point_WtdResponse")]
        double Math_Point_Wtd(string[] Points, string[] wPoints);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/Math_Point_Wtd", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/Math_Point_WtdResponse")]
        System.IAsyncResult BeginMath_Point_Wtd(string[] Points, string[] wPoints, System.AsyncCallback callback, object asyncState);
        
        double EndMath_Point_Wtd(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/GetAllPoint", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetAllPointResponse")]
        Valvario.DataContract.FileData.McbData[] GetAllPoint();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/GetAllPoint", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetAllPointResponse")]
        System.IAsyncResult BeginGetAllPoint(System.AsyncCallback callback, object asyncState);
        
        Valvario.DataContract.FileData.McbData[] EndGetAllPoint(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/GetAllPointStream", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetAllPointStreamResponse")]
        System.IO.Stream GetAllPointStream();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/GetAllPointStream", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetAllPointStreamResponse")]
        System.IAsyncResult BeginGetAllPointStream(System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndGetAllPointStream(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/GetPoint", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetPointResponse")]
        Valvario.DataContract.FileData.McbData GetPoint(string PointName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/GetPoint", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetPointResponse")]
        System.IAsyncResult BeginGetPoint(string PointName, System.AsyncCallback callback, object asyncState);
        
        Valvario.DataContract.FileData.McbData EndGetPoint(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/GetPoints", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetPointsResponse")]
        Valvario.DataContract.FileData.McbData[] GetPoints(string[] PointName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/GetPoints", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetPointsResponse")]
        System.IAsyncResult BeginGetPoints(string[] PointName, System.AsyncCallback callback, object asyncState);
        
        Valvario.DataContract.FileData.McbData[] EndGetPoints(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/GetPointsStream", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetPointsStreamResponse")]
        System.IO.Stream GetPointsStream(string[] PointName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/GetPointsStream", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetPointsStreamResponse")]
        System.IAsyncResult BeginGetPointsStream(string[] PointName, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndGetPointsStream(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/GetBufferData", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetBufferDataResponse")]
        Valvario.DataContract.FileData.HisRowData[] GetBufferData(string PointName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/GetBufferData", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetBufferDataResponse")]
        System.IAsyncResult BeginGetBufferData(string PointName, System.AsyncCallback callback, object asyncState);
        
        Valvario.DataContract.FileData.HisRowData[] EndGetBufferData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/GetBufferDataStream", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetBufferDataStreamResponse")]
        System.IO.Stream GetBufferDataStream(string PointName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/GetBufferDataStream", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetBufferDataStreamResponse")]
        System.IAsyncResult BeginGetBufferDataStream(string PointName, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndGetBufferDataStream(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/SelectPointName", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/SelectPointNameResponse")]
        Valvario.DataContract.FileData.McbData[] SelectPointName(string value);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/SelectPointName", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/SelectPointNameResponse")]
        System.IAsyncResult BeginSelectPointName(string value, System.AsyncCallback callback, object asyncState);
        
        Valvario.DataContract.FileData.McbData[] EndSelectPointName(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/SelectPointNameStream", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/SelectPointNameStreamResponse")]
        System.IO.Stream SelectPointNameStream(string value);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/SelectPointNameStream", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/SelectPointNameStreamResponse")]
        System.IAsyncResult BeginSelectPointNameStream(string value, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndSelectPointNameStream(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/SelectPointDescribe", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/SelectPointDescribeResponse")]
        Valvario.DataContract.FileData.McbData[] SelectPointDescribe(string value);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/SelectPointDescribe", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/SelectPointDescribeResponse")]
        System.IAsyncResult BeginSelectPointDescribe(string value, System.AsyncCallback callback, object asyncState);
        
        Valvario.DataContract.FileData.McbData[] EndSelectPointDescribe(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/GetHisServicePath", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetHisServicePathResponse")]
        string GetHisServicePath();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/GetHisServicePath", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetHisServicePathResponse")]
        System.IAsyncResult BeginGetHisServicePath(System.AsyncCallback callback, object asyncState);
        
        string EndGetHisServicePath(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/Contains", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/ContainsResponse")]
        bool Contains(string PointName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/Contains", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/ContainsResponse")]
        System.IAsyncResult BeginContains(string PointName, System.AsyncCallback callback, object asyncState);
        
        bool EndContains(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/SelectPointDescribeStream", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/SelectPointDescribeStreamResponse")]
        System.IO.Stream SelectPointDescribeStream(string value);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/SelectPointDescribeStream", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/SelectPointDescribeStreamResponse")]
        System.IAsyncResult BeginSelectPointDescribeStream(string value, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndSelectPointDescribeStream(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/SelectPointState", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/SelectPointStateResponse")]
        Valvario.DataContract.FileData.McbData[] SelectPointState(byte value);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/SelectPointState", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/SelectPointStateResponse")]
        System.IAsyncResult BeginSelectPointState(byte value, System.AsyncCallback callback, object asyncState);
        
        Valvario.DataContract.FileData.McbData[] EndSelectPointState(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/SelectPointStateStream", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/SelectPointStateStreamResponse")]
        System.IO.Stream SelectPointStateStream(byte value);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/SelectPointStateStream", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/SelectPointStateStreamResponse")]
        System.IAsyncResult BeginSelectPointStateStream(byte value, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndSelectPointStateStream(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.valvario.example/Service/IRealTimeContract/SelectPointNameRegex", ReplyAction = "http://www.valvario.example/Service/IRealTimeContract/SelectPointNameRegexResponse")]
        Valvario.DataContract.FileData.McbData[] SelectPointNameRegex(string regex);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://www.valvario.example/Service/IRealTimeContract/SelectPointNameRegex", ReplyAction = "http://www.valvario.example/Service/IRealTimeContract/SelectPointNameRegexResponse")]
        System.IAsyncResult BeginSelectPointNameRegex(string regex, System.AsyncCallback callback, object asyncState);

        Valvario.DataContract.FileData.McbData[] EndSelectPointNameRegex(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.valvario.example/Service/IRealTimeContract/SelectPointNameRegexStream", ReplyAction = "http://www.valvario.example/Service/IRealTimeContract/SelectPointNameRegexStreamResponse")]
        System.IO.Stream SelectPointNameRegexStream(string regex);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://www.valvario.example/Service/IRealTimeContract/SelectPointNameRegexStream", ReplyAction = "http://www.valvario.example/Service/IRealTimeContract/SelectPointNameRegexStreamResponse")]
        System.IAsyncResult BeginSelectPointNameRegexStream(string regex, System.AsyncCallback callback, object asyncState);

        System.IO.Stream EndSelectPointNameRegexStream(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.valvario.example/Service/IRealTimeContract/SelectOperationType", ReplyAction = "http://www.valvario.example/Service/IRealTimeContract/SelectOperationTypeResponse")]
        Valvario.DataContract.FileData.McbData[] SelectOperationType(string regex);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://www.valvario.example/Service/IRealTimeContract/SelectOperationType", ReplyAction = "http://www.valvario.example/Service/IRealTimeContract/SelectOperationTypeResponse")]
        System.IAsyncResult BeginSelectOperationType(string regex, System.AsyncCallback callback, object asyncState);

        Valvario.DataContract.FileData.McbData[] EndSelectOperationType(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.valvario.example/Service/IRealTimeContract/SelectOperationTypeStream", ReplyAction = "http://www.valvario.example/Service/IRealTimeContract/SelectOperationTypeStreamResponse")]
        System.IO.Stream SelectOperationTypeStream(string regex);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://www.valvario.example/Service/IRealTimeContract/SelectOperationTypeStream", ReplyAction = "http://www.valvario.example/Service/IRealTimeContract/SelectOperationTypeStreamResponse")]
        System.IAsyncResult BeginSelectOperationTypeStream(string regex, System.AsyncCallback callback, object asyncState);

        System.IO.Stream EndSelectOperationTypeStream(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.valvario.example/Service/IRealTimeContract/SelectOperationCode", ReplyAction = "http://www.valvario.example/Service/IRealTimeContract/SelectOperationCodeResponse")]
        Valvario.DataContract.FileData.McbData[] SelectOperationCode(string value);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://www.valvario.example/Service/IRealTimeContract/SelectOperationCode", ReplyAction = "http://www.valvario.example/Service/IRealTimeContract/SelectOperationCodeResponse")]
        System.IAsyncResult BeginSelectOperationCode(string value, System.AsyncCallback callback, object asyncState);

        Valvario.DataContract.FileData.McbData[] EndSelectOperationCode(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.valvario.example/Service/IRealTimeContract/SelectOperationCodeStream", ReplyAction = "http://www.valvario.example/Service/IRealTimeContract/SelectOperationCodeStreamResponse")]
        System.IO.Stream SelectOperationCodeStream(string value);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://www.valvario.example/Service/IRealTimeContract/SelectOperationCodeStream", ReplyAction = "http://www.valvario.example/Service/IRealTimeContract/SelectOperationCodeStreamResponse")]
        System.IAsyncResult BeginSelectOperationCodeStream(string value, System.AsyncCallback callback, object asyncState);

        System.IO.Stream EndSelectOperationCodeStream(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.valvario.example/Service/IRealTimeContract/SelectOperationCodeAndType", ReplyAction = "http://www.valvario.example/Service/IRealTimeContract/SelectOperationCodeAndTypeResponse")]
        Valvario.DataContract.FileData.McbData[] SelectOperationCodeAndType(string codevalue, string typevalue);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://www.valvario.example/Service/IRealTimeContract/SelectOperationCodeAndType", ReplyAction = "http://www.valvario.example/Service/IRealTimeContract/SelectOperationCodeAndTypeResponse")]
        System.IAsyncResult BeginSelectOperationCodeAndType(string codevalue, string typevalue, System.AsyncCallback callback, object asyncState);

        Valvario.DataContract.FileData.McbData[] EndSelectOperationCodeAndType(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.valvario.example/Service/IRealTimeContract/SelectOperationCodeAndTypeStream", ReplyAction = "http://www.valvario.example/Service/IRealTimeContract/SelectOperationCodeAndTypeStreamResponse")]
        System.IO.Stream SelectOperationCodeAndTypeStream(string codevalue, string typevalue);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://www.valvario.example/Service/IRealTimeContract/SelectOperationCodeAndTypeStream", ReplyAction = "http://www.valvario.example/Service/IRealTimeContract/SelectOperationCodeAndTypeStreamResponse")]
        System.IAsyncResult BeginSelectOperationCodeAndTypeStream(string codevalue, string typevalue, System.AsyncCallback callback, object asyncState);

        System.IO.Stream EndSelectOperationCodeAndTypeStream(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.valvario.example/Service/IRealTimeContract/SelectPointDescribeRegex", ReplyAction = "http://www.valvario.example/Service/IRealTimeContract/SelectPointDescribeRegexResponse")]
        Valvario.DataContract.FileData.McbData[] SelectPointDescribeRegex(string regex);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://www.valvario.example/Service/IRealTimeContract/SelectPointDescribeRegex", ReplyAction = "http://www.valvario.example/Service/IRealTimeContract/SelectPointDescribeRegexResponse")]
        System.IAsyncResult BeginSelectPointDescribeRegex(string regex, System.AsyncCallback callback, object asyncState);

        Valvario.DataContract.FileData.McbData[] EndSelectPointDescribeRegex(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://www.valvario.example/Service/IRealTimeContract/SelectPointDescribeRegexStream", ReplyAction = "http://www.valvario.example/Service/IRealTimeContract/SelectPointDescribeRegexStreamResponse")]
        System.IO.Stream SelectPointDescribeRegexStream(string regex);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://www.valvario.example/Service/IRealTimeContract/SelectPointDescribeRegexStream", ReplyAction = "http://www.valvario.example/Service/IRealTimeContract/SelectPointDescribeRegexStreamResponse")]
        System.IAsyncResult BeginSelectPointDescribeRegexStream(string regex, System.AsyncCallback callback, object asyncState);

        System.IO.Stream EndSelectPointDescribeRegexStream(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/AddNewPoint", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/AddNewPointResponse")]
        bool AddNewPoint(Valvario.DataContract.FileData.PcmData value);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/AddNewPoint", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/AddNewPointResponse")]
        System.IAsyncResult BeginAddNewPoint(Valvario.DataContract.FileData.PcmData value, System.AsyncCallback callback, object asyncState);
        
        bool EndAddNewPoint(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://www.valvario.example/Service/IRealTimeContract/AddNewPointStream")]
        void AddNewPointStream(System.IO.Stream Stream);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/AddNewPointStream")]
        System.IAsyncResult BeginAddNewPointStream(System.IO.Stream Stream, System.AsyncCallback callback, object asyncState);
        
        void EndAddNewPointStream(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/DeletePoint", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/DeletePointResponse")]
        bool DeletePoint(string PointName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/DeletePoint", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/DeletePointResponse")]
        System.IAsyncResult BeginDeletePoint(string PointName, System.AsyncCallback callback, object asyncState);
        
        bool EndDeletePoint(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/GetPointInfo", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetPointInfoResponse")]
        Valvario.DataContract.FileData.PcmData GetPointInfo(string PointName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/GetPointInfo", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetPointInfoResponse")]
        System.IAsyncResult BeginGetPointInfo(string PointName, System.AsyncCallback callback, object asyncState);
        
        Valvario.DataContract.FileData.PcmData EndGetPointInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/GetAllPointInfoStream", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetAllPointInfoStreamResponse")]
        System.IO.Stream GetAllPointInfoStream();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/GetAllPointInfoStream", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetAllPointInfoStreamResponse")]
        System.IAsyncResult BeginGetAllPointInfoStream(System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndGetAllPointInfoStream(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/GetAllPointInfo", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetAllPointInfoResponse")]
        Valvario.DataContract.FileData.PcmData[] GetAllPointInfo();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/GetAllPointInfo", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/GetAllPointInfoResponse")]
        System.IAsyncResult BeginGetAllPointInfo(System.AsyncCallback callback, object asyncState);
        
        Valvario.DataContract.FileData.PcmData[] EndGetAllPointInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.example/Service/IRealTimeContract/EditPoint", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/EditPointResponse")]
        bool EditPoint(Valvario.DataContract.FileData.PcmData value);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.example/Service/IRealTimeContract/EditPoint", ReplyAction="http://www.valvario.example/Service/IRealTimeContract/EditPointResponse")]
        System.IAsyncResult BeginEditPoint(Valvario.DataContract.FileData.PcmData value, System.AsyncCallback callback, object asyncState);
        
        bool EndEditPoint(System.IAsyncResult result);
    }
}
