using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Linq;
using System.IO;
using System.ServiceModel.Description;
using Valvario.DataContract.FileData;
using Valvario.Common;
using Valvario.Client.DDMService;
using Valvario.Client.McbService;
using Valvario.Compress;
using System.ServiceModel.Channels;
using Valvario.Client.HisService;
using Valvario.Client.CalcService;
using Valvario.Client.AlarmService;

namespace Valvario.Client
{
    /// <summary>
    /// Apace网络的统一访问接口程序,需要被Apace系统的WPF或者WEB网站引用，以此提供访问Apace网络和-
    /// 获取Apace网络服务的功能。
    /// </summary>
    public class NetClient
    {
        /// <summary>
        /// Set through the public properties by CreateNet; read each time a client is built, so a
        /// change only affects clients created afterwards.
        /// </summary>
        NetType netType;
        string ipAddress;
        string userName;
        string passWorld;
        bool isBuffer;


        /// <summary>
        /// Main DDM client; null before Open and after a successful Close, and Open only does its
        /// work while this is null.
        /// </summary>
        DDMContractClient ddm = null;//分布式数据管理服务引用
        /// <summary>
        /// Keyed by remote service name. A null value is a placeholder meaning the client is built
        /// on the next lookup.
        /// </summary>
        Dictionary<string, DDMContractClient> sonddm = new Dictionary<string, DDMContractClient>();//分布式数据管理服务引用
        /// <summary>
        /// Keyed by the history service path that a real-time service reports (see
        /// GetHisServicePath), not by the name the caller passed in.
        /// </summary>
        Dictionary<string, HistoryContractClient> his = new Dictionary<string, HistoryContractClient>();//历史服务引用
        /// <summary>
        /// Keyed by "Ipaddress.DirName" of the RemoteService entry, so two service names that
        /// resolve to the same host and directory share one client, and the port is not part of the
        /// key.
        /// </summary>
        Dictionary<string, RealTimeContractClient> mcb = new Dictionary<string, RealTimeContractClient>();//实时服务器引用
        /// <summary>
        /// Calculation and alarm clients are both keyed by "ServiceName.DirName" as given by the
        /// caller.
        /// </summary>
        Dictionary<string, AigorithmContractClient> calc = new Dictionary<string, AigorithmContractClient>();//计算服务器引用
        Dictionary<string, AlarmContractClient> alarm = new Dictionary<string, AlarmContractClient>();//报警服务器引用
        /// <summary>
        /// Keyed by "ServiceName.DirName". Each entry is filled once and never refreshed for the
        /// life of this object.
        /// </summary>
        Dictionary<String, string> mcbToHisMap = new Dictionary<string, string>();//实时服务器与历史服务地址映射表
        /// <summary>
        /// Filled by Open from the main DDM service; until then every lookup on it throws
        /// NullReferenceException.
        /// </summary>
        Dictionary<string, RemoteService> ServiceAddressTable = null;//服务器真实访问地址表
        string port;//连接服务器的端口
        /// <summary>
        /// Guards the five client dictionaries; mcbToHisMap is guarded by lock(this) instead.
        /// </summary>
        object _lock = new object();
        private NetClient() { }
        /// <summary>
        /// The finalizer runs Close so a logout is attempted even without an explicit Close; Close
        /// catches its own exceptions, so this does not throw.
        /// </summary>
        ~NetClient()
        {
            Close();
        }
        /// <summary>
        /// Apace虚拟网络工厂实例化类
        /// </summary>
        /// <param name="IpAddress">连接的Ip地址</param>
        /// <param name="UserName">访问DDM主机的账户</param>
        /// <param name="PassWord">访问DDM主机的密码</param>
        /// <returns></returns>
        static public NetClient CreateNet(string IpAddress, string UserName, string PassWord)
        {
            // Defaults to NetTcp with buffering off.
            return CreateNet(IpAddress, UserName, PassWord, NetType.NetTcp, false);
        }

        /// <summary>
        /// Apace虚拟网络工厂实例化类
        /// </summary>
        /// <param name="IpAddress">连接的Ip地址</param>
        /// <param name="UserName">访问DDM主机的账户</param>
        /// <param name="PassWord">访问DDM主机的密码</param>
        /// <param name="NetType">网络协议的类型(Http||NetTcp)</param>
        /// <returns></returns>
        static public NetClient CreateNet(string IpAddress, string UserName, string PassWord, NetType NetType)
        {
            return CreateNet(IpAddress, UserName, PassWord, NetType, false);
        }
        /// <summary>
        /// Apace虚拟网络工厂实例化类
        /// </summary>
        /// <param name="IpAddress">连接的Ip地址</param>
        /// <param name="UserName">访问DDM主机的账户</param>
        /// <param name="PassWord">访问DDM主机的密码</param>
        /// <param name="NetType">网络协议的类型(Http||NetTcp)</param>
        /// <param name="IsBuffer">是否开启网络缓冲技术</param>
        /// <returns></returns>
        static public NetClient CreateNet(string IpAddress, string UserName, string PassWord, NetType NetType, bool IsBuffer)
        {
            // Picks the default port from BaseConfig by protocol; any NetType other than Http gets
            // the TCP port.
            if (NetType == Valvario.Client.NetType.Http)
                return CreateNet(IpAddress, UserName, PassWord, NetType, IsBuffer, Common.BaseConfig.HttpPort);
            else
                return CreateNet(IpAddress, UserName, PassWord, NetType, IsBuffer, Common.BaseConfig.TcpPort);
        }
        /// <summary>
        /// Apace虚拟网络工厂实例化类
        /// </summary>
        /// <param name="IpAddress">连接的Ip地址</param>
        /// <param name="UserName">访问DDM主机的账户</param>
        /// <param name="PassWord">访问DDM主机的密码</param>
        /// <param name="NetType">网络协议的类型(Http||NetTcp)</param>
        /// <param name="IsBuffer">是否开启网络缓冲技术</param>
        /// <param name="Port">连接的端口</param>
        /// <returns></returns>
        static public NetClient CreateNet(string IpAddress, string UserName, string PassWord, NetType NetType, bool IsBuffer, string Port)
        {
            // Only stores settings; no connection is made until Open or the first use of
            // GetDDMClient.
            return new NetClient()
            {
                IPAddress = IpAddress,
                UserName = UserName,
                PassWord = PassWord,
                NetType = NetType,
                IsBuffer = IsBuffer,
                Port = Port
            };
        }
        /// <summary>
        /// Apace虚拟网络工厂实例化类
        /// </summary>
        /// <param name="ConnectString">连接字符串</param>
        /// <returns></returns>
        static public NetClient CreateNet(string ConnectString)
        {
            // Returns an object with no address, credentials or port set, so those properties must
            // be assigned before Open.
            NetClient net = new NetClient();
            return net;
        }
        #region 静态工厂配置属性
        /// <summary>
        /// DDM数据服务器访问状态
        /// </summary>
        public CommunicationState State { get { return ddm.State; } }
        /// <summary>
        /// 访问Apace服务数据的网络协议类型
        /// </summary>
        public NetType NetType { get { return netType; } set { this.netType = value; } }

        /// <summary>
        /// Apace服务器的IP地址
        /// </summary>
        public string IPAddress { get { return ipAddress; } set { this.ipAddress = value; } }

        /// <summary>
        /// 访问分布式数据服务器的用户名
        /// </summary>
        public string UserName { get { return userName; } set { this.userName = value; } }

        /// <summary>
        /// 访问分布式数据服务器的密码
        /// </summary>
        public string PassWord { get { return passWorld; } set { this.passWorld = value; } }

        /// <summary>
        /// 是否开启Apace的网络流程缓冲机制
        /// </summary>
        public bool IsBuffer { get { return this.isBuffer; } set { this.isBuffer = value; } }

