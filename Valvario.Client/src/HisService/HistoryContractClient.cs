namespace Valvario.Client.HisService {
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using Valvario.DataContract.FileData;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class HistoryContractClient : System.ServiceModel.ClientBase<IHistoryContract>, IHistoryContract {
        
        private BeginOperationDelegate onBeginAddNewRowsDelegate;
        
        private EndOperationDelegate onEndAddNewRowsDelegate;
        
        private System.Threading.SendOrPostCallback onAddNewRowsCompletedDelegate;
        
        private BeginOperationDelegate onBeginAddNewRowStreamDelegate;
        
        private EndOperationDelegate onEndAddNewRowStreamDelegate;
        
        private System.Threading.SendOrPostCallback onAddNewRowStreamCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetHisDataDelegate;
        
        private EndOperationDelegate onEndGetHisDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetHisDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetBufferDataDelegate;
        
        private EndOperationDelegate onEndGetBufferDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetBufferDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetStepHisDataDelegate;
        
        private EndOperationDelegate onEndGetStepHisDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetStepHisDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetStepHisDataProxyDelegate;
        
        private EndOperationDelegate onEndGetStepHisDataProxyDelegate;
        
        private System.Threading.SendOrPostCallback onGetStepHisDataProxyCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetNextHisDataDelegate;
        
        private EndOperationDelegate onEndGetNextHisDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetNextHisDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetPreHisDataDelegate;
        
        private EndOperationDelegate onEndGetPreHisDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetPreHisDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginUpdateHisDataDelegate;
        
        private EndOperationDelegate onEndUpdateHisDataDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateHisDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetHisPointMomentDelegate;
        
        private EndOperationDelegate onEndGetHisPointMomentDelegate;
        
        private System.Threading.SendOrPostCallback onGetHisPointMomentCompletedDelegate;
        
        public HistoryContractClient() {
        }
        
        public HistoryContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public HistoryContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HistoryContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HistoryContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddNewRowsCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddNewRowStreamCompleted;
        
        public event System.EventHandler<GetHisDataCompletedEventArgs> GetHisDataCompleted;
        
        public event System.EventHandler<GetBufferDataCompletedEventArgs> GetBufferDataCompleted;
        
        public event System.EventHandler<GetStepHisDataCompletedEventArgs> GetStepHisDataCompleted;
        
        public event System.EventHandler<GetStepHisDataProxyCompletedEventArgs> GetStepHisDataProxyCompleted;
        
        public event System.EventHandler<GetNextHisDataCompletedEventArgs> GetNextHisDataCompleted;
        
        public event System.EventHandler<GetPreHisDataCompletedEventArgs> GetPreHisDataCompleted;
        
        public event System.EventHandler<UpdateHisDataCompletedEventArgs> UpdateHisDataCompleted;
        
        public event System.EventHandler<GetHisPointMomentCompletedEventArgs> GetHisPointMomentCompleted;
        
        public void AddNewRows(Valvario.DataContract.FileData.HisRowData[] values) {
            base.Channel.AddNewRows(values);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddNewRows(Valvario.DataContract.FileData.HisRowData[] values, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddNewRows(values, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAddNewRows(System.IAsyncResult result) {
            base.Channel.EndAddNewRows(result);
        }
        
        private System.IAsyncResult OnBeginAddNewRows(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Valvario.DataContract.FileData.HisRowData[] values = ((Valvario.DataContract.FileData.HisRowData[])(inValues[0]));
            return this.BeginAddNewRows(values, callback, asyncState);
        }
        
        private object[] OnEndAddNewRows(System.IAsyncResult result) {
            this.EndAddNewRows(result);
            return null;
        }
        
        private void OnAddNewRowsCompleted(object state) {
            if ((this.AddNewRowsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AddNewRowsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddNewRowsAsync(Valvario.DataContract.FileData.HisRowData[] values) {
            this.AddNewRowsAsync(values, null);
        }
        
        public void AddNewRowsAsync(Valvario.DataContract.FileData.HisRowData[] values, object userState) {
            if ((this.onBeginAddNewRowsDelegate == null)) {
                this.onBeginAddNewRowsDelegate = new BeginOperationDelegate(this.OnBeginAddNewRows);
            }
            if ((this.onEndAddNewRowsDelegate == null)) {
                this.onEndAddNewRowsDelegate = new EndOperationDelegate(this.OnEndAddNewRows);
            }
            if ((this.onAddNewRowsCompletedDelegate == null)) {
                this.onAddNewRowsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddNewRowsCompleted);
            }
            base.InvokeAsync(this.onBeginAddNewRowsDelegate, new object[] {
                        values}, this.onEndAddNewRowsDelegate, this.onAddNewRowsCompletedDelegate, userState);
        }
        
        public void AddNewRowStream(System.IO.Stream values) {
            base.Channel.AddNewRowStream(values);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddNewRowStream(System.IO.Stream values, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddNewRowStream(values, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAddNewRowStream(System.IAsyncResult result) {
            base.Channel.EndAddNewRowStream(result);
        }
        
        private System.IAsyncResult OnBeginAddNewRowStream(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.IO.Stream values = ((System.IO.Stream)(inValues[0]));
            return this.BeginAddNewRowStream(values, callback, asyncState);
        }
        
        private object[] OnEndAddNewRowStream(System.IAsyncResult result) {
            this.EndAddNewRowStream(result);
            return null;
        }
        
        private void OnAddNewRowStreamCompleted(object state) {
            if ((this.AddNewRowStreamCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AddNewRowStreamCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddNewRowStreamAsync(System.IO.Stream values) {
            this.AddNewRowStreamAsync(values, null);
        }
        
        public void AddNewRowStreamAsync(System.IO.Stream values, object userState) {
            if ((this.onBeginAddNewRowStreamDelegate == null)) {
                this.onBeginAddNewRowStreamDelegate = new BeginOperationDelegate(this.OnBeginAddNewRowStream);
            }
            if ((this.onEndAddNewRowStreamDelegate == null)) {
                this.onEndAddNewRowStreamDelegate = new EndOperationDelegate(this.OnEndAddNewRowStream);
            }
            if ((this.onAddNewRowStreamCompletedDelegate == null)) {
                this.onAddNewRowStreamCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddNewRowStreamCompleted);
            }
            base.InvokeAsync(this.onBeginAddNewRowStreamDelegate, new object[] {
                        values}, this.onEndAddNewRowStreamDelegate, this.onAddNewRowStreamCompletedDelegate, userState);
        }
        
        public System.IO.Stream GetHisData(string PointName, System.DateTime start, System.DateTime end) {
            return base.Channel.GetHisData(PointName, start, end);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetHisData(string PointName, System.DateTime start, System.DateTime end, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHisData(PointName, start, end, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndGetHisData(System.IAsyncResult result) {
            return base.Channel.EndGetHisData(result);
        }
        
        private System.IAsyncResult OnBeginGetHisData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string PointName = ((string)(inValues[0]));
            System.DateTime start = ((System.DateTime)(inValues[1]));
            System.DateTime end = ((System.DateTime)(inValues[2]));
            return this.BeginGetHisData(PointName, start, end, callback, asyncState);
        }
        
        private object[] OnEndGetHisData(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndGetHisData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetHisDataCompleted(object state) {
            if ((this.GetHisDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetHisDataCompleted(this, new GetHisDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetHisDataAsync(string PointName, System.DateTime start, System.DateTime end) {
            this.GetHisDataAsync(PointName, start, end, null);
        }
        
        public void GetHisDataAsync(string PointName, System.DateTime start, System.DateTime end, object userState) {
            if ((this.onBeginGetHisDataDelegate == null)) {
                this.onBeginGetHisDataDelegate = new BeginOperationDelegate(this.OnBeginGetHisData);
            }
            if ((this.onEndGetHisDataDelegate == null)) {
                this.onEndGetHisDataDelegate = new EndOperationDelegate(this.OnEndGetHisData);
            }
            if ((this.onGetHisDataCompletedDelegate == null)) {
                this.onGetHisDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetHisDataCompleted);
            }
            base.InvokeAsync(this.onBeginGetHisDataDelegate, new object[] {
                        PointName,
                        start,
                        end}, this.onEndGetHisDataDelegate, this.onGetHisDataCompletedDelegate, userState);
        }
        
        public System.IO.Stream GetBufferData(string PointName) {
            return base.Channel.GetBufferData(PointName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetBufferData(string PointName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetBufferData(PointName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndGetBufferData(System.IAsyncResult result) {
            return base.Channel.EndGetBufferData(result);
        }
        
        private System.IAsyncResult OnBeginGetBufferData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string PointName = ((string)(inValues[0]));
            return this.BeginGetBufferData(PointName, callback, asyncState);
        }
        
        private object[] OnEndGetBufferData(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndGetBufferData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetBufferDataCompleted(object state) {
            if ((this.GetBufferDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetBufferDataCompleted(this, new GetBufferDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetBufferDataAsync(string PointName) {
            this.GetBufferDataAsync(PointName, null);
        }
        
        public void GetBufferDataAsync(string PointName, object userState) {
            if ((this.onBeginGetBufferDataDelegate == null)) {
                this.onBeginGetBufferDataDelegate = new BeginOperationDelegate(this.OnBeginGetBufferData);
            }
            if ((this.onEndGetBufferDataDelegate == null)) {
                this.onEndGetBufferDataDelegate = new EndOperationDelegate(this.OnEndGetBufferData);
            }
            if ((this.onGetBufferDataCompletedDelegate == null)) {
                this.onGetBufferDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetBufferDataCompleted);
            }
            base.InvokeAsync(this.onBeginGetBufferDataDelegate, new object[] {
                        PointName}, this.onEndGetBufferDataDelegate, this.onGetBufferDataCompletedDelegate, userState);
        }
        
        public System.IO.Stream GetStepHisData(string PointName, System.DateTime start, System.DateTime end, int step) {
            return base.Channel.GetStepHisData(PointName, start, end, step);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetStepHisData(string PointName, System.DateTime start, System.DateTime end, int step, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetStepHisData(PointName, start, end, step, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndGetStepHisData(System.IAsyncResult result) {
            return base.Channel.EndGetStepHisData(result);
        }
        
        private System.IAsyncResult OnBeginGetStepHisData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string PointName = ((string)(inValues[0]));
            System.DateTime start = ((System.DateTime)(inValues[1]));
            System.DateTime end = ((System.DateTime)(inValues[2]));
            int step = ((int)(inValues[3]));
            return this.BeginGetStepHisData(PointName, start, end, step, callback, asyncState);
        }
        
        private object[] OnEndGetStepHisData(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndGetStepHisData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetStepHisDataCompleted(object state) {
            if ((this.GetStepHisDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetStepHisDataCompleted(this, new GetStepHisDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetStepHisDataAsync(string PointName, System.DateTime start, System.DateTime end, int step) {
            this.GetStepHisDataAsync(PointName, start, end, step, null);
        }
        
        public void GetStepHisDataAsync(string PointName, System.DateTime start, System.DateTime end, int step, object userState) {
            if ((this.onBeginGetStepHisDataDelegate == null)) {
                this.onBeginGetStepHisDataDelegate = new BeginOperationDelegate(this.OnBeginGetStepHisData);
            }
            if ((this.onEndGetStepHisDataDelegate == null)) {
                this.onEndGetStepHisDataDelegate = new EndOperationDelegate(this.OnEndGetStepHisData);
            }
            if ((this.onGetStepHisDataCompletedDelegate == null)) {
                this.onGetStepHisDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetStepHisDataCompleted);
            }
            base.InvokeAsync(this.onBeginGetStepHisDataDelegate, new object[] {
                        PointName,
                        start,
                        end,
                        step}, this.onEndGetStepHisDataDelegate, this.onGetStepHisDataCompletedDelegate, userState);
        }
        
        public System.IO.Stream GetStepHisDataProxy(string PointName, System.DateTime start, System.DateTime end, int step) {
            return base.Channel.GetStepHisDataProxy(PointName, start, end, step);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetStepHisDataProxy(string PointName, System.DateTime start, System.DateTime end, int step, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetStepHisDataProxy(PointName, start, end, step, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndGetStepHisDataProxy(System.IAsyncResult result) {
            return base.Channel.EndGetStepHisDataProxy(result);
        }
        
        private System.IAsyncResult OnBeginGetStepHisDataProxy(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string PointName = ((string)(inValues[0]));
            System.DateTime start = ((System.DateTime)(inValues[1]));
            System.DateTime end = ((System.DateTime)(inValues[2]));
            int step = ((int)(inValues[3]));
            return this.BeginGetStepHisDataProxy(PointName, start, end, step, callback, asyncState);
        }
        
        private object[] OnEndGetStepHisDataProxy(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndGetStepHisDataProxy(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetStepHisDataProxyCompleted(object state) {
            if ((this.GetStepHisDataProxyCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetStepHisDataProxyCompleted(this, new GetStepHisDataProxyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetStepHisDataProxyAsync(string PointName, System.DateTime start, System.DateTime end, int step) {
            this.GetStepHisDataProxyAsync(PointName, start, end, step, null);
        }
        
        public void GetStepHisDataProxyAsync(string PointName, System.DateTime start, System.DateTime end, int step, object userState) {
            if ((this.onBeginGetStepHisDataProxyDelegate == null)) {
                this.onBeginGetStepHisDataProxyDelegate = new BeginOperationDelegate(this.OnBeginGetStepHisDataProxy);
            }
            if ((this.onEndGetStepHisDataProxyDelegate == null)) {
                this.onEndGetStepHisDataProxyDelegate = new EndOperationDelegate(this.OnEndGetStepHisDataProxy);
            }
            if ((this.onGetStepHisDataProxyCompletedDelegate == null)) {
                this.onGetStepHisDataProxyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetStepHisDataProxyCompleted);
            }
            base.InvokeAsync(this.onBeginGetStepHisDataProxyDelegate, new object[] {
                        PointName,
                        start,
                        end,
                        step}, this.onEndGetStepHisDataProxyDelegate, this.onGetStepHisDataProxyCompletedDelegate, userState);
        }
        
        public System.IO.Stream GetNextHisData(Valvario.DataContract.FileData.HisData headData) {
            return base.Channel.GetNextHisData(headData);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetNextHisData(Valvario.DataContract.FileData.HisData headData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetNextHisData(headData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndGetNextHisData(System.IAsyncResult result) {
            return base.Channel.EndGetNextHisData(result);
        }
        
        private System.IAsyncResult OnBeginGetNextHisData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Valvario.DataContract.FileData.HisData headData = ((Valvario.DataContract.FileData.HisData)(inValues[0]));
            return this.BeginGetNextHisData(headData, callback, asyncState);
        }
        
        private object[] OnEndGetNextHisData(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndGetNextHisData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetNextHisDataCompleted(object state) {
            if ((this.GetNextHisDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetNextHisDataCompleted(this, new GetNextHisDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetNextHisDataAsync(Valvario.DataContract.FileData.HisData headData) {
            this.GetNextHisDataAsync(headData, null);
        }
        
        public void GetNextHisDataAsync(Valvario.DataContract.FileData.HisData headData, object userState) {
            if ((this.onBeginGetNextHisDataDelegate == null)) {
                this.onBeginGetNextHisDataDelegate = new BeginOperationDelegate(this.OnBeginGetNextHisData);
            }
            if ((this.onEndGetNextHisDataDelegate == null)) {
                this.onEndGetNextHisDataDelegate = new EndOperationDelegate(this.OnEndGetNextHisData);
            }
            if ((this.onGetNextHisDataCompletedDelegate == null)) {
                this.onGetNextHisDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetNextHisDataCompleted);
            }
            base.InvokeAsync(this.onBeginGetNextHisDataDelegate, new object[] {
                        headData}, this.onEndGetNextHisDataDelegate, this.onGetNextHisDataCompletedDelegate, userState);
        }
        
        public System.IO.Stream GetPreHisData(Valvario.DataContract.FileData.HisData headData) {
            return base.Channel.GetPreHisData(headData);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPreHisData(Valvario.DataContract.FileData.HisData headData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPreHisData(headData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndGetPreHisData(System.IAsyncResult result) {
            return base.Channel.EndGetPreHisData(result);
        }
        
        private System.IAsyncResult OnBeginGetPreHisData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Valvario.DataContract.FileData.HisData headData = ((Valvario.DataContract.FileData.HisData)(inValues[0]));
            return this.BeginGetPreHisData(headData, callback, asyncState);
        }
        
        private object[] OnEndGetPreHisData(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndGetPreHisData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPreHisDataCompleted(object state) {
            if ((this.GetPreHisDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetPreHisDataCompleted(this, new GetPreHisDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPreHisDataAsync(Valvario.DataContract.FileData.HisData headData) {
            this.GetPreHisDataAsync(headData, null);
        }
        
        public void GetPreHisDataAsync(Valvario.DataContract.FileData.HisData headData, object userState) {
            if ((this.onBeginGetPreHisDataDelegate == null)) {
                this.onBeginGetPreHisDataDelegate = new BeginOperationDelegate(this.OnBeginGetPreHisData);
            }
            if ((this.onEndGetPreHisDataDelegate == null)) {
                this.onEndGetPreHisDataDelegate = new EndOperationDelegate(this.OnEndGetPreHisData);
            }
            if ((this.onGetPreHisDataCompletedDelegate == null)) {
                this.onGetPreHisDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPreHisDataCompleted);
            }
            base.InvokeAsync(this.onBeginGetPreHisDataDelegate, new object[] {
                        headData}, this.onEndGetPreHisDataDelegate, this.onGetPreHisDataCompletedDelegate, userState);
        }
        
        public bool UpdateHisData(int filename, Valvario.DataContract.FileData.HisData headData, Valvario.DataContract.FileData.HisRowData[] values) {
            return base.Channel.UpdateHisData(filename, headData, values);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateHisData(int filename, Valvario.DataContract.FileData.HisData headData, Valvario.DataContract.FileData.HisRowData[] values, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateHisData(filename, headData, values, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndUpdateHisData(System.IAsyncResult result) {
            return base.Channel.EndUpdateHisData(result);
        }
        
        private System.IAsyncResult OnBeginUpdateHisData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int filename = ((int)(inValues[0]));
            Valvario.DataContract.FileData.HisData headData = ((Valvario.DataContract.FileData.HisData)(inValues[1]));
            Valvario.DataContract.FileData.HisRowData[] values = ((Valvario.DataContract.FileData.HisRowData[])(inValues[2]));
            return this.BeginUpdateHisData(filename, headData, values, callback, asyncState);
        }
        
        private object[] OnEndUpdateHisData(System.IAsyncResult result) {
            bool retVal = this.EndUpdateHisData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateHisDataCompleted(object state) {
            if ((this.UpdateHisDataCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.UpdateHisDataCompleted(this, new UpdateHisDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateHisDataAsync(int filename, Valvario.DataContract.FileData.HisData headData, Valvario.DataContract.FileData.HisRowData[] values) {
            this.UpdateHisDataAsync(filename, headData, values, null);
        }
        
        public void UpdateHisDataAsync(int filename, Valvario.DataContract.FileData.HisData headData, Valvario.DataContract.FileData.HisRowData[] values, object userState) {
            if ((this.onBeginUpdateHisDataDelegate == null)) {
                this.onBeginUpdateHisDataDelegate = new BeginOperationDelegate(this.OnBeginUpdateHisData);
            }
            if ((this.onEndUpdateHisDataDelegate == null)) {
                this.onEndUpdateHisDataDelegate = new EndOperationDelegate(this.OnEndUpdateHisData);
            }
            if ((this.onUpdateHisDataCompletedDelegate == null)) {
                this.onUpdateHisDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateHisDataCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateHisDataDelegate, new object[] {
                        filename,
                        headData,
                        values}, this.onEndUpdateHisDataDelegate, this.onUpdateHisDataCompletedDelegate, userState);
        }
        
        public Valvario.DataContract.FileData.HisRowData GetHisPointMoment(string PointName, System.DateTime Time) {
            return base.Channel.GetHisPointMoment(PointName, Time);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetHisPointMoment(string PointName, System.DateTime Time, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetHisPointMoment(PointName, Time, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Valvario.DataContract.FileData.HisRowData EndGetHisPointMoment(System.IAsyncResult result) {
            return base.Channel.EndGetHisPointMoment(result);
        }
        
        private System.IAsyncResult OnBeginGetHisPointMoment(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string PointName = ((string)(inValues[0]));
            System.DateTime Time = ((System.DateTime)(inValues[1]));
            return this.BeginGetHisPointMoment(PointName, Time, callback, asyncState);
        }
        
        private object[] OnEndGetHisPointMoment(System.IAsyncResult result) {
            Valvario.DataContract.FileData.HisRowData retVal = this.EndGetHisPointMoment(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetHisPointMomentCompleted(object state) {
            if ((this.GetHisPointMomentCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetHisPointMomentCompleted(this, new GetHisPointMomentCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetHisPointMomentAsync(string PointName, System.DateTime Time) {
            this.GetHisPointMomentAsync(PointName, Time, null);
        }
        
        public void GetHisPointMomentAsync(string PointName, System.DateTime Time, object userState) {
            if ((this.onBeginGetHisPointMomentDelegate == null)) {
                this.onBeginGetHisPointMomentDelegate = new BeginOperationDelegate(this.OnBeginGetHisPointMoment);
            }
            if ((this.onEndGetHisPointMomentDelegate == null)) {
                this.onEndGetHisPointMomentDelegate = new EndOperationDelegate(this.OnEndGetHisPointMoment);
            }
            if ((this.onGetHisPointMomentCompletedDelegate == null)) {
                this.onGetHisPointMomentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetHisPointMomentCompleted);
            }
            base.InvokeAsync(this.onBeginGetHisPointMomentDelegate, new object[] {
                        PointName,
                        Time}, this.onEndGetHisPointMomentDelegate, this.onGetHisPointMomentCompletedDelegate, userState);
        }
    }
}
