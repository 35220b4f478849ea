/*
 * Exposes the operations of the real-time point service to client code as a WCF proxy built on
 * ClientBase<IRealTimeContract>, covering lookups of point records, buffered history rows,
 * matching by name, description, state byte or regex, membership tests and the history service
 * path. Every operation follows one pattern: a blocking method and a Begin/End pair forward
 * straight to base.Channel. An event-based XxxAsync method builds three delegates on first use,
 * caches them in fields, and hands them to ClientBase.InvokeAsync. InvokeAsync calls the
 * OnBeginXxx adapter with the packed arguments and the OnEndXxx adapter to collect the result,
 * then posts OnXxxCompleted, which raises the matching Completed event with typed arguments.
 * Stream-returning variants hand back the Stream untouched, and the caller owns it.
 */
using System;
using System.IO;
using System.ServiceModel;
using Valvario.DataContract.FileData;

namespace Valvario.Client.McbService
{
    public partial class RealTimeContractClient : System.ServiceModel.ClientBase<IRealTimeContract>, IRealTimeContract
    {

        /// <summary>
        /// Starts the single-point lookup without blocking and returns at once; the outcome comes
        /// later through the completed callback. The three delegate fields are filled on first call
        /// and reused after that. userState is passed back unchanged in the completion args, so
        /// several overlapping calls can be told apart.
        /// </summary>
        public void GetPointAsync(string PointName, object userState)
        {
            // A null field means this client instance has not made this call yet. Once set, the
            // delegate is kept for the life of the client and shared by every later call.
            if ((this.onBeginGetPointDelegate == null))
            {
                this.onBeginGetPointDelegate = new System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate(this.OnBeginGetPoint);
            }
            if ((this.onEndGetPointDelegate == null))
            {
                this.onEndGetPointDelegate = new System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate(this.OnEndGetPoint);
            }
            if ((this.onGetPointCompletedDelegate == null))
            {
                // InvokeAsync posts this callback through the synchronization context captured
                // when the call started. When the call is made on a UI thread, the completion
                // handler therefore runs back on that thread.
                this.onGetPointCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPointCompleted);
            }
            // Argument order is begin adapter, packed inputs, end adapter, completion callback,
            // user state. OnBeginGetPoint receives the packed array, so its index positions must
            // line up with the order used here.
            base.InvokeAsync(this.onBeginGetPointDelegate, new object[] { PointName }, this.onEndGetPointDelegate, this.onGetPointCompletedDelegate, userState);
        }

        /// <summary>
        /// Makes one blocking round trip on the channel and passes the name array through as given.
        /// Nothing here checks for null, empty or duplicate names; any handling of those is left to
        /// the service. Faults and timeouts surface as exceptions from this call.
        /// </summary>
        public Valvario.DataContract.FileData.McbData[] GetPoints(string[] PointName)
        {

            return base.Channel.GetPoints((PointName));
        }

