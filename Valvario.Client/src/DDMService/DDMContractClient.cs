#pragma warning disable 1591

namespace Valvario.Client.DDMService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class DDMContractClient : System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>, Valvario.Client.DDMService.IDDMContract {
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.BeginOperationDelegate onBeginServiceAddressDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.EndOperationDelegate onEndServiceAddressDelegate;
        
        private System.Threading.SendOrPostCallback onServiceAddressCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.BeginOperationDelegate onBeginUpdateDDMConfigDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.EndOperationDelegate onEndUpdateDDMConfigDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateDDMConfigCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.BeginOperationDelegate onBeginGetDDMConfigDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.EndOperationDelegate onEndGetDDMConfigDelegate;
        
        private System.Threading.SendOrPostCallback onGetDDMConfigCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.BeginOperationDelegate onBeginGetAllConnectinfoDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.EndOperationDelegate onEndGetAllConnectinfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllConnectinfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.BeginOperationDelegate onBeginGetAllForbidConnectinfoDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.EndOperationDelegate onEndGetAllForbidConnectinfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllForbidConnectinfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.BeginOperationDelegate onBeginLoginDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.EndOperationDelegate onEndLoginDelegate;
        
        private System.Threading.SendOrPostCallback onLoginCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.BeginOperationDelegate onBeginGetServiceAllDirDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.EndOperationDelegate onEndGetServiceAllDirDelegate;
        
        private System.Threading.SendOrPostCallback onGetServiceAllDirCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.BeginOperationDelegate onBeginServiceStateDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.EndOperationDelegate onEndServiceStateDelegate;
        
        private System.Threading.SendOrPostCallback onServiceStateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.BeginOperationDelegate onBeginServiceKeyStateDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.EndOperationDelegate onEndServiceKeyStateDelegate;
        
        private System.Threading.SendOrPostCallback onServiceKeyStateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.BeginOperationDelegate onBeginStopServiceDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.EndOperationDelegate onEndStopServiceDelegate;
        
        private System.Threading.SendOrPostCallback onStopServiceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.BeginOperationDelegate onBeginRunServiceDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.EndOperationDelegate onEndRunServiceDelegate;
        
        private System.Threading.SendOrPostCallback onRunServiceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.BeginOperationDelegate onBeginKillServiceDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.EndOperationDelegate onEndKillServiceDelegate;
        
        private System.Threading.SendOrPostCallback onKillServiceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.BeginOperationDelegate onBeginGetLogInfoDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.EndOperationDelegate onEndGetLogInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetLogInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.BeginOperationDelegate onBeginClearLogDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.EndOperationDelegate onEndClearLogDelegate;
        
        private System.Threading.SendOrPostCallback onClearLogCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.BeginOperationDelegate onBeginReBootDDMDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.EndOperationDelegate onEndReBootDDMDelegate;
        
        private System.Threading.SendOrPostCallback onReBootDDMCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.BeginOperationDelegate onBeginUnLoginDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.EndOperationDelegate onEndUnLoginDelegate;
        
        private System.Threading.SendOrPostCallback onUnLoginCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.BeginOperationDelegate onBeginGetLocalHostKeyDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.EndOperationDelegate onEndGetLocalHostKeyDelegate;
        
        private System.Threading.SendOrPostCallback onGetLocalHostKeyCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.BeginOperationDelegate onBeginRegisterLocalHostlicenceDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.EndOperationDelegate onEndRegisterLocalHostlicenceDelegate;
        
        private System.Threading.SendOrPostCallback onRegisterLocalHostlicenceCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.BeginOperationDelegate onBeginGetOverdueTimeDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.EndOperationDelegate onEndGetOverdueTimeDelegate;
        
        private System.Threading.SendOrPostCallback onGetOverdueTimeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.BeginOperationDelegate onBeginGetIsRegisterDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.EndOperationDelegate onEndGetIsRegisterDelegate;
        
        private System.Threading.SendOrPostCallback onGetIsRegisterCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.BeginOperationDelegate onBeginGetServiceVersionDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.EndOperationDelegate onEndGetServiceVersionDelegate;
        
        private System.Threading.SendOrPostCallback onGetServiceVersionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.BeginOperationDelegate onBeginGetAuthorizationMaxPointCountDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.DDMService.IDDMContract>.EndOperationDelegate onEndGetAuthorizationMaxPointCountDelegate;
        
        private System.Threading.SendOrPostCallback onGetAuthorizationMaxPointCountCompletedDelegate;
        
        public DDMContractClient() {
        }
        
        public DDMContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DDMContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DDMContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DDMContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<ServiceAddressCompletedEventArgs> ServiceAddressCompleted;
        
        public event System.EventHandler<UpdateDDMConfigCompletedEventArgs> UpdateDDMConfigCompleted;
        
        public event System.EventHandler<GetDDMConfigCompletedEventArgs> GetDDMConfigCompleted;
        
        public event System.EventHandler<GetAllConnectinfoCompletedEventArgs> GetAllConnectinfoCompleted;
        
        public event System.EventHandler<GetAllForbidConnectinfoCompletedEventArgs> GetAllForbidConnectinfoCompleted;
        
        public event System.EventHandler<LoginCompletedEventArgs> LoginCompleted;
        
        public event System.EventHandler<GetServiceAllDirCompletedEventArgs> GetServiceAllDirCompleted;
        
        public event System.EventHandler<ServiceStateCompletedEventArgs> ServiceStateCompleted;
        
        public event System.EventHandler<ServiceKeyStateCompletedEventArgs> ServiceKeyStateCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StopServiceCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RunServiceCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> KillServiceCompleted;
        
        public event System.EventHandler<GetLogInfoCompletedEventArgs> GetLogInfoCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ClearLogCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReBootDDMCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UnLoginCompleted;
        
