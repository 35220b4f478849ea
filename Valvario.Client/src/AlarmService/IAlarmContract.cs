namespace Valvario.Client.AlarmService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.vendor.example/Service", ConfigurationName="AlarmService.IAlarmContract")]
    public interface IAlarmContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAlarmContract/AddAlarm", ReplyAction="http://www.vendor.example/Service/IAlarmContract/AddAlarmResponse")]
        string AddAlarm(System.IO.Stream context);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAlarmContract/AddAlarm", ReplyAction="http://www.vendor.example/Service/IAlarmContract/AddAlarmResponse")]
        System.IAsyncResult BeginAddAlarm(System.IO.Stream context, System.AsyncCallback callback, object asyncState);
        
        string EndAddAlarm(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAlarmContract/DeleteAlarm", ReplyAction="http://www.vendor.example/Service/IAlarmContract/DeleteAlarmResponse")]
        bool DeleteAlarm(int Interval, string CalcPointName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAlarmContract/DeleteAlarm", ReplyAction="http://www.vendor.example/Service/IAlarmContract/DeleteAlarmResponse")]
        System.IAsyncResult BeginDeleteAlarm(int Interval, string CalcPointName, System.AsyncCallback callback, object asyncState);
        
        bool EndDeleteAlarm(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAlarmContract/DeleteAlarmElement", ReplyAction="http://www.vendor.example/Service/IAlarmContract/DeleteAlarmElementResponse")]
        bool DeleteAlarmElement(System.IO.Stream context);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAlarmContract/DeleteAlarmElement", ReplyAction="http://www.vendor.example/Service/IAlarmContract/DeleteAlarmElementResponse")]
        System.IAsyncResult BeginDeleteAlarmElement(System.IO.Stream context, System.AsyncCallback callback, object asyncState);
        
        bool EndDeleteAlarmElement(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAlarmContract/Contains", ReplyAction="http://www.vendor.example/Service/IAlarmContract/ContainsResponse")]
        bool Contains(string AlarmCode, int Interval);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAlarmContract/Contains", ReplyAction="http://www.vendor.example/Service/IAlarmContract/ContainsResponse")]
        System.IAsyncResult BeginContains(string AlarmCode, int Interval, System.AsyncCallback callback, object asyncState);
        
        bool EndContains(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAlarmContract/UpdateAlarm", ReplyAction="http://www.vendor.example/Service/IAlarmContract/UpdateAlarmResponse")]
        string UpdateAlarm(System.IO.Stream context);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAlarmContract/UpdateAlarm", ReplyAction="http://www.vendor.example/Service/IAlarmContract/UpdateAlarmResponse")]
        System.IAsyncResult BeginUpdateAlarm(System.IO.Stream context, System.AsyncCallback callback, object asyncState);
        
        string EndUpdateAlarm(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAlarmContract/GetAllAlarm", ReplyAction="http://www.vendor.example/Service/IAlarmContract/GetAllAlarmResponse")]
        System.IO.Stream GetAllAlarm();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAlarmContract/GetAllAlarm", ReplyAction="http://www.vendor.example/Service/IAlarmContract/GetAllAlarmResponse")]
        System.IAsyncResult BeginGetAllAlarm(System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndGetAllAlarm(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAlarmContract/GetIntervalAlarm", ReplyAction="http://www.vendor.example/Service/IAlarmContract/GetIntervalAlarmResponse")]
        System.IO.Stream GetIntervalAlarm(int Interval);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAlarmContract/GetIntervalAlarm", ReplyAction="http://www.vendor.example/Service/IAlarmContract/GetIntervalAlarmResponse")]
        System.IAsyncResult BeginGetIntervalAlarm(int Interval, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndGetIntervalAlarm(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAlarmContract/GetAllAlarmMessage", ReplyAction="http://www.vendor.example/Service/IAlarmContract/GetAllAlarmMessageResponse")]
        System.IO.Stream GetAllAlarmMessage();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAlarmContract/GetAllAlarmMessage", ReplyAction="http://www.vendor.example/Service/IAlarmContract/GetAllAlarmMessageResponse")]
        System.IAsyncResult BeginGetAllAlarmMessage(System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndGetAllAlarmMessage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAlarmContract/GetAllLocalConfig", ReplyAction="http://www.vendor.example/Service/IAlarmContract/GetAllLocalConfigResponse")]
        System.IO.Stream GetAllLocalConfig();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAlarmContract/GetAllLocalConfig", ReplyAction="http://www.vendor.example/Service/IAlarmContract/GetAllLocalConfigResponse")]
        System.IAsyncResult BeginGetAllLocalConfig(System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndGetAllLocalConfig(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAlarmContract/UpdateAllLocalConfig", ReplyAction="http://www.vendor.example/Service/IAlarmContract/UpdateAllLocalConfigResponse")]
        bool UpdateAllLocalConfig(System.IO.Stream stream);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAlarmContract/UpdateAllLocalConfig", ReplyAction="http://www.vendor.example/Service/IAlarmContract/UpdateAllLocalConfigResponse")]
        System.IAsyncResult BeginUpdateAllLocalConfig(System.IO.Stream stream, System.AsyncCallback callback, object asyncState);
        
        bool EndUpdateAllLocalConfig(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAlarmContract/GetAlarmMessage", ReplyAction="http://www.vendor.example/Service/IAlarmContract/GetAlarmMessageResponse")]
        System.IO.Stream GetAlarmMessage(string AppCode);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAlarmContract/GetAlarmMessage", ReplyAction="http://www.vendor.example/Service/IAlarmContract/GetAlarmMessageResponse")]
        System.IAsyncResult BeginGetAlarmMessage(string AppCode, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndGetAlarmMessage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAlarmContract/GetAlarmMessageForAlarmCode", ReplyAction="http://www.vendor.example/Service/IAlarmContract/GetAlarmMessageForAlarmCodeResponse")]
        System.IO.Stream GetAlarmMessageForAlarmCode(string AlarmCode);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAlarmContract/GetAlarmMessageForAlarmCode", ReplyAction="http://www.vendor.example/Service/IAlarmContract/GetAlarmMessageForAlarmCodeResponse")]
        System.IAsyncResult BeginGetAlarmMessageForAlarmCode(string AlarmCode, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndGetAlarmMessageForAlarmCode(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAlarmContract/GetAlarmMessagesForAlarmCode", ReplyAction="http://www.vendor.example/Service/IAlarmContract/GetAlarmMessagesForAlarmCodeResponse")]
        System.IO.Stream GetAlarmMessagesForAlarmCode(string[] AlarmCodes);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAlarmContract/GetAlarmMessagesForAlarmCode", ReplyAction="http://www.vendor.example/Service/IAlarmContract/GetAlarmMessagesForAlarmCodeResponse")]
        System.IAsyncResult BeginGetAlarmMessagesForAlarmCode(string[] AlarmCodes, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndGetAlarmMessagesForAlarmCode(System.IAsyncResult result);
    }
}
