namespace Valvario.Window.Controls.WCFDataProxy {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataPoint", Namespace="http://schemas.datacontract.org/2004/07/Valvario.WebSite.WcfProxy")]
    [System.SerializableAttribute()]
    public class DataPoint : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PointDescribeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PointNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PointValueState PointStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime PointTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PointUnitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double PointValueField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PointDescribe {
            get {
                return this.PointDescribeField;
            }
            set {
                if ((object.ReferenceEquals(this.PointDescribeField, value) != true)) {
                    this.PointDescribeField = value;
                    this.RaisePropertyChanged("PointDescribe");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PointName {
            get {
                return this.PointNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PointNameField, value) != true)) {
                    this.PointNameField = value;
                    this.RaisePropertyChanged("PointName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PointValueState PointState {
            get {
                return this.PointStateField;
            }
            set {
                if ((this.PointStateField.Equals(value) != true)) {
                    this.PointStateField = value;
                    this.RaisePropertyChanged("PointState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime PointTime {
            get {
                return this.PointTimeField;
            }
            set {
                if ((this.PointTimeField.Equals(value) != true)) {
                    this.PointTimeField = value;
                    this.RaisePropertyChanged("PointTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PointUnit {
            get {
                return this.PointUnitField;
            }
            set {
                if ((object.ReferenceEquals(this.PointUnitField, value) != true)) {
                    this.PointUnitField = value;
                    this.RaisePropertyChanged("PointUnit");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double PointValue {
            get {
                return this.PointValueField;
            }
            set {
                if ((this.PointValueField.Equals(value) != true)) {
                    this.PointValueField = value;
                    this.RaisePropertyChanged("PointValue");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HisData", Namespace="http://schemas.datacontract.org/2004/07/Valvario.WebSite.WcfProxy")]
    [System.SerializableAttribute()]
    public class HisData : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Valvario.Window.Controls.WCFDataProxy.HisData.onlyPointInfo[] DataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PointDescribeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PointNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PointUnitField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Valvario.Window.Controls.WCFDataProxy.HisData.onlyPointInfo[] Data {
            get {
                return this.DataField;
            }
            set {
                if ((object.ReferenceEquals(this.DataField, value) != true)) {
                    this.DataField = value;
                    this.RaisePropertyChanged("Data");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Key {
            get {
                return this.KeyField;
            }
            set {
                if ((object.ReferenceEquals(this.KeyField, value) != true)) {
                    this.KeyField = value;
                    this.RaisePropertyChanged("Key");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PointDescribe {
            get {
                return this.PointDescribeField;
            }
            set {
                if ((object.ReferenceEquals(this.PointDescribeField, value) != true)) {
                    this.PointDescribeField = value;
                    this.RaisePropertyChanged("PointDescribe");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PointName {
            get {
                return this.PointNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PointNameField, value) != true)) {
                    this.PointNameField = value;
                    this.RaisePropertyChanged("PointName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PointUnit {
            get {
                return this.PointUnitField;
            }
            set {
                if ((object.ReferenceEquals(this.PointUnitField, value) != true)) {
                    this.PointUnitField = value;
                    this.RaisePropertyChanged("PointUnit");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="HisData.onlyPointInfo", Namespace="http://schemas.datacontract.org/2004/07/Valvario.WebSite.WcfProxy")]
        [System.SerializableAttribute()]
        public class onlyPointInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
            
            [System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private PointValueState PointStateField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private System.DateTime PointTimeField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private double PointValueField;
            
            public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
                get {
                    return this.extensionDataField;
                }
                set {
                    this.extensionDataField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public PointValueState PointState {
                get {
                    return this.PointStateField;
                }
                set {
                    if ((this.PointStateField.Equals(value) != true)) {
                        this.PointStateField = value;
                        this.RaisePropertyChanged("PointState");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public System.DateTime PointTime {
                get {
                    return this.PointTimeField;
                }
                set {
                    if ((this.PointTimeField.Equals(value) != true)) {
                        this.PointTimeField = value;
                        this.RaisePropertyChanged("PointTime");
                    }
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public double PointValue {
                get {
                    return this.PointValueField;
                }
                set {
                    if ((this.PointValueField.Equals(value) != true)) {
                        this.PointValueField = value;
                        this.RaisePropertyChanged("PointValue");
                    }
                }
            }
            
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            
            protected void RaisePropertyChanged(string propertyName) {
                System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                if ((propertyChanged != null)) {
                    propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HisStream", Namespace="http://schemas.datacontract.org/2004/07/Valvario.WebSite.WcfProxy")]
    [System.SerializableAttribute()]
    public class HisStream : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] BodyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsCompressField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Body {
            get {
                return this.BodyField;
            }
            set {
                if ((object.ReferenceEquals(this.BodyField, value) != true)) {
                    this.BodyField = value;
                    this.RaisePropertyChanged("Body");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCompress {
            get {
                return this.IsCompressField;
            }
            set {
                if ((this.IsCompressField.Equals(value) != true)) {
                    this.IsCompressField = value;
                    this.RaisePropertyChanged("IsCompress");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace Valvario.Window.Controls.WCFDataProxy {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class DataProxyClient : System.ServiceModel.ClientBase<Valvario.Window.Controls.WCFDataProxy.DataProxy>, Valvario.Window.Controls.WCFDataProxy.DataProxy {
        
        public DataProxyClient() {
        }
        
        public DataProxyClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public DataProxyClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DataProxyClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public DataProxyClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Valvario.Window.Controls.WCFDataProxy.DataPoint GetPoint(string PointName) {
            return base.Channel.GetPoint(PointName);
        }
        
        public Valvario.Window.Controls.WCFDataProxy.DataPoint[] GetPoints(string[] PointNames) {
            return base.Channel.GetPoints(PointNames);
        }
        
        public string[] GetServiceDirs() {
            return base.Channel.GetServiceDirs();
        }
        
        public Valvario.Window.Controls.WCFDataProxy.DataPoint[] GetServiceDirPoints(string ServiceDirName) {
            return base.Channel.GetServiceDirPoints(ServiceDirName);
        }
        
        public System.IO.Stream GetServiceDirPointsStream(string ServiceDirName) {
            return base.Channel.GetServiceDirPointsStream(ServiceDirName);
        }
        
        public System.IO.Stream GetPointStream(string[] PointNames) {
            return base.Channel.GetPointStream(PointNames);
        }
        
        public Valvario.Window.Controls.WCFDataProxy.HisData GetHisData(string PointName, string key, System.DateTime Btime, System.DateTime Etime, int Step) {
            return base.Channel.GetHisData(PointName, key, Btime, Etime, Step);
        }
        
        public Valvario.Window.Controls.WCFDataProxy.HisStream GetHisDataStream(string PointName, string key, System.DateTime Btime, System.DateTime Etime, int Step) {
            return base.Channel.GetHisDataStream(PointName, key, Btime, Etime, Step);
        }
        
        public byte[] GetHisDataByte(string PointName, string key, System.DateTime Btime, System.DateTime Etime, int Step) {
            return base.Channel.GetHisDataByte(PointName, key, Btime, Etime, Step);
        }
        
        public byte[] GetHisDataBytes(string[] PointNames, System.DateTime Btime, System.DateTime Etime, int Step) {
            return base.Channel.GetHisDataBytes(PointNames, Btime, Etime, Step);
        }
        
        public Valvario.Window.Controls.WCFDataProxy.HisData[] GetHisDatas(string[] PointNames, System.DateTime Btime, System.DateTime Etime, int Step) {
            return base.Channel.GetHisDatas(PointNames, Btime, Etime, Step);
        }
    }
}
