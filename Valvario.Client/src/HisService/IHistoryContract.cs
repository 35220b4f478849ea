namespace Valvario.Client.HisService {
    using System.Runtime.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.valvario.com.cn/Service", ConfigurationName="HisService.IHistoryContract")]
    public interface IHistoryContract {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://www.valvario.com.cn/Service/IHistoryContract/AddNewRows")]
        void AddNewRows(Valvario.DataContract.FileData.HisRowData[] values);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://www.valvario.com.cn/Service/IHistoryContract/AddNewRows")]
        System.IAsyncResult BeginAddNewRows(Valvario.DataContract.FileData.HisRowData[] values, System.AsyncCallback callback, object asyncState);
        
        void EndAddNewRows(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://www.valvario.com.cn/Service/IHistoryContract/AddNewRowStream")]
        void AddNewRowStream(System.IO.Stream values);

        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://www.valvario.com.cn/Service/IHistoryContract/AddNewRowStream")]
        System.IAsyncResult BeginAddNewRowStream(System.IO.Stream values, System.AsyncCallback callback, object asyncState);
        
        void EndAddNewRowStream(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.com.cn/Service/IHistoryContract/GetHisData", ReplyAction="http://www.valvario.com.cn/Service/IHistoryContract/GetHisDataResponse")]
        System.IO.Stream GetHisData(string PointName, System.DateTime start, System.DateTime end);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.com.cn/Service/IHistoryContract/GetHisData", ReplyAction="http://www.valvario.com.cn/Service/IHistoryContract/GetHisDataResponse")]
        System.IAsyncResult BeginGetHisData(string PointName, System.DateTime start, System.DateTime end, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndGetHisData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.com.cn/Service/IHistoryContract/GetBufferData", ReplyAction="http://www.valvario.com.cn/Service/IHistoryContract/GetBufferDataResponse")]
        System.IO.Stream GetBufferData(string PointName);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.com.cn/Service/IHistoryContract/GetBufferData", ReplyAction="http://www.valvario.com.cn/Service/IHistoryContract/GetBufferDataResponse")]
        System.IAsyncResult BeginGetBufferData(string PointName, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndGetBufferData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.com.cn/Service/IHistoryContract/GetStepHisData", ReplyAction="http://www.valvario.com.cn/Service/IHistoryContract/GetStepHisDataResponse")]
        System.IO.Stream GetStepHisData(string PointName, System.DateTime start, System.DateTime end, int step);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.com.cn/Service/IHistoryContract/GetStepHisData", ReplyAction="http://www.valvario.com.cn/Service/IHistoryContract/GetStepHisDataResponse")]
        System.IAsyncResult BeginGetStepHisData(string PointName, System.DateTime start, System.DateTime end, int step, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndGetStepHisData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.com.cn/Service/IHistoryContract/GetStepHisDataProxy", ReplyAction="http://www.valvario.com.cn/Service/IHistoryContract/GetStepHisDataProxyResponse")]
        System.IO.Stream GetStepHisDataProxy(string PointName, System.DateTime start, System.DateTime end, int step);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.com.cn/Service/IHistoryContract/GetStepHisDataProxy", ReplyAction="http://www.valvario.com.cn/Service/IHistoryContract/GetStepHisDataProxyResponse")]
        System.IAsyncResult BeginGetStepHisDataProxy(string PointName, System.DateTime start, System.DateTime end, int step, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndGetStepHisDataProxy(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.com.cn/Service/IHistoryContract/GetNextHisData", ReplyAction="http://www.valvario.com.cn/Service/IHistoryContract/GetNextHisDataResponse")]
        System.IO.Stream GetNextHisData(Valvario.DataContract.FileData.HisData headData);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.com.cn/Service/IHistoryContract/GetNextHisData", ReplyAction="http://www.valvario.com.cn/Service/IHistoryContract/GetNextHisDataResponse")]
        System.IAsyncResult BeginGetNextHisData(Valvario.DataContract.FileData.HisData headData, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndGetNextHisData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.com.cn/Service/IHistoryContract/GetPreHisData", ReplyAction="http://www.valvario.com.cn/Service/IHistoryContract/GetPreHisDataResponse")]
        System.IO.Stream GetPreHisData(Valvario.DataContract.FileData.HisData headData);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.com.cn/Service/IHistoryContract/GetPreHisData", ReplyAction="http://www.valvario.com.cn/Service/IHistoryContract/GetPreHisDataResponse")]
        System.IAsyncResult BeginGetPreHisData(Valvario.DataContract.FileData.HisData headData, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndGetPreHisData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.com.cn/Service/IHistoryContract/UpdateHisData", ReplyAction="http://www.valvario.com.cn/Service/IHistoryContract/UpdateHisDataResponse")]
        bool UpdateHisData(int filename, Valvario.DataContract.FileData.HisData headData, Valvario.DataContract.FileData.HisRowData[] values);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.com.cn/Service/IHistoryContract/UpdateHisData", ReplyAction="http://www.valvario.com.cn/Service/IHistoryContract/UpdateHisDataResponse")]
        System.IAsyncResult BeginUpdateHisData(int filename, Valvario.DataContract.FileData.HisData headData, Valvario.DataContract.FileData.HisRowData[] values, System.AsyncCallback callback, object asyncState);
        
        bool EndUpdateHisData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.com.cn/Service/IHistoryContract/GetHisPointMoment", ReplyAction="http://www.valvario.com.cn/Service/IHistoryContract/GetHisPointMomentResponse")]
        Valvario.DataContract.FileData.HisRowData GetHisPointMoment(string PointName, System.DateTime Time);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.com.cn/Service/IHistoryContract/GetHisPointMoment", ReplyAction="http://www.valvario.com.cn/Service/IHistoryContract/GetHisPointMomentResponse")]
        System.IAsyncResult BeginGetHisPointMoment(string PointName, System.DateTime Time, System.AsyncCallback callback, object asyncState);
        
        Valvario.DataContract.FileData.HisRowData EndGetHisPointMoment(System.IAsyncResult result);
    }
}
