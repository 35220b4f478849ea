namespace Valvario.ClientTools.ExpandService {
    using System.ServiceModel;

    /// <summary>
    /// Contract of the vendor's extension web service (control bags, contact details), as the
    /// generated ExpandControlClient calls it. The endpoint is named in App.config.
    /// </summary>
    [ServiceContract(ConfigurationName = "ExpandService.ExpandControl")]
    public interface ExpandControl {
        /// <summary>
        /// Each operation has a synchronous method and a Begin/End pair.
        /// </summary>
        [OperationContract]
        Valvario.DataContract.Web.BagInfo[] GetExpandControlBags();
        /// <summary>
        /// WCF pairs Begin with End by name. End methods must not carry OperationContract.
        /// </summary>
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetExpandControlBags(System.AsyncCallback callback, object asyncState);
        Valvario.DataContract.Web.BagInfo[] EndGetExpandControlBags(System.IAsyncResult result);

        [OperationContract]
        string GetTel();
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetTel(System.AsyncCallback callback, object asyncState);
        string EndGetTel(System.IAsyncResult result);

        [OperationContract]
        string GetQQ();
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetQQ(System.AsyncCallback callback, object asyncState);
        string EndGetQQ(System.IAsyncResult result);

        /// <summary>
        /// bagName selects the bag. GetItemContent needs both the bag name and the item name.
        /// </summary>
        [OperationContract]
        Valvario.DataContract.Web.ControlItemInfo[] GetBagControlItems(string bagName);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetBagControlItems(string bagName, System.AsyncCallback callback, object asyncState);
        Valvario.DataContract.Web.ControlItemInfo[] EndGetBagControlItems(System.IAsyncResult result);

        [OperationContract]
        string GetItemContent(string bagName, string itemName);
        [OperationContract(AsyncPattern = true)]
        System.IAsyncResult BeginGetItemContent(string bagName, string itemName, System.AsyncCallback callback, object asyncState);
        string EndGetItemContent(System.IAsyncResult result);
    }

    public partial class GetBagControlItemsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        public GetBagControlItemsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public Valvario.DataContract.Web.ControlItemInfo[] Result {
            get {
                // This rethrows the call's error, or throws if the call was cancelled, before
                // results is read.
                this.RaiseExceptionIfNecessary();
                // results holds the single return value at index 0.
                return ((Valvario.DataContract.Web.ControlItemInfo[])(this.results[0]));
            }
        }
    }

    public partial class GetItemContentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        public GetItemContentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}

namespace Valvario.DataContract.Web {
    using System.Runtime.Serialization;

    /// <summary>An extension control bag offered by the vendor's web service (no member is read here).</summary>
    [DataContract]
    public class BagInfo {
    }

    /// <summary>One control of a bag (no member is read here).</summary>
    [DataContract]
    public class ControlItemInfo {
    }
}
