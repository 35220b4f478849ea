using System;
using System.CodeDom.Compiler;
using System.IO;
using System.ServiceModel;
using Valvario.DataContract.FileData;

namespace Valvario.MCB.HisService
{
    /// <summary>
    /// 历史数据服务契约
    /// </summary>
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace = "http://www.valvario.com.cn/Service", ConfigurationName = "HisService.IHistoryContract")]
    public interface IHistoryContract
    {
        void EndAddNewRows(IAsyncResult result);

        [OperationContract(IsOneWay = true, Action = "http://www.valvario.com.cn/Service/IHistoryContract/AddNewRowStream")]
        void AddNewRowStream(Stream values);

        [OperationContract(IsOneWay = true, AsyncPattern = true, Action = "http://www.valvario.com.cn/Service/IHistoryContract/AddNewRowStream")]
        IAsyncResult BeginAddNewRowStream(Stream values, AsyncCallback callback, object asyncState);

        void EndAddNewRowStream(IAsyncResult result);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IHistoryContract/GetHisData", ReplyAction = "http://www.valvario.com.cn/Service/IHistoryContract/GetHisDataResponse")]
        Stream GetHisData(string PointName, DateTime start, DateTime end);

        [OperationContract(AsyncPattern = true, Action = "http://www.valvario.com.cn/Service/IHistoryContract/GetHisData", ReplyAction = "http://www.valvario.com.cn/Service/IHistoryContract/GetHisDataResponse")]
        IAsyncResult BeginGetHisData(string PointName, DateTime start, DateTime end, AsyncCallback callback, object asyncState);

        Stream EndGetHisData(IAsyncResult result);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IHistoryContract/GetBufferData", ReplyAction = "http://www.valvario.com.cn/Service/IHistoryContract/GetBufferDataResponse")]
        Stream GetBufferData(string PointName);

        [OperationContract(AsyncPattern = true, Action = "http://www.valvario.com.cn/Service/IHistoryContract/GetBufferData", ReplyAction = "http://www.valvario.com.cn/Service/IHistoryContract/GetBufferDataResponse")]
        IAsyncResult BeginGetBufferData(string PointName, AsyncCallback callback, object asyncState);

        Stream EndGetBufferData(IAsyncResult result);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IHistoryContract/GetStepHisData", ReplyAction = "http://www.valvario.com.cn/Service/IHistoryContract/GetStepHisDataResponse")]
        Stream GetStepHisData(string PointName, DateTime start, DateTime end, int step);

        [OperationContract(AsyncPattern = true, Action = "http://www.valvario.com.cn/Service/IHistoryContract/GetStepHisData", ReplyAction = "http://www.valvario.com.cn/Service/IHistoryContract/GetStepHisDataResponse")]
        IAsyncResult BeginGetStepHisData(string PointName, DateTime start, DateTime end, int step, AsyncCallback callback, object asyncState);

        Stream EndGetStepHisData(IAsyncResult result);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IHistoryContract/GetStepHisDataProxy", ReplyAction = "http://www.valvario.com.cn/Service/IHistoryContract/GetStepHisDataProxyResponse")]
        Stream GetStepHisDataProxy(string PointName, DateTime start, DateTime end, int step);

        [OperationContract(AsyncPattern = true, Action = "http://www.valvario.com.cn/Service/IHistoryContract/GetStepHisDataProxy", ReplyAction = "http://www.valvario.com.cn/Service/IHistoryContract/GetStepHisDataProxyResponse")]
        IAsyncResult BeginGetStepHisDataProxy(string PointName, DateTime start, DateTime end, int step, AsyncCallback callback, object asyncState);

        Stream EndGetStepHisDataProxy(IAsyncResult result);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IHistoryContract/GetNextHisData", ReplyAction = "http://www.valvario.com.cn/Service/IHistoryContract/GetNextHisDataResponse")]
        Stream GetNextHisData(HisData headData);

        [OperationContract(AsyncPattern = true, Action = "http://www.valvario.com.cn/Service/IHistoryContract/GetNextHisData", ReplyAction = "http://www.valvario.com.cn/Service/IHistoryContract/GetNextHisDataResponse")]
        IAsyncResult BeginGetNextHisData(HisData headData, AsyncCallback callback, object asyncState);

        Stream EndGetNextHisData(IAsyncResult result);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IHistoryContract/GetPreHisData", ReplyAction = "http://www.valvario.com.cn/Service/IHistoryContract/GetPreHisDataResponse")]
        Stream GetPreHisData(HisData headData);

        [OperationContract(AsyncPattern = true, Action = "http://www.valvario.com.cn/Service/IHistoryContract/GetPreHisData", ReplyAction = "http://www.valvario.com.cn/Service/IHistoryContract/GetPreHisDataResponse")]
        IAsyncResult BeginGetPreHisData(HisData headData, AsyncCallback callback, object asyncState);

        Stream EndGetPreHisData(IAsyncResult result);

        bool EndUpdateHisData(IAsyncResult result);

        [OperationContract(AsyncPattern = true, Action = "http://www.valvario.com.cn/Service/IHistoryContract/GetHisPointMoment", ReplyAction = "http://www.valvario.com.cn/Service/IHistoryContract/GetHisPointMomentResponse")]
        IAsyncResult BeginGetHisPointMoment(string PointName, DateTime Time, AsyncCallback callback, object asyncState);

        HisRowData EndGetHisPointMoment(IAsyncResult result);

        [OperationContract(Action = "http://www.valvario.com.cn/Service/IHistoryContract/GetPointLastValue", ReplyAction = "http://www.valvario.com.cn/Service/IHistoryContract/GetPointLastValueResponse")]
        Stream GetPointLastValue(string[] PointNames);

        [OperationContract(AsyncPattern = true, Action = "http://www.valvario.com.cn/Service/IHistoryContract/GetPointLastValue", ReplyAction = "http://www.valvario.com.cn/Service/IHistoryContract/GetPointLastValueResponse")]
        IAsyncResult BeginGetPointLastValue(string[] PointNames, AsyncCallback callback, object asyncState);

        Stream EndGetPointLastValue(IAsyncResult result);
    }
}
