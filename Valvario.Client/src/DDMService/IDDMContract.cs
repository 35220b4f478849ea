namespace Valvario.Client.DDMService {
    using System.Runtime.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.valvario.com.cn/Service", ConfigurationName="DDMService.IDDMContract")]
    public interface IDDMContract {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.com.cn/Service/IDDMContract/ServiceAddress", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/ServiceAddressResponse")]
        System.Collections.Generic.Dictionary<string, Valvario.DataContract.FileData.RemoteService> ServiceAddress();

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.com.cn/Service/IDDMContract/ServiceAddress", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/ServiceAddressResponse")]
        System.IAsyncResult BeginServiceAddress(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.Dictionary<string, Valvario.DataContract.FileData.RemoteService> EndServiceAddress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.com.cn/Service/IDDMContract/UpdateDDMConfig", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/UpdateDDMConfigResponse")]
        bool UpdateDDMConfig(string DDMXml);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.com.cn/Service/IDDMContract/UpdateDDMConfig", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/UpdateDDMConfigResponse")]
        System.IAsyncResult BeginUpdateDDMConfig(string DDMXml, System.AsyncCallback callback, object asyncState);

        bool EndUpdateDDMConfig(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.com.cn/Service/IDDMContract/GetDDMConfig", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/GetDDMConfigResponse")]
        string GetDDMConfig();

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.com.cn/Service/IDDMContract/GetDDMConfig", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/GetDDMConfigResponse")]
        System.IAsyncResult BeginGetDDMConfig(System.AsyncCallback callback, object asyncState);
        
        string EndGetDDMConfig(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.com.cn/Service/IDDMContract/GetAllConnectinfo", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/GetAllConnectinfoResponse")]
        Valvario.DataContract.FileData.UserLoginInfo[] GetAllConnectinfo();

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.com.cn/Service/IDDMContract/GetAllConnectinfo", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/GetAllConnectinfoResponse")]
        System.IAsyncResult BeginGetAllConnectinfo(System.AsyncCallback callback, object asyncState);
        
        Valvario.DataContract.FileData.UserLoginInfo[] EndGetAllConnectinfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.com.cn/Service/IDDMContract/GetAllForbidConnectinfo", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/GetAllForbidConnectinfoResponse")]
        Valvario.DataContract.FileData.UserLoginInfo[] GetAllForbidConnectinfo();

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.com.cn/Service/IDDMContract/GetAllForbidConnectinfo", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/GetAllForbidConnectinfoResponse")]
        System.IAsyncResult BeginGetAllForbidConnectinfo(System.AsyncCallback callback, object asyncState);
        
        Valvario.DataContract.FileData.UserLoginInfo[] EndGetAllForbidConnectinfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.com.cn/Service/IDDMContract/Login", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/LoginResponse")]
        bool Login(string userName, string passWord, string appName);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.com.cn/Service/IDDMContract/Login", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/LoginResponse")]
        System.IAsyncResult BeginLogin(string userName, string passWord, string appName, System.AsyncCallback callback, object asyncState);
        
        bool EndLogin(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.com.cn/Service/IDDMContract/GetServiceAllDir", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/GetServiceAllDirResponse")]
        string[] GetServiceAllDir();

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.com.cn/Service/IDDMContract/GetServiceAllDir", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/GetServiceAllDirResponse")]
        System.IAsyncResult BeginGetServiceAllDir(System.AsyncCallback callback, object asyncState);
        
        string[] EndGetServiceAllDir(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.com.cn/Service/IDDMContract/ServiceState", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/ServiceStateResponse")]
        System.Collections.Generic.Dictionary<string, Valvario.DataContract.FileData.ProcessRunInfo> ServiceState();

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.com.cn/Service/IDDMContract/ServiceState", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/ServiceStateResponse")]
        System.IAsyncResult BeginServiceState(System.AsyncCallback callback, object asyncState);
        
        System.Collections.Generic.Dictionary<string, Valvario.DataContract.FileData.ProcessRunInfo> EndServiceState(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.com.cn/Service/IDDMContract/ServiceKeyState", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/ServiceKeyStateResponse")]
        Valvario.DataContract.FileData.ProcessRunInfo ServiceKeyState(string ServiceKey);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.com.cn/Service/IDDMContract/ServiceKeyState", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/ServiceKeyStateResponse")]
        System.IAsyncResult BeginServiceKeyState(string ServiceKey, System.AsyncCallback callback, object asyncState);
        
        Valvario.DataContract.FileData.ProcessRunInfo EndServiceKeyState(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.com.cn/Service/IDDMContract/StopService", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/StopServiceResponse")]
        void StopService(string ServiceKey);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.com.cn/Service/IDDMContract/StopService", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/StopServiceResponse")]
        System.IAsyncResult BeginStopService(string ServiceKey, System.AsyncCallback callback, object asyncState);
        
        void EndStopService(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.com.cn/Service/IDDMContract/RunService", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/RunServiceResponse")]
        void RunService(string ServiceKey);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.com.cn/Service/IDDMContract/RunService", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/RunServiceResponse")]
        System.IAsyncResult BeginRunService(string ServiceKey, System.AsyncCallback callback, object asyncState);
        
        void EndRunService(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.com.cn/Service/IDDMContract/KillService", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/KillServiceResponse")]
        void KillService(string ServiceKey);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.com.cn/Service/IDDMContract/KillService", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/KillServiceResponse")]
        System.IAsyncResult BeginKillService(string ServiceKey, System.AsyncCallback callback, object asyncState);
        
        void EndKillService(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.com.cn/Service/IDDMContract/GetLogInfo", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/GetLogInfoResponse")]
        System.IO.Stream GetLogInfo();

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.com.cn/Service/IDDMContract/GetLogInfo", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/GetLogInfoResponse")]
        System.IAsyncResult BeginGetLogInfo(System.AsyncCallback callback, object asyncState);
        
        System.IO.Stream EndGetLogInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.com.cn/Service/IDDMContract/ClearLog", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/ClearLogResponse")]
        void ClearLog();

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.com.cn/Service/IDDMContract/ClearLog", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/ClearLogResponse")]
        System.IAsyncResult BeginClearLog(System.AsyncCallback callback, object asyncState);
        
        void EndClearLog(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.com.cn/Service/IDDMContract/ReBootDDM", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/ReBootDDMResponse")]
        void ReBootDDM();

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.com.cn/Service/IDDMContract/ReBootDDM", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/ReBootDDMResponse")]
        System.IAsyncResult BeginReBootDDM(System.AsyncCallback callback, object asyncState);
        
        void EndReBootDDM(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.com.cn/Service/IDDMContract/UnLogin", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/UnLoginResponse")]
        void UnLogin();

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.com.cn/Service/IDDMContract/UnLogin", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/UnLoginResponse")]
        System.IAsyncResult BeginUnLogin(System.AsyncCallback callback, object asyncState);
        
        void EndUnLogin(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.com.cn/Service/IDDMContract/GetLocalHostKey", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/GetLocalHostKeyResponse")]
        string GetLocalHostKey();

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.com.cn/Service/IDDMContract/GetLocalHostKey", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/GetLocalHostKeyResponse")]
        System.IAsyncResult BeginGetLocalHostKey(System.AsyncCallback callback, object asyncState);
        
        string EndGetLocalHostKey(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.com.cn/Service/IDDMContract/RegisterLocalHostlicence", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/RegisterLocalHostlicenceResponse")]
        bool RegisterLocalHostlicence(byte[] LicenceBody);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.com.cn/Service/IDDMContract/RegisterLocalHostlicence", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/RegisterLocalHostlicenceResponse")]
        System.IAsyncResult BeginRegisterLocalHostlicence(byte[] LicenceBody, System.AsyncCallback callback, object asyncState);
        
        bool EndRegisterLocalHostlicence(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.com.cn/Service/IDDMContract/GetOverdueTime", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/GetOverdueTimeResponse")]
        System.DateTime GetOverdueTime();

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.com.cn/Service/IDDMContract/GetOverdueTime", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/GetOverdueTimeResponse")]
        System.IAsyncResult BeginGetOverdueTime(System.AsyncCallback callback, object asyncState);
        
        System.DateTime EndGetOverdueTime(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.com.cn/Service/IDDMContract/GetIsRegister", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/GetIsRegisterResponse")]
        bool GetIsRegister();

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.com.cn/Service/IDDMContract/GetIsRegister", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/GetIsRegisterResponse")]
        System.IAsyncResult BeginGetIsRegister(System.AsyncCallback callback, object asyncState);
        
        bool EndGetIsRegister(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.com.cn/Service/IDDMContract/GetServiceVersion", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/GetServiceVersionResponse")]
        string GetServiceVersion();

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.com.cn/Service/IDDMContract/GetServiceVersion", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/GetServiceVersionResponse")]
        System.IAsyncResult BeginGetServiceVersion(System.AsyncCallback callback, object asyncState);
        
        string EndGetServiceVersion(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvario.com.cn/Service/IDDMContract/GetAuthorizationMaxPointCount", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/GetAuthorizationMaxPointCountRespons" +
            "e")]
        int GetAuthorizationMaxPointCount();

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.valvario.com.cn/Service/IDDMContract/GetAuthorizationMaxPointCount", ReplyAction="http://www.valvario.com.cn/Service/IDDMContract/GetAuthorizationMaxPointCountRespons" +
            "e")]
        System.IAsyncResult BeginGetAuthorizationMaxPointCount(System.AsyncCallback callback, object asyncState);
        
        int EndGetAuthorizationMaxPointCount(System.IAsyncResult result);
    }
}
