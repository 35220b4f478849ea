namespace Valvario.Client.AlarmService {
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AlarmContractClient : System.ServiceModel.ClientBase<IAlarmContract>, IAlarmContract {
        
        private System.ServiceModel.ClientBase<IAlarmContract>.BeginOperationDelegate onBeginAddAlarmDelegate;
        
        private System.ServiceModel.ClientBase<IAlarmContract>.EndOperationDelegate onEndAddAlarmDelegate;
        
        private System.Threading.SendOrPostCallback onAddAlarmCompletedDelegate;

        private System.ServiceModel.ClientBase<IAlarmContract>.BeginOperationDelegate onBeginDeleteAlarmDelegate;
        
        private System.ServiceModel.ClientBase<IAlarmContract>.EndOperationDelegate onEndDeleteAlarmDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteAlarmCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAlarmContract>.BeginOperationDelegate onBeginDeleteAlarmElementDelegate;
        
        private System.ServiceModel.ClientBase<IAlarmContract>.EndOperationDelegate onEndDeleteAlarmElementDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteAlarmElementCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAlarmContract>.BeginOperationDelegate onBeginContainsDelegate;
        
        private System.ServiceModel.ClientBase<IAlarmContract>.EndOperationDelegate onEndContainsDelegate;
        
        private System.Threading.SendOrPostCallback onContainsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAlarmContract>.BeginOperationDelegate onBeginUpdateAlarmDelegate;
        
        private System.ServiceModel.ClientBase<IAlarmContract>.EndOperationDelegate onEndUpdateAlarmDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateAlarmCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAlarmContract>.BeginOperationDelegate onBeginGetAllAlarmDelegate;
        
        private System.ServiceModel.ClientBase<IAlarmContract>.EndOperationDelegate onEndGetAllAlarmDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllAlarmCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAlarmContract>.BeginOperationDelegate onBeginGetIntervalAlarmDelegate;
        
        private System.ServiceModel.ClientBase<IAlarmContract>.EndOperationDelegate onEndGetIntervalAlarmDelegate;
        
        private System.Threading.SendOrPostCallback onGetIntervalAlarmCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAlarmContract>.BeginOperationDelegate onBeginGetAllAlarmMessageDelegate;
        
        private System.ServiceModel.ClientBase<IAlarmContract>.EndOperationDelegate onEndGetAllAlarmMessageDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllAlarmMessageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAlarmContract>.BeginOperationDelegate onBeginGetAllLocalConfigDelegate;
        
        private System.ServiceModel.ClientBase<IAlarmContract>.EndOperationDelegate onEndGetAllLocalConfigDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllLocalConfigCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAlarmContract>.BeginOperationDelegate onBeginUpdateAllLocalConfigDelegate;
        
        private System.ServiceModel.ClientBase<IAlarmContract>.EndOperationDelegate onEndUpdateAllLocalConfigDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateAllLocalConfigCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAlarmContract>.BeginOperationDelegate onBeginGetAlarmMessageDelegate;
        
        private System.ServiceModel.ClientBase<IAlarmContract>.EndOperationDelegate onEndGetAlarmMessageDelegate;
        
        private System.Threading.SendOrPostCallback onGetAlarmMessageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAlarmContract>.BeginOperationDelegate onBeginGetAlarmMessageForAlarmCodeDelegate;
        
        private System.ServiceModel.ClientBase<IAlarmContract>.EndOperationDelegate onEndGetAlarmMessageForAlarmCodeDelegate;
        
        private System.Threading.SendOrPostCallback onGetAlarmMessageForAlarmCodeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAlarmContract>.BeginOperationDelegate onBeginGetAlarmMessagesForAlarmCodeDelegate;
        
        private System.ServiceModel.ClientBase<IAlarmContract>.EndOperationDelegate onEndGetAlarmMessagesForAlarmCodeDelegate;
        
        private System.Threading.SendOrPostCallback onGetAlarmMessagesForAlarmCodeCompletedDelegate;
        
        public AlarmContractClient() {
        }
        
        public AlarmContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AlarmContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AlarmContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AlarmContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<AddAlarmCompletedEventArgs> AddAlarmCompleted;

        public event System.EventHandler<DeleteAlarmCompletedEventArgs> DeleteAlarmCompleted;
        
        public event System.EventHandler<DeleteAlarmElementCompletedEventArgs> DeleteAlarmElementCompleted;
        
        public event System.EventHandler<ContainsCompletedEventArgs> ContainsCompleted;
        
        public event System.EventHandler<UpdateAlarmCompletedEventArgs> UpdateAlarmCompleted;
        
        public event System.EventHandler<GetAllAlarmCompletedEventArgs> GetAllAlarmCompleted;
        
        public event System.EventHandler<GetIntervalAlarmCompletedEventArgs> GetIntervalAlarmCompleted;
        
        public event System.EventHandler<GetAllAlarmMessageCompletedEventArgs> GetAllAlarmMessageCompleted;
        
        public event System.EventHandler<GetAllLocalConfigCompletedEventArgs> GetAllLocalConfigCompleted;
        
        public event System.EventHandler<UpdateAllLocalConfigCompletedEventArgs> UpdateAllLocalConfigCompleted;
        
        public event System.EventHandler<GetAlarmMessageCompletedEventArgs> GetAlarmMessageCompleted;
        
        public event System.EventHandler<GetAlarmMessageForAlarmCodeCompletedEventArgs> GetAlarmMessageForAlarmCodeCompleted;
        
        public event System.EventHandler<GetAlarmMessagesForAlarmCodeCompletedEventArgs> GetAlarmMessagesForAlarmCodeCompleted;
        
        public string AddAlarm(System.IO.Stream context) {
            return base.Channel.AddAlarm(context);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddAlarm(System.IO.Stream context, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddAlarm(context, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndAddAlarm(System.IAsyncResult result) {
            return base.Channel.EndAddAlarm(result);
        }
        
        private System.IAsyncResult OnBeginAddAlarm(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.IO.Stream context = ((System.IO.Stream)(inValues[0]));
            return this.BeginAddAlarm(context, callback, asyncState);
        }
        
        private object[] OnEndAddAlarm(System.IAsyncResult result) {
            string retVal = this.EndAddAlarm(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAddAlarmCompleted(object state) {
            if ((this.AddAlarmCompleted != null)) {
                System.ServiceModel.ClientBase<IAlarmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAlarmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.AddAlarmCompleted(this, new AddAlarmCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddAlarmAsync(System.IO.Stream context) {
            this.AddAlarmAsync(context, null);
        }
        
        public void AddAlarmAsync(System.IO.Stream context, object userState) {
            if ((this.onBeginAddAlarmDelegate == null)) {
                this.onBeginAddAlarmDelegate = new System.ServiceModel.ClientBase<IAlarmContract>.BeginOperationDelegate(this.OnBeginAddAlarm);
            }
            if ((this.onEndAddAlarmDelegate == null)) {
                this.onEndAddAlarmDelegate = new System.ServiceModel.ClientBase<IAlarmContract>.EndOperationDelegate(this.OnEndAddAlarm);
            }
            if ((this.onAddAlarmCompletedDelegate == null)) {
                this.onAddAlarmCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddAlarmCompleted);
            }
            base.InvokeAsync(this.onBeginAddAlarmDelegate, new object[] {
                        context}, this.onEndAddAlarmDelegate, this.onAddAlarmCompletedDelegate, userState);
        }
        
        public bool DeleteAlarm(int Interval, string CalcPointName) {
            return base.Channel.DeleteAlarm(Interval, CalcPointName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteAlarm(int Interval, string CalcPointName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteAlarm(Interval, CalcPointName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndDeleteAlarm(System.IAsyncResult result) {
            return base.Channel.EndDeleteAlarm(result);
        }
        
        private System.IAsyncResult OnBeginDeleteAlarm(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int Interval = ((int)(inValues[0]));
            string CalcPointName = ((string)(inValues[1]));
            return this.BeginDeleteAlarm(Interval, CalcPointName, callback, asyncState);
        }
        
        private object[] OnEndDeleteAlarm(System.IAsyncResult result) {
            bool retVal = this.EndDeleteAlarm(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDeleteAlarmCompleted(object state) {
            if ((this.DeleteAlarmCompleted != null)) {
                System.ServiceModel.ClientBase<IAlarmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAlarmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteAlarmCompleted(this, new DeleteAlarmCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteAlarmAsync(int Interval, string CalcPointName) {
            this.DeleteAlarmAsync(Interval, CalcPointName, null);
        }
        
        public void DeleteAlarmAsync(int Interval, string CalcPointName, object userState) {
            if ((this.onBeginDeleteAlarmDelegate == null)) {
                this.onBeginDeleteAlarmDelegate = new System.ServiceModel.ClientBase<IAlarmContract>.BeginOperationDelegate(this.OnBeginDeleteAlarm);
            }
            if ((this.onEndDeleteAlarmDelegate == null)) {
                this.onEndDeleteAlarmDelegate = new System.ServiceModel.ClientBase<IAlarmContract>.EndOperationDelegate(this.OnEndDeleteAlarm);
            }
            if ((this.onDeleteAlarmCompletedDelegate == null)) {
                this.onDeleteAlarmCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteAlarmCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteAlarmDelegate, new object[] {
                        Interval,
                        CalcPointName}, this.onEndDeleteAlarmDelegate, this.onDeleteAlarmCompletedDelegate, userState);
        }
        
        public bool DeleteAlarmElement(System.IO.Stream context) {
            return base.Channel.DeleteAlarmElement(context);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteAlarmElement(System.IO.Stream context, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteAlarmElement(context, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndDeleteAlarmElement(System.IAsyncResult result) {
            return base.Channel.EndDeleteAlarmElement(result);
        }
        
        private System.IAsyncResult OnBeginDeleteAlarmElement(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.IO.Stream context = ((System.IO.Stream)(inValues[0]));
            return this.BeginDeleteAlarmElement(context, callback, asyncState);
        }
        
        private object[] OnEndDeleteAlarmElement(System.IAsyncResult result) {
            bool retVal = this.EndDeleteAlarmElement(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDeleteAlarmElementCompleted(object state) {
            if ((this.DeleteAlarmElementCompleted != null)) {
                System.ServiceModel.ClientBase<IAlarmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAlarmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteAlarmElementCompleted(this, new DeleteAlarmElementCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteAlarmElementAsync(System.IO.Stream context) {
            this.DeleteAlarmElementAsync(context, null);
        }
        
        public void DeleteAlarmElementAsync(System.IO.Stream context, object userState) {
            if ((this.onBeginDeleteAlarmElementDelegate == null)) {
                this.onBeginDeleteAlarmElementDelegate = new System.ServiceModel.ClientBase<IAlarmContract>.BeginOperationDelegate(this.OnBeginDeleteAlarmElement);
            }
            if ((this.onEndDeleteAlarmElementDelegate == null)) {
                this.onEndDeleteAlarmElementDelegate = new System.ServiceModel.ClientBase<IAlarmContract>.EndOperationDelegate(this.OnEndDeleteAlarmElement);
            }
            if ((this.onDeleteAlarmElementCompletedDelegate == null)) {
                this.onDeleteAlarmElementCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteAlarmElementCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteAlarmElementDelegate, new object[] {
                        context}, this.onEndDeleteAlarmElementDelegate, this.onDeleteAlarmElementCompletedDelegate, userState);
        }
        
        public bool Contains(string AlarmCode, int Interval) {
            return base.Channel.Contains(AlarmCode, Interval);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginContains(string AlarmCode, int Interval, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginContains(AlarmCode, Interval, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndContains(System.IAsyncResult result) {
            return base.Channel.EndContains(result);
        }
        
        private System.IAsyncResult OnBeginContains(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string AlarmCode = ((string)(inValues[0]));
            int Interval = ((int)(inValues[1]));
            return this.BeginContains(AlarmCode, Interval, callback, asyncState);
        }
        
        private object[] OnEndContains(System.IAsyncResult result) {
            bool retVal = this.EndContains(result);
            return new object[] {
                    retVal};
        }
        
        private void OnContainsCompleted(object state) {
            if ((this.ContainsCompleted != null)) {
                System.ServiceModel.ClientBase<IAlarmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAlarmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.ContainsCompleted(this, new ContainsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ContainsAsync(string AlarmCode, int Interval) {
            this.ContainsAsync(AlarmCode, Interval, null);
        }
        
        public void ContainsAsync(string AlarmCode, int Interval, object userState) {
            if ((this.onBeginContainsDelegate == null)) {
                this.onBeginContainsDelegate = new System.ServiceModel.ClientBase<IAlarmContract>.BeginOperationDelegate(this.OnBeginContains);
            }
            if ((this.onEndContainsDelegate == null)) {
                this.onEndContainsDelegate = new System.ServiceModel.ClientBase<IAlarmContract>.EndOperationDelegate(this.OnEndContains);
            }
            if ((this.onContainsCompletedDelegate == null)) {
                this.onContainsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnContainsCompleted);
            }
            base.InvokeAsync(this.onBeginContainsDelegate, new object[] {
                        AlarmCode,
                        Interval}, this.onEndContainsDelegate, this.onContainsCompletedDelegate, userState);
        }
        
        public string UpdateAlarm(System.IO.Stream context) {
            return base.Channel.UpdateAlarm(context);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateAlarm(System.IO.Stream context, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateAlarm(context, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndUpdateAlarm(System.IAsyncResult result) {
            return base.Channel.EndUpdateAlarm(result);
        }
        
        private System.IAsyncResult OnBeginUpdateAlarm(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.IO.Stream context = ((System.IO.Stream)(inValues[0]));
            return this.BeginUpdateAlarm(context, callback, asyncState);
        }
        
        private object[] OnEndUpdateAlarm(System.IAsyncResult result) {
            string retVal = this.EndUpdateAlarm(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateAlarmCompleted(object state) {
            if ((this.UpdateAlarmCompleted != null)) {
                System.ServiceModel.ClientBase<IAlarmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAlarmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateAlarmCompleted(this, new UpdateAlarmCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateAlarmAsync(System.IO.Stream context) {
            this.UpdateAlarmAsync(context, null);
        }
        
        public void UpdateAlarmAsync(System.IO.Stream context, object userState) {
            if ((this.onBeginUpdateAlarmDelegate == null)) {
                this.onBeginUpdateAlarmDelegate = new System.ServiceModel.ClientBase<IAlarmContract>.BeginOperationDelegate(this.OnBeginUpdateAlarm);
            }
            if ((this.onEndUpdateAlarmDelegate == null)) {
                this.onEndUpdateAlarmDelegate = new System.ServiceModel.ClientBase<IAlarmContract>.EndOperationDelegate(this.OnEndUpdateAlarm);
            }
            if ((this.onUpdateAlarmCompletedDelegate == null)) {
                this.onUpdateAlarmCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateAlarmCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateAlarmDelegate, new object[] {
                        context}, this.onEndUpdateAlarmDelegate, this.onUpdateAlarmCompletedDelegate, userState);
        }
        
        public System.IO.Stream GetAllAlarm() {
            return base.Channel.GetAllAlarm();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllAlarm(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllAlarm(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndGetAllAlarm(System.IAsyncResult result) {
            return base.Channel.EndGetAllAlarm(result);
        }
        
        private System.IAsyncResult OnBeginGetAllAlarm(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllAlarm(callback, asyncState);
        }
        
        private object[] OnEndGetAllAlarm(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndGetAllAlarm(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAllAlarmCompleted(object state) {
            if ((this.GetAllAlarmCompleted != null)) {
                System.ServiceModel.ClientBase<IAlarmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAlarmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllAlarmCompleted(this, new GetAllAlarmCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllAlarmAsync() {
            this.GetAllAlarmAsync(null);
        }
        
        public void GetAllAlarmAsync(object userState) {
            if ((this.onBeginGetAllAlarmDelegate == null)) {
                this.onBeginGetAllAlarmDelegate = new System.ServiceModel.ClientBase<IAlarmContract>.BeginOperationDelegate(this.OnBeginGetAllAlarm);
            }
            if ((this.onEndGetAllAlarmDelegate == null)) {
                this.onEndGetAllAlarmDelegate = new System.ServiceModel.ClientBase<IAlarmContract>.EndOperationDelegate(this.OnEndGetAllAlarm);
            }
            if ((this.onGetAllAlarmCompletedDelegate == null)) {
                this.onGetAllAlarmCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllAlarmCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllAlarmDelegate, null, this.onEndGetAllAlarmDelegate, this.onGetAllAlarmCompletedDelegate, userState);
        }
        
        public System.IO.Stream GetIntervalAlarm(int Interval) {
            return base.Channel.GetIntervalAlarm(Interval);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetIntervalAlarm(int Interval, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetIntervalAlarm(Interval, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndGetIntervalAlarm(System.IAsyncResult result) {
            return base.Channel.EndGetIntervalAlarm(result);
        }
        
        private System.IAsyncResult OnBeginGetIntervalAlarm(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int Interval = ((int)(inValues[0]));
            return this.BeginGetIntervalAlarm(Interval, callback, asyncState);
        }
        
        private object[] OnEndGetIntervalAlarm(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndGetIntervalAlarm(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetIntervalAlarmCompleted(object state) {
            if ((this.GetIntervalAlarmCompleted != null)) {
                System.ServiceModel.ClientBase<IAlarmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAlarmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetIntervalAlarmCompleted(this, new GetIntervalAlarmCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetIntervalAlarmAsync(int Interval) {
            this.GetIntervalAlarmAsync(Interval, null);
        }
        
        public void GetIntervalAlarmAsync(int Interval, object userState) {
            if ((this.onBeginGetIntervalAlarmDelegate == null)) {
                this.onBeginGetIntervalAlarmDelegate = new System.ServiceModel.ClientBase<IAlarmContract>.BeginOperationDelegate(this.OnBeginGetIntervalAlarm);
            }
            if ((this.onEndGetIntervalAlarmDelegate == null)) {
                this.onEndGetIntervalAlarmDelegate = new System.ServiceModel.ClientBase<IAlarmContract>.EndOperationDelegate(this.OnEndGetIntervalAlarm);
            }
            if ((this.onGetIntervalAlarmCompletedDelegate == null)) {
                this.onGetIntervalAlarmCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetIntervalAlarmCompleted);
            }
            base.InvokeAsync(this.onBeginGetIntervalAlarmDelegate, new object[] {
                        Interval}, this.onEndGetIntervalAlarmDelegate, this.onGetIntervalAlarmCompletedDelegate, userState);
        }
        
        public System.IO.Stream GetAllAlarmMessage() {
            return base.Channel.GetAllAlarmMessage();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllAlarmMessage(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllAlarmMessage(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndGetAllAlarmMessage(System.IAsyncResult result) {
            return base.Channel.EndGetAllAlarmMessage(result);
        }
        
        private System.IAsyncResult OnBeginGetAllAlarmMessage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllAlarmMessage(callback, asyncState);
        }
        
        private object[] OnEndGetAllAlarmMessage(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndGetAllAlarmMessage(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAllAlarmMessageCompleted(object state) {
            if ((this.GetAllAlarmMessageCompleted != null)) {
                System.ServiceModel.ClientBase<IAlarmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAlarmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllAlarmMessageCompleted(this, new GetAllAlarmMessageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllAlarmMessageAsync() {
            this.GetAllAlarmMessageAsync(null);
        }
        
        public void GetAllAlarmMessageAsync(object userState) {
            if ((this.onBeginGetAllAlarmMessageDelegate == null)) {
                this.onBeginGetAllAlarmMessageDelegate = new System.ServiceModel.ClientBase<IAlarmContract>.BeginOperationDelegate(this.OnBeginGetAllAlarmMessage);
            }
            if ((this.onEndGetAllAlarmMessageDelegate == null)) {
                this.onEndGetAllAlarmMessageDelegate = new System.ServiceModel.ClientBase<IAlarmContract>.EndOperationDelegate(this.OnEndGetAllAlarmMessage);
            }
            if ((this.onGetAllAlarmMessageCompletedDelegate == null)) {
                this.onGetAllAlarmMessageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllAlarmMessageCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllAlarmMessageDelegate, null, this.onEndGetAllAlarmMessageDelegate, this.onGetAllAlarmMessageCompletedDelegate, userState);
        }
        
        public System.IO.Stream GetAllLocalConfig() {
            return base.Channel.GetAllLocalConfig();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllLocalConfig(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllLocalConfig(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndGetAllLocalConfig(System.IAsyncResult result) {
            return base.Channel.EndGetAllLocalConfig(result);
        }
        
        private System.IAsyncResult OnBeginGetAllLocalConfig(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllLocalConfig(callback, asyncState);
        }
        
        private object[] OnEndGetAllLocalConfig(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndGetAllLocalConfig(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAllLocalConfigCompleted(object state) {
            if ((this.GetAllLocalConfigCompleted != null)) {
                System.ServiceModel.ClientBase<IAlarmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAlarmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllLocalConfigCompleted(this, new GetAllLocalConfigCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllLocalConfigAsync() {
            this.GetAllLocalConfigAsync(null);
        }
        
        public void GetAllLocalConfigAsync(object userState) {
            if ((this.onBeginGetAllLocalConfigDelegate == null)) {
                this.onBeginGetAllLocalConfigDelegate = new System.ServiceModel.ClientBase<IAlarmContract>.BeginOperationDelegate(this.OnBeginGetAllLocalConfig);
            }
            if ((this.onEndGetAllLocalConfigDelegate == null)) {
                this.onEndGetAllLocalConfigDelegate = new System.ServiceModel.ClientBase<IAlarmContract>.EndOperationDelegate(this.OnEndGetAllLocalConfig);
            }
            if ((this.onGetAllLocalConfigCompletedDelegate == null)) {
                this.onGetAllLocalConfigCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllLocalConfigCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllLocalConfigDelegate, null, this.onEndGetAllLocalConfigDelegate, this.onGetAllLocalConfigCompletedDelegate, userState);
        }
        
        public bool UpdateAllLocalConfig(System.IO.Stream stream) {
            return base.Channel.UpdateAllLocalConfig(stream);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateAllLocalConfig(System.IO.Stream stream, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateAllLocalConfig(stream, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndUpdateAllLocalConfig(System.IAsyncResult result) {
            return base.Channel.EndUpdateAllLocalConfig(result);
        }
        
        private System.IAsyncResult OnBeginUpdateAllLocalConfig(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.IO.Stream stream = ((System.IO.Stream)(inValues[0]));
            return this.BeginUpdateAllLocalConfig(stream, callback, asyncState);
        }
        
        private object[] OnEndUpdateAllLocalConfig(System.IAsyncResult result) {
            bool retVal = this.EndUpdateAllLocalConfig(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateAllLocalConfigCompleted(object state) {
            if ((this.UpdateAllLocalConfigCompleted != null)) {
                System.ServiceModel.ClientBase<IAlarmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAlarmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateAllLocalConfigCompleted(this, new UpdateAllLocalConfigCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateAllLocalConfigAsync(System.IO.Stream stream) {
            this.UpdateAllLocalConfigAsync(stream, null);
        }
        
        public void UpdateAllLocalConfigAsync(System.IO.Stream stream, object userState) {
            if ((this.onBeginUpdateAllLocalConfigDelegate == null)) {
                this.onBeginUpdateAllLocalConfigDelegate = new System.ServiceModel.ClientBase<IAlarmContract>.BeginOperationDelegate(this.OnBeginUpdateAllLocalConfig);
            }
            if ((this.onEndUpdateAllLocalConfigDelegate == null)) {
                this.onEndUpdateAllLocalConfigDelegate = new System.ServiceModel.ClientBase<IAlarmContract>.EndOperationDelegate(this.OnEndUpdateAllLocalConfig);
            }
            if ((this.onUpdateAllLocalConfigCompletedDelegate == null)) {
                this.onUpdateAllLocalConfigCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateAllLocalConfigCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateAllLocalConfigDelegate, new object[] {
                        stream}, this.onEndUpdateAllLocalConfigDelegate, this.onUpdateAllLocalConfigCompletedDelegate, userState);
        }
        
        public System.IO.Stream GetAlarmMessage(string AppCode) {
            return base.Channel.GetAlarmMessage(AppCode);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAlarmMessage(string AppCode, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAlarmMessage(AppCode, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndGetAlarmMessage(System.IAsyncResult result) {
            return base.Channel.EndGetAlarmMessage(result);
        }
        
        private System.IAsyncResult OnBeginGetAlarmMessage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string AppCode = ((string)(inValues[0]));
            return this.BeginGetAlarmMessage(AppCode, callback, asyncState);
        }
        
        private object[] OnEndGetAlarmMessage(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndGetAlarmMessage(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAlarmMessageCompleted(object state) {
            if ((this.GetAlarmMessageCompleted != null)) {
                System.ServiceModel.ClientBase<IAlarmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAlarmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAlarmMessageCompleted(this, new GetAlarmMessageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAlarmMessageAsync(string AppCode) {
            this.GetAlarmMessageAsync(AppCode, null);
        }
        
        public void GetAlarmMessageAsync(string AppCode, object userState) {
            if ((this.onBeginGetAlarmMessageDelegate == null)) {
                this.onBeginGetAlarmMessageDelegate = new System.ServiceModel.ClientBase<IAlarmContract>.BeginOperationDelegate(this.OnBeginGetAlarmMessage);
            }
            if ((this.onEndGetAlarmMessageDelegate == null)) {
                this.onEndGetAlarmMessageDelegate = new System.ServiceModel.ClientBase<IAlarmContract>.EndOperationDelegate(this.OnEndGetAlarmMessage);
            }
            if ((this.onGetAlarmMessageCompletedDelegate == null)) {
                this.onGetAlarmMessageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAlarmMessageCompleted);
            }
            base.InvokeAsync(this.onBeginGetAlarmMessageDelegate, new object[] {
                        AppCode}, this.onEndGetAlarmMessageDelegate, this.onGetAlarmMessageCompletedDelegate, userState);
        }
        
        public System.IO.Stream GetAlarmMessageForAlarmCode(string AlarmCode) {
            return base.Channel.GetAlarmMessageForAlarmCode(AlarmCode);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAlarmMessageForAlarmCode(string AlarmCode, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAlarmMessageForAlarmCode(AlarmCode, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndGetAlarmMessageForAlarmCode(System.IAsyncResult result) {
            return base.Channel.EndGetAlarmMessageForAlarmCode(result);
        }
        
        private System.IAsyncResult OnBeginGetAlarmMessageForAlarmCode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string AlarmCode = ((string)(inValues[0]));
            return this.BeginGetAlarmMessageForAlarmCode(AlarmCode, callback, asyncState);
        }
        
        private object[] OnEndGetAlarmMessageForAlarmCode(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndGetAlarmMessageForAlarmCode(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAlarmMessageForAlarmCodeCompleted(object state) {
            if ((this.GetAlarmMessageForAlarmCodeCompleted != null)) {
                System.ServiceModel.ClientBase<IAlarmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAlarmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAlarmMessageForAlarmCodeCompleted(this, new GetAlarmMessageForAlarmCodeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAlarmMessageForAlarmCodeAsync(string AlarmCode) {
            this.GetAlarmMessageForAlarmCodeAsync(AlarmCode, null);
        }
        
        public void GetAlarmMessageForAlarmCodeAsync(string AlarmCode, object userState) {
            if ((this.onBeginGetAlarmMessageForAlarmCodeDelegate == null)) {
                this.onBeginGetAlarmMessageForAlarmCodeDelegate = new System.ServiceModel.ClientBase<IAlarmContract>.BeginOperationDelegate(this.OnBeginGetAlarmMessageForAlarmCode);
            }
            if ((this.onEndGetAlarmMessageForAlarmCodeDelegate == null)) {
                this.onEndGetAlarmMessageForAlarmCodeDelegate = new System.ServiceModel.ClientBase<IAlarmContract>.EndOperationDelegate(this.OnEndGetAlarmMessageForAlarmCode);
            }
            if ((this.onGetAlarmMessageForAlarmCodeCompletedDelegate == null)) {
                this.onGetAlarmMessageForAlarmCodeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAlarmMessageForAlarmCodeCompleted);
            }
            base.InvokeAsync(this.onBeginGetAlarmMessageForAlarmCodeDelegate, new object[] {
                        AlarmCode}, this.onEndGetAlarmMessageForAlarmCodeDelegate, this.onGetAlarmMessageForAlarmCodeCompletedDelegate, userState);
        }
        
        public System.IO.Stream GetAlarmMessagesForAlarmCode(string[] AlarmCodes) {
            return base.Channel.GetAlarmMessagesForAlarmCode(AlarmCodes);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAlarmMessagesForAlarmCode(string[] AlarmCodes, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAlarmMessagesForAlarmCode(AlarmCodes, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndGetAlarmMessagesForAlarmCode(System.IAsyncResult result) {
            return base.Channel.EndGetAlarmMessagesForAlarmCode(result);
        }
        
        private System.IAsyncResult OnBeginGetAlarmMessagesForAlarmCode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string[] AlarmCodes = ((string[])(inValues[0]));
            return this.BeginGetAlarmMessagesForAlarmCode(AlarmCodes, callback, asyncState);
        }
        
        private object[] OnEndGetAlarmMessagesForAlarmCode(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndGetAlarmMessagesForAlarmCode(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAlarmMessagesForAlarmCodeCompleted(object state) {
            if ((this.GetAlarmMessagesForAlarmCodeCompleted != null)) {
                System.ServiceModel.ClientBase<IAlarmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAlarmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAlarmMessagesForAlarmCodeCompleted(this, new GetAlarmMessagesForAlarmCodeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAlarmMessagesForAlarmCodeAsync(string[] AlarmCodes) {
            this.GetAlarmMessagesForAlarmCodeAsync(AlarmCodes, null);
        }
        
        public void GetAlarmMessagesForAlarmCodeAsync(string[] AlarmCodes, object userState) {
            if ((this.onBeginGetAlarmMessagesForAlarmCodeDelegate == null)) {
                this.onBeginGetAlarmMessagesForAlarmCodeDelegate = new System.ServiceModel.ClientBase<IAlarmContract>.BeginOperationDelegate(this.OnBeginGetAlarmMessagesForAlarmCode);
            }
            if ((this.onEndGetAlarmMessagesForAlarmCodeDelegate == null)) {
                this.onEndGetAlarmMessagesForAlarmCodeDelegate = new System.ServiceModel.ClientBase<IAlarmContract>.EndOperationDelegate(this.OnEndGetAlarmMessagesForAlarmCode);
            }
            if ((this.onGetAlarmMessagesForAlarmCodeCompletedDelegate == null)) {
                this.onGetAlarmMessagesForAlarmCodeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAlarmMessagesForAlarmCodeCompleted);
            }
            base.InvokeAsync(this.onBeginGetAlarmMessagesForAlarmCodeDelegate, new object[] {
                        AlarmCodes}, this.onEndGetAlarmMessagesForAlarmCodeDelegate, this.onGetAlarmMessagesForAlarmCodeCompletedDelegate, userState);
        }
    }
}