        /// <summary>
        /// Advanced browsability hides this Begin/End pair from IntelliSense under default
        /// settings, leaving the event-based GetPointsAsync as the visible asynchronous route.
        /// Callers who want IAsyncResult can still use it directly.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPoints(string[] PointName, System.AsyncCallback callback, object asyncState)
        {
            // The channel invokes callback when the reply arrives. The caller must then pass the
            // same IAsyncResult to EndGetPoints to get the records or the exception.
            return base.Channel.BeginGetPoints(PointName, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Valvario.DataContract.FileData.McbData[] EndGetPoints(System.IAsyncResult result)
        {
            // Blocks if the call is still running. Any service fault or communication error raised
            // by the operation is thrown from here, not from BeginGetPoints.
            return base.Channel.EndGetPoints(result);
        }

        /// <summary>
        /// Adapts InvokeAsync's untyped argument list to the typed Begin method. It is reached only
        /// through the delegate built in GetPointsAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetPoints(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            // GetPointsAsync packs a string[] at index 0, so this cast matches. Packing a
            // different type there would make the cast throw InvalidCastException inside
            // InvokeAsync.
            string[] PointName = ((string[])(inValues[0]));
            return this.BeginGetPoints(PointName, callback, asyncState);
        }

        /// <summary>
        /// Wraps the typed result in a one-element object array, which is the shape InvokeAsync
        /// carries forward as e.Results.
        /// </summary>
        private object[] OnEndGetPoints(System.IAsyncResult result)
        {
            // If EndGetPoints throws, the exception leaves this adapter. InvokeAsync catches it
            // and reports it through the completion args' Error, so no results array is built.
            Valvario.DataContract.FileData.McbData[] retVal = this.EndGetPoints(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Runs as the posted completion step of GetPointsAsync and turns the generic completion
        /// args into GetPointsCompletedEventArgs.
        /// </summary>
        private void OnGetPointsCompleted(object state)
        {
            // With no handler subscribed, the result or error is dropped without any notice.
            // Handlers must be attached before GetPointsAsync is called.
            if ((this.GetPointsCompleted != null))
            {
                // ClientBase supplies the state as InvokeAsyncCompletedEventArgs, so the cast
                // holds for callbacks that come from InvokeAsync.
                System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are copied across unchanged, and sender
                // is this client. For example, GetPointsAsync(names, 7) raises the event with
                // UserState 7 and Results holding the array built in OnEndGetPoints.
                this.GetPointsCompleted(this, new Valvario.Client.McbService.GetPointsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null user state. Overlapping calls made through this overload all report a null
        /// UserState and cannot be told apart by it.
        /// </summary>
        public void GetPointsAsync(string[] PointName)
        {
            this.GetPointsAsync(PointName, null);
        }

        /// <summary>
        /// Worked trace: GetPointsAsync(new[] { "A", "B" }, 7) packs { names }. OnBeginGetPoints
        /// unpacks names and calls BeginGetPoints. OnEndGetPoints returns { McbData[] }.
        /// OnGetPointsCompleted then raises GetPointsCompleted with UserState 7.
        /// </summary>
        public void GetPointsAsync(string[] PointName, object userState)
        {
            if ((this.onBeginGetPointsDelegate == null))
            {
                this.onBeginGetPointsDelegate = new System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate(this.OnBeginGetPoints);
            }
            if ((this.onEndGetPointsDelegate == null))
            {
                this.onEndGetPointsDelegate = new System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate(this.OnEndGetPoints);
            }
            if ((this.onGetPointsCompletedDelegate == null))
            {
                this.onGetPointsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPointsCompleted);
            }
            // The name array is wrapped as a single element. If it were passed directly, array
            // covariance would let it stand in as the whole inputs list. Index 0 would then be the
            // first name, and the string[] cast in OnBeginGetPoints would fail.
            base.InvokeAsync(this.onBeginGetPointsDelegate, new object[] {
                        PointName}, this.onEndGetPointsDelegate, this.onGetPointsCompletedDelegate, userState);
        }

        /// <summary>
        /// Same lookup as GetPoints, but the reply is a Stream rather than McbData records. The
        /// stream is returned as received, and nothing here reads, buffers or closes it, so the
        /// caller must dispose it.
        /// </summary>
        public System.IO.Stream GetPointsStream(string[] PointName)
        {

            return base.Channel.GetPointsStream((PointName));
        }

        /// <summary>
        /// Hidden from default IntelliSense like the other Begin/End pairs. The stream it
        /// eventually produces is collected with EndGetPointsStream.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPointsStream(string[] PointName, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetPointsStream(PointName, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndGetPointsStream(System.IAsyncResult result)
        {
            // Returns the stream from the finished call, or throws the error the operation raised.
            return base.Channel.EndGetPointsStream(result);
        }

        private System.IAsyncResult OnBeginGetPointsStream(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            // Matches the string[] that GetPointsStreamAsync packs at index 0.
            string[] PointName = ((string[])(inValues[0]));
            return this.BeginGetPointsStream(PointName, callback, asyncState);
        }

        private object[] OnEndGetPointsStream(System.IAsyncResult result)
        {
            // Only the stream reference is placed in the array; its content is not touched at this
            // point.
            System.IO.Stream retVal = this.EndGetPointsStream(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Raises GetPointsStreamCompleted with the stream inside the results, or the error if the
        /// call failed.
        /// </summary>
        private void OnGetPointsStreamCompleted(object state)
        {
            // With no subscriber, the stream produced by the call is never handed to anyone and is
            // left unclosed by this code.
            if ((this.GetPointsStreamCompleted != null))
            {
                System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                // Carries Results, Error, Cancelled and UserState from the generic args into the
                // typed stream event args, and names this client as sender.
                this.GetPointsStreamCompleted(this, new Valvario.Client.McbService.GetPointsStreamCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that uses a null user state.
        /// </summary>
        public void GetPointsStreamAsync(string[] PointName)
        {
            this.GetPointsStreamAsync(PointName, null);
        }

        /// <summary>
        /// Lazily builds the begin, end and completion delegates for the stream lookup, then starts
        /// it through InvokeAsync. It follows the same packing rule as GetPointsAsync.
        /// </summary>
        public void GetPointsStreamAsync(string[] PointName, object userState)
        {
            if ((this.onBeginGetPointsStreamDelegate == null))
            {
                this.onBeginGetPointsStreamDelegate = new System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate(this.OnBeginGetPointsStream);
            }
            if ((this.onEndGetPointsStreamDelegate == null))
            {
                this.onEndGetPointsStreamDelegate = new System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate(this.OnEndGetPointsStream);
            }
            if ((this.onGetPointsStreamCompletedDelegate == null))
            {
                this.onGetPointsStreamCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPointsStreamCompleted);
            }
            // The names array is wrapped once so that OnBeginGetPointsStream finds it intact at
            // index 0.
            base.InvokeAsync(this.onBeginGetPointsStreamDelegate, new object[] {
                        PointName}, this.onEndGetPointsStreamDelegate, this.onGetPointsStreamCompletedDelegate, userState);
        }

        /// <summary>
        /// Fetches the buffered rows for one point as HisRowData records in a single blocking call.
        /// The name is forwarded without validation.
        /// </summary>
        public Valvario.DataContract.FileData.HisRowData[] GetBufferData(string PointName)
        {
            return base.Channel.GetBufferData(PointName);
        }

        /// <summary>
        /// Begin half of the buffered-row fetch for one point; the rows are obtained from
        /// EndGetBufferData.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetBufferData(string PointName, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetBufferData(PointName, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Valvario.DataContract.FileData.HisRowData[] EndGetBufferData(System.IAsyncResult result)
        {
            // Throws any error from the call; otherwise returns the rows array that the service
            // produced.
            return base.Channel.EndGetBufferData(result);
        }

        private System.IAsyncResult OnBeginGetBufferData(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            // Here a single string is packed rather than an array, so the cast is to string. A
            // null name unpacks as null and is forwarded as is.
            string PointName = ((string)(inValues[0]));
            return this.BeginGetBufferData(PointName, callback, asyncState);
        }

        private object[] OnEndGetBufferData(System.IAsyncResult result)
        {
            // Wraps the HisRowData array so InvokeAsync can carry it to the completion step.
            Valvario.DataContract.FileData.HisRowData[] retVal = this.EndGetBufferData(result);
            return new object[] {
                    retVal};
        }

        private void OnGetBufferDataCompleted(object state)
        {
            // A missing subscriber means the fetched rows are discarded.
            if ((this.GetBufferDataCompleted != null))
            {
                System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                // Builds GetBufferDataCompletedEventArgs from the generic completion values
                // without altering them.
                this.GetBufferDataCompleted(this, new Valvario.Client.McbService.GetBufferDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetBufferDataAsync(string PointName)
        {
            // Starts the buffered-row fetch with no user state attached.
            this.GetBufferDataAsync(PointName, null);
        }

        /// <summary>
        /// Event-based form of GetBufferData. Each call reuses the cached delegates and may overlap
        /// with earlier calls, and userState is the only per-call tag returned.
        /// </summary>
        public void GetBufferDataAsync(string PointName, object userState)
        {
            if ((this.onBeginGetBufferDataDelegate == null))
            {
                this.onBeginGetBufferDataDelegate = new System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate(this.OnBeginGetBufferData);
            }
            if ((this.onEndGetBufferDataDelegate == null))
            {
                this.onEndGetBufferDataDelegate = new System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate(this.OnEndGetBufferData);
            }
            if ((this.onGetBufferDataCompletedDelegate == null))
            {
                this.onGetBufferDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetBufferDataCompleted);
            }
            // The point name is the sole element of the inputs array that OnBeginGetBufferData
            // reads.
            base.InvokeAsync(this.onBeginGetBufferDataDelegate, new object[] {
                        PointName}, this.onEndGetBufferDataDelegate, this.onGetBufferDataCompletedDelegate, userState);
        }

        /// <summary>
        /// Stream form of the buffered-row fetch. The caller receives the raw stream and is
        /// responsible for reading and closing it.
        /// </summary>
        public System.IO.Stream GetBufferDataStream(string PointName)
        {

            return base.Channel.GetBufferDataStream(PointName);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetBufferDataStream(string PointName, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetBufferDataStream(PointName, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndGetBufferDataStream(System.IAsyncResult result)
        {
            // Completes the stream fetch or rethrows its error.
            return base.Channel.EndGetBufferDataStream(result);
        }

        private System.IAsyncResult OnBeginGetBufferDataStream(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            // Reads back the single string packed by GetBufferDataStreamAsync.
            string PointName = ((string)(inValues[0]));
            return this.BeginGetBufferDataStream(PointName, callback, asyncState);
        }

        private object[] OnEndGetBufferDataStream(System.IAsyncResult result)
        {
            // The stream from the finished call is stored in the results array as is.
            System.IO.Stream retVal = this.EndGetBufferDataStream(result);
            return new object[] {
                    retVal};
        }

        private void OnGetBufferDataStreamCompleted(object state)
        {
            // The handler check runs on the completion thread that InvokeAsync posted to.
            if ((this.GetBufferDataStreamCompleted != null))
            {
                System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                // Forwards the stream result or error into GetBufferDataStreamCompletedEventArgs.
                this.GetBufferDataStreamCompleted(this, new Valvario.Client.McbService.GetBufferDataStreamCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetBufferDataStreamAsync(string PointName)
        {
            this.GetBufferDataStreamAsync(PointName, null);
        }

        /// <summary>
        /// Lazily creates and caches the three delegates, then launches the buffered-row stream
        /// fetch.
        /// </summary>
        public void GetBufferDataStreamAsync(string PointName, object userState)
        {
            if ((this.onBeginGetBufferDataStreamDelegate == null))
            {
                this.onBeginGetBufferDataStreamDelegate = new System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate(this.OnBeginGetBufferDataStream);
            }
            if ((this.onEndGetBufferDataStreamDelegate == null))
            {
                this.onEndGetBufferDataStreamDelegate = new System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate(this.OnEndGetBufferDataStream);
            }
            if ((this.onGetBufferDataStreamCompletedDelegate == null))
            {
                this.onGetBufferDataStreamCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetBufferDataStreamCompleted);
            }
            // The inputs array, the adapters and userState follow the same order as every other
            // InvokeAsync call in this class.
            base.InvokeAsync(this.onBeginGetBufferDataStreamDelegate, new object[] {
                        PointName}, this.onEndGetBufferDataStreamDelegate, this.onGetBufferDataStreamCompletedDelegate, userState);
        }

        /// <summary>
        /// Finds points by name, with the matching rule decided by the service. value is sent
        /// without trimming or null checks, and the reply is an array of McbData records.
        /// </summary>
        public Valvario.DataContract.FileData.McbData[] SelectPointName(string value)
        {

            return base.Channel.SelectPointName((value));
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSelectPointName(string value, System.AsyncCallback callback, object asyncState)
        {
            // Begin half of the name search; pair it with EndSelectPointName on the same
            // IAsyncResult.
            return base.Channel.BeginSelectPointName(value, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Valvario.DataContract.FileData.McbData[] EndSelectPointName(System.IAsyncResult result)
        {
            // Either returns the matching records or throws the error from the search.
            return base.Channel.EndSelectPointName(result);
        }

        private System.IAsyncResult OnBeginSelectPointName(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            // The search text is the sole packed input, cast back to string.
            string value = ((string)(inValues[0]));
            return this.BeginSelectPointName(value, callback, asyncState);
        }

        private object[] OnEndSelectPointName(System.IAsyncResult result)
        {
            // Wraps the found records for the completion step.
            Valvario.DataContract.FileData.McbData[] retVal = this.EndSelectPointName(result);
            return new object[] {
                    retVal};
        }

        private void OnSelectPointNameCompleted(object state)
        {
            // With no handler, the search result is lost.
            if ((this.SelectPointNameCompleted != null))
            {
                System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                // Passes the results array and status fields into
                // SelectPointNameCompletedEventArgs.
                this.SelectPointNameCompleted(this, new Valvario.Client.McbService.SelectPointNameCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SelectPointNameAsync(string value)
        {
            // Name search with a null user state.
            this.SelectPointNameAsync(value, null);
        }

        /// <summary>
        /// Event-based name search. The delegates are created once per client and shared by every
        /// later call.
        /// </summary>
        public void SelectPointNameAsync(string value, object userState)
        {
            if ((this.onBeginSelectPointNameDelegate == null))
            {
                this.onBeginSelectPointNameDelegate = new System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate(this.OnBeginSelectPointName);
            }
            if ((this.onEndSelectPointNameDelegate == null))
            {
                this.onEndSelectPointNameDelegate = new System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate(this.OnEndSelectPointName);
            }
            if ((this.onSelectPointNameCompletedDelegate == null))
            {
                this.onSelectPointNameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSelectPointNameCompleted);
            }
            // value is wrapped so that OnBeginSelectPointName unpacks it at index 0.
            base.InvokeAsync(this.onBeginSelectPointNameDelegate, new object[] {
                        value}, this.onEndSelectPointNameDelegate, this.onSelectPointNameCompletedDelegate, userState);
        }

        /// <summary>
        /// Name search that returns a raw Stream in place of records. The stream is passed through
        /// and must be closed by its receiver.
        /// </summary>
        public System.IO.Stream SelectPointNameStream(string value)
        {

            return base.Channel.SelectPointNameStream((value));
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSelectPointNameStream(string value, System.AsyncCallback callback, object asyncState)
        {
            // Begins the streamed name search.
            return base.Channel.BeginSelectPointNameStream(value, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndSelectPointNameStream(System.IAsyncResult result)
        {
            // Finishes the streamed name search or rethrows its error.
            return base.Channel.EndSelectPointNameStream(result);
        }

        private System.IAsyncResult OnBeginSelectPointNameStream(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string value = ((string)(inValues[0]));
            // Unpacks the search text and starts the streamed search.
            return this.BeginSelectPointNameStream(value, callback, asyncState);
        }

        private object[] OnEndSelectPointNameStream(System.IAsyncResult result)
        {
            System.IO.Stream retVal = this.EndSelectPointNameStream(result);
            // Stores the returned stream in the one-element results array.
            return new object[] {
                    retVal};
        }

        private void OnSelectPointNameStreamCompleted(object state)
        {
            // An unobserved completion leaves the returned stream with no owner in this code.
            if ((this.SelectPointNameStreamCompleted != null))
            {
                System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                // Builds SelectPointNameStreamCompletedEventArgs from the generic completion data.
                this.SelectPointNameStreamCompleted(this, new Valvario.Client.McbService.SelectPointNameStreamCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SelectPointNameStreamAsync(string value)
        {
            this.SelectPointNameStreamAsync(value, null);
        }

        /// <summary>
        /// Lazily builds the three delegates for the streamed name search and starts it.
        /// </summary>
        public void SelectPointNameStreamAsync(string value, object userState)
        {
            if ((this.onBeginSelectPointNameStreamDelegate == null))
            {
                this.onBeginSelectPointNameStreamDelegate = new System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate(this.OnBeginSelectPointNameStream);
            }
            if ((this.onEndSelectPointNameStreamDelegate == null))
            {
                this.onEndSelectPointNameStreamDelegate = new System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate(this.OnEndSelectPointNameStream);
            }
            if ((this.onSelectPointNameStreamCompletedDelegate == null))
            {
                this.onSelectPointNameStreamCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSelectPointNameStreamCompleted);
            }
            // The search text becomes element 0 of the inputs read by
            // OnBeginSelectPointNameStream.
            base.InvokeAsync(this.onBeginSelectPointNameStreamDelegate, new object[] {
                        value}, this.onEndSelectPointNameStreamDelegate, this.onSelectPointNameStreamCompletedDelegate, userState);
        }

        /// <summary>
        /// Finds points by description text in one blocking call and returns McbData records.
        /// </summary>
        public Valvario.DataContract.FileData.McbData[] SelectPointDescribe(string value)
        {

            return base.Channel.SelectPointDescribe((value));
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSelectPointDescribe(string value, System.AsyncCallback callback, object asyncState)
        {
            // Begin half of the description search.
            return base.Channel.BeginSelectPointDescribe(value, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Valvario.DataContract.FileData.McbData[] EndSelectPointDescribe(System.IAsyncResult result)
        {
            // Returns the description matches or throws the error that ended the call.
            return base.Channel.EndSelectPointDescribe(result);
        }

        private System.IAsyncResult OnBeginSelectPointDescribe(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string value = ((string)(inValues[0]));
            // Casts the packed description text back to string and begins the search.
            return this.BeginSelectPointDescribe(value, callback, asyncState);
        }

        private object[] OnEndSelectPointDescribe(System.IAsyncResult result)
        {
            Valvario.DataContract.FileData.McbData[] retVal = this.EndSelectPointDescribe(result);
            // Wraps the description matches for InvokeAsync.
            return new object[] {
                    retVal};
        }

        private void OnSelectPointDescribeCompleted(object state)
        {
            if ((this.SelectPointDescribeCompleted != null))
            {
                System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                // Raises SelectPointDescribeCompleted with the results and status copied through
                // unchanged.
                this.SelectPointDescribeCompleted(this, new Valvario.Client.McbService.SelectPointDescribeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SelectPointDescribeAsync(string value)
        {
            this.SelectPointDescribeAsync(value, null);
        }

        /// <summary>
        /// Event-based description search, using the same lazy delegate caching as the other
        /// operations.
        /// </summary>
        public void SelectPointDescribeAsync(string value, object userState)
        {
            if ((this.onBeginSelectPointDescribeDelegate == null))
            {
                this.onBeginSelectPointDescribeDelegate = new System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate(this.OnBeginSelectPointDescribe);
            }
            if ((this.onEndSelectPointDescribeDelegate == null))
            {
                this.onEndSelectPointDescribeDelegate = new System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate(this.OnEndSelectPointDescribe);
            }
            if ((this.onSelectPointDescribeCompletedDelegate == null))
            {
                this.onSelectPointDescribeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSelectPointDescribeCompleted);
            }
            // The description text is the single packed input.
            base.InvokeAsync(this.onBeginSelectPointDescribeDelegate, new object[] {
                        value}, this.onEndSelectPointDescribeDelegate, this.onSelectPointDescribeCompletedDelegate, userState);
        }

        /// <summary>
        /// Takes no arguments and returns the history service path string as reported by the
        /// service. Each call is a fresh round trip; the value is not cached here.
        /// </summary>
        public string GetHisServicePath()
        {
            return base.Channel.GetHisServicePath();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetHisServicePath(System.AsyncCallback callback, object asyncState)
        {
            // Begin half of the path query, with no operation arguments beyond callback and state.
            return base.Channel.BeginGetHisServicePath(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetHisServicePath(System.IAsyncResult result)
        {
            return base.Channel.EndGetHisServicePath(result);
        }

        private System.IAsyncResult OnBeginGetHisServicePath(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            // inValues is never read here, which is why GetHisServicePathAsync can pass null
            // instead of an inputs array.
            return this.BeginGetHisServicePath(callback, asyncState);
        }

        private object[] OnEndGetHisServicePath(System.IAsyncResult result)
        {
            string retVal = this.EndGetHisServicePath(result);
            // The path string is placed in a one-element results array.
            return new object[] {
                    retVal};
        }

        private void OnGetHisServicePathCompleted(object state)
        {
            if ((this.GetHisServicePathCompleted != null))
            {
                System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                // Delivers the path, or the error, through GetHisServicePathCompletedEventArgs.
                this.GetHisServicePathCompleted(this, new Valvario.Client.McbService.GetHisServicePathCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetHisServicePathAsync()
        {
            // Path query with a null user state.
            this.GetHisServicePathAsync(null);
        }

        /// <summary>
        /// Lazily sets up the delegates for the path query and starts it.
        /// </summary>
        public void GetHisServicePathAsync(object userState)
        {
            if ((this.onBeginGetHisServicePathDelegate == null))
            {
                this.onBeginGetHisServicePathDelegate = new System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate(this.OnBeginGetHisServicePath);
            }
            if ((this.onEndGetHisServicePathDelegate == null))
            {
                this.onEndGetHisServicePathDelegate = new System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate(this.OnEndGetHisServicePath);
            }
            if ((this.onGetHisServicePathCompletedDelegate == null))
            {
                this.onGetHisServicePathCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetHisServicePathCompleted);
            }
            // Passes null as the inputs because the operation takes no parameters and
            // OnBeginGetHisServicePath ignores them.
            base.InvokeAsync(this.onBeginGetHisServicePathDelegate, null, this.onEndGetHisServicePathDelegate, this.onGetHisServicePathCompletedDelegate, userState);
        }

        /// <summary>
        /// Asks the service whether the named point exists. It is one blocking call, and a failed
        /// call throws rather than returning false.
        /// </summary>
        public bool Contains(string PointName)
        {
            return base.Channel.Contains(PointName);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginContains(string PointName, System.AsyncCallback callback, object asyncState)
        {
            // Begin half of the existence check.
            return base.Channel.BeginContains(PointName, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndContains(System.IAsyncResult result)
        {
            // Returns the boolean reply or rethrows the error from the call.
            return base.Channel.EndContains(result);
        }

        private System.IAsyncResult OnBeginContains(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string PointName = ((string)(inValues[0]));
            // Unpacks the single point name and starts the check.
            return this.BeginContains(PointName, callback, asyncState);
        }

        private object[] OnEndContains(System.IAsyncResult result)
        {
            bool retVal = this.EndContains(result);
            // The bool is boxed into the results array, so it travels to the completion step as an
            // object.
            return new object[] {
                    retVal};
        }

        private void OnContainsCompleted(object state)
        {
            // Without a handler, the existence answer is discarded.
            if ((this.ContainsCompleted != null))
            {
                System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                // Hands the boxed answer and status to ContainsCompletedEventArgs.
                this.ContainsCompleted(this, new Valvario.Client.McbService.ContainsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void ContainsAsync(string PointName)
        {
            // Existence check with a null user state.
            this.ContainsAsync(PointName, null);
        }

        /// <summary>
        /// Event-based existence check; a failure reaches handlers through Error rather than as a
        /// false result.
        /// </summary>
        public void ContainsAsync(string PointName, object userState)
        {
            if ((this.onBeginContainsDelegate == null))
            {
                this.onBeginContainsDelegate = new System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate(this.OnBeginContains);
            }
            if ((this.onEndContainsDelegate == null))
            {
                this.onEndContainsDelegate = new System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate(this.OnEndContains);
            }
            if ((this.onContainsCompletedDelegate == null))
            {
                this.onContainsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnContainsCompleted);
            }
            // The point name is the only packed input.
            base.InvokeAsync(this.onBeginContainsDelegate, new object[] {
                        PointName}, this.onEndContainsDelegate, this.onContainsCompletedDelegate, userState);
        }

        /// <summary>
        /// Description search that returns a Stream. The stream is returned without being read or
        /// closed.
        /// </summary>
        public System.IO.Stream SelectPointDescribeStream(string value)
        {
            return base.Channel.SelectPointDescribeStream(value);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSelectPointDescribeStream(string value, System.AsyncCallback callback, object asyncState)
        {
            // Begins the streamed description search.
            return base.Channel.BeginSelectPointDescribeStream(value, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndSelectPointDescribeStream(System.IAsyncResult result)
        {
            // Finishes the streamed description search or rethrows its error.
            return base.Channel.EndSelectPointDescribeStream(result);
        }

        private System.IAsyncResult OnBeginSelectPointDescribeStream(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string value = ((string)(inValues[0]));
            // Unpacks the description text for the streamed search.
            return this.BeginSelectPointDescribeStream(value, callback, asyncState);
        }

        private object[] OnEndSelectPointDescribeStream(System.IAsyncResult result)
        {
            System.IO.Stream retVal = this.EndSelectPointDescribeStream(result);
            // Wraps the stream reference for the completion step.
            return new object[] {
                    retVal};
        }

        private void OnSelectPointDescribeStreamCompleted(object state)
        {
            if ((this.SelectPointDescribeStreamCompleted != null))
            {
                System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                // Builds SelectPointDescribeStreamCompletedEventArgs from the generic completion
                // values.
                this.SelectPointDescribeStreamCompleted(this, new Valvario.Client.McbService.SelectPointDescribeStreamCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SelectPointDescribeStreamAsync(string value)
        {
            this.SelectPointDescribeStreamAsync(value, null);
        }

        /// <summary>
        /// Lazily prepares the delegates and launches the streamed description search.
        /// </summary>
        public void SelectPointDescribeStreamAsync(string value, object userState)
        {
            if ((this.onBeginSelectPointDescribeStreamDelegate == null))
            {
                this.onBeginSelectPointDescribeStreamDelegate = new System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate(this.OnBeginSelectPointDescribeStream);
            }
            if ((this.onEndSelectPointDescribeStreamDelegate == null))
            {
                this.onEndSelectPointDescribeStreamDelegate = new System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate(this.OnEndSelectPointDescribeStream);
            }
            if ((this.onSelectPointDescribeStreamCompletedDelegate == null))
            {
                this.onSelectPointDescribeStreamCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSelectPointDescribeStreamCompleted);
            }
            // The description text is packed as element 0.
            base.InvokeAsync(this.onBeginSelectPointDescribeStreamDelegate, new object[] {
                        value}, this.onEndSelectPointDescribeStreamDelegate, this.onSelectPointDescribeStreamCompletedDelegate, userState);
        }

        /// <summary>
        /// Selects points by a single state byte, so the filter value lies in the range 0 to 255 by
        /// its type. Which states match is decided by the service.
        /// </summary>
        public Valvario.DataContract.FileData.McbData[] SelectPointState(byte value)
        {
            return base.Channel.SelectPointState(value);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSelectPointState(byte value, System.AsyncCallback callback, object asyncState)
        {
            // Begin half of the state filter.
            return base.Channel.BeginSelectPointState(value, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Valvario.DataContract.FileData.McbData[] EndSelectPointState(System.IAsyncResult result)
        {
            // Returns the records for the state or throws the call's error.
            return base.Channel.EndSelectPointState(result);
        }

        private System.IAsyncResult OnBeginSelectPointState(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            // Unboxing requires the boxed value to be exactly a byte. SelectPointStateAsync takes
            // a byte parameter, so that holds. A boxed int at index 0 would throw
            // InvalidCastException even for a value such as 3.
            byte value = ((byte)(inValues[0]));
            return this.BeginSelectPointState(value, callback, asyncState);
        }

        private object[] OnEndSelectPointState(System.IAsyncResult result)
        {
            Valvario.DataContract.FileData.McbData[] retVal = this.EndSelectPointState(result);
            // Wraps the state-filtered records for the completion step.
            return new object[] {
                    retVal};
        }

        private void OnSelectPointStateCompleted(object state)
        {
            if ((this.SelectPointStateCompleted != null))
            {
                System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                // Raises SelectPointStateCompleted with the results and status fields copied
                // through.
                this.SelectPointStateCompleted(this, new Valvario.Client.McbService.SelectPointStateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SelectPointStateAsync(byte value)
        {
            // State filter with a null user state.
            this.SelectPointStateAsync(value, null);
        }

        /// <summary>
        /// Event-based state filter, using the same lazily cached delegates as the other
        /// operations.
        /// </summary>
        public void SelectPointStateAsync(byte value, object userState)
        {
            if ((this.onBeginSelectPointStateDelegate == null))
            {
                this.onBeginSelectPointStateDelegate = new System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate(this.OnBeginSelectPointState);
            }
            if ((this.onEndSelectPointStateDelegate == null))
            {
                this.onEndSelectPointStateDelegate = new System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate(this.OnEndSelectPointState);
            }
            if ((this.onSelectPointStateCompletedDelegate == null))
            {
                this.onSelectPointStateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSelectPointStateCompleted);
            }
            // The byte is boxed as a byte, which is what the unboxing cast in
            // OnBeginSelectPointState requires.
            base.InvokeAsync(this.onBeginSelectPointStateDelegate, new object[] {
                        value}, this.onEndSelectPointStateDelegate, this.onSelectPointStateCompletedDelegate, userState);
        }

        /// <summary>
        /// State filter that returns the reply as a raw stream, which the caller must consume and
        /// close.
        /// </summary>
        public System.IO.Stream SelectPointStateStream(byte value)
        {

            return base.Channel.SelectPointStateStream((value));
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSelectPointStateStream(byte value, System.AsyncCallback callback, object asyncState)
        {
            // Begins the streamed state filter.
            return base.Channel.BeginSelectPointStateStream(value, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IO.Stream EndSelectPointStateStream(System.IAsyncResult result)
        {
            // Completes the streamed state filter or rethrows its error.
            return base.Channel.EndSelectPointStateStream(result);
        }

        private System.IAsyncResult OnBeginSelectPointStateStream(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            // Like OnBeginSelectPointState, this cast requires a boxed byte at index 0.
            byte value = ((byte)(inValues[0]));
            return this.BeginSelectPointStateStream(value, callback, asyncState);
        }

        private object[] OnEndSelectPointStateStream(System.IAsyncResult result)
        {
            // Stores the stream reference in the results array.
            System.IO.Stream retVal = this.EndSelectPointStateStream(result);
            return new object[] {
                    retVal};
        }

        private void OnSelectPointStateStreamCompleted(object state)
        {
            if ((this.SelectPointStateStreamCompleted != null))
            {
                System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.InvokeAsyncCompletedEventArgs)(state));
                // Delivers the stream or error through SelectPointStateStreamCompletedEventArgs.
                this.SelectPointStateStreamCompleted(this, new Valvario.Client.McbService.SelectPointStateStreamCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void SelectPointStateStreamAsync(byte value)
        {
            this.SelectPointStateStreamAsync(value, null);
        }

        /// <summary>
        /// Lazily builds the delegates for the streamed state filter and starts it.
        /// </summary>
        public void SelectPointStateStreamAsync(byte value, object userState)
        {
            if ((this.onBeginSelectPointStateStreamDelegate == null))
            {
                this.onBeginSelectPointStateStreamDelegate = new System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate(this.OnBeginSelectPointStateStream);
            }
            if ((this.onEndSelectPointStateStreamDelegate == null))
            {
                this.onEndSelectPointStateStreamDelegate = new System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate(this.OnEndSelectPointStateStream);
            }
            if ((this.onSelectPointStateStreamCompletedDelegate == null))
            {
                this.onSelectPointStateStreamCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSelectPointStateStreamCompleted);
            }
            // The byte argument is boxed as a byte for OnBeginSelectPointStateStream to unbox.
            base.InvokeAsync(this.onBeginSelectPointStateStreamDelegate, new object[] {
                        value}, this.onEndSelectPointStateStreamDelegate, this.onSelectPointStateStreamCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking search by regular expression. The pattern text is forwarded as is and is not
        /// compiled or checked on the client, so an invalid pattern is handled by the service, not
        /// here.
        /// </summary>
        public Valvario.DataContract.FileData.McbData[] SelectPointNameRegex(string regex)
        {
            return base.Channel.SelectPointNameRegex(regex);
        }
  }
}
