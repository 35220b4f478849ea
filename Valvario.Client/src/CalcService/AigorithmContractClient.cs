namespace Valvario.Client.CalcService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AigorithmContractClient : System.ServiceModel.ClientBase<IAigorithmContract>, IAigorithmContract {
        
        private BeginOperationDelegate onBeginAddAigorithmDelegate;
        
        private EndOperationDelegate onEndAddAigorithmDelegate;
        
        private System.Threading.SendOrPostCallback onAddAigorithmCompletedDelegate;
        
        private BeginOperationDelegate onBeginDeleteAigorithmDelegate;
        
        private EndOperationDelegate onEndDeleteAigorithmDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteAigorithmCompletedDelegate;
        
        private BeginOperationDelegate onBeginDeleteAigorithmElementDelegate;
        
        private EndOperationDelegate onEndDeleteAigorithmElementDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteAigorithmElementCompletedDelegate;
        
        private BeginOperationDelegate onBeginContainsDelegate;
        
        private EndOperationDelegate onEndContainsDelegate;
        
        private System.Threading.SendOrPostCallback onContainsCompletedDelegate;
        
        private BeginOperationDelegate onBeginUpdateAigorithmDelegate;
        
        private EndOperationDelegate onEndUpdateAigorithmDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateAigorithmCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAllAigorithmDelegate;
        
        private EndOperationDelegate onEndGetAllAigorithmDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllAigorithmCompletedDelegate;
        
        private BeginOperationDelegate onBeginStopDelegate;
        
        private EndOperationDelegate onEndStopDelegate;
        
        private System.Threading.SendOrPostCallback onStopCompletedDelegate;
        
        private BeginOperationDelegate onBeginStartDelegate;
        
        private EndOperationDelegate onEndStartDelegate;
        
        private System.Threading.SendOrPostCallback onStartCompletedDelegate;
        
        private BeginOperationDelegate onBeginAddAigorithmNoCheckDelegate;
        
        private EndOperationDelegate onEndAddAigorithmNoCheckDelegate;
        
        private System.Threading.SendOrPostCallback onAddAigorithmNoCheckCompletedDelegate;
        
        private BeginOperationDelegate onBeginAddFiledllDelegate;
        
        private EndOperationDelegate onEndAddFiledllDelegate;
        
        private System.Threading.SendOrPostCallback onAddFiledllCompletedDelegate;
        
        private BeginOperationDelegate onBeginUpdateFiledllDelegate;
        
        private EndOperationDelegate onEndUpdateFiledllDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateFiledllCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetIntervalAigorithmDelegate;
        
        private EndOperationDelegate onEndGetIntervalAigorithmDelegate;
        
        private System.Threading.SendOrPostCallback onGetIntervalAigorithmCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetAllLocalConfigDelegate;
        
        private EndOperationDelegate onEndGetAllLocalConfigDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllLocalConfigCompletedDelegate;
        
        private BeginOperationDelegate onBeginUpdateAllLocalConfigDelegate;
        
        private EndOperationDelegate onEndUpdateAllLocalConfigDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateAllLocalConfigCompletedDelegate;
        
        private BeginOperationDelegate onBeginUpdateIntervalConfigDelegate;
        
        private EndOperationDelegate onEndUpdateIntervalConfigDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateIntervalConfigCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetIntervalConfigDelegate;
        
        private EndOperationDelegate onEndGetIntervalConfigDelegate;
        
        private System.Threading.SendOrPostCallback onGetIntervalConfigCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetIntervalPublicCodeDelegate;
        
        private EndOperationDelegate onEndGetIntervalPublicCodeDelegate;
        
        private System.Threading.SendOrPostCallback onGetIntervalPublicCodeCompletedDelegate;
        
        private BeginOperationDelegate onBeginUpdataIntervalPublicCodeDelegate;
        
        private EndOperationDelegate onEndUpdataIntervalPublicCodeDelegate;
        
        private System.Threading.SendOrPostCallback onUpdataIntervalPublicCodeCompletedDelegate;
        
        private BeginOperationDelegate onBeginReLoadAlgorithmDelegate;
        
        private EndOperationDelegate onEndReLoadAlgorithmDelegate;
        
        private System.Threading.SendOrPostCallback onReLoadAlgorithmCompletedDelegate;
        
        private BeginOperationDelegate onBeginStopAlgorithmDelegate;
        
        private EndOperationDelegate onEndStopAlgorithmDelegate;
        
        private System.Threading.SendOrPostCallback onStopAlgorithmCompletedDelegate;
        
        private BeginOperationDelegate onBeginStartAlgorithmDelegate;
        
        private EndOperationDelegate onEndStartAlgorithmDelegate;
        
        private System.Threading.SendOrPostCallback onStartAlgorithmCompletedDelegate;
        
        public event System.EventHandler<AddAigorithmCompletedEventArgs> AddAigorithmCompleted;
        
        public event System.EventHandler<DeleteAigorithmCompletedEventArgs> DeleteAigorithmCompleted;
        
        public event System.EventHandler<DeleteAigorithmElementCompletedEventArgs> DeleteAigorithmElementCompleted;
        
        public event System.EventHandler<ContainsCompletedEventArgs> ContainsCompleted;
        
        public event System.EventHandler<UpdateAigorithmCompletedEventArgs> UpdateAigorithmCompleted;
        
        public event System.EventHandler<GetAllAigorithmCompletedEventArgs> GetAllAigorithmCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StopCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StartCompleted;
        
        public event System.EventHandler<AddAigorithmNoCheckCompletedEventArgs> AddAigorithmNoCheckCompleted;
        
        public event System.EventHandler<AddFiledllCompletedEventArgs> AddFiledllCompleted;
        
        public event System.EventHandler<UpdateFiledllCompletedEventArgs> UpdateFiledllCompleted;
        
        public event System.EventHandler<GetIntervalAigorithmCompletedEventArgs> GetIntervalAigorithmCompleted;
        
        public event System.EventHandler<GetAllLocalConfigCompletedEventArgs> GetAllLocalConfigCompleted;
        
        public event System.EventHandler<UpdateAllLocalConfigCompletedEventArgs> UpdateAllLocalConfigCompleted;
        
        public event System.EventHandler<UpdateIntervalConfigCompletedEventArgs> UpdateIntervalConfigCompleted;
        
        public event System.EventHandler<GetIntervalConfigCompletedEventArgs> GetIntervalConfigCompleted;
        
        public event System.EventHandler<GetIntervalPublicCodeCompletedEventArgs> GetIntervalPublicCodeCompleted;
        
        public event System.EventHandler<UpdataIntervalPublicCodeCompletedEventArgs> UpdataIntervalPublicCodeCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReLoadAlgorithmCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StopAlgorithmCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> StartAlgorithmCompleted;
        
        public AigorithmContractClient() {
        }
        
        public AigorithmContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AigorithmContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AigorithmContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AigorithmContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        ///<summary>
        /// 向ARM系统登记算法DLL。
        ///</summary>
        ///<param name="context">
        ///算法DLL的文件流
        ///</param>
        ///<returns>
        ///返回一个String，表示执行结果""=OK,否则为出错信息
        ///</returns>
        public string AddAigorithm(System.IO.Stream context) {
            return base.Channel.AddAigorithm(context);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddAigorithm(System.IO.Stream context, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddAigorithm(context, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndAddAigorithm(System.IAsyncResult result) {
            return base.Channel.EndAddAigorithm(result);
        }
        
        private System.IAsyncResult OnBeginAddAigorithm(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.IO.Stream context = ((System.IO.Stream)(inValues[0]));
            return this.BeginAddAigorithm(context, callback, asyncState);
        }
        
        private object[] OnEndAddAigorithm(System.IAsyncResult result) {
            string retVal = this.EndAddAigorithm(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAddAigorithmCompleted(object state) {
            if ((this.AddAigorithmCompleted != null)) {
                System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.AddAigorithmCompleted(this, new AddAigorithmCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddAigorithmAsync(System.IO.Stream context) {
            this.AddAigorithmAsync(context, null);
        }
        
        public void AddAigorithmAsync(System.IO.Stream context, object userState) {
            if ((this.onBeginAddAigorithmDelegate == null)) {
                this.onBeginAddAigorithmDelegate = new BeginOperationDelegate(this.OnBeginAddAigorithm);
            }
            if ((this.onEndAddAigorithmDelegate == null)) {
                this.onEndAddAigorithmDelegate = new EndOperationDelegate(this.OnEndAddAigorithm);
            }
            if ((this.onAddAigorithmCompletedDelegate == null)) {
                this.onAddAigorithmCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddAigorithmCompleted);
            }
            base.InvokeAsync(this.onBeginAddAigorithmDelegate, new object[] {
                        context}, this.onEndAddAigorithmDelegate, this.onAddAigorithmCompletedDelegate, userState);
        }
        
        ///<summary>
        /// 删除信号。
        ///</summary>
        ///<param name="Interval">
        ///周期
        ///</param>
        ///<param name="Language">
        ///语言
        ///</param>
        ///<param name="CalcPointName">
        ///信号名称
        ///</param>
        ///<returns>
        ///返回一个bool，表示执行结果
        ///</returns>
        public bool DeleteAigorithm(int Interval, string Language, string CalcPointName) {
            return base.Channel.DeleteAigorithm(Interval, Language, CalcPointName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteAigorithm(int Interval, string Language, string CalcPointName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteAigorithm(Interval, Language, CalcPointName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndDeleteAigorithm(System.IAsyncResult result) {
            return base.Channel.EndDeleteAigorithm(result);
        }
        
        private System.IAsyncResult OnBeginDeleteAigorithm(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int Interval = ((int)(inValues[0]));
            string Language = ((string)(inValues[1]));
            string CalcPointName = ((string)(inValues[2]));
            return this.BeginDeleteAigorithm(Interval, Language, CalcPointName, callback, asyncState);
        }
        
        private object[] OnEndDeleteAigorithm(System.IAsyncResult result) {
            bool retVal = this.EndDeleteAigorithm(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDeleteAigorithmCompleted(object state) {
            if ((this.DeleteAigorithmCompleted != null)) {
                System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteAigorithmCompleted(this, new DeleteAigorithmCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteAigorithmAsync(int Interval, string Language, string CalcPointName) {
            this.DeleteAigorithmAsync(Interval, Language, CalcPointName, null);
        }
        
        public void DeleteAigorithmAsync(int Interval, string Language, string CalcPointName, object userState) {
            if ((this.onBeginDeleteAigorithmDelegate == null)) {
                this.onBeginDeleteAigorithmDelegate = new BeginOperationDelegate(this.OnBeginDeleteAigorithm);
            }
            if ((this.onEndDeleteAigorithmDelegate == null)) {
                this.onEndDeleteAigorithmDelegate = new EndOperationDelegate(this.OnEndDeleteAigorithm);
            }
            if ((this.onDeleteAigorithmCompletedDelegate == null)) {
                this.onDeleteAigorithmCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteAigorithmCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteAigorithmDelegate, new object[] {
                        Interval,
                        Language,
                        CalcPointName}, this.onEndDeleteAigorithmDelegate, this.onDeleteAigorithmCompletedDelegate, userState);
        }
        
        public bool DeleteAigorithmElement(System.IO.Stream context) {
            return base.Channel.DeleteAigorithmElement(context);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteAigorithmElement(System.IO.Stream context, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteAigorithmElement(context, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndDeleteAigorithmElement(System.IAsyncResult result) {
            return base.Channel.EndDeleteAigorithmElement(result);
        }
        
        private System.IAsyncResult OnBeginDeleteAigorithmElement(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.IO.Stream context = ((System.IO.Stream)(inValues[0]));
            return this.BeginDeleteAigorithmElement(context, callback, asyncState);
        }
        
        private object[] OnEndDeleteAigorithmElement(System.IAsyncResult result) {
            bool retVal = this.EndDeleteAigorithmElement(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDeleteAigorithmElementCompleted(object state) {
            if ((this.DeleteAigorithmElementCompleted != null)) {
                System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteAigorithmElementCompleted(this, new DeleteAigorithmElementCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteAigorithmElementAsync(System.IO.Stream context) {
            this.DeleteAigorithmElementAsync(context, null);
        }
        
        public void DeleteAigorithmElementAsync(System.IO.Stream context, object userState) {
            if ((this.onBeginDeleteAigorithmElementDelegate == null)) {
                this.onBeginDeleteAigorithmElementDelegate = new BeginOperationDelegate(this.OnBeginDeleteAigorithmElement);
            }
            if ((this.onEndDeleteAigorithmElementDelegate == null)) {
                this.onEndDeleteAigorithmElementDelegate = new EndOperationDelegate(this.OnEndDeleteAigorithmElement);
            }
            if ((this.onDeleteAigorithmElementCompletedDelegate == null)) {
                this.onDeleteAigorithmElementCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteAigorithmElementCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteAigorithmElementDelegate, new object[] {
                        context}, this.onEndDeleteAigorithmElementDelegate, this.onDeleteAigorithmElementCompletedDelegate, userState);
        }
        
        public bool Contains(string CalcName, string Language, int Interval) {
            return base.Channel.Contains(CalcName, Language, Interval);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginContains(string CalcName, string Language, int Interval, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginContains(CalcName, Language, Interval, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndContains(System.IAsyncResult result) {
            return base.Channel.EndContains(result);
        }
        
        private System.IAsyncResult OnBeginContains(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string CalcName = ((string)(inValues[0]));
            string Language = ((string)(inValues[1]));
            int Interval = ((int)(inValues[2]));
            return this.BeginContains(CalcName, Language, Interval, callback, asyncState);
        }
        
        private object[] OnEndContains(System.IAsyncResult result) {
            bool retVal = this.EndContains(result);
            return new object[] {
                    retVal};
        }
        
        private void OnContainsCompleted(object state) {
            if ((this.ContainsCompleted != null)) {
                System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.ContainsCompleted(this, new ContainsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ContainsAsync(string CalcName, string Language, int Interval) {
            this.ContainsAsync(CalcName, Language, Interval, null);
        }
        
        public void ContainsAsync(string CalcName, string Language, int Interval, object userState) {
            if ((this.onBeginContainsDelegate == null)) {
                this.onBeginContainsDelegate = new BeginOperationDelegate(this.OnBeginContains);
            }
            if ((this.onEndContainsDelegate == null)) {
                this.onEndContainsDelegate = new EndOperationDelegate(this.OnEndContains);
            }
            if ((this.onContainsCompletedDelegate == null)) {
                this.onContainsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnContainsCompleted);
            }
            base.InvokeAsync(this.onBeginContainsDelegate, new object[] {
                        CalcName,
                        Language,
                        Interval}, this.onEndContainsDelegate, this.onContainsCompletedDelegate, userState);
        }
        
        ///<summary>
        /// 更新登记DLL文件。
        ///</summary>
        ///<param name="context">
        ///文件流
        ///</param>
        ///<returns>
        ///返回一个String，表示执行结果""=OK,否则为出错信息
        ///</returns>
        public string UpdateAigorithm(System.IO.Stream context) {
            return base.Channel.UpdateAigorithm(context);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateAigorithm(System.IO.Stream context, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateAigorithm(context, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndUpdateAigorithm(System.IAsyncResult result) {
            return base.Channel.EndUpdateAigorithm(result);
        }
        
        private System.IAsyncResult OnBeginUpdateAigorithm(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.IO.Stream context = ((System.IO.Stream)(inValues[0]));
            return this.BeginUpdateAigorithm(context, callback, asyncState);
        }
        
        private object[] OnEndUpdateAigorithm(System.IAsyncResult result) {
            string retVal = this.EndUpdateAigorithm(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateAigorithmCompleted(object state) {
            if ((this.UpdateAigorithmCompleted != null)) {
                System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateAigorithmCompleted(this, new UpdateAigorithmCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateAigorithmAsync(System.IO.Stream context) {
            this.UpdateAigorithmAsync(context, null);
        }
        
        public void UpdateAigorithmAsync(System.IO.Stream context, object userState) {
            if ((this.onBeginUpdateAigorithmDelegate == null)) {
                this.onBeginUpdateAigorithmDelegate = new BeginOperationDelegate(this.OnBeginUpdateAigorithm);
            }
            if ((this.onEndUpdateAigorithmDelegate == null)) {
                this.onEndUpdateAigorithmDelegate = new EndOperationDelegate(this.OnEndUpdateAigorithm);
            }
            if ((this.onUpdateAigorithmCompletedDelegate == null)) {
                this.onUpdateAigorithmCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateAigorithmCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateAigorithmDelegate, new object[] {
                        context}, this.onEndUpdateAigorithmDelegate, this.onUpdateAigorithmCompletedDelegate, userState);
        }
        
        ///<summary>
        /// 获取所有本机算法
        ///</summary>
        ///<returns>
        ///返回Stream
        ///</returns>
        public System.IO.Stream GetAllAigorithm() {
            return base.Channel.GetAllAigorithm();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllAigorithm(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllAigorithm(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndGetAllAigorithm(System.IAsyncResult result) {
            return base.Channel.EndGetAllAigorithm(result);
        }
        
        private System.IAsyncResult OnBeginGetAllAigorithm(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllAigorithm(callback, asyncState);
        }
        
        private object[] OnEndGetAllAigorithm(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndGetAllAigorithm(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAllAigorithmCompleted(object state) {
            if ((this.GetAllAigorithmCompleted != null)) {
                System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllAigorithmCompleted(this, new GetAllAigorithmCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllAigorithmAsync() {
            this.GetAllAigorithmAsync(null);
        }
        
        public void GetAllAigorithmAsync(object userState) {
            if ((this.onBeginGetAllAigorithmDelegate == null)) {
                this.onBeginGetAllAigorithmDelegate = new BeginOperationDelegate(this.OnBeginGetAllAigorithm);
            }
            if ((this.onEndGetAllAigorithmDelegate == null)) {
                this.onEndGetAllAigorithmDelegate = new EndOperationDelegate(this.OnEndGetAllAigorithm);
            }
            if ((this.onGetAllAigorithmCompletedDelegate == null)) {
                this.onGetAllAigorithmCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllAigorithmCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllAigorithmDelegate, null, this.onEndGetAllAigorithmDelegate, this.onGetAllAigorithmCompletedDelegate, userState);
        }
        
        ///<summary>
        /// 停止计算线程
        ///</summary>
        public void Stop() {
            base.Channel.Stop();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStop(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStop(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndStop(System.IAsyncResult result) {
            base.Channel.EndStop(result);
        }
        
        private System.IAsyncResult OnBeginStop(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginStop(callback, asyncState);
        }
        
        private object[] OnEndStop(System.IAsyncResult result) {
            this.EndStop(result);
            return null;
        }
        
        private void OnStopCompleted(object state) {
            if ((this.StopCompleted != null)) {
                System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.StopCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void StopAsync() {
            this.StopAsync(null);
        }
        
        public void StopAsync(object userState) {
            if ((this.onBeginStopDelegate == null)) {
                this.onBeginStopDelegate = new BeginOperationDelegate(this.OnBeginStop);
            }
            if ((this.onEndStopDelegate == null)) {
                this.onEndStopDelegate = new EndOperationDelegate(this.OnEndStop);
            }
            if ((this.onStopCompletedDelegate == null)) {
                this.onStopCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStopCompleted);
            }
            base.InvokeAsync(this.onBeginStopDelegate, null, this.onEndStopDelegate, this.onStopCompletedDelegate, userState);
        }
        
        ///<summary>
        /// 启动计算线程
        ///</summary>
        public void Start() {
            base.Channel.Start();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStart(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStart(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndStart(System.IAsyncResult result) {
            base.Channel.EndStart(result);
        }
        
        private System.IAsyncResult OnBeginStart(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginStart(callback, asyncState);
        }
        
        private object[] OnEndStart(System.IAsyncResult result) {
            this.EndStart(result);
            return null;
        }
        
        private void OnStartCompleted(object state) {
            if ((this.StartCompleted != null)) {
                System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.StartCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void StartAsync() {
            this.StartAsync(null);
        }
        
        public void StartAsync(object userState) {
            if ((this.onBeginStartDelegate == null)) {
                this.onBeginStartDelegate = new BeginOperationDelegate(this.OnBeginStart);
            }
            if ((this.onEndStartDelegate == null)) {
                this.onEndStartDelegate = new EndOperationDelegate(this.OnEndStart);
            }
            if ((this.onStartCompletedDelegate == null)) {
                this.onStartCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStartCompleted);
            }
            base.InvokeAsync(this.onBeginStartDelegate, null, this.onEndStartDelegate, this.onStartCompletedDelegate, userState);
        }
        
        ///<summary>
        /// 向ARM系统登记算法DLL。不对文件合法性进行验证
        ///</summary>
        ///<param name="context">
        ///算法DLL的文件流
        ///</param>
        ///<returns>
        ///返回一个String，表示执行结果""=OK,否则为出错信息
        ///</returns>
        public string AddAigorithmNoCheck(System.IO.Stream context) {
            return base.Channel.AddAigorithmNoCheck(context);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddAigorithmNoCheck(System.IO.Stream context, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddAigorithmNoCheck(context, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndAddAigorithmNoCheck(System.IAsyncResult result) {
            return base.Channel.EndAddAigorithmNoCheck(result);
        }
        
        private System.IAsyncResult OnBeginAddAigorithmNoCheck(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.IO.Stream context = ((System.IO.Stream)(inValues[0]));
            return this.BeginAddAigorithmNoCheck(context, callback, asyncState);
        }
        
        private object[] OnEndAddAigorithmNoCheck(System.IAsyncResult result) {
            string retVal = this.EndAddAigorithmNoCheck(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAddAigorithmNoCheckCompleted(object state) {
            if ((this.AddAigorithmNoCheckCompleted != null)) {
                System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.AddAigorithmNoCheckCompleted(this, new AddAigorithmNoCheckCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddAigorithmNoCheckAsync(System.IO.Stream context) {
            this.AddAigorithmNoCheckAsync(context, null);
        }
        
        public void AddAigorithmNoCheckAsync(System.IO.Stream context, object userState) {
            if ((this.onBeginAddAigorithmNoCheckDelegate == null)) {
                this.onBeginAddAigorithmNoCheckDelegate = new BeginOperationDelegate(this.OnBeginAddAigorithmNoCheck);
            }
            if ((this.onEndAddAigorithmNoCheckDelegate == null)) {
                this.onEndAddAigorithmNoCheckDelegate = new EndOperationDelegate(this.OnEndAddAigorithmNoCheck);
            }
            if ((this.onAddAigorithmNoCheckCompletedDelegate == null)) {
                this.onAddAigorithmNoCheckCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddAigorithmNoCheckCompleted);
            }
            base.InvokeAsync(this.onBeginAddAigorithmNoCheckDelegate, new object[] {
                        context}, this.onEndAddAigorithmNoCheckDelegate, this.onAddAigorithmNoCheckCompletedDelegate, userState);
        }
        
        ///<summary>
        /// 向系统中增加算法文件。此方法专门供ARM模块和AlgorithmTest2模块使用。
        ///</summary>
        ///<param name="Interval">
        ///周期
        ///</param>
        ///<param name="Language">
        ///语言
        ///</param>
        ///<param name="dllfile">
        ///dll文件流
        ///</param>
        public bool AddFiledll(string filename, int Interval, string Language, byte[] dllfile) {
            return base.Channel.AddFiledll(filename, Interval, Language, dllfile);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddFiledll(string filename, int Interval, string Language, byte[] dllfile, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddFiledll(filename, Interval, Language, dllfile, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndAddFiledll(System.IAsyncResult result) {
            return base.Channel.EndAddFiledll(result);
        }
        
        private System.IAsyncResult OnBeginAddFiledll(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string filename = ((string)(inValues[0]));
            int Interval = ((int)(inValues[1]));
            string Language = ((string)(inValues[2]));
            byte[] dllfile = ((byte[])(inValues[3]));
            return this.BeginAddFiledll(filename, Interval, Language, dllfile, callback, asyncState);
        }
        
        private object[] OnEndAddFiledll(System.IAsyncResult result) {
            bool retVal = this.EndAddFiledll(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAddFiledllCompleted(object state) {
            if ((this.AddFiledllCompleted != null)) {
                System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.AddFiledllCompleted(this, new AddFiledllCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddFiledllAsync(string filename, int Interval, string Language, byte[] dllfile) {
            this.AddFiledllAsync(filename, Interval, Language, dllfile, null);
        }
        
        public void AddFiledllAsync(string filename, int Interval, string Language, byte[] dllfile, object userState) {
            if ((this.onBeginAddFiledllDelegate == null)) {
                this.onBeginAddFiledllDelegate = new BeginOperationDelegate(this.OnBeginAddFiledll);
            }
            if ((this.onEndAddFiledllDelegate == null)) {
                this.onEndAddFiledllDelegate = new EndOperationDelegate(this.OnEndAddFiledll);
            }
            if ((this.onAddFiledllCompletedDelegate == null)) {
                this.onAddFiledllCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddFiledllCompleted);
            }
            base.InvokeAsync(this.onBeginAddFiledllDelegate, new object[] {
                        filename,
                        Interval,
                        Language,
                        dllfile}, this.onEndAddFiledllDelegate, this.onAddFiledllCompletedDelegate, userState);
        }
        
        ///<summary>
        /// 更新DLL文件。此方法专门供ARM模块和AlgorithmTest2模块使用。
        ///</summary>
        ///<param name="Interval">
        ///周期
        ///</param>
        ///<param name="Language">
        ///语言
        ///</param>
        ///<param name="dllfile">
        ///dll文件流
        ///</param>
        public bool UpdateFiledll(string filename, int Interval, string Language, byte[] dllfile) {
            return base.Channel.UpdateFiledll(filename, Interval, Language, dllfile);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateFiledll(string filename, int Interval, string Language, byte[] dllfile, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateFiledll(filename, Interval, Language, dllfile, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndUpdateFiledll(System.IAsyncResult result) {
            return base.Channel.EndUpdateFiledll(result);
        }
        
        private System.IAsyncResult OnBeginUpdateFiledll(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string filename = ((string)(inValues[0]));
            int Interval = ((int)(inValues[1]));
            string Language = ((string)(inValues[2]));
            byte[] dllfile = ((byte[])(inValues[3]));
            return this.BeginUpdateFiledll(filename, Interval, Language, dllfile, callback, asyncState);
        }
        
        private object[] OnEndUpdateFiledll(System.IAsyncResult result) {
            bool retVal = this.EndUpdateFiledll(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateFiledllCompleted(object state) {
            if ((this.UpdateFiledllCompleted != null)) {
                System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateFiledllCompleted(this, new UpdateFiledllCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateFiledllAsync(string filename, int Interval, string Language, byte[] dllfile) {
            this.UpdateFiledllAsync(filename, Interval, Language, dllfile, null);
        }
        
        public void UpdateFiledllAsync(string filename, int Interval, string Language, byte[] dllfile, object userState) {
            if ((this.onBeginUpdateFiledllDelegate == null)) {
                this.onBeginUpdateFiledllDelegate = new BeginOperationDelegate(this.OnBeginUpdateFiledll);
            }
            if ((this.onEndUpdateFiledllDelegate == null)) {
                this.onEndUpdateFiledllDelegate = new EndOperationDelegate(this.OnEndUpdateFiledll);
            }
            if ((this.onUpdateFiledllCompletedDelegate == null)) {
                this.onUpdateFiledllCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateFiledllCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateFiledllDelegate, new object[] {
                        filename,
                        Interval,
                        Language,
                        dllfile}, this.onEndUpdateFiledllDelegate, this.onUpdateFiledllCompletedDelegate, userState);
        }
        
        ///<summary>
        /// 获取
        ///</summary>
        ///<param name="Interval">
        ///周期
        ///</param>
        ///<returns>
        ///返回Stream
        ///</returns>
        public System.IO.Stream GetIntervalAigorithm(int Interval) {
            return base.Channel.GetIntervalAigorithm(Interval);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetIntervalAigorithm(int Interval, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetIntervalAigorithm(Interval, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndGetIntervalAigorithm(System.IAsyncResult result) {
            return base.Channel.EndGetIntervalAigorithm(result);
        }
        
        private System.IAsyncResult OnBeginGetIntervalAigorithm(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int Interval = ((int)(inValues[0]));
            return this.BeginGetIntervalAigorithm(Interval, callback, asyncState);
        }
        
        private object[] OnEndGetIntervalAigorithm(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndGetIntervalAigorithm(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetIntervalAigorithmCompleted(object state) {
            if ((this.GetIntervalAigorithmCompleted != null)) {
                System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetIntervalAigorithmCompleted(this, new GetIntervalAigorithmCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetIntervalAigorithmAsync(int Interval) {
            this.GetIntervalAigorithmAsync(Interval, null);
        }
        
        public void GetIntervalAigorithmAsync(int Interval, object userState) {
            if ((this.onBeginGetIntervalAigorithmDelegate == null)) {
                this.onBeginGetIntervalAigorithmDelegate = new BeginOperationDelegate(this.OnBeginGetIntervalAigorithm);
            }
            if ((this.onEndGetIntervalAigorithmDelegate == null)) {
                this.onEndGetIntervalAigorithmDelegate = new EndOperationDelegate(this.OnEndGetIntervalAigorithm);
            }
            if ((this.onGetIntervalAigorithmCompletedDelegate == null)) {
                this.onGetIntervalAigorithmCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetIntervalAigorithmCompleted);
            }
            base.InvokeAsync(this.onBeginGetIntervalAigorithmDelegate, new object[] {
                        Interval}, this.onEndGetIntervalAigorithmDelegate, this.onGetIntervalAigorithmCompletedDelegate, userState);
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
                System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllLocalConfigCompleted(this, new GetAllLocalConfigCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllLocalConfigAsync() {
            this.GetAllLocalConfigAsync(null);
        }
        
        public void GetAllLocalConfigAsync(object userState) {
            if ((this.onBeginGetAllLocalConfigDelegate == null)) {
                this.onBeginGetAllLocalConfigDelegate = new BeginOperationDelegate(this.OnBeginGetAllLocalConfig);
            }
            if ((this.onEndGetAllLocalConfigDelegate == null)) {
                this.onEndGetAllLocalConfigDelegate = new EndOperationDelegate(this.OnEndGetAllLocalConfig);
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
                System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateAllLocalConfigCompleted(this, new UpdateAllLocalConfigCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateAllLocalConfigAsync(System.IO.Stream stream) {
            this.UpdateAllLocalConfigAsync(stream, null);
        }
        
        public void UpdateAllLocalConfigAsync(System.IO.Stream stream, object userState) {
            if ((this.onBeginUpdateAllLocalConfigDelegate == null)) {
                this.onBeginUpdateAllLocalConfigDelegate = new BeginOperationDelegate(this.OnBeginUpdateAllLocalConfig);
            }
            if ((this.onEndUpdateAllLocalConfigDelegate == null)) {
                this.onEndUpdateAllLocalConfigDelegate = new EndOperationDelegate(this.OnEndUpdateAllLocalConfig);
            }
            if ((this.onUpdateAllLocalConfigCompletedDelegate == null)) {
                this.onUpdateAllLocalConfigCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateAllLocalConfigCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateAllLocalConfigDelegate, new object[] {
                        stream}, this.onEndUpdateAllLocalConfigDelegate, this.onUpdateAllLocalConfigCompletedDelegate, userState);
        }
        
        public bool UpdateIntervalConfig(byte[] stream, int Interval, string Language) {
            return base.Channel.UpdateIntervalConfig(stream, Interval, Language);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateIntervalConfig(byte[] stream, int Interval, string Language, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateIntervalConfig(stream, Interval, Language, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndUpdateIntervalConfig(System.IAsyncResult result) {
            return base.Channel.EndUpdateIntervalConfig(result);
        }
        
        private System.IAsyncResult OnBeginUpdateIntervalConfig(object[] inValues, System.AsyncCallback callback, object asyncState) {
            byte[] stream = ((byte[])(inValues[0]));
            int Interval = ((int)(inValues[1]));
            string Language = ((string)(inValues[2]));
            return this.BeginUpdateIntervalConfig(stream, Interval, Language, callback, asyncState);
        }
        
        private object[] OnEndUpdateIntervalConfig(System.IAsyncResult result) {
            bool retVal = this.EndUpdateIntervalConfig(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateIntervalConfigCompleted(object state) {
            if ((this.UpdateIntervalConfigCompleted != null)) {
                System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateIntervalConfigCompleted(this, new UpdateIntervalConfigCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateIntervalConfigAsync(byte[] stream, int Interval, string Language) {
            this.UpdateIntervalConfigAsync(stream, Interval, Language, null);
        }
        
        public void UpdateIntervalConfigAsync(byte[] stream, int Interval, string Language, object userState) {
            if ((this.onBeginUpdateIntervalConfigDelegate == null)) {
                this.onBeginUpdateIntervalConfigDelegate = new BeginOperationDelegate(this.OnBeginUpdateIntervalConfig);
            }
            if ((this.onEndUpdateIntervalConfigDelegate == null)) {
                this.onEndUpdateIntervalConfigDelegate = new EndOperationDelegate(this.OnEndUpdateIntervalConfig);
            }
            if ((this.onUpdateIntervalConfigCompletedDelegate == null)) {
                this.onUpdateIntervalConfigCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateIntervalConfigCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateIntervalConfigDelegate, new object[] {
                        stream,
                        Interval,
                        Language}, this.onEndUpdateIntervalConfigDelegate, this.onUpdateIntervalConfigCompletedDelegate, userState);
        }
        
        public System.IO.Stream GetIntervalConfig(int Interval, string Language) {
            return base.Channel.GetIntervalConfig(Interval, Language);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetIntervalConfig(int Interval, string Language, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetIntervalConfig(Interval, Language, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndGetIntervalConfig(System.IAsyncResult result) {
            return base.Channel.EndGetIntervalConfig(result);
        }
        
        private System.IAsyncResult OnBeginGetIntervalConfig(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int Interval = ((int)(inValues[0]));
            string Language = ((string)(inValues[1]));
            return this.BeginGetIntervalConfig(Interval, Language, callback, asyncState);
        }
        
        private object[] OnEndGetIntervalConfig(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndGetIntervalConfig(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetIntervalConfigCompleted(object state) {
            if ((this.GetIntervalConfigCompleted != null)) {
                System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetIntervalConfigCompleted(this, new GetIntervalConfigCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetIntervalConfigAsync(int Interval, string Language) {
            this.GetIntervalConfigAsync(Interval, Language, null);
        }
        
        public void GetIntervalConfigAsync(int Interval, string Language, object userState) {
            if ((this.onBeginGetIntervalConfigDelegate == null)) {
                this.onBeginGetIntervalConfigDelegate = new BeginOperationDelegate(this.OnBeginGetIntervalConfig);
            }
            if ((this.onEndGetIntervalConfigDelegate == null)) {
                this.onEndGetIntervalConfigDelegate = new EndOperationDelegate(this.OnEndGetIntervalConfig);
            }
            if ((this.onGetIntervalConfigCompletedDelegate == null)) {
                this.onGetIntervalConfigCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetIntervalConfigCompleted);
            }
            base.InvokeAsync(this.onBeginGetIntervalConfigDelegate, new object[] {
                        Interval,
                        Language}, this.onEndGetIntervalConfigDelegate, this.onGetIntervalConfigCompletedDelegate, userState);
        }
        
        public string GetIntervalPublicCode(int Interval, string Language) {
            return base.Channel.GetIntervalPublicCode(Interval, Language);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetIntervalPublicCode(int Interval, string Language, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetIntervalPublicCode(Interval, Language, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetIntervalPublicCode(System.IAsyncResult result) {
            return base.Channel.EndGetIntervalPublicCode(result);
        }
        
        private System.IAsyncResult OnBeginGetIntervalPublicCode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int Interval = ((int)(inValues[0]));
            string Language = ((string)(inValues[1]));
            return this.BeginGetIntervalPublicCode(Interval, Language, callback, asyncState);
        }
        
        private object[] OnEndGetIntervalPublicCode(System.IAsyncResult result) {
            string retVal = this.EndGetIntervalPublicCode(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetIntervalPublicCodeCompleted(object state) {
            if ((this.GetIntervalPublicCodeCompleted != null)) {
                System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetIntervalPublicCodeCompleted(this, new GetIntervalPublicCodeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetIntervalPublicCodeAsync(int Interval, string Language) {
            this.GetIntervalPublicCodeAsync(Interval, Language, null);
        }
        
        public void GetIntervalPublicCodeAsync(int Interval, string Language, object userState) {
            if ((this.onBeginGetIntervalPublicCodeDelegate == null)) {
                this.onBeginGetIntervalPublicCodeDelegate = new BeginOperationDelegate(this.OnBeginGetIntervalPublicCode);
            }
            if ((this.onEndGetIntervalPublicCodeDelegate == null)) {
                this.onEndGetIntervalPublicCodeDelegate = new EndOperationDelegate(this.OnEndGetIntervalPublicCode);
            }
            if ((this.onGetIntervalPublicCodeCompletedDelegate == null)) {
                this.onGetIntervalPublicCodeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetIntervalPublicCodeCompleted);
            }
            base.InvokeAsync(this.onBeginGetIntervalPublicCodeDelegate, new object[] {
                        Interval,
                        Language}, this.onEndGetIntervalPublicCodeDelegate, this.onGetIntervalPublicCodeCompletedDelegate, userState);
        }
        
        public string UpdataIntervalPublicCode(string codeContext, int Interval, string Language) {
            return base.Channel.UpdataIntervalPublicCode(codeContext, Interval, Language);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdataIntervalPublicCode(string codeContext, int Interval, string Language, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdataIntervalPublicCode(codeContext, Interval, Language, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndUpdataIntervalPublicCode(System.IAsyncResult result) {
            return base.Channel.EndUpdataIntervalPublicCode(result);
        }
        
        private System.IAsyncResult OnBeginUpdataIntervalPublicCode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string codeContext = ((string)(inValues[0]));
            int Interval = ((int)(inValues[1]));
            string Language = ((string)(inValues[2]));
            return this.BeginUpdataIntervalPublicCode(codeContext, Interval, Language, callback, asyncState);
        }
        
        private object[] OnEndUpdataIntervalPublicCode(System.IAsyncResult result) {
            string retVal = this.EndUpdataIntervalPublicCode(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdataIntervalPublicCodeCompleted(object state) {
            if ((this.UpdataIntervalPublicCodeCompleted != null)) {
                System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdataIntervalPublicCodeCompleted(this, new UpdataIntervalPublicCodeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdataIntervalPublicCodeAsync(string codeContext, int Interval, string Language) {
            this.UpdataIntervalPublicCodeAsync(codeContext, Interval, Language, null);
        }
        
        public void UpdataIntervalPublicCodeAsync(string codeContext, int Interval, string Language, object userState) {
            if ((this.onBeginUpdataIntervalPublicCodeDelegate == null)) {
                this.onBeginUpdataIntervalPublicCodeDelegate = new BeginOperationDelegate(this.OnBeginUpdataIntervalPublicCode);
            }
            if ((this.onEndUpdataIntervalPublicCodeDelegate == null)) {
                this.onEndUpdataIntervalPublicCodeDelegate = new EndOperationDelegate(this.OnEndUpdataIntervalPublicCode);
            }
            if ((this.onUpdataIntervalPublicCodeCompletedDelegate == null)) {
                this.onUpdataIntervalPublicCodeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdataIntervalPublicCodeCompleted);
            }
            base.InvokeAsync(this.onBeginUpdataIntervalPublicCodeDelegate, new object[] {
                        codeContext,
                        Interval,
                        Language}, this.onEndUpdataIntervalPublicCodeDelegate, this.onUpdataIntervalPublicCodeCompletedDelegate, userState);
        }
        
        public void ReLoadAlgorithm(int Interval, string Language) {
            base.Channel.ReLoadAlgorithm(Interval, Language);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginReLoadAlgorithm(int Interval, string Language, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReLoadAlgorithm(Interval, Language, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndReLoadAlgorithm(System.IAsyncResult result) {
            base.Channel.EndReLoadAlgorithm(result);
        }
        
        private System.IAsyncResult OnBeginReLoadAlgorithm(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int Interval = ((int)(inValues[0]));
            string Language = ((string)(inValues[1]));
            return this.BeginReLoadAlgorithm(Interval, Language, callback, asyncState);
        }
        
        private object[] OnEndReLoadAlgorithm(System.IAsyncResult result) {
            this.EndReLoadAlgorithm(result);
            return null;
        }
        
        private void OnReLoadAlgorithmCompleted(object state) {
            if ((this.ReLoadAlgorithmCompleted != null)) {
                System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.ReLoadAlgorithmCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ReLoadAlgorithmAsync(int Interval, string Language) {
            this.ReLoadAlgorithmAsync(Interval, Language, null);
        }
        
        public void ReLoadAlgorithmAsync(int Interval, string Language, object userState) {
            if ((this.onBeginReLoadAlgorithmDelegate == null)) {
                this.onBeginReLoadAlgorithmDelegate = new BeginOperationDelegate(this.OnBeginReLoadAlgorithm);
            }
            if ((this.onEndReLoadAlgorithmDelegate == null)) {
                this.onEndReLoadAlgorithmDelegate = new EndOperationDelegate(this.OnEndReLoadAlgorithm);
            }
            if ((this.onReLoadAlgorithmCompletedDelegate == null)) {
                this.onReLoadAlgorithmCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReLoadAlgorithmCompleted);
            }
            base.InvokeAsync(this.onBeginReLoadAlgorithmDelegate, new object[] {
                        Interval,
                        Language}, this.onEndReLoadAlgorithmDelegate, this.onReLoadAlgorithmCompletedDelegate, userState);
        }
        
        public void StopAlgorithm(int Interval, string Language) {
            base.Channel.StopAlgorithm(Interval, Language);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStopAlgorithm(int Interval, string Language, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStopAlgorithm(Interval, Language, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndStopAlgorithm(System.IAsyncResult result) {
            base.Channel.EndStopAlgorithm(result);
        }
        
        private System.IAsyncResult OnBeginStopAlgorithm(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int Interval = ((int)(inValues[0]));
            string Language = ((string)(inValues[1]));
            return this.BeginStopAlgorithm(Interval, Language, callback, asyncState);
        }
        
        private object[] OnEndStopAlgorithm(System.IAsyncResult result) {
            this.EndStopAlgorithm(result);
            return null;
        }
        
        private void OnStopAlgorithmCompleted(object state) {
            if ((this.StopAlgorithmCompleted != null)) {
                System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.StopAlgorithmCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void StopAlgorithmAsync(int Interval, string Language) {
            this.StopAlgorithmAsync(Interval, Language, null);
        }
        
        public void StopAlgorithmAsync(int Interval, string Language, object userState) {
            if ((this.onBeginStopAlgorithmDelegate == null)) {
                this.onBeginStopAlgorithmDelegate = new BeginOperationDelegate(this.OnBeginStopAlgorithm);
            }
            if ((this.onEndStopAlgorithmDelegate == null)) {
                this.onEndStopAlgorithmDelegate = new EndOperationDelegate(this.OnEndStopAlgorithm);
            }
            if ((this.onStopAlgorithmCompletedDelegate == null)) {
                this.onStopAlgorithmCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStopAlgorithmCompleted);
            }
            base.InvokeAsync(this.onBeginStopAlgorithmDelegate, new object[] {
                        Interval,
                        Language}, this.onEndStopAlgorithmDelegate, this.onStopAlgorithmCompletedDelegate, userState);
        }
        
        public void StartAlgorithm(int Interval, string Language) {
            base.Channel.StartAlgorithm(Interval, Language);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginStartAlgorithm(int Interval, string Language, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStartAlgorithm(Interval, Language, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndStartAlgorithm(System.IAsyncResult result) {
            base.Channel.EndStartAlgorithm(result);
        }
        
        private System.IAsyncResult OnBeginStartAlgorithm(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int Interval = ((int)(inValues[0]));
            string Language = ((string)(inValues[1]));
            return this.BeginStartAlgorithm(Interval, Language, callback, asyncState);
        }
        
        private object[] OnEndStartAlgorithm(System.IAsyncResult result) {
            this.EndStartAlgorithm(result);
            return null;
        }
        
        private void OnStartAlgorithmCompleted(object state) {
            if ((this.StartAlgorithmCompleted != null)) {
                System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAigorithmContract>.InvokeAsyncCompletedEventArgs)(state));
                this.StartAlgorithmCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void StartAlgorithmAsync(int Interval, string Language) {
            this.StartAlgorithmAsync(Interval, Language, null);
        }
        
        public void StartAlgorithmAsync(int Interval, string Language, object userState) {
            if ((this.onBeginStartAlgorithmDelegate == null)) {
                this.onBeginStartAlgorithmDelegate = new BeginOperationDelegate(this.OnBeginStartAlgorithm);
            }
            if ((this.onEndStartAlgorithmDelegate == null)) {
                this.onEndStartAlgorithmDelegate = new EndOperationDelegate(this.OnEndStartAlgorithm);
            }
            if ((this.onStartAlgorithmCompletedDelegate == null)) {
                this.onStartAlgorithmCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStartAlgorithmCompleted);
            }
            base.InvokeAsync(this.onBeginStartAlgorithmDelegate, new object[] {
                        Interval,
                        Language}, this.onEndStartAlgorithmDelegate, this.onStartAlgorithmCompletedDelegate, userState);
        }
    }
}
