/*
 * Declares the WCF operations of a management endpoint. It reads and replaces its configuration as
 * an XML string, lists connected and forbidden logins, and handles login and logout. It also
 * controls hosted services by key, reads and clears the log, and handles licence registration and
 * limits. Every operation sets AsyncPattern to false, so each is exposed as one synchronous method
 * rather than a Begin/End pair.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;
using Valvario.DataContract.FileData;
using System.IO;

namespace Valvario.DataContract.Service
{
    [ServiceContract(Namespace = "http://www.valvario.com.cn/Service")]
    public interface IDDMContract
    {
        [OperationContract(AsyncPattern = false)]
        Dictionary<string, RemoteService> ServiceAddress();

        [OperationContract(AsyncPattern = false)]
        bool UpdateDDMConfig(string DDMXml);

        [OperationContract(AsyncPattern = false)]
        string GetDDMConfig();

        [OperationContract(AsyncPattern = false)]
        UserLoginInfo[] GetAllConnectinfo();

        [OperationContract(AsyncPattern = false)]
        UserLoginInfo[] GetAllForbidConnectinfo();

        [OperationContract(AsyncPattern = false)]
        bool Login(string userName, string passWord, string appName);

        [OperationContract(AsyncPattern = false)]
        string[] GetServiceAllDir();

        [OperationContract(AsyncPattern = false)]
        Dictionary<string, ProcessRunInfo> ServiceState();
        
        [OperationContract(AsyncPattern = false)]
        ProcessRunInfo ServiceKeyState(string ServiceKey);

        /// <summary>
        /// StopService, RunService and KillService return void but are not one-way, so callers
        /// still wait for the reply and receive any fault the service raises.
        /// </summary>
        [OperationContract(AsyncPattern = false)]
        void StopService(string ServiceKey);

        [OperationContract(AsyncPattern = false)]
        void RunService(string ServiceKey);

        [OperationContract(AsyncPattern = false)]
        void KillService(string ServiceKey);

        [OperationContract(AsyncPattern = false)]
        Stream GetLogInfo();

        [OperationContract(AsyncPattern = false)]
        void ClearLog();

        [OperationContract(AsyncPattern = false)]
        void ReBootDDM();

        /// <summary>
        /// UnLogin takes no arguments, so the implementation has to identify which login it ends
        /// without one from the caller.
        /// </summary>
        [OperationContract(AsyncPattern = false)]
        void UnLogin();

        [OperationContract(AsyncPattern = false)]
        string GetLocalHostKey();

        /// <summary>
        /// The licence body arrives as one byte array in the request, and only a bool comes back to
        /// report the outcome.
        /// </summary>
        [OperationContract(AsyncPattern = false)]
        bool RegisterLocalHostlicence(byte[] LicenceBody);

        [OperationContract(AsyncPattern = false)]
        DateTime GetOverdueTime();

        [OperationContract(AsyncPattern = false)]
        bool GetIsRegister();

        [OperationContract(AsyncPattern = false)]
        string GetServiceVersion();

        [OperationContract(AsyncPattern = false)]
        int GetAuthorizationMaxPointCount();
    }
}