        /// <summary>
        /// 访问服务的端口
        /// </summary>
        public string Port
        {
            get { return this.port; }
            set { port = value; }
        }
        #endregion
        /// <summary>
        /// DDM访问对象
        /// </summary>
        DDMContractClient GetDDMClient
        {
            get
            {
                // Rebuilds only when there is no client or it is Closed or Faulted; a client in
                // any other state is returned as is. Any NetType other than NetTcp takes the HTTP
                // branch.
                if (ddm == null || ddm.State == CommunicationState.Closed || ddm.State == CommunicationState.Faulted)
                {
                    if (this.NetType == NetType.NetTcp)
                    {
                        NetTcpBinding netBinding = new NetTcpBinding();
                        netBinding.Security.Mode = SecurityMode.None;
                        // The three size limits get the same large value, and the reader quota
                        // allows arrays up to int.MaxValue elements.
                        netBinding.MaxReceivedMessageSize = 2073741824;
                        netBinding.MaxBufferPoolSize = 2073741824;
                        netBinding.MaxBufferSize = 2073741824;
                        // Streamed mode lets stream-returning operations be read as data arrives;
                        // the HTTP branch below keeps the binding's default transfer mode.
                        netBinding.TransferMode = TransferMode.Streamed;
                        netBinding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                        EndpointAddress endpointAddress = new EndpointAddress(string.Format("net.tcp://{0}:{1}/DDMService/{2}", IPAddress, Port, "DDM"));
                        ddm = new DDMContractClient(netBinding, endpointAddress);

                        // The password is hashed with StringToMD5 before sending, and the current
                        // app domain's friendly name goes along as the third argument. A false
                        // reply means the login was refused.
                        if (!ddm.Login(UserName, Compress.MD5Encryption.StringToMD5(PassWord), AppDomain.CurrentDomain.FriendlyName))
                        {
                            //登录错误
                            ddm.Abort();
                            // Clearing the field makes the next access retry the full connect and
                            // lets Open run again.
                            ddm = null;
                            throw new Exception("用户名密码错误!");
                        }
                    }
                    else
                    {
                        WSHttpBinding netBinding = new WSHttpBinding();
                        netBinding.Security.Mode = SecurityMode.None;
                        // Transaction flow is enabled only on this HTTP DDM binding; no other
                        // binding in this class sets it.
                        netBinding.TransactionFlow = true;
                        netBinding.MaxReceivedMessageSize = 2073741824;
                        netBinding.MaxBufferPoolSize = 2073741824;
                        netBinding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                        // Uses this object's own address and port, unlike the remote clients,
                        // which take theirs from the address table.
                        EndpointAddress endpointAddress = new EndpointAddress(string.Format("http://{0}:{1}/DDMService/{2}", IPAddress, Port, "DDM"));
                        ddm = new DDMContractClient(netBinding, endpointAddress);
                        if (!ddm.Login(UserName, Compress.MD5Encryption.StringToMD5(PassWord), AppDomain.CurrentDomain.FriendlyName))
                        {
                            //登录错误
                            ddm.Abort();
                            ddm = null;
                            throw new Exception("用户名密码错误!");
                        }
                    }
                }
                return ddm;
            }
        }
        /// <summary>
        /// 获取分布式SonDDM服务
        /// </summary>
        /// <returns></returns>
        public DDMService.DDMContractClient GetSonDDMClient(string ServiceName)
        {
            // Unknown names return null. StopServiceGroupWare, KillServiceGroupWare,
            // GetServiceGroupWareInfo and RunServiceGroupWare then throw NullReferenceException,
            // while GetServiceRunInfo and GetServiceDirCollect catch that and return empty
            // results.
            if (!ServiceAddressTable.ContainsKey(ServiceName))
                return null;
            var tempServiceInfo = ServiceAddressTable[ServiceName];
            lock (_lock)
            {
            if (sonddm.ContainsKey(ServiceName))
            {
                // When the remote entry's address equals this object's IPAddress string, the main
                // DDM client is reused and the placeholder stays null. This is plain string
                // equality, so a host name and a numeric address for the same machine do not
                // match.
                if (tempServiceInfo.Ipaddress == IPAddress)
                    return GetDDMClient;
                // Same rebuild rule as GetDDMClient: null, Closed or Faulted.
                if (sonddm[ServiceName] == null || sonddm[ServiceName].State == CommunicationState.Closed || sonddm[ServiceName].State == CommunicationState.Faulted)
                {
                    if (this.NetType == NetType.NetTcp)
                    {
                        NetTcpBinding netBinding = new NetTcpBinding();
                        netBinding.Security.Mode = SecurityMode.None;
                        netBinding.MaxReceivedMessageSize = 2073741824;
                        netBinding.MaxBufferPoolSize = 2073741824;
                        netBinding.MaxBufferSize = 2073741824;
                        netBinding.TransferMode = TransferMode.Streamed;
                        netBinding.ReaderQuotas.MaxArrayLength = int.MaxValue;

                        // Uses the remote entry's TcpPort, not this object's Port.
                        EndpointAddress endpointAddress = new EndpointAddress(string.Format("net.tcp://{0}:{1}/DDMService/{2}", tempServiceInfo.Ipaddress, tempServiceInfo.TcpPort, "DDM"));

                        sonddm[ServiceName] = new DDMContractClient(netBinding, endpointAddress);
                        // Logs in with the remote entry's own Username and Password from the
                        // address table, hashed the same way as for the main host.
                        if (!sonddm[ServiceName].Login(tempServiceInfo.Username, Compress.MD5Encryption.StringToMD5(tempServiceInfo.Password), AppDomain.CurrentDomain.FriendlyName))
                        {
                            //登录错误
                            sonddm[ServiceName].Close();
                            // The closed client stays in the dictionary, and its Closed state
                            // makes the next call build and log in again.
                            throw new Exception(string.Format("登录到远程Apace服务器{0}时,用户名密码错误!", ServiceName));
                        }
                    }
                    else
                    {
                        WSHttpBinding netBinding = new WSHttpBinding();
                        netBinding.Security.Mode = SecurityMode.None;
                        netBinding.MaxReceivedMessageSize = 2073741824;
                        netBinding.MaxBufferPoolSize = 2073741824;
                        netBinding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                        EndpointAddress endpointAddress = new EndpointAddress(string.Format("http://{0}:{1}/DDMService/{2}", tempServiceInfo.Ipaddress, tempServiceInfo.HttpPort, "DDM"));

                        sonddm[ServiceName] = new DDMContractClient(netBinding, endpointAddress);
                        if (!sonddm[ServiceName].Login(tempServiceInfo.Username, Compress.MD5Encryption.StringToMD5(tempServiceInfo.Password), AppDomain.CurrentDomain.FriendlyName))
                        {
                            //登录错误
                            sonddm[ServiceName].Close();
                            throw new Exception(string.Format("登录到远程Apace服务器{0}时,用户名密码错误!", ServiceName));
                        }
                    }
                }
                // The same client instance is returned to every caller until it closes or faults.
                return sonddm[ServiceName];
            }
            else
            {
                // First lookup for this name. The inner lock re-enters the monitor this thread
                // already holds (C# lock is reentrant), adds a null placeholder, and the recursive
                // call then takes the branch above to connect. Example: the first
                // GetSonDDMClient("S2") adds {"S2": null}, and the recursion sees the null value
                // and builds the client.
                lock (_lock)
                {
                    if (sonddm.ContainsKey(ServiceName)) return GetSonDDMClient(ServiceName);
                    sonddm.Add(ServiceName, null);
                    return GetSonDDMClient(ServiceName);
                }
            }
            }
        }
        /// <summary>
        /// 获取分布式报警服务
        /// </summary>
        /// <returns></returns>
        public AlarmService.AlarmContractClient GetAlarmClient(string serviceName, string dirName)
        {
            // Unlike GetSonDDMClient there is no check against the address table. An unknown
            // serviceName makes the indexer below throw KeyNotFoundException after the null
            // placeholder was added, so the entry stays null.
            string tempKey = string.Format("{0}.{1}", serviceName, dirName);
            lock (_lock)
            {
            if (alarm.ContainsKey(tempKey))
            {
                if (alarm[tempKey] == null || alarm[tempKey].State == CommunicationState.Closed || alarm[tempKey].State == CommunicationState.Faulted)
                {
                    RemoteService service = ServiceAddressTable[serviceName];
                    if (this.NetType == NetType.NetTcp)
                    {
                        NetTcpBinding netBinding = new NetTcpBinding();
                        netBinding.Security.Mode = SecurityMode.None;
                        netBinding.MaxReceivedMessageSize = 2073741824;
                        netBinding.MaxBufferPoolSize = 2073741824;
                        netBinding.MaxBufferSize = 2073741824;
                        netBinding.TransferMode = TransferMode.Streamed;
                        netBinding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                        // The directory name becomes the last segment of the endpoint path. No
                        // Login call is made for alarm clients.
                        EndpointAddress endpointAddress = new EndpointAddress(string.Format("net.tcp://{0}:{1}/AlarmService/{2}", service.Ipaddress, service.TcpPort, dirName));
                        alarm[tempKey] = new AlarmService.AlarmContractClient(netBinding, endpointAddress);

                    }
                    else
                    {
                        WSHttpBinding netBinding = new WSHttpBinding();
                        netBinding.Security.Mode = SecurityMode.None;
                        netBinding.MaxReceivedMessageSize = 2073741824;
                        netBinding.MaxBufferPoolSize = 2073741824;
                        netBinding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                        EndpointAddress endpointAddress = new EndpointAddress(string.Format("http://{0}:{1}/AlarmService/{2}", service.Ipaddress, service.HttpPort, dirName));
                        alarm[tempKey] = new AlarmService.AlarmContractClient(netBinding, endpointAddress);
                    }
                }
                // Returns the cached client whether it was just built or reused.
                return alarm[tempKey];
            }
            else
            {
                // Same placeholder-then-recurse pattern as in GetSonDDMClient.
                lock (_lock)
                {
                    if (alarm.ContainsKey(tempKey)) return GetAlarmClient(serviceName, dirName);
                    alarm.Add(tempKey, null);
                    return GetAlarmClient(serviceName, dirName);
                }
 
            }
            }
        }
        /// <summary>
        /// 获取分布式计算服务
        /// </summary>
        /// <returns></returns>
        public AigorithmContractClient GetCalcClient(string serviceName, string dirName)
        {
            // Works like GetAlarmClient, with the CalcService endpoint path.
            string tempKey = string.Format("{0}.{1}", serviceName, dirName);
            lock (_lock)
            {
            if (calc.ContainsKey(tempKey))
            {
                if (calc[tempKey] == null || calc[tempKey].State == CommunicationState.Closed || calc[tempKey].State == CommunicationState.Faulted)
                {
                    // Throws KeyNotFoundException for a service name missing from the table.
                    RemoteService service = ServiceAddressTable[serviceName];
                    if (this.NetType == NetType.NetTcp)
                    {
                        NetTcpBinding netBinding = new NetTcpBinding();
                        netBinding.Security.Mode = SecurityMode.None;
                        netBinding.MaxReceivedMessageSize = 2073741824;
                        netBinding.MaxBufferPoolSize = 2073741824;
                        netBinding.MaxBufferSize = 2073741824;
                        netBinding.TransferMode = TransferMode.Streamed;
                        netBinding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                        // No Login is made here, and no object graph or timeout settings are
                        // changed for calculation clients.
                        EndpointAddress endpointAddress = new EndpointAddress(string.Format("net.tcp://{0}:{1}/CalcService/{2}", service.Ipaddress, service.TcpPort, dirName));
                        calc[tempKey] = new AigorithmContractClient(netBinding, endpointAddress);

                    }
                    else
                    {
                        WSHttpBinding netBinding = new WSHttpBinding();
                        netBinding.Security.Mode = SecurityMode.None;
                        netBinding.MaxReceivedMessageSize = 2073741824;
                        netBinding.MaxBufferPoolSize = 2073741824;
                        netBinding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                        EndpointAddress endpointAddress = new EndpointAddress(string.Format("http://{0}:{1}/CalcService/{2}", service.Ipaddress, service.HttpPort, dirName));
                        calc[tempKey] = new AigorithmContractClient(netBinding, endpointAddress);
                    }
                }
                return calc[tempKey];
            }
            else
            {
                lock (_lock)
                {
                    if (calc.ContainsKey(tempKey)) return GetCalcClient(serviceName, dirName);
                    calc.Add(tempKey, null);
                    return GetCalcClient(serviceName, dirName);
                }
 
            }
            }
        }
        /// <summary>
        /// 查询历史服务的网络对象
        /// </summary>
        /// <param name="serviceName">远程服务器名称</param>
        /// <param name="dirName">服务组件文件夹名称</param>
        /// <returns></returns>
        public HistoryContractClient GetHisClient(string serviceName, string dirName)
        {
            // The real-time service of serviceName.dirName is asked which history service it uses,
            // and that path is the cache key. If serviceName is not in the table the path is null,
            // and Dictionary.ContainsKey(null) throws ArgumentNullException.
            string tempKey = GetHisServicePath(serviceName, dirName);
            lock (_lock)
            {
            if (his.ContainsKey(tempKey))
            {
                if (his[tempKey] == null || his[tempKey].State == CommunicationState.Closed || his[tempKey].State == CommunicationState.Faulted)
                {
                    // The history path is parsed as "ServiceName.DirName" to find the history
                    // host, which can differ from the real-time host passed in.
                    var rule = BaseConfig.GetServieDirRule(tempKey);
                    var service = ServiceAddressTable[rule.ServiceName];
                    var dir = rule.DirName;
                    if (this.NetType == NetType.NetTcp)
                    {
                        NetTcpBinding netBinding = new NetTcpBinding();
                        netBinding.Security.Mode = SecurityMode.None;
                        netBinding.MaxReceivedMessageSize = 2073741824;
                        netBinding.MaxBufferPoolSize = 2073741824;
                        netBinding.MaxBufferSize = 2073741824;
                        netBinding.TransferMode = TransferMode.Streamed;
                        netBinding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                        // Ten-minute send and receive timeouts are set only on the TCP history
                        // binding; the other bindings in this class keep the defaults.
                        netBinding.SendTimeout = new TimeSpan(0, 10, 0);
                        netBinding.ReceiveTimeout = new TimeSpan(0, 10, 0);

                        EndpointAddress endpointAddress = new EndpointAddress(string.Format("net.tcp://{0}:{1}/HistoryService/{2}", service.Ipaddress, service.TcpPort, dir));
                        his[tempKey] = new HistoryContractClient(netBinding, endpointAddress);

                        // Raises MaxItemsInObjectGraph on each operation that carries a
                        // DataContractSerializer behavior, so large row arrays can be
                        // deserialized. Operations without that behavior are skipped. This is done
                        // only in the TCP branch.
                        foreach (OperationDescription op in his[tempKey].Endpoint.Contract.Operations)
                        {
                            DataContractSerializerOperationBehavior dataContractBehavior =
                                op.Behaviors[typeof(DataContractSerializerOperationBehavior)] as DataContractSerializerOperationBehavior;
                            if (dataContractBehavior != null)
                            {
                                dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                            }
                        }
                    }
                    else
                    {
                        WSHttpBinding netBinding = new WSHttpBinding();
                        netBinding.Security.Mode = SecurityMode.None;
                        netBinding.MaxReceivedMessageSize = 2073741824;
                        netBinding.MaxBufferPoolSize = 2073741824;
                        netBinding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                        // The HTTP history client uses the entry's HttpPort and keeps the default
                        // object graph limit.
                        EndpointAddress endpointAddress = new EndpointAddress(string.Format("http://{0}:{1}/HistoryService/{2}", service.Ipaddress, service.HttpPort, dir));
                        his[tempKey] = new HistoryContractClient(netBinding, endpointAddress);
                    }
                }
                return his[tempKey];
            }
            else
            {
                lock (_lock)
                {
                    if (his.ContainsKey(tempKey)) return GetHisClient(serviceName, dirName);
                    his.Add(tempKey, null);
                    return GetHisClient(serviceName, dirName);
                }

            }
            }
        }
        /// <summary>
        /// 实时服务器服务访问对象
        /// </summary>
        /// <param name="servicepath">Ip地址或者名称(例如：192.168.1.1或者"Server")</param>
        /// <returns></returns>
        public RealTimeContractClient GetMcbClient(string servicepath)
        {
            // Parses "ServiceName.DirName"; the rule overload returns null when the service is not
            // in the table.
            var Rule = BaseConfig.GetServieDirRule(servicepath);
            return GetMcbClient(Rule);
        }
        /// <summary>
        /// 获取所有远程服务器服务器名称集合
        /// </summary>
        /// <returns></returns>
        public string[] GetServiceNameList()
        {
            // Throws NullReferenceException before Open, because the table is still null.
            return ServiceAddressTable.Keys.ToArray();
        }
        /// <summary>
        /// 实时服务器服务访问对象
        /// </summary>
        /// <param name="rule">服务组件规则</param>
        /// <returns></returns>
        public RealTimeContractClient GetMcbClient(ServiceDirRule rule)
        {
            // Unknown service names give null rather than an exception.
            if (ServiceAddressTable.ContainsKey(rule.ServiceName))
            {
                var Rule = ServiceAddressTable[rule.ServiceName];
                return GetMcbClient(Rule, rule.DirName);
            }
            return null;
        }
        /// <summary>
        /// 实时服务器服务访问对象
        /// </summary>
        /// <param name="serviceinfo">远程服务器信息</param>
        /// <param name="serviceDirName">服务组件文件夹名称</param>
        /// <returns></returns>
        public RealTimeContractClient GetMcbClient(RemoteService serviceinfo, string serviceDirName)
        {
            // Example: Ipaddress "hostA" and directory "Real" give the key "hostA.Real".
            string tempKey = string.Format("{0}.{1}", serviceinfo.Ipaddress, serviceDirName);
            lock (_lock)
            {
            if (mcb.ContainsKey(tempKey))
            {
                string ipaddress = serviceinfo.Ipaddress;
                // Same rebuild rule as the other caches: null, Closed or Faulted.
                if (mcb[tempKey] == null || mcb[tempKey].State == CommunicationState.Closed || mcb[tempKey].State == CommunicationState.Faulted)
                {
                    if (this.NetType == NetType.NetTcp)
                    {
                        NetTcpBinding netBinding = new NetTcpBinding();
                        netBinding.Security.Mode = SecurityMode.None;
                        netBinding.MaxReceivedMessageSize = 2073741824;
                        netBinding.MaxBufferPoolSize = 2073741824;
                        netBinding.MaxBufferSize = 2073741824;
                        netBinding.TransferMode = TransferMode.Streamed;
                        netBinding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                        // The TCP real-time binding also raises MaxBytesPerRead and MaxDepth,
                        // which the other TCP bindings here leave at their defaults.
                        netBinding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
                        netBinding.ReaderQuotas.MaxDepth = 2073741824;
                        EndpointAddress endpointAddress = new EndpointAddress(string.Format("net.tcp://{0}:{1}/RealService/{2}", ipaddress, serviceinfo.TcpPort, serviceDirName));
                        mcb[tempKey] = new RealTimeContractClient(netBinding, endpointAddress);
                        // Same object graph limit raise as for TCP history clients.
                        foreach (OperationDescription op in mcb[tempKey].Endpoint.Contract.Operations)
                        {
                            DataContractSerializerOperationBehavior dataContractBehavior =
                                op.Behaviors[typeof(DataContractSerializerOperationBehavior)] as DataContractSerializerOperationBehavior;
                            if (dataContractBehavior != null)
                            {
                                dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                            }
                        }
                    }
                    else
                    {
                        // The HTTP branch additionally raises MaxStringContentLength and sets
                        // MaxDepth to int.MaxValue.
                        WSHttpBinding netBinding = new WSHttpBinding();
                        netBinding.Security.Mode = SecurityMode.None;
                        netBinding.MaxReceivedMessageSize = 2073741824;
                        netBinding.MaxBufferPoolSize = 2073741824;
                        netBinding.MaxReceivedMessageSize = 2073741824;
                        netBinding.MaxBufferPoolSize = 2073741824;
                        netBinding.ReaderQuotas.MaxArrayLength = int.MaxValue;
                        netBinding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
                        netBinding.ReaderQuotas.MaxDepth = int.MaxValue;
                        netBinding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
                        EndpointAddress endpointAddress = new EndpointAddress(
                            string.Format("http://{0}:{1}/RealService/{2}", ipaddress, serviceinfo.HttpPort, serviceDirName));
                        mcb[tempKey] = new RealTimeContractClient(netBinding, endpointAddress);
                    }
                }
                return mcb[tempKey];
            }
            else
            {
                lock (_lock)
                {
                    // Same placeholder-then-recurse pattern as in GetSonDDMClient.
                    if (mcb.ContainsKey(tempKey)) return GetMcbClient(serviceinfo, serviceDirName);
                    mcb.Add(tempKey, null);
                    return GetMcbClient(serviceinfo, serviceDirName);
                }
            }
            }
        }
        /// <summary>
        /// 打开客户端网络服务
        /// </summary>
        public bool Open()
        {
            // Runs only while there is no main client, so a second Open returns false without
            // reloading the address table.
            if (ddm == null)
            {
                try
                {
                    ddm = GetDDMClient;
                    // The table is loaded once per Open. Close sets ddm to null, so a later Open
                    // logs in again and reloads it.
                    ServiceAddressTable = ddm.ServiceAddress();
                    return true;
                }
                catch (Exception e)
                {
                    // Any connect or login failure is rethrown with a prefixed message; the
                    // original exception is not attached as the inner exception.
                    throw new Exception("试图访问分布式数据管理服务器拒绝访问:" + e.Message);
                }
            }
            // Reached when a main client already exists, whatever its state.
            return false;
        }
        /// <summary>
        /// 关闭客户端网络服务
        /// </summary>
        public bool Close()
        {
            try
            {
                // With no main client nothing is closed, including cached remote clients, and
                // false is returned.
                if (ddm != null)
                {
                    // The main host is logged out and closed first, then the caches are walked in
                    // order: history, real-time, sub-DDM, calculation, alarm.
                    ddm.UnLogin();
                    ddm.Close();
                    foreach (var item in his)
                    {
                        // Only clients in the Opened state are closed; null, Created or Faulted
                        // entries are left as they are. The dictionaries are not cleared, so these
                        // entries get rebuilt on their next use.
                        if (item.Value != null && item.Value.State == CommunicationState.Opened)
                            item.Value.Close();
                    }
                    foreach (var item in mcb)
                    {
                        if (item.Value != null && item.Value.State == CommunicationState.Opened)
                            item.Value.Close();
                    }
                    // Sub-DDM clients are logged out before closing, matching the Login made when
                    // they were built.
                    foreach (var item in sonddm)
                    {
                        if (item.Value != null && item.Value.State == CommunicationState.Opened)
                        {
                            item.Value.UnLogin();
                            item.Value.Close();
                        }
                    }
                    foreach (var item in calc)
                    {
                        if (item.Value != null && item.Value.State == CommunicationState.Opened)
                            item.Value.Close();
                    }
                    foreach (var item in alarm)
                    {
                        if (item.Value != null && item.Value.State == CommunicationState.Opened)
                            item.Value.Close();
                    }
                    // Clearing the main client lets Open reconnect. The address table is kept.
                    ddm = null;
                    return true;
                }
                // Reached when there is no main client; an exception thrown during closing also
                // ends with false, with ddm still set.
                return false;
            }
            catch { return false; }
        }
        /// <summary>
        /// 获取整个服务器所有配置点实时内容。
        /// </summary>
        /// <param name="ServiceName">远程服务器名称</param>
        /// <param name="DirName">服务组件文件夹名称</param>
        /// <returns></returns>
        public McbData[] GetServiceDirPoint(string ServiceName,string DirName)
        {
            // Unknown service names return null.
            if (ServiceAddressTable.ContainsKey(ServiceName))
            {
                System.IO.Stream NetStream = GetMcbClient(ServiceAddressTable[ServiceName],DirName).GetAllPointStream();
                // The reply is copied into memory, then decompressed, because this reply is
                // compressed, unlike the Find* replies below.
                Stream tempstream = BaseConfig.ReadNetStreamToMemory(NetStream, false);
                tempstream = Compress.ZipCompress.ValvarioDeCompressStream(tempstream);
                return McbData.ReadAll(tempstream).ToArray();
            }
            return null;
        }