        public event System.EventHandler<GetLocalHostKeyCompletedEventArgs> GetLocalHostKeyCompleted;
        
        public event System.EventHandler<RegisterLocalHostlicenceCompletedEventArgs> RegisterLocalHostlicenceCompleted;
        
        public event System.EventHandler<GetOverdueTimeCompletedEventArgs> GetOverdueTimeCompleted;
        
        public event System.EventHandler<GetIsRegisterCompletedEventArgs> GetIsRegisterCompleted;
        
        public event System.EventHandler<GetServiceVersionCompletedEventArgs> GetServiceVersionCompleted;
        
        public event System.EventHandler<GetAuthorizationMaxPointCountCompletedEventArgs> GetAuthorizationMaxPointCountCompleted;

        public System.Collections.Generic.Dictionary<string, Valvario.DataContract.FileData.RemoteService> ServiceAddress() {
            return base.Channel.ServiceAddress();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginServiceAddress(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginServiceAddress(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.Dictionary<string, Valvario.DataContract.FileData.RemoteService> EndServiceAddress(System.IAsyncResult result) {
            return base.Channel.EndServiceAddress(result);
        }
        
        private System.IAsyncResult OnBeginServiceAddress(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginServiceAddress(callback, asyncState);
        }
        
        private object[] OnEndServiceAddress(System.IAsyncResult result) {
            System.Collections.Generic.Dictionary<string, Valvario.DataContract.FileData.RemoteService> retVal = this.EndServiceAddress(result);
            return new object[] {
                    retVal};
        }
        
        private void OnServiceAddressCompleted(object state) {
            if ((this.ServiceAddressCompleted != null)) {
                System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs)(state));
                this.ServiceAddressCompleted(this, new ServiceAddressCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ServiceAddressAsync() {
            this.ServiceAddressAsync(null);
        }
        
        public void ServiceAddressAsync(object userState) {
            if ((this.onBeginServiceAddressDelegate == null)) {
                this.onBeginServiceAddressDelegate = new System.ServiceModel.ClientBase<IDDMContract>.BeginOperationDelegate(this.OnBeginServiceAddress);
            }
            if ((this.onEndServiceAddressDelegate == null)) {
                this.onEndServiceAddressDelegate = new System.ServiceModel.ClientBase<IDDMContract>.EndOperationDelegate(this.OnEndServiceAddress);
            }
            if ((this.onServiceAddressCompletedDelegate == null)) {
                this.onServiceAddressCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnServiceAddressCompleted);
            }
            base.InvokeAsync(this.onBeginServiceAddressDelegate, null, this.onEndServiceAddressDelegate, this.onServiceAddressCompletedDelegate, userState);
        }
        
        public bool UpdateDDMConfig(string DDMXml) {
            return base.Channel.UpdateDDMConfig(DDMXml);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateDDMConfig(string DDMXml, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateDDMConfig(DDMXml, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndUpdateDDMConfig(System.IAsyncResult result) {
            return base.Channel.EndUpdateDDMConfig(result);
        }
        
        private System.IAsyncResult OnBeginUpdateDDMConfig(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string DDMXml = ((string)(inValues[0]));
            return this.BeginUpdateDDMConfig(DDMXml, callback, asyncState);
        }
        
        private object[] OnEndUpdateDDMConfig(System.IAsyncResult result) {
            bool retVal = this.EndUpdateDDMConfig(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateDDMConfigCompleted(object state) {
            if ((this.UpdateDDMConfigCompleted != null)) {
                System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateDDMConfigCompleted(this, new UpdateDDMConfigCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateDDMConfigAsync(string DDMXml) {
            this.UpdateDDMConfigAsync(DDMXml, null);
        }
        
        public void UpdateDDMConfigAsync(string DDMXml, object userState) {
            if ((this.onBeginUpdateDDMConfigDelegate == null)) {
                this.onBeginUpdateDDMConfigDelegate = new System.ServiceModel.ClientBase<IDDMContract>.BeginOperationDelegate(this.OnBeginUpdateDDMConfig);
            }
            if ((this.onEndUpdateDDMConfigDelegate == null)) {
                this.onEndUpdateDDMConfigDelegate = new System.ServiceModel.ClientBase<IDDMContract>.EndOperationDelegate(this.OnEndUpdateDDMConfig);
            }
            if ((this.onUpdateDDMConfigCompletedDelegate == null)) {
                this.onUpdateDDMConfigCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateDDMConfigCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateDDMConfigDelegate, new object[] {
                        DDMXml}, this.onEndUpdateDDMConfigDelegate, this.onUpdateDDMConfigCompletedDelegate, userState);
        }
        
        public string GetDDMConfig() {
            return base.Channel.GetDDMConfig();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDDMConfig(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDDMConfig(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetDDMConfig(System.IAsyncResult result) {
            return base.Channel.EndGetDDMConfig(result);
        }
        
        private System.IAsyncResult OnBeginGetDDMConfig(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetDDMConfig(callback, asyncState);
        }
        
        private object[] OnEndGetDDMConfig(System.IAsyncResult result) {
            string retVal = this.EndGetDDMConfig(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDDMConfigCompleted(object state) {
            if ((this.GetDDMConfigCompleted != null)) {
                System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDDMConfigCompleted(this, new GetDDMConfigCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDDMConfigAsync() {
            this.GetDDMConfigAsync(null);
        }
        
        public void GetDDMConfigAsync(object userState) {
            if ((this.onBeginGetDDMConfigDelegate == null)) {
                this.onBeginGetDDMConfigDelegate = new System.ServiceModel.ClientBase<IDDMContract>.BeginOperationDelegate(this.OnBeginGetDDMConfig);
            }
            if ((this.onEndGetDDMConfigDelegate == null)) {
                this.onEndGetDDMConfigDelegate = new System.ServiceModel.ClientBase<IDDMContract>.EndOperationDelegate(this.OnEndGetDDMConfig);
            }
            if ((this.onGetDDMConfigCompletedDelegate == null)) {
                this.onGetDDMConfigCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDDMConfigCompleted);
            }
            base.InvokeAsync(this.onBeginGetDDMConfigDelegate, null, this.onEndGetDDMConfigDelegate, this.onGetDDMConfigCompletedDelegate, userState);
        }
        
        public Valvario.DataContract.FileData.UserLoginInfo[] GetAllConnectinfo() {
            return base.Channel.GetAllConnectinfo();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllConnectinfo(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllConnectinfo(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Valvario.DataContract.FileData.UserLoginInfo[] EndGetAllConnectinfo(System.IAsyncResult result) {
            return base.Channel.EndGetAllConnectinfo(result);
        }
        
        private System.IAsyncResult OnBeginGetAllConnectinfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllConnectinfo(callback, asyncState);
        }
        
        private object[] OnEndGetAllConnectinfo(System.IAsyncResult result) {
            Valvario.DataContract.FileData.UserLoginInfo[] retVal = this.EndGetAllConnectinfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAllConnectinfoCompleted(object state) {
            if ((this.GetAllConnectinfoCompleted != null)) {
                System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllConnectinfoCompleted(this, new GetAllConnectinfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllConnectinfoAsync() {
            this.GetAllConnectinfoAsync(null);
        }
        
        public void GetAllConnectinfoAsync(object userState) {
            if ((this.onBeginGetAllConnectinfoDelegate == null)) {
                this.onBeginGetAllConnectinfoDelegate = new System.ServiceModel.ClientBase<IDDMContract>.BeginOperationDelegate(this.OnBeginGetAllConnectinfo);
            }
            if ((this.onEndGetAllConnectinfoDelegate == null)) {
                this.onEndGetAllConnectinfoDelegate = new System.ServiceModel.ClientBase<IDDMContract>.EndOperationDelegate(this.OnEndGetAllConnectinfo);
            }
            if ((this.onGetAllConnectinfoCompletedDelegate == null)) {
                this.onGetAllConnectinfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllConnectinfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllConnectinfoDelegate, null, this.onEndGetAllConnectinfoDelegate, this.onGetAllConnectinfoCompletedDelegate, userState);
        }
        
        public Valvario.DataContract.FileData.UserLoginInfo[] GetAllForbidConnectinfo() {
            return base.Channel.GetAllForbidConnectinfo();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllForbidConnectinfo(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllForbidConnectinfo(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Valvario.DataContract.FileData.UserLoginInfo[] EndGetAllForbidConnectinfo(System.IAsyncResult result) {
            return base.Channel.EndGetAllForbidConnectinfo(result);
        }
        
        private System.IAsyncResult OnBeginGetAllForbidConnectinfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllForbidConnectinfo(callback, asyncState);
        }
        
        private object[] OnEndGetAllForbidConnectinfo(System.IAsyncResult result) {
            Valvario.DataContract.FileData.UserLoginInfo[] retVal = this.EndGetAllForbidConnectinfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAllForbidConnectinfoCompleted(object state) {
            if ((this.GetAllForbidConnectinfoCompleted != null)) {
                System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllForbidConnectinfoCompleted(this, new GetAllForbidConnectinfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllForbidConnectinfoAsync() {
            this.GetAllForbidConnectinfoAsync(null);
        }
        
        public void GetAllForbidConnectinfoAsync(object userState) {
            if ((this.onBeginGetAllForbidConnectinfoDelegate == null)) {
                this.onBeginGetAllForbidConnectinfoDelegate = new System.ServiceModel.ClientBase<IDDMContract>.BeginOperationDelegate(this.OnBeginGetAllForbidConnectinfo);
            }
            if ((this.onEndGetAllForbidConnectinfoDelegate == null)) {
                this.onEndGetAllForbidConnectinfoDelegate = new System.ServiceModel.ClientBase<IDDMContract>.EndOperationDelegate(this.OnEndGetAllForbidConnectinfo);
            }
            if ((this.onGetAllForbidConnectinfoCompletedDelegate == null)) {
                this.onGetAllForbidConnectinfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllForbidConnectinfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllForbidConnectinfoDelegate, null, this.onEndGetAllForbidConnectinfoDelegate, this.onGetAllForbidConnectinfoCompletedDelegate, userState);
        }
        
        public bool Login(string userName, string passWord, string appName) {
            return base.Channel.Login(userName, passWord, appName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogin(string userName, string passWord, string appName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogin(userName, passWord, appName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndLogin(System.IAsyncResult result) {
            return base.Channel.EndLogin(result);
        }
        
        private System.IAsyncResult OnBeginLogin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            string passWord = ((string)(inValues[1]));
            string appName = ((string)(inValues[2]));
            return this.BeginLogin(userName, passWord, appName, callback, asyncState);
        }
        
        private object[] OnEndLogin(System.IAsyncResult result) {
            bool retVal = this.EndLogin(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLoginCompleted(object state) {
            if ((this.LoginCompleted != null)) {
                System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs)(state));
                this.LoginCompleted(this, new LoginCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LoginAsync(string userName, string passWord, string appName) {
            this.LoginAsync(userName, passWord, appName, null);
        }
        
        public void LoginAsync(string userName, string passWord, string appName, object userState) {
            if ((this.onBeginLoginDelegate == null)) {
                this.onBeginLoginDelegate = new System.ServiceModel.ClientBase<IDDMContract>.BeginOperationDelegate(this.OnBeginLogin);
            }
            if ((this.onEndLoginDelegate == null)) {
                this.onEndLoginDelegate = new System.ServiceModel.ClientBase<IDDMContract>.EndOperationDelegate(this.OnEndLogin);
            }
            if ((this.onLoginCompletedDelegate == null)) {
                this.onLoginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoginCompleted);
            }
            base.InvokeAsync(this.onBeginLoginDelegate, new object[] {
                        userName,
                        passWord,
                        appName}, this.onEndLoginDelegate, this.onLoginCompletedDelegate, userState);
        }
        
        public string[] GetServiceAllDir() {
            return base.Channel.GetServiceAllDir();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetServiceAllDir(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetServiceAllDir(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string[] EndGetServiceAllDir(System.IAsyncResult result) {
            return base.Channel.EndGetServiceAllDir(result);
        }
        
        private System.IAsyncResult OnBeginGetServiceAllDir(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetServiceAllDir(callback, asyncState);
        }
        
        private object[] OnEndGetServiceAllDir(System.IAsyncResult result) {
            string[] retVal = this.EndGetServiceAllDir(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetServiceAllDirCompleted(object state) {
            if ((this.GetServiceAllDirCompleted != null)) {
                System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetServiceAllDirCompleted(this, new GetServiceAllDirCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetServiceAllDirAsync() {
            this.GetServiceAllDirAsync(null);
        }
        
        public void GetServiceAllDirAsync(object userState) {
            if ((this.onBeginGetServiceAllDirDelegate == null)) {
                this.onBeginGetServiceAllDirDelegate = new System.ServiceModel.ClientBase<IDDMContract>.BeginOperationDelegate(this.OnBeginGetServiceAllDir);
            }
            if ((this.onEndGetServiceAllDirDelegate == null)) {
                this.onEndGetServiceAllDirDelegate = new System.ServiceModel.ClientBase<IDDMContract>.EndOperationDelegate(this.OnEndGetServiceAllDir);
            }
            if ((this.onGetServiceAllDirCompletedDelegate == null)) {
                this.onGetServiceAllDirCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetServiceAllDirCompleted);
            }
            base.InvokeAsync(this.onBeginGetServiceAllDirDelegate, null, this.onEndGetServiceAllDirDelegate, this.onGetServiceAllDirCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.Dictionary<string, Valvario.DataContract.FileData.ProcessRunInfo> ServiceState() {
            return base.Channel.ServiceState();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginServiceState(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginServiceState(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.Dictionary<string, Valvario.DataContract.FileData.ProcessRunInfo> EndServiceState(System.IAsyncResult result) {
            return base.Channel.EndServiceState(result);
        }
        
        private System.IAsyncResult OnBeginServiceState(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginServiceState(callback, asyncState);
        }
        
        private object[] OnEndServiceState(System.IAsyncResult result) {
            System.Collections.Generic.Dictionary<string, Valvario.DataContract.FileData.ProcessRunInfo> retVal = this.EndServiceState(result);
            return new object[] {
                    retVal};
        }
        
        private void OnServiceStateCompleted(object state) {
            if ((this.ServiceStateCompleted != null)) {
                System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs)(state));
                this.ServiceStateCompleted(this, new ServiceStateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ServiceStateAsync() {
            this.ServiceStateAsync(null);
        }
        
        public void ServiceStateAsync(object userState) {
            if ((this.onBeginServiceStateDelegate == null)) {
                this.onBeginServiceStateDelegate = new System.ServiceModel.ClientBase<IDDMContract>.BeginOperationDelegate(this.OnBeginServiceState);
            }
            if ((this.onEndServiceStateDelegate == null)) {
                this.onEndServiceStateDelegate = new System.ServiceModel.ClientBase<IDDMContract>.EndOperationDelegate(this.OnEndServiceState);
            }
            if ((this.onServiceStateCompletedDelegate == null)) {
                this.onServiceStateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnServiceStateCompleted);
            }
            base.InvokeAsync(this.onBeginServiceStateDelegate, null, this.onEndServiceStateDelegate, this.onServiceStateCompletedDelegate, userState);
        }
        
        public Valvario.DataContract.FileData.ProcessRunInfo ServiceKeyState(string ServiceKey) {
            return base.Channel.ServiceKeyState(ServiceKey);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginServiceKeyState(string ServiceKey, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginServiceKeyState(ServiceKey, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Valvario.DataContract.FileData.ProcessRunInfo EndServiceKeyState(System.IAsyncResult result) {
            return base.Channel.EndServiceKeyState(result);
        }
        
        private System.IAsyncResult OnBeginServiceKeyState(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ServiceKey = ((string)(inValues[0]));
            return this.BeginServiceKeyState(ServiceKey, callback, asyncState);
        }
        
        private object[] OnEndServiceKeyState(System.IAsyncResult result) {
            Valvario.DataContract.FileData.ProcessRunInfo retVal = this.EndServiceKeyState(result);
            return new object[] {
                    retVal};
        }
        
        private void OnServiceKeyStateCompleted(object state) {
            if ((this.ServiceKeyStateCompleted != null)) {
                System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs)(state));
                this.ServiceKeyStateCompleted(this, new ServiceKeyStateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ServiceKeyStateAsync(string ServiceKey) {
            this.ServiceKeyStateAsync(ServiceKey, null);
        }
        
        public void ServiceKeyStateAsync(string ServiceKey, object userState) {
            if ((this.onBeginServiceKeyStateDelegate == null)) {
                this.onBeginServiceKeyStateDelegate = new System.ServiceModel.ClientBase<IDDMContract>.BeginOperationDelegate(this.OnBeginServiceKeyState);
            }
            if ((this.onEndServiceKeyStateDelegate == null)) {
                this.onEndServiceKeyStateDelegate = new System.ServiceModel.ClientBase<IDDMContract>.EndOperationDelegate(this.OnEndServiceKeyState);
            }
            if ((this.onServiceKeyStateCompletedDelegate == null)) {
                this.onServiceKeyStateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnServiceKeyStateCompleted);
            }
            base.InvokeAsync(this.onBeginServiceKeyStateDelegate, new object[] {
                        ServiceKey}, this.onEndServiceKeyStateDelegate, this.onServiceKeyStateCompletedDelegate, userState);
        }
        
        public void StopService(string ServiceKey) {
            base.Channel.StopService(ServiceKey);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStopService(string ServiceKey, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStopService(ServiceKey, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndStopService(System.IAsyncResult result) {
            base.Channel.EndStopService(result);
        }
        
        private System.IAsyncResult OnBeginStopService(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ServiceKey = ((string)(inValues[0]));
            return this.BeginStopService(ServiceKey, callback, asyncState);
        }
        
        private object[] OnEndStopService(System.IAsyncResult result) {
            this.EndStopService(result);
            return null;
        }
        
        private void OnStopServiceCompleted(object state) {
            if ((this.StopServiceCompleted != null)) {
                System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs)(state));
                this.StopServiceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void StopServiceAsync(string ServiceKey) {
            this.StopServiceAsync(ServiceKey, null);
        }
        
        public void StopServiceAsync(string ServiceKey, object userState) {
            if ((this.onBeginStopServiceDelegate == null)) {
                this.onBeginStopServiceDelegate = new System.ServiceModel.ClientBase<IDDMContract>.BeginOperationDelegate(this.OnBeginStopService);
            }
            if ((this.onEndStopServiceDelegate == null)) {
                this.onEndStopServiceDelegate = new System.ServiceModel.ClientBase<IDDMContract>.EndOperationDelegate(this.OnEndStopService);
            }
            if ((this.onStopServiceCompletedDelegate == null)) {
                this.onStopServiceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStopServiceCompleted);
            }
            base.InvokeAsync(this.onBeginStopServiceDelegate, new object[] {
                        ServiceKey}, this.onEndStopServiceDelegate, this.onStopServiceCompletedDelegate, userState);
        }
        
        public void RunService(string ServiceKey) {
            base.Channel.RunService(ServiceKey);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRunService(string ServiceKey, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRunService(ServiceKey, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRunService(System.IAsyncResult result) {
            base.Channel.EndRunService(result);
        }
        
        private System.IAsyncResult OnBeginRunService(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ServiceKey = ((string)(inValues[0]));
            return this.BeginRunService(ServiceKey, callback, asyncState);
        }
        
        private object[] OnEndRunService(System.IAsyncResult result) {
            this.EndRunService(result);
            return null;
        }
        
        private void OnRunServiceCompleted(object state) {
            if ((this.RunServiceCompleted != null)) {
                System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs)(state));
                this.RunServiceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void RunServiceAsync(string ServiceKey) {
            this.RunServiceAsync(ServiceKey, null);
        }

        public void RunServiceAsync(string ServiceKey, object userState) {
            if ((this.onBeginRunServiceDelegate == null)) {
                this.onBeginRunServiceDelegate = new System.ServiceModel.ClientBase<IDDMContract>.BeginOperationDelegate(this.OnBeginRunService);
            }
            if ((this.onEndRunServiceDelegate == null)) {
                this.onEndRunServiceDelegate = new System.ServiceModel.ClientBase<IDDMContract>.EndOperationDelegate(this.OnEndRunService);
            }
            if ((this.onRunServiceCompletedDelegate == null)) {
                this.onRunServiceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRunServiceCompleted);
            }
            base.InvokeAsync(this.onBeginRunServiceDelegate, new object[] {
                        ServiceKey}, this.onEndRunServiceDelegate, this.onRunServiceCompletedDelegate, userState);
        }
        
        public void KillService(string ServiceKey) {
            base.Channel.KillService(ServiceKey);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginKillService(string ServiceKey, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginKillService(ServiceKey, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndKillService(System.IAsyncResult result) {
            base.Channel.EndKillService(result);
        }
        
        private System.IAsyncResult OnBeginKillService(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ServiceKey = ((string)(inValues[0]));
            return this.BeginKillService(ServiceKey, callback, asyncState);
        }
        
        private object[] OnEndKillService(System.IAsyncResult result) {
            this.EndKillService(result);
            return null;
        }
        
        private void OnKillServiceCompleted(object state) {
            if ((this.KillServiceCompleted != null)) {
                System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs)(state));
                this.KillServiceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void KillServiceAsync(string ServiceKey) {
            this.KillServiceAsync(ServiceKey, null);
        }
        
        public void KillServiceAsync(string ServiceKey, object userState) {
            if ((this.onBeginKillServiceDelegate == null)) {
                this.onBeginKillServiceDelegate = new System.ServiceModel.ClientBase<IDDMContract>.BeginOperationDelegate(this.OnBeginKillService);
            }
            if ((this.onEndKillServiceDelegate == null)) {
                this.onEndKillServiceDelegate = new System.ServiceModel.ClientBase<IDDMContract>.EndOperationDelegate(this.OnEndKillService);
            }
            if ((this.onKillServiceCompletedDelegate == null)) {
                this.onKillServiceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnKillServiceCompleted);
            }
            base.InvokeAsync(this.onBeginKillServiceDelegate, new object[] {
                        ServiceKey}, this.onEndKillServiceDelegate, this.onKillServiceCompletedDelegate, userState);
        }
        
        public System.IO.Stream GetLogInfo() {
            return base.Channel.GetLogInfo();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLogInfo(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLogInfo(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndGetLogInfo(System.IAsyncResult result) {
            return base.Channel.EndGetLogInfo(result);
        }
        
        private System.IAsyncResult OnBeginGetLogInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetLogInfo(callback, asyncState);
        }
        
        private object[] OnEndGetLogInfo(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndGetLogInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetLogInfoCompleted(object state) {
            if ((this.GetLogInfoCompleted != null)) {
                System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLogInfoCompleted(this, new GetLogInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLogInfoAsync() {
            this.GetLogInfoAsync(null);
        }
        
        public void GetLogInfoAsync(object userState) {
            if ((this.onBeginGetLogInfoDelegate == null)) {
                this.onBeginGetLogInfoDelegate = new System.ServiceModel.ClientBase<IDDMContract>.BeginOperationDelegate(this.OnBeginGetLogInfo);
            }
            if ((this.onEndGetLogInfoDelegate == null)) {
                this.onEndGetLogInfoDelegate = new System.ServiceModel.ClientBase<IDDMContract>.EndOperationDelegate(this.OnEndGetLogInfo);
            }
            if ((this.onGetLogInfoCompletedDelegate == null)) {
                this.onGetLogInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLogInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetLogInfoDelegate, null, this.onEndGetLogInfoDelegate, this.onGetLogInfoCompletedDelegate, userState);
        }
        
        public void ClearLog() {
            base.Channel.ClearLog();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginClearLog(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginClearLog(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndClearLog(System.IAsyncResult result) {
            base.Channel.EndClearLog(result);
        }
        
        private System.IAsyncResult OnBeginClearLog(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginClearLog(callback, asyncState);
        }
        
        private object[] OnEndClearLog(System.IAsyncResult result) {
            this.EndClearLog(result);
            return null;
        }
        
        private void OnClearLogCompleted(object state) {
            if ((this.ClearLogCompleted != null)) {
                System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs)(state));
                this.ClearLogCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ClearLogAsync() {
            this.ClearLogAsync(null);
        }
        
        public void ClearLogAsync(object userState) {
            if ((this.onBeginClearLogDelegate == null)) {
                this.onBeginClearLogDelegate = new System.ServiceModel.ClientBase<IDDMContract>.BeginOperationDelegate(this.OnBeginClearLog);
            }
            if ((this.onEndClearLogDelegate == null)) {
                this.onEndClearLogDelegate = new System.ServiceModel.ClientBase<IDDMContract>.EndOperationDelegate(this.OnEndClearLog);
            }
            if ((this.onClearLogCompletedDelegate == null)) {
                this.onClearLogCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnClearLogCompleted);
            }
            base.InvokeAsync(this.onBeginClearLogDelegate, null, this.onEndClearLogDelegate, this.onClearLogCompletedDelegate, userState);
        }
        
        public void ReBootDDM() {
            base.Channel.ReBootDDM();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReBootDDM(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReBootDDM(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndReBootDDM(System.IAsyncResult result) {
            base.Channel.EndReBootDDM(result);
        }
        
        private System.IAsyncResult OnBeginReBootDDM(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginReBootDDM(callback, asyncState);
        }
        
        private object[] OnEndReBootDDM(System.IAsyncResult result) {
            this.EndReBootDDM(result);
            return null;
        }
        
        private void OnReBootDDMCompleted(object state) {
            if ((this.ReBootDDMCompleted != null)) {
                System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs)(state));
                this.ReBootDDMCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ReBootDDMAsync() {
            this.ReBootDDMAsync(null);
        }
        
        public void ReBootDDMAsync(object userState) {
            if ((this.onBeginReBootDDMDelegate == null)) {
                this.onBeginReBootDDMDelegate = new System.ServiceModel.ClientBase<IDDMContract>.BeginOperationDelegate(this.OnBeginReBootDDM);
            }
            if ((this.onEndReBootDDMDelegate == null)) {
                this.onEndReBootDDMDelegate = new System.ServiceModel.ClientBase<IDDMContract>.EndOperationDelegate(this.OnEndReBootDDM);
            }
            if ((this.onReBootDDMCompletedDelegate == null)) {
                this.onReBootDDMCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReBootDDMCompleted);
            }
            base.InvokeAsync(this.onBeginReBootDDMDelegate, null, this.onEndReBootDDMDelegate, this.onReBootDDMCompletedDelegate, userState);
        }
        
        public void UnLogin() {
            base.Channel.UnLogin();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUnLogin(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUnLogin(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUnLogin(System.IAsyncResult result) {
            base.Channel.EndUnLogin(result);
        }
        
        private System.IAsyncResult OnBeginUnLogin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginUnLogin(callback, asyncState);
        }
        
        private object[] OnEndUnLogin(System.IAsyncResult result) {
            this.EndUnLogin(result);
            return null;
        }
        
        private void OnUnLoginCompleted(object state) {
            if ((this.UnLoginCompleted != null)) {
                System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs)(state));
                this.UnLoginCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UnLoginAsync() {
            this.UnLoginAsync(null);
        }
        
        public void UnLoginAsync(object userState) {
            if ((this.onBeginUnLoginDelegate == null)) {
                this.onBeginUnLoginDelegate = new System.ServiceModel.ClientBase<IDDMContract>.BeginOperationDelegate(this.OnBeginUnLogin);
            }
            if ((this.onEndUnLoginDelegate == null)) {
                this.onEndUnLoginDelegate = new System.ServiceModel.ClientBase<IDDMContract>.EndOperationDelegate(this.OnEndUnLogin);
            }
            if ((this.onUnLoginCompletedDelegate == null)) {
                this.onUnLoginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUnLoginCompleted);
            }
            base.InvokeAsync(this.onBeginUnLoginDelegate, null, this.onEndUnLoginDelegate, this.onUnLoginCompletedDelegate, userState);
        }
        
        public string GetLocalHostKey() {
            return base.Channel.GetLocalHostKey();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLocalHostKey(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLocalHostKey(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetLocalHostKey(System.IAsyncResult result) {
            return base.Channel.EndGetLocalHostKey(result);
        }
        
        private System.IAsyncResult OnBeginGetLocalHostKey(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetLocalHostKey(callback, asyncState);
        }
        
        private object[] OnEndGetLocalHostKey(System.IAsyncResult result) {
            string retVal = this.EndGetLocalHostKey(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetLocalHostKeyCompleted(object state) {
            if ((this.GetLocalHostKeyCompleted != null)) {
                System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetLocalHostKeyCompleted(this, new GetLocalHostKeyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLocalHostKeyAsync() {
            this.GetLocalHostKeyAsync(null);
        }
        
        public void GetLocalHostKeyAsync(object userState) {
            if ((this.onBeginGetLocalHostKeyDelegate == null)) {
                this.onBeginGetLocalHostKeyDelegate = new System.ServiceModel.ClientBase<IDDMContract>.BeginOperationDelegate(this.OnBeginGetLocalHostKey);
            }
            if ((this.onEndGetLocalHostKeyDelegate == null)) {
                this.onEndGetLocalHostKeyDelegate = new System.ServiceModel.ClientBase<IDDMContract>.EndOperationDelegate(this.OnEndGetLocalHostKey);
            }
            if ((this.onGetLocalHostKeyCompletedDelegate == null)) {
                this.onGetLocalHostKeyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLocalHostKeyCompleted);
            }
            base.InvokeAsync(this.onBeginGetLocalHostKeyDelegate, null, this.onEndGetLocalHostKeyDelegate, this.onGetLocalHostKeyCompletedDelegate, userState);
        }
        
        public bool RegisterLocalHostlicence(byte[] LicenceBody) {
            return base.Channel.RegisterLocalHostlicence(LicenceBody);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRegisterLocalHostlicence(byte[] LicenceBody, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterLocalHostlicence(LicenceBody, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndRegisterLocalHostlicence(System.IAsyncResult result) {
            return base.Channel.EndRegisterLocalHostlicence(result);
        }
        
        private System.IAsyncResult OnBeginRegisterLocalHostlicence(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] LicenceBody = ((byte[])(inValues[0]));
            return this.BeginRegisterLocalHostlicence(LicenceBody, callback, asyncState);
        }
        
        private object[] OnEndRegisterLocalHostlicence(System.IAsyncResult result) {
            bool retVal = this.EndRegisterLocalHostlicence(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRegisterLocalHostlicenceCompleted(object state) {
            if ((this.RegisterLocalHostlicenceCompleted != null)) {
                System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs)(state));
                this.RegisterLocalHostlicenceCompleted(this, new RegisterLocalHostlicenceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RegisterLocalHostlicenceAsync(byte[] LicenceBody) {
            this.RegisterLocalHostlicenceAsync(LicenceBody, null);
        }
        
        public void RegisterLocalHostlicenceAsync(byte[] LicenceBody, object userState) {
            if ((this.onBeginRegisterLocalHostlicenceDelegate == null)) {
                this.onBeginRegisterLocalHostlicenceDelegate = new System.ServiceModel.ClientBase<IDDMContract>.BeginOperationDelegate(this.OnBeginRegisterLocalHostlicence);
            }
            if ((this.onEndRegisterLocalHostlicenceDelegate == null)) {
                this.onEndRegisterLocalHostlicenceDelegate = new System.ServiceModel.ClientBase<IDDMContract>.EndOperationDelegate(this.OnEndRegisterLocalHostlicence);
            }
            if ((this.onRegisterLocalHostlicenceCompletedDelegate == null)) {
                this.onRegisterLocalHostlicenceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterLocalHostlicenceCompleted);
            }
            base.InvokeAsync(this.onBeginRegisterLocalHostlicenceDelegate, new object[] {
                        LicenceBody}, this.onEndRegisterLocalHostlicenceDelegate, this.onRegisterLocalHostlicenceCompletedDelegate, userState);
        }
        
        public System.DateTime GetOverdueTime() {
            return base.Channel.GetOverdueTime();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetOverdueTime(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetOverdueTime(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime EndGetOverdueTime(System.IAsyncResult result) {
            return base.Channel.EndGetOverdueTime(result);
        }
        
        private System.IAsyncResult OnBeginGetOverdueTime(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetOverdueTime(callback, asyncState);
        }
        
        private object[] OnEndGetOverdueTime(System.IAsyncResult result) {
            System.DateTime retVal = this.EndGetOverdueTime(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetOverdueTimeCompleted(object state) {
            if ((this.GetOverdueTimeCompleted != null)) {
                System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetOverdueTimeCompleted(this, new GetOverdueTimeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetOverdueTimeAsync() {
            this.GetOverdueTimeAsync(null);
        }
        
        public void GetOverdueTimeAsync(object userState) {
            if ((this.onBeginGetOverdueTimeDelegate == null)) {
                this.onBeginGetOverdueTimeDelegate = new System.ServiceModel.ClientBase<IDDMContract>.BeginOperationDelegate(this.OnBeginGetOverdueTime);
            }
            if ((this.onEndGetOverdueTimeDelegate == null)) {
                this.onEndGetOverdueTimeDelegate = new System.ServiceModel.ClientBase<IDDMContract>.EndOperationDelegate(this.OnEndGetOverdueTime);
            }
            if ((this.onGetOverdueTimeCompletedDelegate == null)) {
                this.onGetOverdueTimeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetOverdueTimeCompleted);
            }
            base.InvokeAsync(this.onBeginGetOverdueTimeDelegate, null, this.onEndGetOverdueTimeDelegate, this.onGetOverdueTimeCompletedDelegate, userState);
        }
        
        public bool GetIsRegister() {
            return base.Channel.GetIsRegister();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetIsRegister(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetIsRegister(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndGetIsRegister(System.IAsyncResult result) {
            return base.Channel.EndGetIsRegister(result);
        }
        
        private System.IAsyncResult OnBeginGetIsRegister(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetIsRegister(callback, asyncState);
        }
        
        private object[] OnEndGetIsRegister(System.IAsyncResult result) {
            bool retVal = this.EndGetIsRegister(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetIsRegisterCompleted(object state) {
            if ((this.GetIsRegisterCompleted != null)) {
                System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetIsRegisterCompleted(this, new GetIsRegisterCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetIsRegisterAsync() {
            this.GetIsRegisterAsync(null);
        }
        
        public void GetIsRegisterAsync(object userState) {
            if ((this.onBeginGetIsRegisterDelegate == null)) {
                this.onBeginGetIsRegisterDelegate = new System.ServiceModel.ClientBase<IDDMContract>.BeginOperationDelegate(this.OnBeginGetIsRegister);
            }
            if ((this.onEndGetIsRegisterDelegate == null)) {
                this.onEndGetIsRegisterDelegate = new System.ServiceModel.ClientBase<IDDMContract>.EndOperationDelegate(this.OnEndGetIsRegister);
            }
            if ((this.onGetIsRegisterCompletedDelegate == null)) {
                this.onGetIsRegisterCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetIsRegisterCompleted);
            }
            base.InvokeAsync(this.onBeginGetIsRegisterDelegate, null, this.onEndGetIsRegisterDelegate, this.onGetIsRegisterCompletedDelegate, userState);
        }
        
        public string GetServiceVersion() {
            return base.Channel.GetServiceVersion();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetServiceVersion(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetServiceVersion(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetServiceVersion(System.IAsyncResult result) {
            return base.Channel.EndGetServiceVersion(result);
        }
        
        private System.IAsyncResult OnBeginGetServiceVersion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetServiceVersion(callback, asyncState);
        }
        
        private object[] OnEndGetServiceVersion(System.IAsyncResult result) {
            string retVal = this.EndGetServiceVersion(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetServiceVersionCompleted(object state) {
            if ((this.GetServiceVersionCompleted != null)) {
                System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetServiceVersionCompleted(this, new GetServiceVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetServiceVersionAsync() {
            this.GetServiceVersionAsync(null);
        }
        
        public void GetServiceVersionAsync(object userState) {
            if ((this.onBeginGetServiceVersionDelegate == null)) {
                this.onBeginGetServiceVersionDelegate = new System.ServiceModel.ClientBase<IDDMContract>.BeginOperationDelegate(this.OnBeginGetServiceVersion);
            }
            if ((this.onEndGetServiceVersionDelegate == null)) {
                this.onEndGetServiceVersionDelegate = new System.ServiceModel.ClientBase<IDDMContract>.EndOperationDelegate(this.OnEndGetServiceVersion);
            }
            if ((this.onGetServiceVersionCompletedDelegate == null)) {
                this.onGetServiceVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetServiceVersionCompleted);
            }
            base.InvokeAsync(this.onBeginGetServiceVersionDelegate, null, this.onEndGetServiceVersionDelegate, this.onGetServiceVersionCompletedDelegate, userState);
        }
        
        public int GetAuthorizationMaxPointCount() {
            return base.Channel.GetAuthorizationMaxPointCount();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAuthorizationMaxPointCount(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAuthorizationMaxPointCount(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetAuthorizationMaxPointCount(System.IAsyncResult result) {
            return base.Channel.EndGetAuthorizationMaxPointCount(result);
        }
        
        private System.IAsyncResult OnBeginGetAuthorizationMaxPointCount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAuthorizationMaxPointCount(callback, asyncState);
        }
        
        private object[] OnEndGetAuthorizationMaxPointCount(System.IAsyncResult result) {
            int retVal = this.EndGetAuthorizationMaxPointCount(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAuthorizationMaxPointCountCompleted(object state) {
            if ((this.GetAuthorizationMaxPointCountCompleted != null)) {
                System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IDDMContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAuthorizationMaxPointCountCompleted(this, new GetAuthorizationMaxPointCountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAuthorizationMaxPointCountAsync() {
            this.GetAuthorizationMaxPointCountAsync(null);
        }
        
        public void GetAuthorizationMaxPointCountAsync(object userState) {
            if ((this.onBeginGetAuthorizationMaxPointCountDelegate == null)) {
                this.onBeginGetAuthorizationMaxPointCountDelegate = new System.ServiceModel.ClientBase<IDDMContract>.BeginOperationDelegate(this.OnBeginGetAuthorizationMaxPointCount);
            }
            if ((this.onEndGetAuthorizationMaxPointCountDelegate == null)) {
                this.onEndGetAuthorizationMaxPointCountDelegate = new System.ServiceModel.ClientBase<IDDMContract>.EndOperationDelegate(this.OnEndGetAuthorizationMaxPointCount);
            }
            if ((this.onGetAuthorizationMaxPointCountCompletedDelegate == null)) {
                this.onGetAuthorizationMaxPointCountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAuthorizationMaxPointCountCompleted);
            }
            base.InvokeAsync(this.onBeginGetAuthorizationMaxPointCountDelegate, null, this.onEndGetAuthorizationMaxPointCountDelegate, this.onGetAuthorizationMaxPointCountCompletedDelegate, userState);
        }
    }
}

#pragma warning restore 1591
