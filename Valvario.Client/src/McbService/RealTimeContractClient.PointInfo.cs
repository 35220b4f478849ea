/*
 * Client-side proxy methods for the point operations of a real-time WCF service: uploading a
 * stream of new points, deleting a point, fetching one or all points (as PcmData or as a raw
 * stream) and editing a point. An operation is offered in up to three forms: a blocking call, a
 * Begin/End pair that forwards straight to the channel, and an event-based Async method. Each
 * Async method hands ClientBase.InvokeAsync three delegates that it creates once and caches in
 * fields. OnBegin unpacks the argument array and calls Begin, OnEnd calls End and packs the result
 * into an object array, and OnCompleted turns the InvokeAsyncCompletedEventArgs into the
 * operation's Completed event. The argument order an Async method packs must match the index its
 * OnBegin adapter reads, and every Begin must be finished by End with the same IAsyncResult.
 */
#pragma warning disable 1591

namespace Valvario.Client.McbService {
    using System.Runtime.Serialization;
    using System;
    
    
    public partial class RealTimeContractClient : System.ServiceModel.ClientBase<IRealTimeContract>, IRealTimeContract {
        
        /// <summary>
        /// Starts sending the stream through the channel without blocking. The returned
        /// IAsyncResult must later be passed to EndAddNewPointStream, from the callback or after
        /// waiting on it, to complete the operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddNewPointStream(System.IO.Stream Stream, System.AsyncCallback callback, object asyncState) {
            return Channel.BeginAddNewPointStream(Stream, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAddNewPointStream(System.IAsyncResult result) {
            // Under the Begin/End pattern, a fault or communication error from the call is thrown
            // here rather than from BeginAddNewPointStream. That is why the OnEnd adapter calls it
            // even though there is no value to collect.
            Channel.EndAddNewPointStream(result);
        }
        
        /// <summary>
        /// Matches the BeginOperationDelegate signature so InvokeAsync can start the call from an
        /// untyped argument array. Index 0 is the Stream packed by AddNewPointStreamAsync, and the
        /// cast fails if that array's contents change.
        /// </summary>
        private System.IAsyncResult OnBeginAddNewPointStream(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.IO.Stream Stream = ((System.IO.Stream)(inValues[0]));
            return this.BeginAddNewPointStream(Stream, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the operation yields no value. OnAddNewPointStreamCompleted never
        /// reads e.Results, so no result array is needed.
        /// </summary>
        private object[] OnEndAddNewPointStream(System.IAsyncResult result) {
            this.EndAddNewPointStream(result);
            return null;
        }
        
        private void OnAddNewPointStreamCompleted(object state) {
            // Completion is only reported when a handler is attached to AddNewPointStreamCompleted. With none, the outcome
            // is dropped, including any error captured by InvokeAsync, and nothing is rethrown.
            if ((this.AddNewPointStreamCompleted != null)) {
                // The cast holds because InvokeAsync passes its InvokeAsyncCompletedEventArgs as
                // the state of the posted SendOrPostCallback.
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                this.AddNewPointStreamCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState, so handlers cannot tell concurrent
        /// calls apart by state.
        /// </summary>
        public void AddNewPointStreamAsync(System.IO.Stream Stream) {
            this.AddNewPointStreamAsync(Stream, null);
        }
        
        /// <summary>
        /// Each delegate is built on the first call and cached in its field, so later calls reuse
        /// the same instances. InvokeAsync then runs OnBeginAddNewPointStream, then
        /// OnEndAddNewPointStream once the call finishes, and finally posts
        /// OnAddNewPointStreamCompleted.
        /// </summary>
        public void AddNewPointStreamAsync(System.IO.Stream Stream, object userState) {
            if ((this.onBeginAddNewPointStreamDelegate == null)) {
                this.onBeginAddNewPointStreamDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.BeginOperationDelegate(this.OnBeginAddNewPointStream);
            }
            if ((this.onEndAddNewPointStreamDelegate == null)) {
                this.onEndAddNewPointStreamDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.EndOperationDelegate(this.OnEndAddNewPointStream);
            }
            if ((this.onAddNewPointStreamCompletedDelegate == null)) {
                this.onAddNewPointStreamCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddNewPointStreamCompleted);
            }
            // The stream goes in as the single element at index 0, which is where
            // OnBeginAddNewPointStream reads it.
            base.InvokeAsync(this.onBeginAddNewPointStreamDelegate, new object[] {
                        Stream}, this.onEndAddNewPointStreamDelegate, this.onAddNewPointStreamCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking form: the calling thread waits until the service returns its bool reply for the
        /// given point name.
        /// </summary>
        public bool DeletePoint(string PointName) {
            return base.Channel.DeletePoint(PointName);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeletePoint(string PointName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeletePoint(PointName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndDeletePoint(System.IAsyncResult result) {
            // Returns the service's bool for the delete that the given IAsyncResult started, and
            // throws here if that call failed.
            return base.Channel.EndDeletePoint(result);
        }
        
        private System.IAsyncResult OnBeginDeletePoint(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Reads the name DeletePointAsync placed at index 0 of the argument array.
            string PointName = ((string)(inValues[0]));
            return this.BeginDeletePoint(PointName, callback, asyncState);
        }
        
        private object[] OnEndDeletePoint(System.IAsyncResult result) {
            // The bool is boxed into a one-element array, which InvokeAsync carries to
            // OnDeletePointCompleted as e.Results.
            bool retVal = this.EndDeletePoint(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs through the SendOrPostCallback that InvokeAsync posts. With a synchronization
        /// context captured at the Async call, such as a UI thread, the DeletePointCompleted handler runs there.
        /// </summary>
        private void OnDeletePointCompleted(object state) {
            if ((this.DeletePointCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState from InvokeAsync are handed on unchanged
                // to DeletePointCompletedEventArgs.
                this.DeletePointCompleted(this, new DeletePointCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeletePointAsync(string PointName) {
            this.DeletePointAsync(PointName, null);
        }
        
        /// <summary>
        /// userState comes back unchanged in the completed event args. It lets one DeletePointCompleted handler match
        /// results to several pending deletes.
        /// </summary>
        public void DeletePointAsync(string PointName, object userState) {
            // Same lazy creation and caching of the three delegates as in AddNewPointStreamAsync,
            // here bound to the delete adapters.
            if ((this.onBeginDeletePointDelegate == null)) {
                this.onBeginDeletePointDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.BeginOperationDelegate(this.OnBeginDeletePoint);
            }
            if ((this.onEndDeletePointDelegate == null)) {
                this.onEndDeletePointDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.EndOperationDelegate(this.OnEndDeletePoint);
            }
            if ((this.onDeletePointCompletedDelegate == null)) {
                this.onDeletePointCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeletePointCompleted);
            }
            // The point name becomes element 0 of the argument array, matching the index
            // OnBeginDeletePoint reads.
            base.InvokeAsync(this.onBeginDeletePointDelegate, new object[] {
                        PointName}, this.onEndDeletePointDelegate, this.onDeletePointCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking fetch of the PcmData for one point name, returned exactly as the channel
        /// deserialized it.
        /// </summary>
        public Valvario.DataContract.FileData.PcmData GetPointInfo(string PointName) {
            return base.Channel.GetPointInfo(PointName);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPointInfo(string PointName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPointInfo(PointName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Valvario.DataContract.FileData.PcmData EndGetPointInfo(System.IAsyncResult result) {
            return base.Channel.EndGetPointInfo(result);
        }
        
        private System.IAsyncResult OnBeginGetPointInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The name comes from index 0 of the array built by GetPointInfoAsync.
            string PointName = ((string)(inValues[0]));
            return this.BeginGetPointInfo(PointName, callback, asyncState);
        }
        
        private object[] OnEndGetPointInfo(System.IAsyncResult result) {
            // The PcmData, whatever the channel returned, is wrapped in a one-element array that
            // becomes e.Results in OnGetPointInfoCompleted.
            Valvario.DataContract.FileData.PcmData retVal = this.EndGetPointInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPointInfoCompleted(object state) {
            if ((this.GetPointInfoCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                // GetPointInfoCompletedEventArgs receives the array built by OnEndGetPointInfo
                // along with the error, cancellation flag and caller state.
                this.GetPointInfoCompleted(this, new GetPointInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPointInfoAsync(string PointName) {
            this.GetPointInfoAsync(PointName, null);
        }
        
        /// <summary>
        /// Lazily creates and caches the three lookup delegates, then queues the call with the
        /// point name packed at index 0.
        /// </summary>
        public void GetPointInfoAsync(string PointName, object userState) {
            if ((this.onBeginGetPointInfoDelegate == null)) {
                this.onBeginGetPointInfoDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.BeginOperationDelegate(this.OnBeginGetPointInfo);
            }
            if ((this.onEndGetPointInfoDelegate == null)) {
                this.onEndGetPointInfoDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.EndOperationDelegate(this.OnEndGetPointInfo);
            }
            if ((this.onGetPointInfoCompletedDelegate == null)) {
                this.onGetPointInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPointInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetPointInfoDelegate, new object[] {
                        PointName}, this.onEndGetPointInfoDelegate, this.onGetPointInfoCompletedDelegate, userState);
        }

        /// <summary>
        /// Returns the service's reply as a stream instead of a materialized array. The caller
        /// receives the stream and is responsible for reading and closing it.
        /// </summary>
        public System.IO.Stream GetAllPointInfoStream() {
            return base.Channel.GetAllPointInfoStream();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllPointInfoStream(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllPointInfoStream(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndGetAllPointInfoStream(System.IAsyncResult result) {
            // Yields the reply stream for the call started by BeginGetAllPointInfoStream. The
            // stream is not read here.
            return base.Channel.EndGetAllPointInfoStream(result);
        }
        
        /// <summary>
        /// inValues is ignored because the operation takes no arguments. GetAllPointInfoStreamAsync
        /// passes null for it.
        /// </summary>
        private System.IAsyncResult OnBeginGetAllPointInfoStream(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAllPointInfoStream(callback, asyncState);
        }
        
        private object[] OnEndGetAllPointInfoStream(System.IAsyncResult result) {
            // The stream is wrapped, still unread, in a one-element array so the completed event
            // args can expose it.
            System.IO.Stream retVal = this.EndGetAllPointInfoStream(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// The stream handed to the GetAllPointInfoStreamCompleted handler still has to be read and disposed by that handler.
        /// </summary>
        private void OnGetAllPointInfoStreamCompleted(object state) {
            if ((this.GetAllPointInfoStreamCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllPointInfoStreamCompleted(this, new GetAllPointInfoStreamCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllPointInfoStreamAsync() {
            this.GetAllPointInfoStreamAsync(null);
        }
        
        /// <summary>
        /// Same delegate caching as the other Async methods, here bound to the stream adapters.
        /// </summary>
        public void GetAllPointInfoStreamAsync(object userState) {
            if ((this.onBeginGetAllPointInfoStreamDelegate == null)) {
                this.onBeginGetAllPointInfoStreamDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.BeginOperationDelegate(this.OnBeginGetAllPointInfoStream);
            }
            if ((this.onEndGetAllPointInfoStreamDelegate == null)) {
                this.onEndGetAllPointInfoStreamDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.EndOperationDelegate(this.OnEndGetAllPointInfoStream);
            }
            if ((this.onGetAllPointInfoStreamCompletedDelegate == null)) {
                this.onGetAllPointInfoStreamCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllPointInfoStreamCompleted);
            }
            // null is passed as the argument array because OnBeginGetAllPointInfoStream never
            // reads it.
            base.InvokeAsync(this.onBeginGetAllPointInfoStreamDelegate, null, this.onEndGetAllPointInfoStreamDelegate, this.onGetAllPointInfoStreamCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that returns every point as one PcmData array in a single reply, unlike
        /// GetAllPointInfoStream, which leaves the reply as a stream.
        /// </summary>
        public Valvario.DataContract.FileData.PcmData[] GetAllPointInfo() {
            return base.Channel.GetAllPointInfo();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAllPointInfo(System.AsyncCallback callback, object asyncState) {
            // Starts fetching the full array without blocking. The array is returned by
            // EndGetAllPointInfo.
            return base.Channel.BeginGetAllPointInfo(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Valvario.DataContract.FileData.PcmData[] EndGetAllPointInfo(System.IAsyncResult result) {
            return base.Channel.EndGetAllPointInfo(result);
        }
        
        private System.IAsyncResult OnBeginGetAllPointInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Like the stream variant, it ignores inValues because the operation has no
            // parameters.
            return this.BeginGetAllPointInfo(callback, asyncState);
        }
        
        private object[] OnEndGetAllPointInfo(System.IAsyncResult result) {
            // The entire array becomes the single element of the result array, not one element per
            // point.
            Valvario.DataContract.FileData.PcmData[] retVal = this.EndGetAllPointInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAllPointInfoCompleted(object state) {
            // If no handler is attached to GetAllPointInfoCompleted, the retrieved array and any error are discarded.
            if ((this.GetAllPointInfoCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllPointInfoCompleted(this, new GetAllPointInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllPointInfoAsync() {
            this.GetAllPointInfoAsync(null);
        }
        
        /// <summary>
        /// Lazily builds the three delegates for the array fetch and caches them for later calls.
        /// </summary>
        public void GetAllPointInfoAsync(object userState) {
            if ((this.onBeginGetAllPointInfoDelegate == null)) {
                this.onBeginGetAllPointInfoDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.BeginOperationDelegate(this.OnBeginGetAllPointInfo);
            }
            if ((this.onEndGetAllPointInfoDelegate == null)) {
                this.onEndGetAllPointInfoDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.EndOperationDelegate(this.OnEndGetAllPointInfo);
            }
            if ((this.onGetAllPointInfoCompletedDelegate == null)) {
                this.onGetAllPointInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllPointInfoCompleted);
            }
            // No arguments are packed, so null is passed where other operations pass their
            // argument array.
            base.InvokeAsync(this.onBeginGetAllPointInfoDelegate, null, this.onEndGetAllPointInfoDelegate, this.onGetAllPointInfoCompletedDelegate, userState);
        }

        /// <summary>
        /// Sends the whole PcmData object to the service and returns the service's bool reply.
        /// </summary>
        public bool EditPoint(Valvario.DataContract.FileData.PcmData value) {
            return base.Channel.EditPoint(value);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginEditPoint(Valvario.DataContract.FileData.PcmData value, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEditPoint(value, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndEditPoint(System.IAsyncResult result) {
            return base.Channel.EndEditPoint(result);
        }
        
        private System.IAsyncResult OnBeginEditPoint(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The PcmData is taken from index 0 of the array built by EditPointAsync. The cast
            // requires that element to be a PcmData or null.
            Valvario.DataContract.FileData.PcmData value = ((Valvario.DataContract.FileData.PcmData)(inValues[0]));
            return this.BeginEditPoint(value, callback, asyncState);
        }
        
        private object[] OnEndEditPoint(System.IAsyncResult result) {
            // The bool reply is boxed into a one-element array that EditPointCompletedEventArgs
            // later receives as e.Results.
            bool retVal = this.EndEditPoint(result);
            return new object[] {
                    retVal};
        }
        
        private void OnEditPointCompleted(object state) {
            // The completion is reported to EditPointCompleted only when a handler is attached, otherwise the
            // outcome is dropped.
            if ((this.EditPointCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                // Error, Cancelled and UserState are passed through together with the results, so
                // a handler can check for failure before using the reply.
                this.EditPointCompleted(this, new EditPointCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without userState, which passes null as the state.
        /// </summary>
        public void EditPointAsync(Valvario.DataContract.FileData.PcmData value) {
            this.EditPointAsync(value, null);
        }
        
        /// <summary>
        /// Lazy creation and caching of the edit delegates follows the same pattern as the other
        /// Async methods.
        /// </summary>
        public void EditPointAsync(Valvario.DataContract.FileData.PcmData value, object userState) {
            if ((this.onBeginEditPointDelegate == null)) {
                this.onBeginEditPointDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.BeginOperationDelegate(this.OnBeginEditPoint);
            }
            if ((this.onEndEditPointDelegate == null)) {
                this.onEndEditPointDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.EndOperationDelegate(this.OnEndEditPoint);
            }
            if ((this.onEditPointCompletedDelegate == null)) {
                this.onEditPointCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEditPointCompleted);
            }
            // The PcmData is packed as the single element at index 0, which OnBeginEditPoint casts
            // back.
            base.InvokeAsync(this.onBeginEditPointDelegate, new object[] {
                        value}, this.onEndEditPointDelegate, this.onEditPointCompletedDelegate, userState);
        }
    }
}

#pragma warning restore 1591