        /// <summary>
        /// 获取整个服务器所有配置点实时内容。
        /// </summary>
        /// <param name="ServiceDirName">服务组件描述"[ServiceName].[DirName]"</param>
        /// <returns></returns>
        public McbData[] GetServiceDirPoint(string ServiceDirName)
        {
            // Splits "ServiceName.DirName" and delegates.
            var rule = BaseConfig.GetServieDirRule(ServiceDirName);
            return GetServiceDirPoint(rule.ServiceName, rule.DirName);
        }

        /// <summary>
        /// 直接获取点的实时内容
        /// </summary>
        /// <param name="PointName">点名描述"[ServiceName].[DirName].[PointName]"</param>
        /// <returns></returns>
        public McbData GetPointValue(string PointName)
        {
            // GetPointRule gives null for names that do not fit "ServiceName.DirName.PointName",
            // which ends in the exception below. An unknown service gives null instead.
            var rule = BaseConfig.GetPointRule(PointName);
            if (!object.Equals(rule, null))
            {
                if (ServiceAddressTable.ContainsKey(rule.ServiceName))
                {
                    // The full dotted point name is sent to the real-time service, not only the
                    // last segment.
                    return GetMcbClient(ServiceAddressTable[rule.ServiceName], rule.DirName).GetPoint(PointName);
                }
                return null;
            }
            throw new Exception("点的命名不符合规则'ServiceName.DirName.PointName'");
        }
        /// <summary>
        /// 获取一个点名集合的实时值.
        /// </summary>
        /// <param name="PointNameCollect"></param>
        /// <returns></returns>
        public McbData[] GetPointValueCollect(string[] PointNameCollect) 
        {
            List<McbData> ResultArry = new List<McbData>();
            // Duplicates are removed first, so each point is requested once.
            PointNameCollect = PointNameCollect.Distinct().ToArray();
            Dictionary<string, List<string>> GroupPoint = new Dictionary<string,List<string>>();
            // Grouped by the text before the last dot, e.g. "S1.D1.P7" and "S1.D1.P9" share key
            // "S1.D1". A name with no dot makes Substring(0, -1) throw ArgumentOutOfRangeException
            // when the grouping is enumerated, outside the try.
            var tempgroup =  from fun in PointNameCollect group fun by fun.Substring(0, fun.LastIndexOf(".")) ;
            foreach (var item in tempgroup)
            {
                var tempPointStrs = item.ToList();
                try
                {
                    // Each group is a separate request. A failure in one group is swallowed and
                    // its points are simply missing from the result, and groups for services not
                    // in the table are skipped silently.
                    var rule = BaseConfig.GetServieDirRule(item.Key);
                    if (ServiceAddressTable.ContainsKey(rule.ServiceName))
                    {
                        // This reply is parsed without decompression.
                        System.IO.Stream NetStream = GetMcbClient(ServiceAddressTable[rule.ServiceName],rule.DirName).GetPointsStream(tempPointStrs.ToArray());
                        Stream tempstream = BaseConfig.ReadNetStreamToMemory(NetStream, false);
                        ResultArry.AddRange(Valvario.DataContract.FileData.McbData.ReadAll(tempstream).ToArray());
                    }
                }
                catch { }

            }
            var Re = ResultArry.ToArray();
            return Re;
        }
        /// <summary>
        /// 获取一个点的历史缓存数据，用来确定历史数据的样板
        /// </summary>
        /// <param name="PointName">要查询的点名</param>
        /// <returns></returns>
        public HisRowData[] GetBufferData(string PointName)
        {
            // The buffered history is asked from the real-time service, not the history service.
            var rule = BaseConfig.GetPointRule(PointName);
            if (!object.Equals(rule, null))
            {
                if (ServiceAddressTable.ContainsKey(rule.ServiceName))
                {
                    System.IO.Stream NetStream = GetMcbClient(ServiceAddressTable[rule.ServiceName], rule.DirName).GetBufferDataStream(PointName);
                    Stream tempstream = BaseConfig.ReadNetStreamToMemory(NetStream, false);
                    return HisRowData.ReadAll(tempstream,false).ToArray();
                }
                // An unknown service gives an empty array here, not null.
                return new HisRowData[0];
            }
            throw new Exception("点的命名不符合规则'ServiceName.DirName.PointName'");
        }
        /// <summary>
        /// 搜索服务中的所有点名序列,返回点名集合
        /// </summary>
        /// <param name="ServiceName"></param>
        /// <param name="value"></param>
        public McbData[] FindPointName(string ServiceName, string DirName, string value)
        {
            // Returns null for an unknown service; the filter text is passed through unchanged.
            if (ServiceAddressTable.ContainsKey(ServiceName))
            {
                System.IO.Stream NetStream = GetMcbClient(ServiceAddressTable[ServiceName],DirName).SelectPointNameStream(value);
                Stream tempstream = BaseConfig.ReadNetStreamToMemory(NetStream,false);
                return McbData.ReadAll(tempstream).ToArray();
            }
            return null;
        }

