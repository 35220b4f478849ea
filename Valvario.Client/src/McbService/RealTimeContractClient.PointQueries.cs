namespace Valvario.Client.McbService {
    
    public partial class RealTimeContractClient : System.ServiceModel.ClientBase<IRealTimeContract>, IRealTimeContract {
        /// <summary>
        /// This method returns as soon as the call is queued. The result arrives only through the
        /// completion delegate set up below, so any exception shows up as Error on the completed
        /// event.
        /// </summary>
        public void GetPointsGuidStreamAsync(string PointGuid, object userState) {
            // The three delegates are created on first use and then reused for every later call of
            // this operation on this client. Two threads passing this check together may each
            // create one. The instances are equivalent, so whichever is stored works.
            if ((this.onBeginGetPointsGuidStreamDelegate == null)) {
                this.onBeginGetPointsGuidStreamDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.BeginOperationDelegate(this.OnBeginGetPointsGuidStream);
            }
            if ((this.onEndGetPointsGuidStreamDelegate == null)) {
                this.onEndGetPointsGuidStreamDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.EndOperationDelegate(this.OnEndGetPointsGuidStream);
            }
            if ((this.onGetPointsGuidStreamCompletedDelegate == null)) {
                this.onGetPointsGuidStreamCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPointsGuidStreamCompleted);
            }
            // GetPointsGuidStream takes one argument, so PointGuid is the only element and sits at
            // index 0.
            base.InvokeAsync(this.onBeginGetPointsGuidStreamDelegate, new object[] {
                        PointGuid}, this.onEndGetPointsGuidStreamDelegate, this.onGetPointsGuidStreamCompletedDelegate, userState);
        }
        
        public void RemovePointGuid(string PointGuid) {
            // This call blocks the calling thread until the service replies. Once the channel has
            // faulted, this call and every later call through the same client instance fail, so a
            // new instance is needed.
            base.Channel.RemovePointGuid(PointGuid);
        }
        
        /// <summary>
        /// Begin and End form the low-level asynchronous pair and are hidden from IntelliSense.
        /// Each Begin must be matched by exactly one End call with the IAsyncResult that Begin
        /// returned. End rethrows any failure of the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRemovePointGuid(string PointGuid, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemovePointGuid(PointGuid, callback, asyncState);
        }
        
        /// <summary>
        /// Call this once per Begin, with that Begin's IAsyncResult. Calling it with any other
        /// result is not supported by the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRemovePointGuid(System.IAsyncResult result) {
            base.Channel.EndRemovePointGuid(result);
        }
        
        private System.IAsyncResult OnBeginRemovePointGuid(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // A null PointGuid passes this cast, because casting null to string does not throw,
            // and it reaches the service as null.
            string PointGuid = ((string)(inValues[0]));
            return this.BeginRemovePointGuid(PointGuid, callback, asyncState);
        }
        
        private object[] OnEndRemovePointGuid(System.IAsyncResult result) {
            this.EndRemovePointGuid(result);
            // The operation has no result, so the end step returns null.
            // OnRemovePointGuidCompleted builds a plain AsyncCompletedEventArgs and never reads
            // Results.
            return null;
        }
        
        private void OnRemovePointGuidCompleted(object state) {
            // With no subscriber attached, the outcome of the call, including any error, is
            // dropped here and reported nowhere else.
            if ((this.RemovePointGuidCompleted != null)) {
                // ClientBase posts this callback through the synchronization context captured when
                // the Async call started. On a UI thread the event is therefore raised back on
                // that thread. The state is the InvokeAsyncCompletedEventArgs that ClientBase
                // builds for every completion, which is why the cast is unchecked.
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                // Only the error, cancel flag and user state are forwarded, because a void
                // operation has nothing else to report.
                this.RemovePointGuidCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This overload passes a null user state. The completed handler therefore cannot tell this
        /// call apart from other RemovePointGuid calls running at the same time.
        /// </summary>
        public void RemovePointGuidAsync(string PointGuid) {
            this.RemovePointGuidAsync(PointGuid, null);
        }
        
        public void RemovePointGuidAsync(string PointGuid, object userState) {
            // The same lazy caching applies: the begin, end and completion delegates are built
            // once and shared by all RemovePointGuidAsync calls on this instance.
            if ((this.onBeginRemovePointGuidDelegate == null)) {
                this.onBeginRemovePointGuidDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.BeginOperationDelegate(this.OnBeginRemovePointGuid);
            }
            if ((this.onEndRemovePointGuidDelegate == null)) {
                this.onEndRemovePointGuidDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.EndOperationDelegate(this.OnEndRemovePointGuid);
            }
            if ((this.onRemovePointGuidCompletedDelegate == null)) {
                this.onRemovePointGuidCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemovePointGuidCompleted);
            }
            base.InvokeAsync(this.onBeginRemovePointGuidDelegate, new object[] {
                        PointGuid}, this.onEndRemovePointGuidDelegate, this.onRemovePointGuidCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Offset and Length are not checked here. Any values, including negative ones, go to the
        /// service as given. The caller owns the returned stream and should close it once it has
        /// been read.
        /// </summary>
        public System.IO.Stream GetSpacePointStream(int Offset, int Length) {
            return base.Channel.GetSpacePointStream(Offset, Length);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSpacePointStream(int Offset, int Length, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSpacePointStream(Offset, Length, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndGetSpacePointStream(System.IAsyncResult result) {
            return base.Channel.EndGetSpacePointStream(result);
        }
        
        private System.IAsyncResult OnBeginGetSpacePointStream(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // These casts assume exactly the array built in GetSpacePointStreamAsync. A missing
            // element throws IndexOutOfRangeException and a non-int element throws
            // InvalidCastException. ClientBase catches exceptions from the begin step, so either
            // one surfaces as Error on the completed event rather than from the Async call.
            int Offset = ((int)(inValues[0]));
            int Length = ((int)(inValues[1]));
            return this.BeginGetSpacePointStream(Offset, Length, callback, asyncState);
        }
        
        private object[] OnEndGetSpacePointStream(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndGetSpacePointStream(result);
            // This single-element array becomes InvokeAsyncCompletedEventArgs.Results and is
            // handed to the typed completed args. Its length and the position of the stream must
            // stay as they are.
            return new object[] {
                    retVal};
        }
        
        private void OnGetSpacePointStreamCompleted(object state) {
            if ((this.GetSpacePointStreamCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                // When the call failed, ClientBase leaves Results null and puts the exception in
                // Error. Handlers should check Error before reading the typed result.
                this.GetSpacePointStreamCompleted(this, new GetSpacePointStreamCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSpacePointStreamAsync(int Offset, int Length) {
            this.GetSpacePointStreamAsync(Offset, Length, null);
        }
        
        public void GetSpacePointStreamAsync(int Offset, int Length, object userState) {
            if ((this.onBeginGetSpacePointStreamDelegate == null)) {
                this.onBeginGetSpacePointStreamDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.BeginOperationDelegate(this.OnBeginGetSpacePointStream);
            }
            if ((this.onEndGetSpacePointStreamDelegate == null)) {
                this.onEndGetSpacePointStreamDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.EndOperationDelegate(this.OnEndGetSpacePointStream);
            }
            if ((this.onGetSpacePointStreamCompletedDelegate == null)) {
                this.onGetSpacePointStreamCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSpacePointStreamCompleted);
            }
            // The arguments are packed by position: Offset at index 0 and Length at index 1, the
            // order OnBeginGetSpacePointStream reads them back. Both are ints, so swapping the
            // order here or there would still compile and cast cleanly. The service would then get
            // the values reversed, so a request for (100, 20) would arrive as (20, 100).
            base.InvokeAsync(this.onBeginGetSpacePointStreamDelegate, new object[] {
                        Offset,
                        Length}, this.onEndGetSpacePointStreamDelegate, this.onGetSpacePointStreamCompletedDelegate, userState);
        }
        
        /// <summary>
        /// PointNames is passed on unchanged, whether it is null, empty or holds duplicate names.
        /// The contents of the reply for those cases are decided by the service.
        /// </summary>
        public Valvario.DataContract.FileData.PcmData[] GetPointInfos(string[] PointNames) {
            return base.Channel.GetPointInfos(PointNames);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPointInfos(string[] PointNames, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPointInfos(PointNames, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Valvario.DataContract.FileData.PcmData[] EndGetPointInfos(System.IAsyncResult result) {
            return base.Channel.EndGetPointInfos(result);
        }
        
        private System.IAsyncResult OnBeginGetPointInfos(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The array reference is forwarded without copying. Changing it after
            // GetPointInfosAsync has been called but before the request is sent changes what goes
            // out.
            string[] PointNames = ((string[])(inValues[0]));
            return this.BeginGetPointInfos(PointNames, callback, asyncState);
        }
        
        private object[] OnEndGetPointInfos(System.IAsyncResult result) {
            // A null array from the service is wrapped the same way, so the completed args receive
            // a one-element array holding null.
            Valvario.DataContract.FileData.PcmData[] retVal = this.EndGetPointInfos(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPointInfosCompleted(object state) {
            if ((this.GetPointInfosCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPointInfosCompleted(this, new GetPointInfosCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPointInfosAsync(string[] PointNames) {
            this.GetPointInfosAsync(PointNames, null);
        }
        
        public void GetPointInfosAsync(string[] PointNames, object userState) {
            if ((this.onBeginGetPointInfosDelegate == null)) {
                this.onBeginGetPointInfosDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.BeginOperationDelegate(this.OnBeginGetPointInfos);
            }
            if ((this.onEndGetPointInfosDelegate == null)) {
                this.onEndGetPointInfosDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.EndOperationDelegate(this.OnEndGetPointInfos);
            }
            if ((this.onGetPointInfosCompletedDelegate == null)) {
                this.onGetPointInfosCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPointInfosCompleted);
            }
            base.InvokeAsync(this.onBeginGetPointInfosDelegate, new object[] {
                        PointNames}, this.onEndGetPointInfosDelegate, this.onGetPointInfosCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The caller must read and close the returned stream. Nothing in this client disposes it.
        /// </summary>
        public System.IO.Stream GetPointInfosStream(string[] PointNames) {
            return base.Channel.GetPointInfosStream(PointNames);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPointInfosStream(string[] PointNames, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPointInfosStream(PointNames, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndGetPointInfosStream(System.IAsyncResult result) {
            return base.Channel.EndGetPointInfosStream(result);
        }
        
        private System.IAsyncResult OnBeginGetPointInfosStream(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string[] PointNames = ((string[])(inValues[0]));
            return this.BeginGetPointInfosStream(PointNames, callback, asyncState);
        }
        
        private object[] OnEndGetPointInfosStream(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndGetPointInfosStream(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPointInfosStreamCompleted(object state) {
            if ((this.GetPointInfosStreamCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPointInfosStreamCompleted(this, new GetPointInfosStreamCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPointInfosStreamAsync(string[] PointNames) {
            this.GetPointInfosStreamAsync(PointNames, null);
        }
        
        public void GetPointInfosStreamAsync(string[] PointNames, object userState) {
            if ((this.onBeginGetPointInfosStreamDelegate == null)) {
                this.onBeginGetPointInfosStreamDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.BeginOperationDelegate(this.OnBeginGetPointInfosStream);
            }
            if ((this.onEndGetPointInfosStreamDelegate == null)) {
                this.onEndGetPointInfosStreamDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.EndOperationDelegate(this.OnEndGetPointInfosStream);
            }
            if ((this.onGetPointInfosStreamCompletedDelegate == null)) {
                this.onGetPointInfosStreamCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPointInfosStreamCompleted);
            }
            base.InvokeAsync(this.onBeginGetPointInfosStreamDelegate, new object[] {
                        PointNames}, this.onEndGetPointInfosStreamDelegate, this.onGetPointInfosStreamCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Like GetSpacePointStream, the range values are forwarded unchecked. The caller is
        /// responsible for closing the stream that comes back.
        /// </summary>
        public System.IO.Stream GetSpacePointInfoStream(int Offset, int Length) {
            return base.Channel.GetSpacePointInfoStream(Offset, Length);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSpacePointInfoStream(int Offset, int Length, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSpacePointInfoStream(Offset, Length, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndGetSpacePointInfoStream(System.IAsyncResult result) {
            return base.Channel.EndGetSpacePointInfoStream(result);
        }
        
        private System.IAsyncResult OnBeginGetSpacePointInfoStream(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int Offset = ((int)(inValues[0]));
            int Length = ((int)(inValues[1]));
            return this.BeginGetSpacePointInfoStream(Offset, Length, callback, asyncState);
        }
        
        private object[] OnEndGetSpacePointInfoStream(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndGetSpacePointInfoStream(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSpacePointInfoStreamCompleted(object state) {
            if ((this.GetSpacePointInfoStreamCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSpacePointInfoStreamCompleted(this, new GetSpacePointInfoStreamCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSpacePointInfoStreamAsync(int Offset, int Length) {
            this.GetSpacePointInfoStreamAsync(Offset, Length, null);
        }
        
        public void GetSpacePointInfoStreamAsync(int Offset, int Length, object userState) {
            if ((this.onBeginGetSpacePointInfoStreamDelegate == null)) {
                this.onBeginGetSpacePointInfoStreamDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.BeginOperationDelegate(this.OnBeginGetSpacePointInfoStream);
            }
            if ((this.onEndGetSpacePointInfoStreamDelegate == null)) {
                this.onEndGetSpacePointInfoStreamDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.EndOperationDelegate(this.OnEndGetSpacePointInfoStream);
            }
            if ((this.onGetSpacePointInfoStreamCompletedDelegate == null)) {
                this.onGetSpacePointInfoStreamCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSpacePointInfoStreamCompleted);
            }
            // The same positional rule as GetSpacePointStreamAsync applies. Offset sits at 0 and
            // Length at 1, and OnBeginGetSpacePointInfoStream reads them back in that order. A
            // swap raises no error and only reverses the two values sent.
            base.InvokeAsync(this.onBeginGetSpacePointInfoStreamDelegate, new object[] {
                        Offset,
                        Length}, this.onEndGetSpacePointInfoStreamDelegate, this.onGetSpacePointInfoStreamCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The count reflects the service's state when the call was handled. It can change before
        /// any later request reads the points.
        /// </summary>
        public int GetPointCount() {
            return base.Channel.GetPointCount();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPointCount(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPointCount(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetPointCount(System.IAsyncResult result) {
            return base.Channel.EndGetPointCount(result);
        }
        
        /// <summary>
        /// inValues is ignored because the operation takes no arguments. The only arguments used
        /// are the callback and state that ClientBase supplies.
        /// </summary>
        private System.IAsyncResult OnBeginGetPointCount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetPointCount(callback, asyncState);
        }
        
        private object[] OnEndGetPointCount(System.IAsyncResult result) {
            // The count is boxed into the results array, and the typed completed args unbox it
            // from index 0.
            int retVal = this.EndGetPointCount(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPointCountCompleted(object state) {
            if ((this.GetPointCountCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPointCountCompleted(this, new GetPointCountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPointCountAsync() {
            this.GetPointCountAsync(null);
        }
        
        public void GetPointCountAsync(object userState) {
            if ((this.onBeginGetPointCountDelegate == null)) {
                this.onBeginGetPointCountDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.BeginOperationDelegate(this.OnBeginGetPointCount);
            }
            if ((this.onEndGetPointCountDelegate == null)) {
                this.onEndGetPointCountDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.EndOperationDelegate(this.OnEndGetPointCount);
            }
            if ((this.onGetPointCountCompletedDelegate == null)) {
                this.onGetPointCountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPointCountCompleted);
            }
            // This operation takes no arguments, so the argument array is null.
            // OnBeginGetPointCount never reads inValues, so null is expected there.
            base.InvokeAsync(this.onBeginGetPointCountDelegate, null, this.onEndGetPointCountDelegate, this.onGetPointCountCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Points goes to the service unchanged. An empty or null array is not caught here, so the
        /// value returned is whatever the service computes for it.
        /// </summary>
        public double Math_Point_Sum(string[] Points) {
            return base.Channel.Math_Point_Sum(Points);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginMath_Point_Sum(string[] Points, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMath_Point_Sum(Points, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public double EndMath_Point_Sum(System.IAsyncResult result) {
            return base.Channel.EndMath_Point_Sum(result);
        }
        
        private System.IAsyncResult OnBeginMath_Point_Sum(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string[] Points = ((string[])(inValues[0]));
            return this.BeginMath_Point_Sum(Points, callback, asyncState);
        }
        
        private object[] OnEndMath_Point_Sum(System.IAsyncResult result) {
            // The double is boxed at index 0, where the typed completed args expect it.
            double retVal = this.EndMath_Point_Sum(result);
            return new object[] {
                    retVal};
        }
        
        private void OnMath_Point_SumCompleted(object state) {
            if ((this.Math_Point_SumCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                this.Math_Point_SumCompleted(this, new Math_Point_SumCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void Math_Point_SumAsync(string[] Points) {
            this.Math_Point_SumAsync(Points, null);
        }
        
        public void Math_Point_SumAsync(string[] Points, object userState) {
            if ((this.onBeginMath_Point_SumDelegate == null)) {
                this.onBeginMath_Point_SumDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.BeginOperationDelegate(this.OnBeginMath_Point_Sum);
            }
            if ((this.onEndMath_Point_SumDelegate == null)) {
                this.onEndMath_Point_SumDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.EndOperationDelegate(this.OnEndMath_Point_Sum);
            }
            if ((this.onMath_Point_SumCompletedDelegate == null)) {
                this.onMath_Point_SumCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnMath_Point_SumCompleted);
            }
            base.InvokeAsync(this.onBeginMath_Point_SumDelegate, new object[] {
                        Points}, this.onEndMath_Point_SumDelegate, this.onMath_Point_SumCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The same applies here. No check is made on Points before the call, so an empty array is
        /// left for the service to handle.
        /// </summary>
        public double Math_Point_Avg(string[] Points) {
            return base.Channel.Math_Point_Avg(Points);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginMath_Point_Avg(string[] Points, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMath_Point_Avg(Points, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public double EndMath_Point_Avg(System.IAsyncResult result) {
            return base.Channel.EndMath_Point_Avg(result);
        }
        
        private System.IAsyncResult OnBeginMath_Point_Avg(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string[] Points = ((string[])(inValues[0]));
            return this.BeginMath_Point_Avg(Points, callback, asyncState);
        }
        
        private object[] OnEndMath_Point_Avg(System.IAsyncResult result) {
            double retVal = this.EndMath_Point_Avg(result);
            return new object[] {
                    retVal};
        }
        
        private void OnMath_Point_AvgCompleted(object state) {
            if ((this.Math_Point_AvgCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                this.Math_Point_AvgCompleted(this, new Math_Point_AvgCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void Math_Point_AvgAsync(string[] Points) {
            this.Math_Point_AvgAsync(Points, null);
        }
        
        public void Math_Point_AvgAsync(string[] Points, object userState) {
            if ((this.onBeginMath_Point_AvgDelegate == null)) {
                this.onBeginMath_Point_AvgDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.BeginOperationDelegate(this.OnBeginMath_Point_Avg);
            }
            if ((this.onEndMath_Point_AvgDelegate == null)) {
                this.onEndMath_Point_AvgDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.EndOperationDelegate(this.OnEndMath_Point_Avg);
            }
            if ((this.onMath_Point_AvgCompletedDelegate == null)) {
                this.onMath_Point_AvgCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnMath_Point_AvgCompleted);
            }
            base.InvokeAsync(this.onBeginMath_Point_AvgDelegate, new object[] {
                        Points}, this.onEndMath_Point_AvgDelegate, this.onMath_Point_AvgCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The two arrays are sent as separate parameters in the order given. Nothing on this side
        /// pairs or compares their elements.
        /// </summary>
        public double Math_Point_Wtd(string[] Points, string[] wPoints) {
            return base.Channel.Math_Point_Wtd(Points, wPoints);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginMath_Point_Wtd(string[] Points, string[] wPoints, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginMath_Point_Wtd(Points, wPoints, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public double EndMath_Point_Wtd(System.IAsyncResult result) {
            return base.Channel.EndMath_Point_Wtd(result);
        }
        
        private System.IAsyncResult OnBeginMath_Point_Wtd(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string[] Points = ((string[])(inValues[0]));
            string[] wPoints = ((string[])(inValues[1]));
            return this.BeginMath_Point_Wtd(Points, wPoints, callback, asyncState);
        }
        
        private object[] OnEndMath_Point_Wtd(System.IAsyncResult result) {
            double retVal = this.EndMath_Point_Wtd(result);
            return new object[] {
                    retVal};
        }
        
        private void OnMath_Point_WtdCompleted(object state) {
            if ((this.Math_Point_WtdCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                this.Math_Point_WtdCompleted(this, new Math_Point_WtdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void Math_Point_WtdAsync(string[] Points, string[] wPoints) {
            this.Math_Point_WtdAsync(Points, wPoints, null);
        }
        
        public void Math_Point_WtdAsync(string[] Points, string[] wPoints, object userState) {
            if ((this.onBeginMath_Point_WtdDelegate == null)) {
                this.onBeginMath_Point_WtdDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.BeginOperationDelegate(this.OnBeginMath_Point_Wtd);
            }
            if ((this.onEndMath_Point_WtdDelegate == null)) {
                this.onEndMath_Point_WtdDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.EndOperationDelegate(this.OnEndMath_Point_Wtd);
            }
            if ((this.onMath_Point_WtdCompletedDelegate == null)) {
                this.onMath_Point_WtdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnMath_Point_WtdCompleted);
            }
            // Points must stay at index 0 and wPoints at index 1, the order OnBeginMath_Point_Wtd
            // unpacks them. Both are string arrays, so exchanging them casts without error and
            // hands the service each list in the other's place.
            base.InvokeAsync(this.onBeginMath_Point_WtdDelegate, new object[] {
                        Points,
                        wPoints}, this.onEndMath_Point_WtdDelegate, this.onMath_Point_WtdCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This call returns the whole point set in a single reply. A large reply can exceed the
        /// binding's maximum received message size, and the call then fails rather than returning
        /// part of the set.
        /// </summary>
        public Valvario.DataContract.FileData.McbData[] GetAllPoint() {
            return base.Channel.GetAllPoint();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllPoint(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllPoint(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Valvario.DataContract.FileData.McbData[] EndGetAllPoint(System.IAsyncResult result) {
            return base.Channel.EndGetAllPoint(result);
        }
        
        private System.IAsyncResult OnBeginGetAllPoint(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllPoint(callback, asyncState);
        }
        
        private object[] OnEndGetAllPoint(System.IAsyncResult result) {
            Valvario.DataContract.FileData.McbData[] retVal = this.EndGetAllPoint(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAllPointCompleted(object state) {
            if ((this.GetAllPointCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllPointCompleted(this, new GetAllPointCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllPointAsync() {
            this.GetAllPointAsync(null);
        }
        
        public void GetAllPointAsync(object userState) {
            if ((this.onBeginGetAllPointDelegate == null)) {
                this.onBeginGetAllPointDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.BeginOperationDelegate(this.OnBeginGetAllPoint);
            }
            if ((this.onEndGetAllPointDelegate == null)) {
                this.onEndGetAllPointDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.EndOperationDelegate(this.OnEndGetAllPoint);
            }
            if ((this.onGetAllPointCompletedDelegate == null)) {
                this.onGetAllPointCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllPointCompleted);
            }
            // The argument array is null because OnBeginGetAllPoint ignores inValues.
            base.InvokeAsync(this.onBeginGetAllPointDelegate, null, this.onEndGetAllPointDelegate, this.onGetAllPointCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The caller owns the returned stream and should close it after reading.
        /// </summary>
        public System.IO.Stream GetAllPointStream() {
            return base.Channel.GetAllPointStream();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllPointStream(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllPointStream(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndGetAllPointStream(System.IAsyncResult result) {
            return base.Channel.EndGetAllPointStream(result);
        }
        
        private System.IAsyncResult OnBeginGetAllPointStream(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllPointStream(callback, asyncState);
        }
        
        private object[] OnEndGetAllPointStream(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndGetAllPointStream(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAllPointStreamCompleted(object state) {
            if ((this.GetAllPointStreamCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllPointStreamCompleted(this, new GetAllPointStreamCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllPointStreamAsync() {
            this.GetAllPointStreamAsync(null);
        }
        
        public void GetAllPointStreamAsync(object userState) {
            if ((this.onBeginGetAllPointStreamDelegate == null)) {
                this.onBeginGetAllPointStreamDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.BeginOperationDelegate(this.OnBeginGetAllPointStream);
            }
            if ((this.onEndGetAllPointStreamDelegate == null)) {
                this.onEndGetAllPointStreamDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.EndOperationDelegate(this.OnEndGetAllPointStream);
            }
            if ((this.onGetAllPointStreamCompletedDelegate == null)) {
                this.onGetAllPointStreamCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllPointStreamCompleted);
            }
            // The argument array is null because OnBeginGetAllPointStream ignores inValues.
            base.InvokeAsync(this.onBeginGetAllPointStreamDelegate, null, this.onEndGetAllPointStreamDelegate, this.onGetAllPointStreamCompletedDelegate, userState);
        }
        
        public Valvario.DataContract.FileData.McbData GetPoint(string PointName) {
            return base.Channel.GetPoint(PointName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPoint(string PointName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPoint(PointName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Valvario.DataContract.FileData.McbData EndGetPoint(System.IAsyncResult result) {
            return base.Channel.EndGetPoint(result);
        }
        
        private System.IAsyncResult OnBeginGetPoint(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string PointName = ((string)(inValues[0]));
            return this.BeginGetPoint(PointName, callback, asyncState);
        }
        
        private object[] OnEndGetPoint(System.IAsyncResult result) {
            // A null McbData from the service is still wrapped, so the results array always has
            // one element when the call succeeds.
            Valvario.DataContract.FileData.McbData retVal = this.EndGetPoint(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPointCompleted(object state) {
            if ((this.GetPointCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPointCompleted(this, new GetPointCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This overload supplies a null user state, so concurrent GetPoint calls share the same
        /// completed handler and cannot be told apart by their state.
        /// </summary>
        public void GetPointAsync(string PointName) {
            this.GetPointAsync(PointName, null);
        }
    }
}
