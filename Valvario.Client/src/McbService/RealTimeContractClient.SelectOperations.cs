#pragma warning disable 1591

namespace Valvario.Client.McbService {
    public partial class RealTimeContractClient : System.ServiceModel.ClientBase<IRealTimeContract>, IRealTimeContract {
        
        /// <summary>
        /// Starts SelectPointNameRegex without blocking. The callback and asyncState go to the
        /// channel unchanged, and the returned IAsyncResult must later be passed to
        /// EndSelectPointNameRegex to get the result. The Advanced browsable state hides this
        /// member from default IntelliSense lists, so the event-based SelectPointNameRegexAsync is
        /// what callers normally see.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSelectPointNameRegex(string regex, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSelectPointNameRegex(regex, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult from the matching BeginSelectPointNameRegex call. It
        /// blocks if the call has not finished yet, and any fault or communication error from the
        /// call is thrown here rather than from Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Valvario.DataContract.FileData.McbData[] EndSelectPointNameRegex(System.IAsyncResult result) {
            return base.Channel.EndSelectPointNameRegex(result);
        }
        
        /// <summary>
        /// Adapter that ClientBase.InvokeAsync calls with the argument array built in
        /// SelectPointNameRegexAsync. Index 0 must hold the regex string; a null entry casts to a
        /// null string and is forwarded as is.
        /// </summary>
        private System.IAsyncResult OnBeginSelectPointNameRegex(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string regex = ((string)(inValues[0]));
            return this.BeginSelectPointNameRegex(regex, callback, asyncState);
        }
        