        /// <summary>
        /// 从报警服务管理的报警信息中获取一个点的报警消息列表
        /// </summary>
        /// <param name="ServiceName">服务组件名称</param>
        /// <param name="DirName">服务组件文件夹名称</param>
        /// <param name="AppCode">报警依赖的点名</param>
        /// <returns></returns>
        public Valvario.DataContract.FileData.AlarmMessage[] GetAlarmMessage(string ServiceName, string DirName, string AppCode)
        {
            // Checks the table first, so an unknown service gives null instead of the
            // KeyNotFoundException GetAlarmClient would throw.
            if (ServiceAddressTable.ContainsKey(ServiceName))
            {
                var client = GetAlarmClient(ServiceName, DirName);
                var stream = client.GetAlarmMessage(AppCode);
                stream = BaseConfig.ReadNetStreamToMemory(stream, false);
                // The reply is a BinaryFormatter payload. DataContractBinder decides how type
                // names in it are resolved, and a payload of another type fails the cast with
                // InvalidCastException.
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                formatter.Binder = new DataContractBinder();
                return (Valvario.DataContract.FileData.AlarmMessage[])formatter.Deserialize(stream);
            }
            return null;
        }
        /// <summary>
        /// 只检查是否注册生效
        /// </summary>
        /// <returns></returns>
        public bool IsRegister()
        {
            // Goes through GetDDMClient, so a closed or faulted main client is reconnected and
            // logged in first.
            return this.GetDDMClient.GetIsRegister();
        }
        /// <summary>
        /// 根据报警信息编码查询报警消息.
        /// </summary>
        /// <param name="ServiceName">服务组件名称</param>
        /// <param name="DirName">服务组件文件夹名称</param>
        /// <param name="AlarmCode">报警依赖的点名</param>
        /// <returns></returns>
        public Valvario.DataContract.FileData.AlarmMessage[] GetAlarmMessageForAlarmCode(string ServiceName, string DirName, string AlarmCode)
        {
            if (ServiceAddressTable.ContainsKey(ServiceName))
            {
                var client = GetAlarmClient(ServiceName, DirName);
                // Comma-separated codes are sent as one array. The parts are not trimmed, so "A,
                // B" sends " B".
                string[] alarmcodes = AlarmCode.Split(',');
                var stream = client.GetAlarmMessagesForAlarmCode(alarmcodes);
                stream = BaseConfig.ReadNetStreamToMemory(stream, false);
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                formatter.Binder = new DataContractBinder();
                return (Valvario.DataContract.FileData.AlarmMessage[])formatter.Deserialize(stream);
            }
            return null;
        }
        /// <summary>
        /// 根据报警信息编码查询报警消息.
        /// </summary>
        /// <param name="AlarmCode">报警依赖的点名</param>
        /// <returns></returns>
        public Valvario.DataContract.FileData.AlarmMessage[] GetAlarmMessageForAlarmCode(string AlarmCode)
        {
            // Each code here is a full point name. They are grouped per "ServiceName.DirName", and
            // each group goes to the three-argument overload.
            string[] alarmcodes = AlarmCode.Split(',');
            Dictionary<string, List<string>> tempdic = new Dictionary<string, List<string>>();
            List<AlarmMessage> tempResultLis = new List<AlarmMessage>();
            PointRule rule = null;
            ServiceDirRule drule = null;
            foreach (var item in alarmcodes)
            {
                // Every code has to parse as a point name; this loop runs outside any try.
                // Example: "S.D.A,S.D.B,T.E.C" gives {"S.D": [A, B], "T.E": [C]}, holding each
                // rule's PointName part.
                rule = BaseConfig.GetPointRule(item);
                if (!tempdic.ContainsKey(string.Format("{0}.{1}", rule.ServiceName, rule.DirName)))
                {
                    tempdic.Add(string.Format("{0}.{1}", rule.ServiceName, rule.DirName), new List<string>());
                }
                tempdic[string.Format("{0}.{1}", rule.ServiceName, rule.DirName)].Add(rule.PointName);
            }
            foreach (var item in tempdic.Keys)
            {
                try
                {
                    drule = BaseConfig.GetServieDirRule(item);
                    // The group's names are re-joined with commas and split again by the overload.
                    // A failure for one group is swallowed, so its messages are missing from the
                    // result.
                    tempResultLis.AddRange(GetAlarmMessageForAlarmCode(drule.ServiceName, drule.DirName, string.Join(",", tempdic[item].ToArray())));
                }
                catch { }
            }

            return tempResultLis.ToArray();
        }

