namespace Valvario.Client.McbService {
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    
    
    public partial class RealTimeContractClient : System.ServiceModel.ClientBase<IRealTimeContract>, IRealTimeContract {
        
        /// <summary>
        /// Each operation below comes in four forms: a blocking call, a Begin/End pair, private On*
        /// adapters, and an XxxAsync method that reports through a Completed event. Subscribe to a
        /// Completed event before starting its call, because a completion with no subscriber is
        /// dropped.
        /// </summary>
        public event System.EventHandler<GetAllPointInfoCompletedEventArgs> GetAllPointInfoCompleted;
        
        public event System.EventHandler<EditPointCompletedEventArgs> EditPointCompleted;
        
        /// <summary>
        /// Blocks the calling thread for the whole round trip. Called from a UI thread, it freezes
        /// the UI until the reply arrives or the call fails.
        /// </summary>
        public bool NewRealData(string PointName, double value) {
            return base.Channel.NewRealData(PointName, value);
        }
        
        /// <summary>
        /// EditorBrowsableState.Advanced only hides this from default IntelliSense and leaves it
        /// callable. Each Begin must be paired with one End on the IAsyncResult it returned.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginNewRealData(string PointName, double value, System.AsyncCallback callback, object asyncState) {
            // asyncState comes back as AsyncState on the IAsyncResult handed to callback, which
            // lets the callback find its own context.
            return base.Channel.BeginNewRealData(PointName, value, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndNewRealData(System.IAsyncResult result) {
            return base.Channel.EndNewRealData(result);
        }
        
        private System.IAsyncResult OnBeginNewRealData(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The indexes follow the array built in NewRealDataAsync: 0 is PointName and 1 is
            // value. Unboxing to double needs a boxed double there, so reordering the array or
            // putting an int in it throws InvalidCastException. A null PointName passes through
            // the string cast as null.
            string PointName = ((string)(inValues[0]));
            double value = ((double)(inValues[1]));
            return this.BeginNewRealData(PointName, value, callback, asyncState);
        }
        
        private object[] OnEndNewRealData(System.IAsyncResult result) {
            bool retVal = this.EndNewRealData(result);
            return new object[] {
                    retVal};
        }
        
        private void OnNewRealDataCompleted(object state) {
            // With no subscriber the completion is dropped, including any exception in e.Error. A
            // caller of NewRealDataAsync that never subscribes never learns that the call failed.
            if ((this.NewRealDataCompleted != null)) {
                // ClientBase.InvokeAsync posts its own InvokeAsyncCompletedEventArgs as the state
                // of this callback, so the cast matches what the base class supplies.
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                // e.Results is the array built by OnEndNewRealData, so Results[0] holds the boxed
                // bool. After a failure the exception is in e.Error and the results should not be
                // relied on.
                this.NewRealDataCompleted(this, new NewRealDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void NewRealDataAsync(string PointName, double value) {
            // A null userState is fine with one call in flight. Pass a distinct userState to tell
            // overlapping calls apart in NewRealDataCompleted.
            this.NewRealDataAsync(PointName, value, null);
        }
        
        public void NewRealDataAsync(string PointName, double value, object userState) {
            // The three delegates are built on first use and kept on the instance, so later calls
            // reuse them instead of allocating new ones each time.
            if ((this.onBeginNewRealDataDelegate == null)) {
                this.onBeginNewRealDataDelegate = new BeginOperationDelegate(this.OnBeginNewRealData);
            }
            if ((this.onEndNewRealDataDelegate == null)) {
                this.onEndNewRealDataDelegate = new EndOperationDelegate(this.OnEndNewRealData);
            }
            if ((this.onNewRealDataCompletedDelegate == null)) {
                this.onNewRealDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnNewRealDataCompleted);
            }
            // InvokeAsync returns at once. OnBeginNewRealData starts the call and OnEndNewRealData
            // collects the result. OnNewRealDataCompleted is then posted to the synchronization
            // context captured here, so a caller on a UI thread gets the event on that thread.
            base.InvokeAsync(this.onBeginNewRealDataDelegate, new object[] {
                        PointName,
                        value}, this.onEndNewRealDataDelegate, this.onNewRealDataCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The caller's Stream object is handed to the channel and read during the call. Keep it
        /// open and positioned at the data to send until the call returns.
        /// </summary>
        public void NewRealDatas(System.IO.Stream data) {
            base.Channel.NewRealDatas(data);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginNewRealDatas(System.IO.Stream data, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginNewRealDatas(data, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndNewRealDatas(System.IAsyncResult result) {
            base.Channel.EndNewRealDatas(result);
        }
        
        private System.IAsyncResult OnBeginNewRealDatas(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // NewRealDatasAsync passes a one-element array, so index 0 is the whole input.
            System.IO.Stream data = ((System.IO.Stream)(inValues[0]));
            return this.BeginNewRealDatas(data, callback, asyncState);
        }
        
        private object[] OnEndNewRealDatas(System.IAsyncResult result) {
            // End is still called even though nothing is returned. The End call is where a fault
            // from the service is rethrown, and InvokeAsync then reports it through e.Error.
            this.EndNewRealDatas(result);
            // There is no result to pack. OnNewRealDatasCompleted builds plain
            // AsyncCompletedEventArgs and never reads Results, so null is enough here.
            return null;
        }
        
        private void OnNewRealDatasCompleted(object state) {
            if ((this.NewRealDatasCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                this.NewRealDatasCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void NewRealDatasAsync(System.IO.Stream data) {
            this.NewRealDatasAsync(data, null);
        }
        
        public void NewRealDatasAsync(System.IO.Stream data, object userState) {
            if ((this.onBeginNewRealDatasDelegate == null)) {
                this.onBeginNewRealDatasDelegate = new BeginOperationDelegate(this.OnBeginNewRealDatas);
            }
            if ((this.onEndNewRealDatasDelegate == null)) {
                this.onEndNewRealDatasDelegate = new EndOperationDelegate(this.OnEndNewRealDatas);
            }
            if ((this.onNewRealDatasCompletedDelegate == null)) {
                this.onNewRealDatasCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnNewRealDatasCompleted);
            }
            // The stream is read after this method has returned. Leave it open and unmoved until
            // NewRealDatasCompleted fires.
            base.InvokeAsync(this.onBeginNewRealDatasDelegate, new object[] {
                        data}, this.onEndNewRealDatasDelegate, this.onNewRealDatasCompletedDelegate, userState);
        }
        
        public string[] NewRealDatasReNoPointName(System.IO.Stream data) {
            return base.Channel.NewRealDatasReNoPointName(data);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginNewRealDatasReNoPointName(System.IO.Stream data, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginNewRealDatasReNoPointName(data, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string[] EndNewRealDatasReNoPointName(System.IAsyncResult result) {
            return base.Channel.EndNewRealDatasReNoPointName(result);
        }
        
        private System.IAsyncResult OnBeginNewRealDatasReNoPointName(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.IO.Stream data = ((System.IO.Stream)(inValues[0]));
            return this.BeginNewRealDatasReNoPointName(data, callback, asyncState);
        }
        
        private object[] OnEndNewRealDatasReNoPointName(System.IAsyncResult result) {
            // The whole string[] becomes the single element of the results array. Results[0] is
            // the array itself, not its first string.
            string[] retVal = this.EndNewRealDatasReNoPointName(result);
            return new object[] {
                    retVal};
        }
        
        private void OnNewRealDatasReNoPointNameCompleted(object state) {
            if ((this.NewRealDatasReNoPointNameCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                this.NewRealDatasReNoPointNameCompleted(this, new NewRealDatasReNoPointNameCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void NewRealDatasReNoPointNameAsync(System.IO.Stream data) {
            this.NewRealDatasReNoPointNameAsync(data, null);
        }
        
        public void NewRealDatasReNoPointNameAsync(System.IO.Stream data, object userState) {
            if ((this.onBeginNewRealDatasReNoPointNameDelegate == null)) {
                this.onBeginNewRealDatasReNoPointNameDelegate = new BeginOperationDelegate(this.OnBeginNewRealDatasReNoPointName);
            }
            if ((this.onEndNewRealDatasReNoPointNameDelegate == null)) {
                this.onEndNewRealDatasReNoPointNameDelegate = new EndOperationDelegate(this.OnEndNewRealDatasReNoPointName);
            }
            if ((this.onNewRealDatasReNoPointNameCompletedDelegate == null)) {
                this.onNewRealDatasReNoPointNameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnNewRealDatasReNoPointNameCompleted);
            }
            base.InvokeAsync(this.onBeginNewRealDatasReNoPointNameDelegate, new object[] {
                        data}, this.onEndNewRealDatasReNoPointNameDelegate, this.onNewRealDatasReNoPointNameCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The bool reply comes from the service, and a false result is returned to the caller, not
        /// thrown.
        /// </summary>
        public bool NewRealDataValue(string PointName, System.DateTime PointTime, double value) {
            return base.Channel.NewRealDataValue(PointName, PointTime, value);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginNewRealDataValue(string PointName, System.DateTime PointTime, double value, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginNewRealDataValue(PointName, PointTime, value, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndNewRealDataValue(System.IAsyncResult result) {
            return base.Channel.EndNewRealDataValue(result);
        }
        
        private System.IAsyncResult OnBeginNewRealDataValue(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string PointName = ((string)(inValues[0]));
            // PointName, PointTime and value sit at indexes 0, 1 and 2, in the order
            // NewRealDataValueAsync builds them. DateTime and double are unboxed, so each slot
            // must hold exactly that type.
            System.DateTime PointTime = ((System.DateTime)(inValues[1]));
            double value = ((double)(inValues[2]));
            return this.BeginNewRealDataValue(PointName, PointTime, value, callback, asyncState);
        }
        
        private object[] OnEndNewRealDataValue(System.IAsyncResult result) {
            bool retVal = this.EndNewRealDataValue(result);
            return new object[] {
                    retVal};
        }
        
        private void OnNewRealDataValueCompleted(object state) {
            if ((this.NewRealDataValueCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                this.NewRealDataValueCompleted(this, new NewRealDataValueCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void NewRealDataValueAsync(string PointName, System.DateTime PointTime, double value) {
            this.NewRealDataValueAsync(PointName, PointTime, value, null);
        }
        
        public void NewRealDataValueAsync(string PointName, System.DateTime PointTime, double value, object userState) {
            if ((this.onBeginNewRealDataValueDelegate == null)) {
                this.onBeginNewRealDataValueDelegate = new BeginOperationDelegate(this.OnBeginNewRealDataValue);
            }
            if ((this.onEndNewRealDataValueDelegate == null)) {
                this.onEndNewRealDataValueDelegate = new EndOperationDelegate(this.OnEndNewRealDataValue);
            }
            if ((this.onNewRealDataValueCompletedDelegate == null)) {
                this.onNewRealDataValueCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnNewRealDataValueCompleted);
            }
            base.InvokeAsync(this.onBeginNewRealDataValueDelegate, new object[] {
                        PointName,
                        PointTime,
                        value}, this.onEndNewRealDataValueDelegate, this.onNewRealDataValueCompletedDelegate, userState);
        }

        /// <summary>
        /// The McbData object is serialized when sent, so changes made to it after this call
        /// returns do not reach the service.
        /// </summary>
        public bool NewRealDataObjcet(Valvario.DataContract.FileData.McbData Realvalue) {
            return base.Channel.NewRealDataObjcet(Realvalue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginNewRealDataObjcet(Valvario.DataContract.FileData.McbData Realvalue, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginNewRealDataObjcet(Realvalue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndNewRealDataObjcet(System.IAsyncResult result) {
            return base.Channel.EndNewRealDataObjcet(result);
        }
        
        private System.IAsyncResult OnBeginNewRealDataObjcet(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // A reference cast, so a null Realvalue reaches BeginNewRealDataObjcet as null instead
            // of throwing here.
            Valvario.DataContract.FileData.McbData Realvalue = ((Valvario.DataContract.FileData.McbData)(inValues[0]));
            return this.BeginNewRealDataObjcet(Realvalue, callback, asyncState);
        }
        
        private object[] OnEndNewRealDataObjcet(System.IAsyncResult result) {
            bool retVal = this.EndNewRealDataObjcet(result);
            return new object[] {
                    retVal};
        }
        
        private void OnNewRealDataObjcetCompleted(object state) {
            if ((this.NewRealDataObjcetCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                this.NewRealDataObjcetCompleted(this, new NewRealDataObjcetCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void NewRealDataObjcetAsync(Valvario.DataContract.FileData.McbData Realvalue) {
            this.NewRealDataObjcetAsync(Realvalue, null);
        }
        
        public void NewRealDataObjcetAsync(Valvario.DataContract.FileData.McbData Realvalue, object userState) {
            if ((this.onBeginNewRealDataObjcetDelegate == null)) {
                this.onBeginNewRealDataObjcetDelegate = new BeginOperationDelegate(this.OnBeginNewRealDataObjcet);
            }
            if ((this.onEndNewRealDataObjcetDelegate == null)) {
                this.onEndNewRealDataObjcetDelegate = new EndOperationDelegate(this.OnEndNewRealDataObjcet);
            }
            if ((this.onNewRealDataObjcetCompletedDelegate == null)) {
                this.onNewRealDataObjcetCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnNewRealDataObjcetCompleted);
            }
            base.InvokeAsync(this.onBeginNewRealDataObjcetDelegate, new object[] {
                        Realvalue}, this.onEndNewRealDataObjcetDelegate, this.onNewRealDataObjcetCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This takes the same parameters as NewRealDataValue but returns nothing. There is no bool
        /// to check, and its completion carries only error, cancellation and user state.
        /// </summary>
        public void NewRealDataValueAny(string PointName, System.DateTime PointTime, double value) {
            base.Channel.NewRealDataValueAny(PointName, PointTime, value);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginNewRealDataValueAny(string PointName, System.DateTime PointTime, double value, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginNewRealDataValueAny(PointName, PointTime, value, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndNewRealDataValueAny(System.IAsyncResult result) {
            base.Channel.EndNewRealDataValueAny(result);
        }
        
        private System.IAsyncResult OnBeginNewRealDataValueAny(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The same index order as OnBeginNewRealDataValue, matching the array built in
            // NewRealDataValueAnyAsync.
            string PointName = ((string)(inValues[0]));
            System.DateTime PointTime = ((System.DateTime)(inValues[1]));
            double value = ((double)(inValues[2]));
            return this.BeginNewRealDataValueAny(PointName, PointTime, value, callback, asyncState);
        }
        
        private object[] OnEndNewRealDataValueAny(System.IAsyncResult result) {
            // As with NewRealDatas, End is called only so that a service fault surfaces in
            // e.Error. The null return is never read.
            this.EndNewRealDataValueAny(result);
            return null;
        }
        
        private void OnNewRealDataValueAnyCompleted(object state) {
            if ((this.NewRealDataValueAnyCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                this.NewRealDataValueAnyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void NewRealDataValueAnyAsync(string PointName, System.DateTime PointTime, double value) {
            this.NewRealDataValueAnyAsync(PointName, PointTime, value, null);
        }
        
        public void NewRealDataValueAnyAsync(string PointName, System.DateTime PointTime, double value, object userState) {
            if ((this.onBeginNewRealDataValueAnyDelegate == null)) {
                this.onBeginNewRealDataValueAnyDelegate = new BeginOperationDelegate(this.OnBeginNewRealDataValueAny);
            }
            if ((this.onEndNewRealDataValueAnyDelegate == null)) {
                this.onEndNewRealDataValueAnyDelegate = new EndOperationDelegate(this.OnEndNewRealDataValueAny);
            }
            if ((this.onNewRealDataValueAnyCompletedDelegate == null)) {
                this.onNewRealDataValueAnyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnNewRealDataValueAnyCompleted);
            }
            base.InvokeAsync(this.onBeginNewRealDataValueAnyDelegate, new object[] {
                        PointName,
                        PointTime,
                        value}, this.onEndNewRealDataValueAnyDelegate, this.onNewRealDataValueAnyCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks until the reply arrives. The DateTime is whatever the service sends back.
        /// </summary>
        public System.DateTime GetSystemTime() {
            return base.Channel.GetSystemTime();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSystemTime(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSystemTime(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime EndGetSystemTime(System.IAsyncResult result) {
            return base.Channel.EndGetSystemTime(result);
        }
        
        private System.IAsyncResult OnBeginGetSystemTime(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // GetSystemTimeAsync passes null for inValues, and it is not read here.
            return this.BeginGetSystemTime(callback, asyncState);
        }
        
        private object[] OnEndGetSystemTime(System.IAsyncResult result) {
            System.DateTime retVal = this.EndGetSystemTime(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSystemTimeCompleted(object state) {
            if ((this.GetSystemTimeCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSystemTimeCompleted(this, new GetSystemTimeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSystemTimeAsync() {
            this.GetSystemTimeAsync(null);
        }
        
        public void GetSystemTimeAsync(object userState) {
            if ((this.onBeginGetSystemTimeDelegate == null)) {
                this.onBeginGetSystemTimeDelegate = new BeginOperationDelegate(this.OnBeginGetSystemTime);
            }
            if ((this.onEndGetSystemTimeDelegate == null)) {
                this.onEndGetSystemTimeDelegate = new EndOperationDelegate(this.OnEndGetSystemTime);
            }
            if ((this.onGetSystemTimeCompletedDelegate == null)) {
                this.onGetSystemTimeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSystemTimeCompleted);
            }
            // The operation takes no input, so null stands in place of the argument array.
            base.InvokeAsync(this.onBeginGetSystemTimeDelegate, null, this.onEndGetSystemTimeDelegate, this.onGetSystemTimeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks until the reply arrives and returns the service's int as is.
        /// </summary>
        public int GetSystemUtcTime() {
            return base.Channel.GetSystemUtcTime();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSystemUtcTime(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSystemUtcTime(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetSystemUtcTime(System.IAsyncResult result) {
            return base.Channel.EndGetSystemUtcTime(result);
        }
        
        private System.IAsyncResult OnBeginGetSystemUtcTime(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // inValues is null here as well and is not read.
            return this.BeginGetSystemUtcTime(callback, asyncState);
        }
        
        private object[] OnEndGetSystemUtcTime(System.IAsyncResult result) {
            int retVal = this.EndGetSystemUtcTime(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSystemUtcTimeCompleted(object state) {
            if ((this.GetSystemUtcTimeCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSystemUtcTimeCompleted(this, new GetSystemUtcTimeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSystemUtcTimeAsync() {
            this.GetSystemUtcTimeAsync(null);
        }
        
        public void GetSystemUtcTimeAsync(object userState) {
            if ((this.onBeginGetSystemUtcTimeDelegate == null)) {
                this.onBeginGetSystemUtcTimeDelegate = new BeginOperationDelegate(this.OnBeginGetSystemUtcTime);
            }
            if ((this.onEndGetSystemUtcTimeDelegate == null)) {
                this.onEndGetSystemUtcTimeDelegate = new EndOperationDelegate(this.OnEndGetSystemUtcTime);
            }
            if ((this.onGetSystemUtcTimeCompletedDelegate == null)) {
                this.onGetSystemUtcTimeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSystemUtcTimeCompleted);
            }
            // No input, so no argument array is passed.
            base.InvokeAsync(this.onBeginGetSystemUtcTimeDelegate, null, this.onEndGetSystemUtcTimeDelegate, this.onGetSystemUtcTimeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Utc is sent to the service unchanged, and the service does the conversion.
        /// </summary>
        public System.DateTime GetConvertTime(int Utc) {
            return base.Channel.GetConvertTime(Utc);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetConvertTime(int Utc, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetConvertTime(Utc, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.DateTime EndGetConvertTime(System.IAsyncResult result) {
            return base.Channel.EndGetConvertTime(result);
        }
        
        private System.IAsyncResult OnBeginGetConvertTime(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The value is unboxed as int, so the slot must hold a boxed int. A long or a null in
            // inValues[0] throws.
            int Utc = ((int)(inValues[0]));
            return this.BeginGetConvertTime(Utc, callback, asyncState);
        }
        
        private object[] OnEndGetConvertTime(System.IAsyncResult result) {
            System.DateTime retVal = this.EndGetConvertTime(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetConvertTimeCompleted(object state) {
            if ((this.GetConvertTimeCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetConvertTimeCompleted(this, new GetConvertTimeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetConvertTimeAsync(int Utc) {
            this.GetConvertTimeAsync(Utc, null);
        }
        
        public void GetConvertTimeAsync(int Utc, object userState) {
            if ((this.onBeginGetConvertTimeDelegate == null)) {
                this.onBeginGetConvertTimeDelegate = new BeginOperationDelegate(this.OnBeginGetConvertTime);
            }
            if ((this.onEndGetConvertTimeDelegate == null)) {
                this.onEndGetConvertTimeDelegate = new EndOperationDelegate(this.OnEndGetConvertTime);
            }
            if ((this.onGetConvertTimeCompletedDelegate == null)) {
                this.onGetConvertTimeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetConvertTimeCompleted);
            }
            base.InvokeAsync(this.onBeginGetConvertTimeDelegate, new object[] {
                        Utc}, this.onEndGetConvertTimeDelegate, this.onGetConvertTimeCompletedDelegate, userState);
        }

        /// <summary>
        /// The names go out in one call and one string comes back for the whole array.
        /// </summary>
        public string GetPointsGuid(string[] PointNames) {
            return base.Channel.GetPointsGuid(PointNames);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPointsGuid(string[] PointNames, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPointsGuid(PointNames, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetPointsGuid(System.IAsyncResult result) {
            return base.Channel.EndGetPointsGuid(result);
        }
        
        private System.IAsyncResult OnBeginGetPointsGuid(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // A null PointNames passes through the cast and is sent as null.
            string[] PointNames = ((string[])(inValues[0]));
            return this.BeginGetPointsGuid(PointNames, callback, asyncState);
        }
        
        private object[] OnEndGetPointsGuid(System.IAsyncResult result) {
            string retVal = this.EndGetPointsGuid(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPointsGuidCompleted(object state) {
            if ((this.GetPointsGuidCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPointsGuidCompleted(this, new GetPointsGuidCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPointsGuidAsync(string[] PointNames) {
            this.GetPointsGuidAsync(PointNames, null);
        }
        
        public void GetPointsGuidAsync(string[] PointNames, object userState) {
            if ((this.onBeginGetPointsGuidDelegate == null)) {
                this.onBeginGetPointsGuidDelegate = new BeginOperationDelegate(this.OnBeginGetPointsGuid);
            }
            if ((this.onEndGetPointsGuidDelegate == null)) {
                this.onEndGetPointsGuidDelegate = new EndOperationDelegate(this.OnEndGetPointsGuid);
            }
            if ((this.onGetPointsGuidCompletedDelegate == null)) {
                this.onGetPointsGuidCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPointsGuidCompleted);
            }
            base.InvokeAsync(this.onBeginGetPointsGuidDelegate, new object[] {
                        PointNames}, this.onEndGetPointsGuidDelegate, this.onGetPointsGuidCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The returned stream belongs to the caller, who should read it through and close it once
        /// done.
        /// </summary>
        public System.IO.Stream GetPointsGuidStream(string PointGuid) {
            return base.Channel.GetPointsGuidStream(PointGuid);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPointsGuidStream(string PointGuid, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPointsGuidStream(PointGuid, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndGetPointsGuidStream(System.IAsyncResult result) {
            return base.Channel.EndGetPointsGuidStream(result);
        }
        
        private System.IAsyncResult OnBeginGetPointsGuidStream(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string PointGuid = ((string)(inValues[0]));
            return this.BeginGetPointsGuidStream(PointGuid, callback, asyncState);
        }
        
        private object[] OnEndGetPointsGuidStream(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndGetPointsGuidStream(result);
            // The stream is passed back as Results[0], so the GetPointsGuidStreamCompleted handler
            // is the one that has to read and close it.
            return new object[] {
                    retVal};
        }
        
        private void OnGetPointsGuidStreamCompleted(object state) {
            if ((this.GetPointsGuidStreamCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPointsGuidStreamCompleted(this, new GetPointsGuidStreamCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPointsGuidStreamAsync(string PointGuid) {
            // Without a userState, overlapping calls cannot be told apart in
            // GetPointsGuidStreamCompleted.
            this.GetPointsGuidStreamAsync(PointGuid, null);
        }
    }
}