        /// <summary>
        /// Adapter that InvokeAsync calls once the channel signals completion. The McbData array is
        /// wrapped as the single element of an object[], and that array becomes Results on the
        /// completion arguments. If EndSelectPointNameRegex throws, InvokeAsync records the
        /// exception as Error and this array is never built.
        /// </summary>
        private object[] OnEndSelectPointNameRegex(System.IAsyncResult result) {
            Valvario.DataContract.FileData.McbData[] retVal = this.EndSelectPointNameRegex(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs through the SendOrPostCallback that InvokeAsync posts to the synchronization
        /// context captured when SelectPointNameRegexAsync was called. On a UI thread, event
        /// handlers therefore run on that same thread.
        /// </summary>
        private void OnSelectPointNameRegexCompleted(object state) {
            // With no subscriber attached, the returned data and any error are dropped without
            // notice, so handlers must be attached before the call is started.
            if ((this.SelectPointNameRegexCompleted != null)) {
                // InvokeAsync always passes its InvokeAsyncCompletedEventArgs as the posted state,
                // which is why this cast is made without a type check.
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                // Copies Results, Error, Cancelled and UserState into the operation-specific event
                // arguments, and passes this client as the sender.
                this.SelectPointNameRegexCompleted(this, new SelectPointNameRegexCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes null as userState, so handlers of overlapping calls cannot tell them apart by
        /// UserState.
        /// </summary>
        public void SelectPointNameRegexAsync(string regex) {
            this.SelectPointNameRegexAsync(regex, null);
        }
        
        /// <summary>
        /// Returns at once, and the outcome arrives only through SelectPointNameRegexCompleted. The
        /// userState object is carried unchanged into the event's UserState, which lets one handler
        /// match results to the calls that started them.
        /// </summary>
        public void SelectPointNameRegexAsync(string regex, object userState) {
            // Each delegate field is filled on first use and reused by later calls on this client
            // instance, so repeated calls do not allocate new delegates.
            if ((this.onBeginSelectPointNameRegexDelegate == null)) {
                this.onBeginSelectPointNameRegexDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.BeginOperationDelegate(this.OnBeginSelectPointNameRegex);
            }
            if ((this.onEndSelectPointNameRegexDelegate == null)) {
                this.onEndSelectPointNameRegexDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.EndOperationDelegate(this.OnEndSelectPointNameRegex);
            }
            if ((this.onSelectPointNameRegexCompletedDelegate == null)) {
                this.onSelectPointNameRegexCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSelectPointNameRegexCompleted);
            }
            // The order of this array must match the indices OnBeginSelectPointNameRegex reads.
            // Here only index 0 is used, for the regex.
            base.InvokeAsync(this.onBeginSelectPointNameRegexDelegate, new object[] {
                        regex}, this.onEndSelectPointNameRegexDelegate, this.onSelectPointNameRegexCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking variant that returns the response body as a System.IO.Stream. The stream is
        /// handed to the caller as received; this method neither reads nor disposes it.
        /// </summary>
        public System.IO.Stream SelectPointNameRegexStream(string regex) {
            return base.Channel.SelectPointNameRegexStream(regex);
        }
        
        /// <summary>
        /// Begins the Stream form of the point-name query. The callback runs on whatever thread the
        /// channel completes on, not through a synchronization context.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSelectPointNameRegexStream(string regex, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSelectPointNameRegexStream(regex, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs with BeginSelectPointNameRegexStream and returns the Stream only after completion;
        /// errors from the call surface here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndSelectPointNameRegexStream(System.IAsyncResult result) {
            return base.Channel.EndSelectPointNameRegexStream(result);
        }
        
        /// <summary>
        /// Reads the regex from index 0 of the array built in SelectPointNameRegexStreamAsync and
        /// starts the Stream call.
        /// </summary>
        private System.IAsyncResult OnBeginSelectPointNameRegexStream(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string regex = ((string)(inValues[0]));
            return this.BeginSelectPointNameRegexStream(regex, callback, asyncState);
        }
        
        /// <summary>
        /// The Stream is placed at Results[0] so the typed completion arguments can expose it to
        /// handlers.
        /// </summary>
        private object[] OnEndSelectPointNameRegexStream(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndSelectPointNameRegexStream(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted by InvokeAsync after OnEndSelectPointNameRegexStream has run or failed; a failure
        /// arrives as e.Error.
        /// </summary>
        private void OnSelectPointNameRegexStreamCompleted(object state) {
            // Without a handler, the received Stream is not handed to anyone.
            if ((this.SelectPointNameRegexStreamCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                this.SelectPointNameRegexStreamCompleted(this, new SelectPointNameRegexStreamCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void SelectPointNameRegexStreamAsync(string regex) {
            this.SelectPointNameRegexStreamAsync(regex, null);
        }
        
        /// <summary>
        /// Same lazy delegate setup as SelectPointNameRegexAsync, but in fields kept separate for
        /// the Stream operation, so both forms can be started from one client.
        /// </summary>
        public void SelectPointNameRegexStreamAsync(string regex, object userState) {
            if ((this.onBeginSelectPointNameRegexStreamDelegate == null)) {
                this.onBeginSelectPointNameRegexStreamDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.BeginOperationDelegate(this.OnBeginSelectPointNameRegexStream);
            }
            if ((this.onEndSelectPointNameRegexStreamDelegate == null)) {
                this.onEndSelectPointNameRegexStreamDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.EndOperationDelegate(this.OnEndSelectPointNameRegexStream);
            }
            if ((this.onSelectPointNameRegexStreamCompletedDelegate == null)) {
                this.onSelectPointNameRegexStreamCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSelectPointNameRegexStreamCompleted);
            }
            // Index 0 carries the regex read back by OnBeginSelectPointNameRegexStream.
            base.InvokeAsync(this.onBeginSelectPointNameRegexStreamDelegate, new object[] {
                        regex}, this.onEndSelectPointNameRegexStreamDelegate, this.onSelectPointNameRegexStreamCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking query that forwards its string argument, named regex, unchanged to the
        /// service's SelectOperationType and returns the McbData array it yields.
        /// </summary>
        public Valvario.DataContract.FileData.McbData[] SelectOperationType(string regex) {
            return base.Channel.SelectOperationType(regex);
        }
        
        /// <summary>
        /// Begin half of SelectOperationType; asyncState comes back in the IAsyncResult for use in
        /// the callback.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSelectOperationType(string regex, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSelectOperationType(regex, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a call begun with BeginSelectOperationType and rethrows any error the call
        /// produced.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Valvario.DataContract.FileData.McbData[] EndSelectOperationType(System.IAsyncResult result) {
            return base.Channel.EndSelectOperationType(result);
        }
        
        /// <summary>
        /// Unpacks index 0 as the regex string supplied by SelectOperationTypeAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSelectOperationType(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string regex = ((string)(inValues[0]));
            return this.BeginSelectOperationType(regex, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the McbData array in a one-element object[] that InvokeAsync stores as Results.
        /// </summary>
        private object[] OnEndSelectOperationType(System.IAsyncResult result) {
            Valvario.DataContract.FileData.McbData[] retVal = this.EndSelectOperationType(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises SelectOperationTypeCompleted on the context captured at the
        /// SelectOperationTypeAsync call.
        /// </summary>
        private void OnSelectOperationTypeCompleted(object state) {
            // Missing subscribers mean the outcome, including any error, is discarded.
            if ((this.SelectOperationTypeCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                // Builds SelectOperationTypeCompletedEventArgs from the shared completion data.
                this.SelectOperationTypeCompleted(this, new SelectOperationTypeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload without caller state; UserState will be null in the event.
        /// </summary>
        public void SelectOperationTypeAsync(string regex) {
            this.SelectOperationTypeAsync(regex, null);
        }
        
        /// <summary>
        /// Creates the begin, end and completion delegates for SelectOperationType once per client,
        /// then starts the call through InvokeAsync without blocking.
        /// </summary>
        public void SelectOperationTypeAsync(string regex, object userState) {
            if ((this.onBeginSelectOperationTypeDelegate == null)) {
                this.onBeginSelectOperationTypeDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.BeginOperationDelegate(this.OnBeginSelectOperationType);
            }
            if ((this.onEndSelectOperationTypeDelegate == null)) {
                this.onEndSelectOperationTypeDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.EndOperationDelegate(this.OnEndSelectOperationType);
            }
            if ((this.onSelectOperationTypeCompletedDelegate == null)) {
                this.onSelectOperationTypeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSelectOperationTypeCompleted);
            }
            // A single-element argument array; its position must agree with
            // OnBeginSelectOperationType.
            base.InvokeAsync(this.onBeginSelectOperationTypeDelegate, new object[] {
                        regex}, this.onEndSelectOperationTypeDelegate, this.onSelectOperationTypeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking Stream form of SelectOperationType; the caller receives the channel's Stream
        /// directly.
        /// </summary>
        public System.IO.Stream SelectOperationTypeStream(string regex) {
            return base.Channel.SelectOperationTypeStream(regex);
        }
        
        /// <summary>
        /// Starts the Stream form of SelectOperationType.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSelectOperationTypeStream(string regex, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSelectOperationTypeStream(regex, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the Stream form and returns the Stream, or throws the error the call ended
        /// with.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndSelectOperationTypeStream(System.IAsyncResult result) {
            return base.Channel.EndSelectOperationTypeStream(result);
        }
        
        /// <summary>
        /// Index 0 supplies the regex for the Stream call.
        /// </summary>
        private System.IAsyncResult OnBeginSelectOperationTypeStream(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string regex = ((string)(inValues[0]));
            return this.BeginSelectOperationTypeStream(regex, callback, asyncState);
        }
        
        /// <summary>
        /// Places the Stream at Results[0].
        /// </summary>
        private object[] OnEndSelectOperationTypeStream(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndSelectOperationTypeStream(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion step for SelectOperationTypeStreamAsync, executed via the posted
        /// SendOrPostCallback.
        /// </summary>
        private void OnSelectOperationTypeStreamCompleted(object state) {
            if ((this.SelectOperationTypeStreamCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                // Converts the generic completion data into
                // SelectOperationTypeStreamCompletedEventArgs.
                this.SelectOperationTypeStreamCompleted(this, new SelectOperationTypeStreamCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Delegates to the two-argument overload with a null userState.
        /// </summary>
        public void SelectOperationTypeStreamAsync(string regex) {
            this.SelectOperationTypeStreamAsync(regex, null);
        }
        
        /// <summary>
        /// Delegate fields for this Stream operation are separate from those of
        /// SelectOperationType, so caching one does not affect the other.
        /// </summary>
        public void SelectOperationTypeStreamAsync(string regex, object userState) {
            if ((this.onBeginSelectOperationTypeStreamDelegate == null)) {
                this.onBeginSelectOperationTypeStreamDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.BeginOperationDelegate(this.OnBeginSelectOperationTypeStream);
            }
            if ((this.onEndSelectOperationTypeStreamDelegate == null)) {
                this.onEndSelectOperationTypeStreamDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.EndOperationDelegate(this.OnEndSelectOperationTypeStream);
            }
            if ((this.onSelectOperationTypeStreamCompletedDelegate == null)) {
                this.onSelectOperationTypeStreamCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSelectOperationTypeStreamCompleted);
            }
            // The regex at index 0 is what OnBeginSelectOperationTypeStream reads back.
            base.InvokeAsync(this.onBeginSelectOperationTypeStreamDelegate, new object[] {
                        regex}, this.onEndSelectOperationTypeStreamDelegate, this.onSelectOperationTypeStreamCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking query that forwards value unchanged to the service's SelectOperationCode and
        /// returns its McbData array.
        /// </summary>
        public Valvario.DataContract.FileData.McbData[] SelectOperationCode(string value) {
            return base.Channel.SelectOperationCode(value);
        }
        
        /// <summary>
        /// Begin half of SelectOperationCode; pass the result to EndSelectOperationCode.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSelectOperationCode(string value, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSelectOperationCode(value, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until SelectOperationCode finishes and returns its array or rethrows its error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Valvario.DataContract.FileData.McbData[] EndSelectOperationCode(System.IAsyncResult result) {
            return base.Channel.EndSelectOperationCode(result);
        }
        
        /// <summary>
        /// Reads value from index 0 of the array built in SelectOperationCodeAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSelectOperationCode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string value = ((string)(inValues[0]));
            return this.BeginSelectOperationCode(value, callback, asyncState);
        }
        
        /// <summary>
        /// Result array boxed as the only element of Results.
        /// </summary>
        private object[] OnEndSelectOperationCode(System.IAsyncResult result) {
            Valvario.DataContract.FileData.McbData[] retVal = this.EndSelectOperationCode(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises SelectOperationCodeCompleted after the call finishes.
        /// </summary>
        private void OnSelectOperationCodeCompleted(object state) {
            if ((this.SelectOperationCodeCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                // The sender is this client instance.
                this.SelectOperationCodeCompleted(this, new SelectOperationCodeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void SelectOperationCodeAsync(string value) {
            this.SelectOperationCodeAsync(value, null);
        }
        
        /// <summary>
        /// Starts SelectOperationCode through the event-based pattern, caching its three delegates
        /// on first use.
        /// </summary>
        public void SelectOperationCodeAsync(string value, object userState) {
            if ((this.onBeginSelectOperationCodeDelegate == null)) {
                this.onBeginSelectOperationCodeDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.BeginOperationDelegate(this.OnBeginSelectOperationCode);
            }
            if ((this.onEndSelectOperationCodeDelegate == null)) {
                this.onEndSelectOperationCodeDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.EndOperationDelegate(this.OnEndSelectOperationCode);
            }
            if ((this.onSelectOperationCodeCompletedDelegate == null)) {
                this.onSelectOperationCodeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSelectOperationCodeCompleted);
            }
            // The element order here defines what OnBeginSelectOperationCode finds at index 0.
            base.InvokeAsync(this.onBeginSelectOperationCodeDelegate, new object[] {
                        value}, this.onEndSelectOperationCodeDelegate, this.onSelectOperationCodeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking Stream form of SelectOperationCode.
        /// </summary>
        public System.IO.Stream SelectOperationCodeStream(string value) {
            return base.Channel.SelectOperationCodeStream(value);
        }
        
        /// <summary>
        /// Begin half of SelectOperationCodeStream.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSelectOperationCodeStream(string value, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSelectOperationCodeStream(value, callback, asyncState);
        }
        
        /// <summary>
        /// End half; returns the Stream once the call is complete.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndSelectOperationCodeStream(System.IAsyncResult result) {
            return base.Channel.EndSelectOperationCodeStream(result);
        }
        
        /// <summary>
        /// Unpacks value from index 0 for the Stream call.
        /// </summary>
        private System.IAsyncResult OnBeginSelectOperationCodeStream(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string value = ((string)(inValues[0]));
            return this.BeginSelectOperationCodeStream(value, callback, asyncState);
        }
        
        /// <summary>
        /// The Stream becomes Results[0] for the completion event.
        /// </summary>
        private object[] OnEndSelectOperationCodeStream(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndSelectOperationCodeStream(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises SelectOperationCodeStreamCompleted if anyone is subscribed.
        /// </summary>
        private void OnSelectOperationCodeStreamCompleted(object state) {
            if ((this.SelectOperationCodeStreamCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                this.SelectOperationCodeStreamCompleted(this, new SelectOperationCodeStreamCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void SelectOperationCodeStreamAsync(string value) {
            this.SelectOperationCodeStreamAsync(value, null);
        }
        
        /// <summary>
        /// Lazy delegate setup specific to SelectOperationCodeStream.
        /// </summary>
        public void SelectOperationCodeStreamAsync(string value, object userState) {
            if ((this.onBeginSelectOperationCodeStreamDelegate == null)) {
                this.onBeginSelectOperationCodeStreamDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.BeginOperationDelegate(this.OnBeginSelectOperationCodeStream);
            }
            if ((this.onEndSelectOperationCodeStreamDelegate == null)) {
                this.onEndSelectOperationCodeStreamDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.EndOperationDelegate(this.OnEndSelectOperationCodeStream);
            }
            if ((this.onSelectOperationCodeStreamCompletedDelegate == null)) {
                this.onSelectOperationCodeStreamCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSelectOperationCodeStreamCompleted);
            }
            // Single-element array holding value.
            base.InvokeAsync(this.onBeginSelectOperationCodeStreamDelegate, new object[] {
                        value}, this.onEndSelectOperationCodeStreamDelegate, this.onSelectOperationCodeStreamCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking query with two strings, forwarded in the same order: codevalue first, then
        /// typevalue.
        /// </summary>
        public Valvario.DataContract.FileData.McbData[] SelectOperationCodeAndType(string codevalue, string typevalue) {
            return base.Channel.SelectOperationCodeAndType(codevalue, typevalue);
        }
        
        /// <summary>
        /// Both strings go to the channel's BeginSelectOperationCodeAndType in the order given,
        /// ahead of callback and asyncState.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSelectOperationCodeAndType(string codevalue, string typevalue, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSelectOperationCodeAndType(codevalue, typevalue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a call started by BeginSelectOperationCodeAndType.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Valvario.DataContract.FileData.McbData[] EndSelectOperationCodeAndType(System.IAsyncResult result) {
            return base.Channel.EndSelectOperationCodeAndType(result);
        }
        
        /// <summary>
        /// Indices are positional. For SelectOperationCodeAndTypeAsync("A", "B"), the array is
        /// {"A", "B"}, so codevalue is "A" and typevalue is "B". Swapping the order in either place
        /// would swap the meaning sent to the service without any error.
        /// </summary>
        private System.IAsyncResult OnBeginSelectOperationCodeAndType(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string codevalue = ((string)(inValues[0]));
            // Index 1 exists because SelectOperationCodeAndTypeAsync always builds a two-element
            // array. A shorter array would throw IndexOutOfRangeException here.
            string typevalue = ((string)(inValues[1]));
            return this.BeginSelectOperationCodeAndType(codevalue, typevalue, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the returned McbData array as the only element of Results.
        /// </summary>
        private object[] OnEndSelectOperationCodeAndType(System.IAsyncResult result) {
            Valvario.DataContract.FileData.McbData[] retVal = this.EndSelectOperationCodeAndType(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Completion step that raises SelectOperationCodeAndTypeCompleted.
        /// </summary>
        private void OnSelectOperationCodeAndTypeCompleted(object state) {
            if ((this.SelectOperationCodeAndTypeCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                // Copies the shared completion data into
                // SelectOperationCodeAndTypeCompletedEventArgs.
                this.SelectOperationCodeAndTypeCompleted(this, new SelectOperationCodeAndTypeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards both strings with a null userState.
        /// </summary>
        public void SelectOperationCodeAndTypeAsync(string codevalue, string typevalue) {
            this.SelectOperationCodeAndTypeAsync(codevalue, typevalue, null);
        }
        
        /// <summary>
        /// Event-based entry point for the two-argument query; caches its delegates on first call.
        /// </summary>
        public void SelectOperationCodeAndTypeAsync(string codevalue, string typevalue, object userState) {
            if ((this.onBeginSelectOperationCodeAndTypeDelegate == null)) {
                this.onBeginSelectOperationCodeAndTypeDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.BeginOperationDelegate(this.OnBeginSelectOperationCodeAndType);
            }
            if ((this.onEndSelectOperationCodeAndTypeDelegate == null)) {
                this.onEndSelectOperationCodeAndTypeDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.EndOperationDelegate(this.OnEndSelectOperationCodeAndType);
            }
            if ((this.onSelectOperationCodeAndTypeCompletedDelegate == null)) {
                this.onSelectOperationCodeAndTypeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSelectOperationCodeAndTypeCompleted);
            }
            // codevalue must stay at index 0 and typevalue at index 1 to match
            // OnBeginSelectOperationCodeAndType.
            base.InvokeAsync(this.onBeginSelectOperationCodeAndTypeDelegate, new object[] {
                        codevalue,
                        typevalue}, this.onEndSelectOperationCodeAndTypeDelegate, this.onSelectOperationCodeAndTypeCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking Stream form of the two-argument query.
        /// </summary>
        public System.IO.Stream SelectOperationCodeAndTypeStream(string codevalue, string typevalue) {
            return base.Channel.SelectOperationCodeAndTypeStream(codevalue, typevalue);
        }
        
        /// <summary>
        /// Begin half of the Stream form, with both strings forwarded in order.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSelectOperationCodeAndTypeStream(string codevalue, string typevalue, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSelectOperationCodeAndTypeStream(codevalue, typevalue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the Stream once the two-argument Stream call has completed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndSelectOperationCodeAndTypeStream(System.IAsyncResult result) {
            return base.Channel.EndSelectOperationCodeAndTypeStream(result);
        }
        
        /// <summary>
        /// Reads codevalue from index 0 and typevalue from index 1, as built in
        /// SelectOperationCodeAndTypeStreamAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSelectOperationCodeAndTypeStream(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string codevalue = ((string)(inValues[0]));
            string typevalue = ((string)(inValues[1]));
            return this.BeginSelectOperationCodeAndTypeStream(codevalue, typevalue, callback, asyncState);
        }
        
        /// <summary>
        /// The Stream goes into Results[0].
        /// </summary>
        private object[] OnEndSelectOperationCodeAndTypeStream(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndSelectOperationCodeAndTypeStream(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises SelectOperationCodeAndTypeStreamCompleted when a handler is attached.
        /// </summary>
        private void OnSelectOperationCodeAndTypeStreamCompleted(object state) {
            if ((this.SelectOperationCodeAndTypeStreamCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                this.SelectOperationCodeAndTypeStreamCompleted(this, new SelectOperationCodeAndTypeStreamCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload for the two-argument Stream call.
        /// </summary>
        public void SelectOperationCodeAndTypeStreamAsync(string codevalue, string typevalue) {
            this.SelectOperationCodeAndTypeStreamAsync(codevalue, typevalue, null);
        }
        
        /// <summary>
        /// Lazily creates the delegates for the two-argument Stream operation and starts the call.
        /// </summary>
        public void SelectOperationCodeAndTypeStreamAsync(string codevalue, string typevalue, object userState) {
            if ((this.onBeginSelectOperationCodeAndTypeStreamDelegate == null)) {
                this.onBeginSelectOperationCodeAndTypeStreamDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.BeginOperationDelegate(this.OnBeginSelectOperationCodeAndTypeStream);
            }
            if ((this.onEndSelectOperationCodeAndTypeStreamDelegate == null)) {
                this.onEndSelectOperationCodeAndTypeStreamDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.EndOperationDelegate(this.OnEndSelectOperationCodeAndTypeStream);
            }
            if ((this.onSelectOperationCodeAndTypeStreamCompletedDelegate == null)) {
                this.onSelectOperationCodeAndTypeStreamCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSelectOperationCodeAndTypeStreamCompleted);
            }
            // Argument order must match the indices read in
            // OnBeginSelectOperationCodeAndTypeStream.
            base.InvokeAsync(this.onBeginSelectOperationCodeAndTypeStreamDelegate, new object[] {
                        codevalue,
                        typevalue}, this.onEndSelectOperationCodeAndTypeStreamDelegate, this.onSelectOperationCodeAndTypeStreamCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking query forwarding regex unchanged to the service's SelectPointDescribeRegex.
        /// </summary>
        public Valvario.DataContract.FileData.McbData[] SelectPointDescribeRegex(string regex) {
            return base.Channel.SelectPointDescribeRegex(regex);
        }
        
        /// <summary>
        /// Begin half of SelectPointDescribeRegex.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSelectPointDescribeRegex(string regex, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSelectPointDescribeRegex(regex, callback, asyncState);
        }
        
        /// <summary>
        /// End half; returns the McbData array or rethrows the call's error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Valvario.DataContract.FileData.McbData[] EndSelectPointDescribeRegex(System.IAsyncResult result) {
            return base.Channel.EndSelectPointDescribeRegex(result);
        }
        
        /// <summary>
        /// Index 0 holds the regex string from SelectPointDescribeRegexAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSelectPointDescribeRegex(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string regex = ((string)(inValues[0]));
            return this.BeginSelectPointDescribeRegex(regex, callback, asyncState);
        }
        
        /// <summary>
        /// Result array boxed into a one-element Results array.
        /// </summary>
        private object[] OnEndSelectPointDescribeRegex(System.IAsyncResult result) {
            Valvario.DataContract.FileData.McbData[] retVal = this.EndSelectPointDescribeRegex(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises SelectPointDescribeRegexCompleted on the captured context.
        /// </summary>
        private void OnSelectPointDescribeRegexCompleted(object state) {
            if ((this.SelectPointDescribeRegexCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                this.SelectPointDescribeRegexCompleted(this, new SelectPointDescribeRegexCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void SelectPointDescribeRegexAsync(string regex) {
            this.SelectPointDescribeRegexAsync(regex, null);
        }
        
        /// <summary>
        /// Caches the three delegates for SelectPointDescribeRegex and starts it without blocking.
        /// </summary>
        public void SelectPointDescribeRegexAsync(string regex, object userState) {
            if ((this.onBeginSelectPointDescribeRegexDelegate == null)) {
                this.onBeginSelectPointDescribeRegexDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.BeginOperationDelegate(this.OnBeginSelectPointDescribeRegex);
            }
            if ((this.onEndSelectPointDescribeRegexDelegate == null)) {
                this.onEndSelectPointDescribeRegexDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.EndOperationDelegate(this.OnEndSelectPointDescribeRegex);
            }
            if ((this.onSelectPointDescribeRegexCompletedDelegate == null)) {
                this.onSelectPointDescribeRegexCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSelectPointDescribeRegexCompleted);
            }
            // Single argument at index 0.
            base.InvokeAsync(this.onBeginSelectPointDescribeRegexDelegate, new object[] {
                        regex}, this.onEndSelectPointDescribeRegexDelegate, this.onSelectPointDescribeRegexCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking Stream form of SelectPointDescribeRegex.
        /// </summary>
        public System.IO.Stream SelectPointDescribeRegexStream(string regex) {
            return base.Channel.SelectPointDescribeRegexStream(regex);
        }
        
        /// <summary>
        /// Begin half of the Stream form.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSelectPointDescribeRegexStream(string regex, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSelectPointDescribeRegexStream(regex, callback, asyncState);
        }
        
        /// <summary>
        /// End half; returns the Stream after completion.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndSelectPointDescribeRegexStream(System.IAsyncResult result) {
            return base.Channel.EndSelectPointDescribeRegexStream(result);
        }
        
        /// <summary>
        /// Unpacks the regex for the Stream call.
        /// </summary>
        private System.IAsyncResult OnBeginSelectPointDescribeRegexStream(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string regex = ((string)(inValues[0]));
            return this.BeginSelectPointDescribeRegexStream(regex, callback, asyncState);
        }
        
        /// <summary>
        /// Stream stored at Results[0].
        /// </summary>
        private object[] OnEndSelectPointDescribeRegexStream(System.IAsyncResult result) {
            System.IO.Stream retVal = this.EndSelectPointDescribeRegexStream(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises SelectPointDescribeRegexStreamCompleted if subscribed.
        /// </summary>
        private void OnSelectPointDescribeRegexStreamCompleted(object state) {
            if ((this.SelectPointDescribeRegexStreamCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                this.SelectPointDescribeRegexStreamCompleted(this, new SelectPointDescribeRegexStreamCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void SelectPointDescribeRegexStreamAsync(string regex) {
            this.SelectPointDescribeRegexStreamAsync(regex, null);
        }
        
        /// <summary>
        /// Lazy delegate setup for SelectPointDescribeRegexStream, then InvokeAsync.
        /// </summary>
        public void SelectPointDescribeRegexStreamAsync(string regex, object userState) {
            if ((this.onBeginSelectPointDescribeRegexStreamDelegate == null)) {
                this.onBeginSelectPointDescribeRegexStreamDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.BeginOperationDelegate(this.OnBeginSelectPointDescribeRegexStream);
            }
            if ((this.onEndSelectPointDescribeRegexStreamDelegate == null)) {
                this.onEndSelectPointDescribeRegexStreamDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.EndOperationDelegate(this.OnEndSelectPointDescribeRegexStream);
            }
            if ((this.onSelectPointDescribeRegexStreamCompletedDelegate == null)) {
                this.onSelectPointDescribeRegexStreamCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSelectPointDescribeRegexStreamCompleted);
            }
            // regex at index 0, matching OnBeginSelectPointDescribeRegexStream.
            base.InvokeAsync(this.onBeginSelectPointDescribeRegexStreamDelegate, new object[] {
                        regex}, this.onEndSelectPointDescribeRegexStreamDelegate, this.onSelectPointDescribeRegexStreamCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends one PcmData object and returns the bool the service replies with; what true or
        /// false means is decided by the service.
        /// </summary>
        public bool AddNewPoint(Valvario.DataContract.FileData.PcmData value) {
            return base.Channel.AddNewPoint(value);
        }
        
        /// <summary>
        /// Begin half of AddNewPoint, taking a PcmData argument instead of a string.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddNewPoint(Valvario.DataContract.FileData.PcmData value, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddNewPoint(value, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the service's bool once the AddNewPoint call completes; errors are thrown here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndAddNewPoint(System.IAsyncResult result) {
            return base.Channel.EndAddNewPoint(result);
        }
        
        /// <summary>
        /// The cast expects a PcmData at index 0, which AddNewPointAsync supplies. A null entry
        /// passes through as null.
        /// </summary>
        private System.IAsyncResult OnBeginAddNewPoint(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Valvario.DataContract.FileData.PcmData value = ((Valvario.DataContract.FileData.PcmData)(inValues[0]));
            return this.BeginAddNewPoint(value, callback, asyncState);
        }
        
        /// <summary>
        /// The bool is boxed into the one-element Results array.
        /// </summary>
        private object[] OnEndAddNewPoint(System.IAsyncResult result) {
            bool retVal = this.EndAddNewPoint(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises AddNewPointCompleted with the boxed bool in Results.
        /// </summary>
        private void OnAddNewPointCompleted(object state) {
            if ((this.AddNewPointCompleted != null)) {
                System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                this.AddNewPointCompleted(this, new AddNewPointCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void AddNewPointAsync(Valvario.DataContract.FileData.PcmData value) {
            this.AddNewPointAsync(value, null);
        }
        
        /// <summary>
        /// Event-based form of AddNewPoint; the outcome arrives only through AddNewPointCompleted.
        /// </summary>
        public void AddNewPointAsync(Valvario.DataContract.FileData.PcmData value, object userState) {
            if ((this.onBeginAddNewPointDelegate == null)) {
                this.onBeginAddNewPointDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.BeginOperationDelegate(this.OnBeginAddNewPoint);
            }
            if ((this.onEndAddNewPointDelegate == null)) {
                this.onEndAddNewPointDelegate = new System.ServiceModel.ClientBase<IRealTimeContract>.EndOperationDelegate(this.OnEndAddNewPoint);
            }
            if ((this.onAddNewPointCompletedDelegate == null)) {
                this.onAddNewPointCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddNewPointCompleted);
            }
            // The PcmData value at index 0 is what OnBeginAddNewPoint casts back.
            base.InvokeAsync(this.onBeginAddNewPointDelegate, new object[] {
                        value}, this.onEndAddNewPointDelegate, this.onAddNewPointCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that passes the caller's Stream to the channel and returns nothing.
        /// Channel exceptions propagate directly to the caller.
        /// </summary>
        public void AddNewPointStream(System.IO.Stream Stream) {
            base.Channel.AddNewPointStream(Stream);
        }
    }
}

#pragma warning restore 1591