        /// <summary>
        /// 从报警服务管理的报警信息中获取一个点的报警消息列表
        /// </summary>
        /// <param name="ServiceDirName">服务组件名称</param>
        /// <param name="AppCode">报警依赖的点名</param>
        /// <returns></returns>
        public Valvario.DataContract.FileData.AlarmMessage[] GetAlarmMessage(string ServiceDirName, string AppCode)
        {
            // Splits "ServiceName.DirName" and delegates.
            var rule = BaseConfig.GetServieDirRule(ServiceDirName);
            return GetAlarmMessage(rule.ServiceName, rule.DirName, AppCode);
        }

        /// <summary>
        /// 获取一个服务组件所有的报警消息
        /// </summary>
        /// <param name="ServiceDirName">服务组件名称</param>
        /// <returns></returns>
        public Valvario.DataContract.FileData.AlarmMessage[] GetAllAlarmMessage(string ServiceDirName)
        {
            // Unknown services give null; the reply is deserialized the same way as in
            // GetAlarmMessage.
            var rule = BaseConfig.GetServieDirRule(ServiceDirName);
            if (ServiceAddressTable.ContainsKey(rule.ServiceName))
            {
                var client = GetAlarmClient(rule.ServiceName, rule.DirName);
                var stream = client.GetAllAlarmMessage();

                stream = BaseConfig.ReadNetStreamToMemory(stream, false);
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                formatter.Binder = new DataContractBinder();
                return (Valvario.DataContract.FileData.AlarmMessage[])formatter.Deserialize(stream);
            }
            return null;
        }
        /// <summary>
        /// 搜索服务中的所有点名描述,返回代表点集合对象，当参数为1时搜索所有.
        /// </summary>
        /// <param name="ServiceName"></param>
        /// <param name="value">过滤点,0标识所有点，1标识所有非Configue的点，2标识所有Configure的点</param>
        public McbData[] FindPointDescribe(string ServiceName, string DirName, string value)
        {
            // The filter string is forwarded unchanged, and the reply is parsed without
            // decompression.
            if (ServiceAddressTable.ContainsKey(ServiceName))
            {
                System.IO.Stream NetStream = GetMcbClient(ServiceAddressTable[ServiceName],DirName).SelectPointDescribeStream(value);
                Stream tempstream = BaseConfig.ReadNetStreamToMemory(NetStream,false);
                var tempResult = McbData.ReadAll(tempstream).ToArray();
                return tempResult;
            }
            return null;
        }

        /// <summary>
        /// Used by GetHisClient to map a real-time directory to the history service behind it.
        /// </summary>
        internal string GetHisServicePath(string ServiceName, string DirName)
        {
            if (ServiceAddressTable.ContainsKey(ServiceName))
            {
                string ServiceDir = string.Format("{0}.{1}", ServiceName, DirName);
                // Double-checked: the unlocked test skips the lock once cached, and the test
                // inside lock(this) stops two threads from both adding the key. The lookup inside
                // calls GetMcbClient, which takes _lock while lock(this) is held.
                if (!mcbToHisMap.ContainsKey(ServiceDir))
                {
                    lock (this)
                    {
                        if (!mcbToHisMap.ContainsKey(ServiceDir))
                            mcbToHisMap.Add(ServiceDir, GetMcbClient(ServiceDir).GetHisServicePath());
                    }
                }
                // Returns the path string the real-time service reported, unparsed.
                return mcbToHisMap[ServiceDir];
            }
            // Null for unknown services, which GetHisClient then uses as a dictionary key.
            return null;
        }

        /// <summary>
        /// 判定点名是否存在
        /// </summary>
        /// <param name="PointName">点名</param>
        /// <returns></returns>
        public bool Contains(string PointName)
        {
            // Both a malformed name and a service outside the table throw here, whereas
            // GetPointValue returns null for an unknown service.
            var rule = BaseConfig.GetPointRule(PointName);
            if (!object.Equals(rule, null))
            {
                if (ServiceAddressTable.ContainsKey(rule.ServiceName))
                {
                    return GetMcbClient(ServiceAddressTable[rule.ServiceName], rule.DirName).Contains(PointName);
                }
                throw new Exception("点名对应的服务器'" + rule.ServiceName + "'不在分布式管理的范围内");
            }
            throw new Exception("点的命名不符合规则'ServiceName.DirName.PointName'");
        }
        /// <summary>
        /// 获取分布式SonDDM服务状态
        /// </summary>
        /// <returns></returns>
        public Dictionary<string,ProcessRunInfo> GetServiceRunInfo(string ServiceName)
        {
            // Any failure, including the null client returned for an unknown service, becomes an
            // empty dictionary.
            try
            {
                return GetSonDDMClient(ServiceName).ServiceState();
            }
            catch 
            {
                return new Dictionary<string,ProcessRunInfo>();
            }
        }
        /// <summary>
        /// 停止一个服务组件
        /// </summary>
        /// <param name="ServiceName">远程服务器名称</param>
        /// <param name="GroupWareName">服务组件名称</param>
        public void StopServiceGroupWare(string ServiceName, string GroupWareName)
        {
            // The call goes to the sub-DDM client, which is the main DDM client when the remote
            // entry has the main host's address.
            GetSonDDMClient(ServiceName).StopService(GroupWareName);
        }
        /// <summary>
        /// 强制结束一个服务组件
        /// </summary>
        /// <param name="ServiceName">远程服务器名称</param>
        /// <param name="GroupWareName">服务组件名称</param>
        public void KillServiceGroupWare(string ServiceName, string GroupWareName)
        {
            GetSonDDMClient(ServiceName).KillService(GroupWareName);
        }
        /// <summary>
        /// 获取一个服务组件的信息
        /// </summary>
        /// <param name="ServiceName">远程服务器名称</param>
        /// <param name="GroupWareName">服务组件名称</param>
        /// <returns></returns>
        public ProcessRunInfo GetServiceGroupWareInfo(string ServiceName, string GroupWareName)
        {
            // Throws NullReferenceException when the service name is not in the table, since
            // GetSonDDMClient then returns null.
            return GetSonDDMClient(ServiceName).ServiceKeyState(GroupWareName);
        }

        /// <summary>
        /// 尝试启动一个服务组件
        /// </summary>
        /// <param name="ServiceName">远程服务器名称</param>
        /// <param name="GroupWareName">服务组件名称</param>
        public void RunServiceGroupWare(string ServiceName, string GroupWareName)
        {
            GetSonDDMClient(ServiceName).RunService(GroupWareName);
        }

        /// <summary>
        /// 搜索服务中的所有点名描述,返回代表点集合对象.
        /// </summary>
        /// <param name="ServiceName">远程服务器名称</param>
        /// <param name="DirName">SDF服务组件名</param>
        /// <param name="value">过滤模式：Reliable（可靠测点），UnConfigure（不可靠测点），Configure（未配置测点）</param>
        /// <returns></returns>
        public McbData[] FindPointState(string ServiceName, string DirName, Valvario.DataContract.FileData.PointValueState value)
        {
            if (ServiceAddressTable.ContainsKey(ServiceName))
            {
                // The filter enum is sent as its hash code cast to a byte.
                System.IO.Stream NetStream = GetMcbClient(ServiceAddressTable[ServiceName], DirName).SelectPointStateStream((byte)value.GetHashCode());
                Stream tempstream = BaseConfig.ReadNetStreamToMemory(NetStream,false);
                var tempResult = McbData.ReadAll(tempstream).ToArray();
                return tempResult;
            }
            return null;
        }

        /// <summary>
        /// 搜索服务中的所有点名序列,返回点名集合,使用正则表达式，当参数为""时搜索所有.
        /// </summary>
        /// <param name="ServiceName"></param>
        /// <param name="rule"></param>
        public McbData[] FindPointNameRegex(string ServiceName, string DirName, string rule)
        {
            if (ServiceAddressTable.ContainsKey(ServiceName))
            {
                // The regex text is forwarded as is, and the reply is parsed without
                // decompression.
                System.IO.Stream NetStream = GetMcbClient(ServiceAddressTable[ServiceName],DirName).SelectPointNameRegexStream(rule);
                Stream tempstream =BaseConfig.ReadNetStreamToMemory(NetStream,false);
                var tempresult = McbData.ReadAll(tempstream).ToArray();
                return tempresult;
            }
            return null;
        }

        /// <summary>
        /// 搜索服务中的所有测点名称满足操作类型，返回符合操作类型的测点集合
        /// </summary>
        /// <param name="ServiceName"></param>
        /// <param name="value"></param>
        public McbData[] FindOperationType(string ServiceName, string DirName, string value)
        {
            if (ServiceAddressTable.ContainsKey(ServiceName))
            {
                // Same request pattern as FindPointName, with the operation type filter.
                System.IO.Stream NetStream = GetMcbClient(ServiceAddressTable[ServiceName],DirName).SelectOperationTypeStream(value);
                Stream tempstream = BaseConfig.ReadNetStreamToMemory(NetStream,false);
                return McbData.ReadAll(tempstream).ToArray();
            }
            return null;
        }

        /// <summary>
        /// 搜索服务中的所有测点名称满足操作编码，返回符合操作编码的测点集合
        /// </summary>
        /// <param name="ServiceName"></param>
        /// <param name="value"></param>
        public McbData[] FindOperationCode(string ServiceName, string DirName, string value)
        {
            if (ServiceAddressTable.ContainsKey(ServiceName))
            {
                System.IO.Stream NetStream = GetMcbClient(ServiceAddressTable[ServiceName],DirName).SelectOperationCodeStream(value);
                Stream tempstream = BaseConfig.ReadNetStreamToMemory(NetStream,false);
                return McbData.ReadAll(tempstream).ToArray();
            }
            return null;
        }

        /// <summary>
        /// 搜索服务中的所有测点名称满足操作编码和操作类型，返回符合条件的测点集合
        /// </summary>
        /// <param name="ServiceName"></param>
        /// <param name="codevalue"></param>
        /// <param name="typevalue"></param>
        public McbData[] FindOperationCodeAndType(string ServiceName, string DirName, string codevalue, string typevalue)
        {
            if (ServiceAddressTable.ContainsKey(ServiceName))
            {
                // Both filter values are sent in one request.
                System.IO.Stream NetStream = GetMcbClient(ServiceAddressTable[ServiceName], DirName).SelectOperationCodeAndTypeStream(codevalue, typevalue);
                Stream tempstream = BaseConfig.ReadNetStreamToMemory(NetStream, false);
                return McbData.ReadAll(tempstream).ToArray();
            }
            return null;
        }
        
