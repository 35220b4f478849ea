namespace Valvario.Client.CalcService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.vendor.example/Service", ConfigurationName="CalcService.IAigorithmContract")]
    public interface IAigorithmContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAigorithmContract/AddAigorithm", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/AddAigorithmResponse")]
        string AddAigorithm(System.IO.Stream context);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAigorithmContract/AddAigorithm", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/AddAigorithmResponse")]
        System.IAsyncResult BeginAddAigorithm(System.IO.Stream context, System.AsyncCallback callback, object asyncState);
        
        string EndAddAigorithm(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAigorithmContract/DeleteAigorithm", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/DeleteAigorithmResponse")]
        bool DeleteAigorithm(int Interval, string Language, string CalcPointName);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAigorithmContract/DeleteAigorithm", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/DeleteAigorithmResponse")]
        System.IAsyncResult BeginDeleteAigorithm(int Interval, string Language, string CalcPointName, System.AsyncCallback callback, object asyncState);
        
        bool EndDeleteAigorithm(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAigorithmContract/DeleteAigorithmElement", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/DeleteAigorithmElementResponse")]
        bool DeleteAigorithmElement(System.IO.Stream context);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAigorithmContract/DeleteAigorithmElement", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/DeleteAigorithmElementResponse")]
        System.IAsyncResult BeginDeleteAigorithmElement(System.IO.Stream context, System.AsyncCallback callback, object asyncState);
        
        bool EndDeleteAigorithmElement(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAigorithmContract/Contains", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/ContainsResponse")]
        bool Contains(string CalcName, string Language, int Interval);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAigorithmContract/Contains", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/ContainsResponse")]
        System.IAsyncResult BeginContains(string CalcName, string Language, int Interval, System.AsyncCallback callback, object asyncState);
        
        bool EndContains(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAigorithmContract/UpdateAigorithm", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/UpdateAigorithmResponse")]
        string UpdateAigorithm(System.IO.Stream context);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAigorithmContract/UpdateAigorithm", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/UpdateAigorithmResponse")]
        System.IAsyncResult BeginUpdateAigorithm(System.IO.Stream context, System.AsyncCallback callback, object asyncState);
        
        string EndUpdateAigorithm(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAigorithmContract/GetAllAigorithm", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/GetAllAigorithmResponse")]
        System.IO.Stream GetAllAigorithm();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAigorithmContract/GetAllAigorithm", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/GetAllAigorithmResponse")]
        System.IAsyncResult BeginGetAllAigorithm(System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndGetAllAigorithm(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAigorithmContract/Stop", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/StopResponse")]
        void Stop();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAigorithmContract/Stop", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/StopResponse")]
        System.IAsyncResult BeginStop(System.AsyncCallback callback, object asyncState);
        
        void EndStop(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAigorithmContract/Start", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/StartResponse")]
        void Start();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAigorithmContract/Start", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/StartResponse")]
        System.IAsyncResult BeginStart(System.AsyncCallback callback, object asyncState);
        
        void EndStart(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAigorithmContract/AddAigorithmNoCheck", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/AddAigorithmNoCheckResponse")]
        string AddAigorithmNoCheck(System.IO.Stream context);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAigorithmContract/AddAigorithmNoCheck", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/AddAigorithmNoCheckResponse")]
        System.IAsyncResult BeginAddAigorithmNoCheck(System.IO.Stream context, System.AsyncCallback callback, object asyncState);
        
        string EndAddAigorithmNoCheck(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAigorithmContract/AddFiledll", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/AddFiledllResponse")]
        bool AddFiledll(string filename, int Interval, string Language, byte[] dllfile);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAigorithmContract/AddFiledll", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/AddFiledllResponse")]
        System.IAsyncResult BeginAddFiledll(string filename, int Interval, string Language, byte[] dllfile, System.AsyncCallback callback, object asyncState);
        
        bool EndAddFiledll(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAigorithmContract/UpdateFiledll", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/UpdateFiledllResponse")]
        bool UpdateFiledll(string filename, int Interval, string Language, byte[] dllfile);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAigorithmContract/UpdateFiledll", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/UpdateFiledllResponse")]
        System.IAsyncResult BeginUpdateFiledll(string filename, int Interval, string Language, byte[] dllfile, System.AsyncCallback callback, object asyncState);
        
        bool EndUpdateFiledll(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAigorithmContract/GetIntervalAigorithm", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/GetIntervalAigorithmResponse")]
        System.IO.Stream GetIntervalAigorithm(int Interval);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAigorithmContract/GetIntervalAigorithm", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/GetIntervalAigorithmResponse")]
        System.IAsyncResult BeginGetIntervalAigorithm(int Interval, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndGetIntervalAigorithm(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAigorithmContract/GetAllLocalConfig", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/GetAllLocalConfigResponse")]
        System.IO.Stream GetAllLocalConfig();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAigorithmContract/GetAllLocalConfig", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/GetAllLocalConfigResponse")]
        System.IAsyncResult BeginGetAllLocalConfig(System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndGetAllLocalConfig(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAigorithmContract/UpdateAllLocalConfig", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/UpdateAllLocalConfigResponse")]
        bool UpdateAllLocalConfig(System.IO.Stream stream);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAigorithmContract/UpdateAllLocalConfig", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/UpdateAllLocalConfigResponse")]
        System.IAsyncResult BeginUpdateAllLocalConfig(System.IO.Stream stream, System.AsyncCallback callback, object asyncState);
        
        bool EndUpdateAllLocalConfig(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAigorithmContract/UpdateIntervalConfig", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/UpdateIntervalConfigResponse")]
        bool UpdateIntervalConfig(byte[] stream, int Interval, string Language);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAigorithmContract/UpdateIntervalConfig", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/UpdateIntervalConfigResponse")]
        System.IAsyncResult BeginUpdateIntervalConfig(byte[] stream, int Interval, string Language, System.AsyncCallback callback, object asyncState);
        
        bool EndUpdateIntervalConfig(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAigorithmContract/GetIntervalConfig", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/GetIntervalConfigResponse")]
        System.IO.Stream GetIntervalConfig(int Interval, string Language);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAigorithmContract/GetIntervalConfig", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/GetIntervalConfigResponse")]
        System.IAsyncResult BeginGetIntervalConfig(int Interval, string Language, System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndGetIntervalConfig(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAigorithmContract/GetIntervalPublicCode", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/GetIntervalPublicCodeResponse")]
        string GetIntervalPublicCode(int Interval, string Language);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAigorithmContract/GetIntervalPublicCode", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/GetIntervalPublicCodeResponse")]
        System.IAsyncResult BeginGetIntervalPublicCode(int Interval, string Language, System.AsyncCallback callback, object asyncState);
        
        string EndGetIntervalPublicCode(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAigorithmContract/UpdataIntervalPublicCode", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/UpdataIntervalPublicCodeResponse")]
        string UpdataIntervalPublicCode(string codeContext, int Interval, string Language);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAigorithmContract/UpdataIntervalPublicCode", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/UpdataIntervalPublicCodeResponse")]
        System.IAsyncResult BeginUpdataIntervalPublicCode(string codeContext, int Interval, string Language, System.AsyncCallback callback, object asyncState);
        
        string EndUpdataIntervalPublicCode(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAigorithmContract/ReLoadAlgorithm", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/ReLoadAlgorithmResponse")]
        void ReLoadAlgorithm(int Interval, string Language);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAigorithmContract/ReLoadAlgorithm", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/ReLoadAlgorithmResponse")]
        System.IAsyncResult BeginReLoadAlgorithm(int Interval, string Language, System.AsyncCallback callback, object asyncState);
        
        void EndReLoadAlgorithm(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAigorithmContract/StopAlgorithm", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/StopAlgorithmResponse")]
        void StopAlgorithm(int Interval, string Language);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAigorithmContract/StopAlgorithm", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/StopAlgorithmResponse")]
        System.IAsyncResult BeginStopAlgorithm(int Interval, string Language, System.AsyncCallback callback, object asyncState);
        
        void EndStopAlgorithm(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.vendor.example/Service/IAigorithmContract/StartAlgorithm", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/StartAlgorithmResponse")]
        void StartAlgorithm(int Interval, string Language);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.vendor.example/Service/IAigorithmContract/StartAlgorithm", ReplyAction="http://www.vendor.example/Service/IAigorithmContract/StartAlgorithmResponse")]
        System.IAsyncResult BeginStartAlgorithm(int Interval, string Language, System.AsyncCallback callback, object asyncState);
        
        void EndStartAlgorithm(System.IAsyncResult result);
    }
}
