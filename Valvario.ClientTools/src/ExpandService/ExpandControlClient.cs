namespace Valvario.ClientTools.ExpandService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ExpandControlClient : System.ServiceModel.ClientBase<ExpandControl>, ExpandControl {
        
        private System.ServiceModel.ClientBase<ExpandControl>.BeginOperationDelegate onBeginGetExpandControlBagsDelegate;
        
        private System.ServiceModel.ClientBase<ExpandControl>.EndOperationDelegate onEndGetExpandControlBagsDelegate;
        
        private System.Threading.SendOrPostCallback onGetExpandControlBagsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ExpandControl>.BeginOperationDelegate onBeginGetTelDelegate;
        
        private System.ServiceModel.ClientBase<ExpandControl>.EndOperationDelegate onEndGetTelDelegate;
        
        private System.Threading.SendOrPostCallback onGetTelCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ExpandControl>.BeginOperationDelegate onBeginGetQQDelegate;
        
        private System.ServiceModel.ClientBase<ExpandControl>.EndOperationDelegate onEndGetQQDelegate;
        
        private System.Threading.SendOrPostCallback onGetQQCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ExpandControl>.BeginOperationDelegate onBeginGetBagControlItemsDelegate;
        
        private System.ServiceModel.ClientBase<ExpandControl>.EndOperationDelegate onEndGetBagControlItemsDelegate;
        
        private System.Threading.SendOrPostCallback onGetBagControlItemsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ExpandControl>.BeginOperationDelegate onBeginGetItemContentDelegate;
        
        private System.ServiceModel.ClientBase<ExpandControl>.EndOperationDelegate onEndGetItemContentDelegate;
        
        private System.Threading.SendOrPostCallback onGetItemContentCompletedDelegate;
        
        public event System.EventHandler<GetExpandControlBagsCompletedEventArgs> GetExpandControlBagsCompleted;
        
        public event System.EventHandler<GetTelCompletedEventArgs> GetTelCompleted;
        
        public event System.EventHandler<GetQQCompletedEventArgs> GetQQCompleted;
        
        public event System.EventHandler<GetBagControlItemsCompletedEventArgs> GetBagControlItemsCompleted;
        
        public event System.EventHandler<GetItemContentCompletedEventArgs> GetItemContentCompleted;

        public ExpandControlClient() {
        }
        
        public ExpandControlClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ExpandControlClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ExpandControlClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ExpandControlClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public Valvario.DataContract.Web.BagInfo[] GetExpandControlBags() {
            return this.Channel.GetExpandControlBags();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetExpandControlBags(System.AsyncCallback callback, object asyncState) {
            return this.Channel.BeginGetExpandControlBags(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Valvario.DataContract.Web.BagInfo[] EndGetExpandControlBags(System.IAsyncResult result) {
            return this.Channel.EndGetExpandControlBags(result);
        }
        
        private System.IAsyncResult OnBeginGetExpandControlBags(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetExpandControlBags(callback, asyncState);
        }
        
        private object[] OnEndGetExpandControlBags(System.IAsyncResult result) {
            Valvario.DataContract.Web.BagInfo[] retVal = this.EndGetExpandControlBags(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetExpandControlBagsCompleted(object state) {
            if ((this.GetExpandControlBagsCompleted != null)) {
                System.ServiceModel.ClientBase<ExpandControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ExpandControl>.InvokeAsyncCompletedEventArgs)(state));
                this.GetExpandControlBagsCompleted(this, new GetExpandControlBagsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetExpandControlBagsAsync() {
            this.GetExpandControlBagsAsync(null);
        }
        
        public void GetExpandControlBagsAsync(object userState) {
            if ((this.onBeginGetExpandControlBagsDelegate == null)) {
                this.onBeginGetExpandControlBagsDelegate = new System.ServiceModel.ClientBase<ExpandControl>.BeginOperationDelegate(this.OnBeginGetExpandControlBags);
            }
            if ((this.onEndGetExpandControlBagsDelegate == null)) {
                this.onEndGetExpandControlBagsDelegate = new System.ServiceModel.ClientBase<ExpandControl>.EndOperationDelegate(this.OnEndGetExpandControlBags);
            }
            if ((this.onGetExpandControlBagsCompletedDelegate == null)) {
                this.onGetExpandControlBagsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetExpandControlBagsCompleted);
            }
            base.InvokeAsync(this.onBeginGetExpandControlBagsDelegate, null, this.onEndGetExpandControlBagsDelegate, this.onGetExpandControlBagsCompletedDelegate, userState);
        }
        
        public string GetTel() {
            return base.Channel.GetTel();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTel(System.AsyncCallback callback, object asyncState) {
            return this.Channel.BeginGetTel(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetTel(System.IAsyncResult result) {
            return this.Channel.EndGetTel(result);
        }
        
        private System.IAsyncResult OnBeginGetTel(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetTel(callback, asyncState);
        }
        
        private object[] OnEndGetTel(System.IAsyncResult result) {
            string retVal = this.EndGetTel(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetTelCompleted(object state) {
            if ((this.GetTelCompleted != null)) {
                System.ServiceModel.ClientBase<ExpandControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ExpandControl>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTelCompleted(this, new GetTelCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTelAsync() {
            this.GetTelAsync(null);
        }
        
        public void GetTelAsync(object userState) {
            if ((this.onBeginGetTelDelegate == null)) {
                this.onBeginGetTelDelegate = new System.ServiceModel.ClientBase<ExpandControl>.BeginOperationDelegate(this.OnBeginGetTel);
            }
            if ((this.onEndGetTelDelegate == null)) {
                this.onEndGetTelDelegate = new System.ServiceModel.ClientBase<ExpandControl>.EndOperationDelegate(this.OnEndGetTel);
            }
            if ((this.onGetTelCompletedDelegate == null)) {
                this.onGetTelCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTelCompleted);
            }
            base.InvokeAsync(this.onBeginGetTelDelegate, null, this.onEndGetTelDelegate, this.onGetTelCompletedDelegate, userState);
        }
        
        public string GetQQ() {
            return base.Channel.GetQQ();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetQQ(System.AsyncCallback callback, object asyncState) {
            return this.Channel.BeginGetQQ(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetQQ(System.IAsyncResult result) {
            return this.Channel.EndGetQQ(result);
        }
        
        private System.IAsyncResult OnBeginGetQQ(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetQQ(callback, asyncState);
        }
        
        private object[] OnEndGetQQ(System.IAsyncResult result) {
            string retVal = this.EndGetQQ(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetQQCompleted(object state) {
            if ((this.GetQQCompleted != null)) {
                System.ServiceModel.ClientBase<ExpandControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ExpandControl>.InvokeAsyncCompletedEventArgs)(state));
                this.GetQQCompleted(this, new GetQQCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetQQAsync() {
            this.GetQQAsync(null);
        }
        
        public void GetQQAsync(object userState) {
            if ((this.onBeginGetQQDelegate == null)) {
                this.onBeginGetQQDelegate = new System.ServiceModel.ClientBase<ExpandControl>.BeginOperationDelegate(this.OnBeginGetQQ);
            }
            if ((this.onEndGetQQDelegate == null)) {
                this.onEndGetQQDelegate = new System.ServiceModel.ClientBase<ExpandControl>.EndOperationDelegate(this.OnEndGetQQ);
            }
            if ((this.onGetQQCompletedDelegate == null)) {
                this.onGetQQCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetQQCompleted);
            }
            base.InvokeAsync(this.onBeginGetQQDelegate, null, this.onEndGetQQDelegate, this.onGetQQCompletedDelegate, userState);
        }
        
        public Valvario.DataContract.Web.ControlItemInfo[] GetBagControlItems(string bagName) {
            return base.Channel.GetBagControlItems(bagName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetBagControlItems(string bagName, System.AsyncCallback callback, object asyncState) {
            return this.Channel.BeginGetBagControlItems(bagName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Valvario.DataContract.Web.ControlItemInfo[] EndGetBagControlItems(System.IAsyncResult result) {
            return this.Channel.EndGetBagControlItems(result);
        }
        
        private System.IAsyncResult OnBeginGetBagControlItems(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string bagName = ((string)(inValues[0]));
            return this.BeginGetBagControlItems(bagName, callback, asyncState);
        }
        
        private object[] OnEndGetBagControlItems(System.IAsyncResult result) {
            Valvario.DataContract.Web.ControlItemInfo[] retVal = this.EndGetBagControlItems(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetBagControlItemsCompleted(object state) {
            if ((this.GetBagControlItemsCompleted != null)) {
                System.ServiceModel.ClientBase<ExpandControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ExpandControl>.InvokeAsyncCompletedEventArgs)(state));
                this.GetBagControlItemsCompleted(this, new GetBagControlItemsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetBagControlItemsAsync(string bagName) {
            this.GetBagControlItemsAsync(bagName, null);
        }
        
        public void GetBagControlItemsAsync(string bagName, object userState) {
            if ((this.onBeginGetBagControlItemsDelegate == null)) {
                this.onBeginGetBagControlItemsDelegate = new System.ServiceModel.ClientBase<ExpandControl>.BeginOperationDelegate(this.OnBeginGetBagControlItems);
            }
            if ((this.onEndGetBagControlItemsDelegate == null)) {
                this.onEndGetBagControlItemsDelegate = new System.ServiceModel.ClientBase<ExpandControl>.EndOperationDelegate(this.OnEndGetBagControlItems);
            }
            if ((this.onGetBagControlItemsCompletedDelegate == null)) {
                this.onGetBagControlItemsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetBagControlItemsCompleted);
            }
            base.InvokeAsync(this.onBeginGetBagControlItemsDelegate, new object[] {
                        bagName}, this.onEndGetBagControlItemsDelegate, this.onGetBagControlItemsCompletedDelegate, userState);
        }
        
        public string GetItemContent(string bagName, string itemName) {
            return base.Channel.GetItemContent(bagName, itemName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetItemContent(string bagName, string itemName, System.AsyncCallback callback, object asyncState) {
            return this.Channel.BeginGetItemContent(bagName, itemName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetItemContent(System.IAsyncResult result) {
            return this.Channel.EndGetItemContent(result);
        }
        
        private System.IAsyncResult OnBeginGetItemContent(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string bagName = ((string)(inValues[0]));
            string itemName = ((string)(inValues[1]));
            return this.BeginGetItemContent(bagName, itemName, callback, asyncState);
        }
        
        private object[] OnEndGetItemContent(System.IAsyncResult result) {
            string retVal = this.EndGetItemContent(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetItemContentCompleted(object state) {
            if ((this.GetItemContentCompleted != null)) {
                System.ServiceModel.ClientBase<ExpandControl>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ExpandControl>.InvokeAsyncCompletedEventArgs)(state));
                this.GetItemContentCompleted(this, new GetItemContentCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetItemContentAsync(string bagName, string itemName) {
            this.GetItemContentAsync(bagName, itemName, null);
        }
        
        public void GetItemContentAsync(string bagName, string itemName, object userState) {
            if ((this.onBeginGetItemContentDelegate == null)) {
                this.onBeginGetItemContentDelegate = new System.ServiceModel.ClientBase<ExpandControl>.BeginOperationDelegate(this.OnBeginGetItemContent);
            }
            if ((this.onEndGetItemContentDelegate == null)) {
                this.onEndGetItemContentDelegate = new System.ServiceModel.ClientBase<ExpandControl>.EndOperationDelegate(this.OnEndGetItemContent);
            }
            if ((this.onGetItemContentCompletedDelegate == null)) {
                this.onGetItemContentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetItemContentCompleted);
            }
            base.InvokeAsync(this.onBeginGetItemContentDelegate, new object[] {
                        bagName,
                        itemName}, this.onEndGetItemContentDelegate, this.onGetItemContentCompletedDelegate, userState);
        }
    }
}