        /// <summary>
        /// 搜索服务中的所有点名描述,返回代表点集合对象,使用正则表达式，当参数为""时搜索所有.
        /// </summary>
        /// <param name="ServiceName"></param>
        /// <param name="rule"></param>
        public McbData[] FindPointDescribeRegex(string ServiceName, string DirName, string rule)
        {
            if (ServiceAddressTable.ContainsKey(ServiceName))
            {
                // Same pattern as FindPointNameRegex, matching descriptions instead of names.
                System.IO.Stream NetStream = GetMcbClient(ServiceAddressTable[ServiceName],DirName).SelectPointDescribeRegexStream(rule);
                Stream tempstream = BaseConfig.ReadNetStreamToMemory(NetStream,false);
                return McbData.ReadAll(tempstream).ToArray();
            }
            return null;
        }

        #region 管理服务方法

        /// <summary>
        /// 添加一个点
        /// </summary>
        /// <param name="PointName"></param>
        /// <returns></returns>
        public bool AddNewPoint(string PointName, string PointDescribe, string PointUnit)
        {
            // Only name, unit and description are set; every other PcmData field keeps its
            // default.
            PcmData tempDataValue = new PcmData();
            tempDataValue.PointName = PointName;
            tempDataValue.PointUnit = PointUnit;
            tempDataValue.PointDescribe = PointDescribe;
            return AddNewPoint(tempDataValue);
        }
        /// <summary>
        /// 添加一个新的点
        /// </summary>
        /// <param name="value">要增加的点的配置</param>
        public bool AddNewPoint(PcmData value)
        {
            // The point's own name decides which real-time service receives it.
            var rule = BaseConfig.GetPointRule(value.PointName);
            if (!object.Equals(rule, null))
            {
                if (ServiceAddressTable.ContainsKey(rule.ServiceName))
                {
                    return GetMcbClient(ServiceAddressTable[rule.ServiceName], rule.DirName).AddNewPoint(value);
                }
                throw new Exception("点名对应的服务器'" + rule.ServiceName + "'不在分布式管理的范围内");
            }
            throw new Exception("点的命名不符合规则'ServiceName.DirName.PointName'");
        }

        /// <summary>
        /// 组合添加点集合
        /// </summary>
        /// <param name="PointList">点配置集合</param>
        /// <param name="ServiceDirName">远程服务器名称</param>
        /// <returns>false: 有点名过长的点未能发送</returns>
        public bool AddNewPoints(PcmData[] PointList ,string ServiceDirName)
        {
            MemoryStream Files = new MemoryStream();
            // WriteAll's result is returned to the caller, but the stream is sent either way, so
            // the points it did write are still added. Position is reset so the service reads from
            // the start.
            bool all = Valvario.DataContract.FileData.PcmData.WriteAll(Files, PointList);
            Files.Position = 0;
            var rule = BaseConfig.GetServieDirRule(ServiceDirName);
            // There is no table check, so an unknown service name throws KeyNotFoundException from
            // the indexer.
            GetMcbClient(ServiceAddressTable[rule.ServiceName], rule.DirName).AddNewPointStream(Files);
            return all;
        }

        /// <summary>
        /// 删除一个点名
        /// </summary>
        /// <param name="PointName"></param>
        /// <returns></returns>
        public bool DeletePoint(string PointName)
        {
            var rule = BaseConfig.GetPointRule(PointName);
            if (!object.Equals(rule, null))
            {
                if (ServiceAddressTable.ContainsKey(rule.ServiceName))
                {
                    return GetMcbClient(ServiceAddressTable[rule.ServiceName], rule.DirName).DeletePoint(PointName);
                }
                throw new Exception("点名对应的服务器'" + rule.ServiceName + "'不在分布式管理的范围内");
            }
            throw new Exception("点的命名不符合规则'ServiceName.DirName.PointName'");
        }

        /// <summary>
        /// 删除一个点名集合
        /// </summary>
        /// <param name="PointCollect"></param>
        public void DeletePoint(string[] PointCollect)
        {
            // First pass groups names by "ServiceName.DirName"; names GetPointRule rejects are
            // skipped silently.
            Dictionary<string,List<string>> tempdictornary = new Dictionary<string,List<string>>();
            string TempPcmData;
            PointRule rule;
            string targetServiceDir;
            for (int i = 0; i < PointCollect.Length; i++)
            {
                TempPcmData = PointCollect[i];
                rule = BaseConfig.GetPointRule(TempPcmData);
                if (!object.Equals(rule, null))
                {
                    targetServiceDir = string.Format("{0}.{1}", rule.ServiceName,rule.DirName);
                    if (tempdictornary.ContainsKey(targetServiceDir))
                    {
                        tempdictornary[targetServiceDir].Add(TempPcmData);
                    }
                    else
                    {
                        tempdictornary.Add(targetServiceDir, new List<string>(new string[] { TempPcmData }));
                    }
                }
            }
            // Second pass sends one DeletePoint call per point and ignores each return value.
            foreach (var item in tempdictornary.Keys)
            {
                TempPcmData = item;
                var rule2 = BaseConfig.GetServieDirRule(TempPcmData);
                if (!object.Equals(rule2, null))
                {
                    if (ServiceAddressTable.ContainsKey(rule2.ServiceName))
                    {
                        var HostIp = ServiceAddressTable[rule2.ServiceName].Ipaddress;
                        foreach (var PointName in tempdictornary[item])
                            GetMcbClient(ServiceAddressTable[rule2.ServiceName], rule2.DirName).DeletePoint(PointName);
                    }
                    else
                    {
                        // An unknown service throws after the groups enumerated before it have
                        // already been deleted.
                        throw new Exception("点名对应的服务器'" + rule2.ServiceName + "'不在分布式管理的范围内");
                    }
                }
            }
        }

        /// <summary>
        /// 获取一个点的信息配置
        /// </summary>
        /// <param name="PointName"></param>
        /// <returns></returns>
        public PcmData GetPointInfo(string PointName)
        {
            // Same routing and exceptions as EditPoint and DeletePoint.
            var rule = BaseConfig.GetPointRule(PointName);
            if (!object.Equals(rule, null))
            {
                if (ServiceAddressTable.ContainsKey(rule.ServiceName))
                {
                    return GetMcbClient(ServiceAddressTable[rule.ServiceName],rule.DirName).GetPointInfo(PointName);
                }
                throw new Exception("点名对应的服务器'" + rule.ServiceName + "'不在分布式管理的范围内");
            }
            throw new Exception("点的命名不符合规则'[ServiceName].[DirName].[PointName]'");
        }
        /// <summary>
        /// 获取整个服务器所有配置点信息。
        /// </summary>
        /// <param name="ServiceName">远程服务器名称</param>
        /// <param name="DirName">服务组件文件夹名称</param>
        /// <returns></returns>
        public PcmData[] GetServiceDirPointInfo(string ServiceName, string DirName)
        {
            if (ServiceAddressTable.ContainsKey(ServiceName))
            {
                System.IO.Stream NetStream = GetMcbClient(ServiceAddressTable[ServiceName], DirName).GetAllPointInfoStream();
                Stream tempstream = BaseConfig.ReadNetStreamToMemory(NetStream,false);
                // Compressed like the GetServiceDirPoint reply, so it is decompressed before
                // parsing.
                tempstream = Compress.ZipCompress.ValvarioDeCompressStream(tempstream);
                return PcmData.ReadAll(tempstream);
            }
            return null;
        }
        /// <summary>
        /// 添加一个新的计算点或编辑覆盖一个旧的计算点的配置
        /// </summary>
        /// <param name="value">要增加的点的配置</param>
        public bool EditPoint(PcmData value)
        {
            // The point name decides the target service; the result is whatever the real-time
            // service returns.
            var rule = BaseConfig.GetPointRule(value.PointName);
            if (!object.Equals(rule, null))
            {
                if (ServiceAddressTable.ContainsKey(rule.ServiceName))
                {
                    return GetMcbClient(ServiceAddressTable[rule.ServiceName], rule.DirName).EditPoint(value);
                }
                throw new Exception("点名对应的服务器'" + rule.ServiceName + "'不在分布式管理的范围内");
            }
            throw new Exception("点的命名不符合规则'[ServiceName].[DirName].[PointName]'");
        }


        /// <summary>
        /// 向点写入一个新的实时数据
        /// </summary>
        /// <param name="PointName">点名</param>
        /// <param name="value">写入的实时值</param>
        public bool SetRealData(string PointName, double value)
        {
            // This overload sends at once even while a transaction is open; only the McbData
            // overload is queued.
            var rule = BaseConfig.GetPointRule(PointName);
            if (!object.Equals(rule, null))
            {
                if (ServiceAddressTable.ContainsKey(rule.ServiceName))
                {
                    // The value is sent with no time; only the McbData overloads carry a point
                    // time.
                    return GetMcbClient(ServiceAddressTable[rule.ServiceName], rule.DirName).NewRealData(PointName, value);
                }
                throw new Exception("点名对应的服务器'" + rule.ServiceName + "'不在分布式管理的范围内");
            }
            throw new Exception("点的命名不符合规则'[ServiceName].[DirName].[PointName]'");
        }
        /// <summary>
        /// 向点写入一个新的实时数据
        /// </summary>
        /// <param name="Realvalue">写入的实时值</param>
        public bool SetRealData(McbData Realvalue)
        {
            // While a transaction is open the value is queued and true is returned without
            // checking the name. Validation and sending happen in EndTransaction through
            // SetRealDataCollect.
            if (isOpenTransaction)
            {
                lock (TransactionQueue)
                {
                    TransactionQueue.Add(Realvalue);
                }
                return true;
            }
            // Outside a transaction the name is parsed here, and malformed names or unknown
            // services throw.
            var rule = BaseConfig.GetPointRule(Realvalue.PointName);
            if (!object.Equals(rule, null))
            {
                if (ServiceAddressTable.ContainsKey(rule.ServiceName))
                {
                    return GetMcbClient(ServiceAddressTable[rule.ServiceName], rule.DirName).NewRealDataObjcet(Realvalue);
                }
                throw new Exception("点名对应的服务器'" + rule.ServiceName + "'不在分布式管理的范围内");
            }
            throw new Exception("点的命名不符合规则'[ServiceName].[DirName].[PointName]'");
        }
        /// <summary>
        /// 向点集合写入实时值，依次匹配名称和时间
        /// </summary>
        /// <param name="Realvalue">写入的实时值集合</param>
        /// <param name="TargetServiceDir">目标服务组件"[ServiceName].[DirName]"</param>
        public void SetRealDataCollect(McbData[] Realvalue,string TargetServiceDir)
        {
            // Every value goes to the caller's target directory; the prefixes of the points' own
            // names are not checked.
            var rule1 = BaseConfig.GetServieDirRule(TargetServiceDir);
            if (ServiceAddressTable.ContainsKey(rule1.ServiceName))
            {
                var HostIp = ServiceAddressTable[rule1.ServiceName].Ipaddress;
                MemoryStream FileStream = new MemoryStream();
                // Values are serialized with WriteNetWorkAll, the whole buffer is compressed, and
                // the compressed bytes are wrapped in a new MemoryStream positioned at 0 for the
                // streamed call.
                Valvario.DataContract.FileData.McbData.WriteNetWorkAll(FileStream, Realvalue);
                byte[] bty = Valvario.Compress.ZipCompress.ValvarioCompressBoty(FileStream.ToArray());
                FileStream.Close();
                FileStream.Dispose();
                FileStream = new MemoryStream(bty);
                GetMcbClient(ServiceAddressTable[rule1.ServiceName], rule1.DirName).NewRealDatasReNoPointName(FileStream);
            }
            else
            {
                throw new Exception("点名对应的服务器'" + rule1.ServiceName + "'不在分布式管理的范围内");
            }
        }
        /// <summary>
        /// 向点集合写入实时值，依次匹配名称和时间
        /// </summary>
        /// <param name="Realvalue">写入的实时值集合</param>
        public void SetRealDataCollect(McbData[] Realvalue)
        {
            List<McbData> tempPointList = new List<McbData>();
            Dictionary<string, List<McbData>> tempTargetServiceDic = new Dictionary<string, List<McbData>>();
            // Grouped by the text before the last dot of each name, e.g. "S1.D1.P7" goes to
            // "S1.D1". A name without a dot makes Substring throw ArgumentOutOfRangeException.
            var tempgroup = from info in Realvalue group info by info.PointName.Substring(0, info.PointName.LastIndexOf(".")) into key select key;

            foreach (var item in tempgroup)
            {
                var rule = BaseConfig.GetServieDirRule(item.Key);
                if (ServiceAddressTable.ContainsKey(rule.ServiceName))
                {
                    var HostIp = ServiceAddressTable[rule.ServiceName].Ipaddress;
                    MemoryStream FileStream = new MemoryStream();
                    // Each group is serialized and compressed the same way as in the overload
                    // above.
                    Valvario.DataContract.FileData.McbData.WriteNetWorkAll(FileStream, item.ToArray());
                    byte[] bty = Valvario.Compress.ZipCompress.ValvarioCompressBoty(FileStream.ToArray());
                    FileStream.Close();
                    FileStream.Dispose();
                    FileStream = new MemoryStream(bty);
                    GetMcbClient(ServiceAddressTable[rule.ServiceName], rule.DirName).NewRealDatasReNoPointName(FileStream);
                }
                else
                {
                    // An unknown service throws after the groups enumerated earlier have already
                    // been sent.
                    throw new Exception("点名对应的服务器'" + rule.ServiceName + "'不在分布式管理的范围内");
                }
            }
        }
        /// <summary>
        /// 向点写入一个新的实时数据
        /// </summary>
        /// <param name="PointName">点名</param>
        /// <param name="PointTime">数据时间</param>
        /// <param name="value">写入的实时值</param>
        public bool SetRealData(string PointName, DateTime PointTime, double value)
        {
            McbData tempDataValue = new McbData();
            tempDataValue.PointName = PointName;
            // The time is converted with GetUtcTime, the same conversion GetHisData applies to its
            // filter bounds. The value then goes through the McbData overload, so it is queued
            // during a transaction.
            tempDataValue.PointTime = PointTime.GetUtcTime();
            tempDataValue.PointValue = value;
            return SetRealData(tempDataValue);
        }


        /// <summary>
        /// 获取实时服务器的当前系统时间
        /// </summary>
        /// <returns></returns>
        public DateTime GetSystemTime(string ServiceName, string DirName)
        {
            if (ServiceAddressTable.ContainsKey(ServiceName))
            {
                // Returns the real-time server's clock; an unknown service throws.
                return GetMcbClient(ServiceAddressTable[ServiceName], DirName).GetSystemTime();
            }
            throw new Exception("点名对应的服务器'" + ServiceName + "'不在分布式管理的范围内");
        }

        /// <summary>
        /// 获取实时服务器的当前系统时间
        /// </summary>
        /// <returns></returns>
        public int GetSystemUtcTime(string ServiceName, string DirName)
        {
            if (ServiceAddressTable.ContainsKey(ServiceName))
            {
                // Same as GetSystemTime but returns the server's integer UTC form.
                return GetMcbClient(ServiceAddressTable[ServiceName], DirName).GetSystemUtcTime();
            }
            throw new Exception("点名对应的服务器'" + ServiceName + "'不在分布式管理的范围内");
        }

        /// <summary>
        /// 获取分布式的一个子服务器的所有服务组件状态信息
        /// </summary>
        /// <returns></returns>
        public string[] GetServiceDirCollect(string ServiceName)
        {
            try
            {
                // Any failure becomes an empty array, which GetDDMAllServiceDir relies on.
                return GetSonDDMClient(ServiceName).GetServiceAllDir();
            }
            catch
            {
                return new string[0];
            }
        }

        /// <summary>
        /// 获取整个分布式系统的服务组件目录
        /// </summary>
        /// <returns></returns>
        public string[] GetDDMAllServiceDir()
        {
            // Entries are built as "ServiceName.DirName" from each table key and each directory
            // that service reports.
            List<string> tempResultList = new List<string>();
            string filedTemplate = "{0}.{1}";
            string[] servrDirCollect;
            foreach (var item in ServiceAddressTable.Keys)
            {
                try
                {
                    // Services that fail or report no directories add nothing.
                    servrDirCollect = GetServiceDirCollect(item);
                    if (servrDirCollect != null && servrDirCollect.Length > 0)
                    {
                        foreach (var dir in servrDirCollect)
                        {
                            tempResultList.Add(string.Format(filedTemplate, item, dir));
                        }
                    }
                }
                catch 
                { }
            }
            return tempResultList.ToArray();
        }
        #endregion

        /// <summary>
        /// The real-time server converts an integer UTC value to a DateTime; an unknown service
        /// throws.
        /// </summary>
        public DateTime GetConvertTime(string ServiceName, string DirName, int Utc)
        {
            if (ServiceAddressTable.ContainsKey(ServiceName))
            {
                return GetMcbClient(ServiceAddressTable[ServiceName], DirName).GetConvertTime(Utc);
            }
            throw new Exception("点名对应的服务器'" + ServiceName + "'不在分布式管理的范围内");
        }

        /// <summary>
        /// A plain flag read by SetRealData and changed by Begin and EndTransaction without a lock.
        /// </summary>
        bool isOpenTransaction = false;
        /// <summary>
        /// Guarded by locking on the list itself.
        /// </summary>
        List<McbData> TransactionQueue = new List<McbData>();
        /// <summary>
        /// 开始写实时值事务。注意：写实时值事务内部不能有读事务方法
        /// </summary>
        public void BeginTransaction()
        {
            // A second Begin while one is open clears the flag and throws, so buffering stops.
            // Values already queued stay in the queue until an EndTransaction runs after a new
            // Begin.
            if (isOpenTransaction)
            {
                isOpenTransaction = false;
                throw new Exception("开始事务发生异常，请确保在多线程控制下事务的唯一性操作。");
            }
            else
                isOpenTransaction = true;
        }

        /// <summary>
        /// 结束写实时值事务
        /// </summary>
        public void EndTransaction()
        {
            // End without an open transaction throws and leaves the queue untouched.
            if (!isOpenTransaction)
            {
                throw new Exception("结束事务发生异常，请确保在多线程控制下事务的唯一性操作。");
            }
            // The flag is cleared first, so writes made during the flush below are sent directly
            // instead of queued.
            isOpenTransaction = false;
            McbData[] data = null;
            // A snapshot is taken and the queue cleared under the lock; sending happens after the
            // lock is released.
            lock (TransactionQueue)
            {
                if (TransactionQueue.Count > 0)
                {
                    data = TransactionQueue.ToArray();
                    TransactionQueue.Clear();
                }
            }
            if (data != null && data.Length > 0)
            {
                // Sent grouped by "ServiceName.DirName". If this throws, the snapshot is lost
                // because the queue was already cleared.
                SetRealDataCollect(data);
            }
        }

        /// <summary>
        /// 更新DDM配置文件
        /// </summary>
        /// <param name="DDMXml">新的DDM配置文件内容</param>
        /// <returns>是否成功</returns>
        public bool UpdateDDMConfig(string DDMXml)
        {
            // Goes through GetDDMClient, so a closed or faulted main client is reconnected and
            // logged in first.
            return GetDDMClient.UpdateDDMConfig(DDMXml);
        }

        /// <summary>
        /// 获取DDM配置文件的内容
        /// </summary>
        /// <returns></returns>
        public string GetDDMConfig()
        {
            return GetDDMClient.GetDDMConfig();
        }
      


        /// <summary>
        /// 获取一个点名的指定时间内的历史,step表示所取数据的时间间隔,step单位为秒
        /// </summary>
        /// <param name="pointName"></param>
        /// <param name="stime"></param>
        /// <param name="etime"></param>
        /// <param name="step"></param>
        /// <returns></returns>
        public HisRowData[] GetHisData(string pointName, DateTime stime, DateTime etime, int step)
        {
            // A step of zero or less falls back to the unstepped query.
            if (step <= 0)
                return this.GetHisData(pointName, stime, etime);
            var rule = BaseConfig.GetPointRule(pointName);
            // The history client is found through the path the real-time service reports for this
            // point's directory.
            var client = this.GetHisClient(rule.ServiceName, rule.DirName);

         
            #region 代理模式测试
            // The whole range is asked in one request, unlike GetHisData2, which splits long
            // ranges.
            var stream = client.GetStepHisData(pointName, stime, etime, step);
            stream = BaseConfig.ReadNetStreamToMemory(stream, false);
            if (stream.Length != 0)
            {
                // The reply is decompressed before parsing. The cast assumes ReadNetStreamToMemory
                // returns a MemoryStream.
                byte[] tempbty = Compress.ZipCompress.ValvarioDeCompressBoty(((MemoryStream)stream).ToArray());
                stream = new MemoryStream(tempbty);
                return HisRowData.ReadAllNoName(stream).ToArray();
            }
            // An empty reply gives null rather than an empty array.
            return null;
            #endregion
        }

       

        /// <summary>
        /// 基于时间步长获取一个点名的指定时间内的历史数据.如果步长为0,则不考虑时间步长。
        /// </summary>
        /// <param name="pointName">点名</param>
        /// <param name="stime">开始时间</param>
        /// <param name="etime">结束时间</param>
        /// <param name="step">时间步长,表示所取数据的时间间隔,单位为秒</param>
        /// <returns></returns>
        public HisRowData[] GetHisData2(string pointName, DateTime stime, DateTime etime, int step)
        {
            if (step <= 0)
                return this.GetHisData(pointName, stime, etime);
            // Ranges longer than GetMaxHisRowCount × step seconds are split into windows of that
            // length. Example: with a count of 1000 and step 10, windows are 10000 s; a 25000 s
            // range is asked as [s, s+10000], [s+10000, s+20000] and [s+20000, s+25000].
            if ((etime - stime).TotalSeconds > BaseConfig.GetMaxHisRowCount * step)
            {
                var rule = BaseConfig.GetPointRule(pointName);
                var client = this.GetHisClient(rule.ServiceName, rule.DirName);
                List<HisRowData> resultlist = new List<HisRowData>();

                DateTime tempStime = stime;
                // The first window is not clipped; this branch runs only when the range exceeds
                // one window.
                DateTime tempEtime = tempStime.AddSeconds(BaseConfig.GetMaxHisRowCount * step);
                System.IO.Stream stream = null;
                IList<HisRowData> tempHisRowDataList = null;
                while (true)
                {
                    stream = client.GetStepHisData(pointName, tempStime, tempEtime, step);
                    stream = BaseConfig.ReadNetStreamToMemory(stream, false);
                    if (stream.Length != 0)
                    {
                        byte[] tempbty = Compress.ZipCompress.ValvarioDeCompressBoty(((MemoryStream)stream).ToArray());
                        stream = new MemoryStream(tempbty);
                        tempHisRowDataList = HisRowData.ReadAllNoName(stream);
                        // Adjacent windows share a boundary time, so a first row equal in time to
                        // the last collected row is dropped. Example: rows ending at t=10000 and a
                        // next window starting with t=10000 keep only one.
                        if (resultlist.Count > 0 && tempHisRowDataList!=null && tempHisRowDataList.Count > 0 && resultlist.Last().PointTime == tempHisRowDataList.First().PointTime)
                        {
                            tempHisRowDataList.RemoveAt(0);
                        }
                        resultlist.AddRange(tempHisRowDataList);
                    }
                    // Moves to the next window until one ends at or after etime.
                    if (tempEtime < etime)
                    {
                        tempStime = tempEtime;
                        tempEtime = tempStime.AddSeconds(BaseConfig.GetMaxHisRowCount * step);
                        // The last window is clipped to etime.
                        if (tempEtime > etime)
                        {
                            tempEtime = etime;
                        }
                    }
                    else break;
                }
                // Windows with empty replies add nothing, so the result can be empty but never
                // null here.
                return resultlist.ToArray();
            }
            else
            {
                // Short ranges use the single-request version.
                return GetHisData(pointName, stime, etime, step);
            }
        }


        /// <summary>
        /// 查询历史服务的数据 带间隔时间 代理模式使用，对于线程数目少于指定的个数时返回默认的32校验字 
        /// </summary>
        /// <param name="pointName">历史点名称</param>
        /// <param name="stime">开始时间</param>
        /// <param name="etime">结束时间</param>
        /// <param name="step">数据间隔时间 秒为单位</param>
        /// <returns></returns>
        public HisRowData[] GetHisDataProxy(string pointName, DateTime stime, DateTime etime, int step)
        {
            // There is no shortcut for a step of zero or less here; the step is passed through as
            // is.
            var rule = BaseConfig.GetPointRule(pointName);
            var client = this.GetHisClient(rule.ServiceName, rule.DirName);

            #region 代理模式测试
            var stream = client.GetStepHisDataProxy(pointName, stime, etime, step);
            stream = BaseConfig.ReadNetStreamToMemory(stream, false);
            if (stream.Length != 0)
            {
                byte[] tempbty = Compress.ZipCompress.ValvarioDeCompressBoty(((MemoryStream)stream).ToArray());
                stream = new MemoryStream(tempbty);
                // The reply is decompressed and parsed as rows with neither name nor time.
                return HisRowData.ReadAll_NoName_NoTime(stream).ToArray();
            }
            return null;
            #endregion
        }


        /// <summary>
        /// 获取历史数据的输出流文件。
        /// </summary>
        /// <param name="pointName"></param>
        /// <param name="stime"></param>
        /// <param name="etime"></param>
        /// <param name="step"></param>
        /// <returns></returns>
        public System.IO.Stream GetHisDataStream(string pointName, DateTime stime, DateTime etime, int step)
        {
            long startTime = DateTime.Now.Ticks;
            var rule = BaseConfig.GetPointRule(pointName);
            var client = this.GetHisClient(rule.ServiceName, rule.DirName);

            // The raw network stream is returned without copying or decompressing, so the caller
            // has to read it and close it.
            System.IO.Stream stream = client.GetStepHisData(pointName, stime, etime, step);
            return stream;
        }

        /// <summary>
        /// 查询历史服务的数据
        /// </summary>
        /// <param name="pointName">历史点名称</param>
        /// <param name="stime">开始时间</param>
        /// <param name="etime">结束时间</param>
        /// <returns></returns>
        public HisRowData[] GetHisData(string pointName, DateTime stime, DateTime etime)
        {
            // Reads a chain of history files, then the buffer, and finally trims the rows to the
            // requested range.
            var rule = BaseConfig.GetPointRule(pointName);
            var client = this.GetHisClient(rule.ServiceName, rule.DirName);
            List<HisRowData> tempArray = new List<HisRowData>();
            try
            {
                System.IO.Stream stream = client.GetHisData(pointName, stime, etime);
                stream = BaseConfig.ReadNetStreamToMemory(stream, false);
                // An empty first reply gives null.
                if (stream.Length == 0) return null;
                HisData tempData = HisData.ReadOnly(stream);
                IList<HisRowData> tempHisRowDataList;
                // A first file whose NextDataFile is 0 is parsed using its header; otherwise the
                // rows are read without names.
                if (tempData.NextDataFile == 0)
                    tempHisRowDataList = HisRowData.ReadAll(stream, tempData);
                else
                    tempHisRowDataList = HisRowData.ReadAllNoName(stream);
                tempArray.AddRange(tempHisRowDataList);
                // Follows chained files while the header points to a next file and its LasTime,
                // converted by BaseConfig.GetSystemTime, is not after etime. Each request passes
                // the previous header to GetNextHisData.
                while (tempData.NextDataFile > 0 && Valvario.Common.BaseConfig.GetSystemTime(tempData.LasTime) <= etime)
                {
                    stream = client.GetNextHisData(tempData);
                    stream = BaseConfig.ReadNetStreamToMemory(stream, false);
                    tempData = HisData.ReadOnly(stream);
                    tempHisRowDataList = HisRowData.ReadAllNoName(stream);
                    tempArray.AddRange(tempHisRowDataList);
                }
                // When the chain ended with 0, the history service's buffered rows are appended as
                // well.
                if (tempData.NextDataFile == 0)
                {
                    stream = client.GetBufferData(pointName);
                    stream = BaseConfig.ReadNetStreamToMemory(stream, false);
                    tempData = HisData.ReadOnly(stream);
                    tempHisRowDataList = HisRowData.ReadAll(stream, tempData);
                    tempArray.AddRange(tempHisRowDataList);
                }
                // This checks whichever header was read last, which after the block above is the
                // buffer's own header. A value of -1 appends the real-time service's buffer
                // through this class's GetBufferData.
                if (tempData.NextDataFile == -1)
                {
                    tempArray.AddRange(GetBufferData(pointName));
                }
                // Rows outside [stime, etime] are dropped, inclusive at both ends, after both
                // bounds are converted with GetUtcTime. This trims whole files that overlap the
                // range. Any exception in this method gives null, not partial rows.
                tempArray = tempArray.Where(quer => quer.PointTime >= stime.GetUtcTime() && quer.PointTime <= etime.GetUtcTime()).ToList();
                return tempArray.ToArray();
            }
            catch { return null; }
        }

        /// <summary>
        /// 查询历史服务的数据,结束时间为当前时间
        /// </summary>
        /// <param name="pointName">历史点名称</param>
        /// <param name="stime">开始时间</param>
        /// <returns></returns>
        public HisRowData[] GetHisData(string pointName, DateTime stime)
        {
            // The end time is DateTime.Now, local time, converted like any caller-supplied end.
            return GetHisData(pointName, stime, System.DateTime.Now);
        }
        /// <summary>
        /// 查询历史服务缓冲区数据
        /// </summary>
        /// <param name="pointName">历史点名称</param>
        /// <returns></returns>
        public HisRowData[] GetHisBufferData(string pointName)
        {
            // Unlike the three-argument GetHisData there is no try or empty check, so failures
            // propagate to the caller.
            var rule = BaseConfig.GetPointRule(pointName);
            var client = this.GetHisClient(rule.ServiceName, rule.DirName);
            System.IO.Stream stream = client.GetBufferData(pointName);
            stream = BaseConfig.ReadNetStreamToMemory(stream, false);
            HisData tempData = HisData.ReadOnly(stream);
            IList<HisRowData> tempHisRowDataList = HisRowData.ReadAll(stream, tempData);
            return tempHisRowDataList.ToArray();
        }

        #region 日志部分方法
        /// <summary>
        /// 查询分布式某个子DDM的日志记录.
        /// </summary>
        /// <param name="ServiceName">要查询远程日志服务器</param>
        /// <returns></returns>
        public List<System.Diagnostics.EventLogEntry> GetLogEntry(string ServiceName)
        {
            // Declared outside the try so the finally block can close it.
            System.IO.Stream stream = null;
            try
            {
                stream = GetSonDDMClient(ServiceName).GetLogInfo();

                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                // Deserializes straight from the network stream with a BinaryFormatter that has no
                // custom binder.
                var objValue = formatter.Deserialize(stream);
                // The as cast gives null when the payload is some other type.
                return objValue as List<System.Diagnostics.EventLogEntry>;

            }
            catch
            {
                // Any failure, including an unknown service name, gives an empty list.
                return new List<System.Diagnostics.EventLogEntry>();
            }
            finally
            {
                // The stream is closed whether or not deserialization succeeded.
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                }
            }
        }
        #endregion
    }
}
