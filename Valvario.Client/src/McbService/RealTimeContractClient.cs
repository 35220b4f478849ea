namespace Valvario.Client.McbService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class RealTimeContractClient : System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>, Valvario.Client.McbService.IRealTimeContract {
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginNewRealDataDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndNewRealDataDelegate;
        
        private System.Threading.SendOrPostCallback onNewRealDataCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginNewRealDatasDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndNewRealDatasDelegate;
        
        private System.Threading.SendOrPostCallback onNewRealDatasCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginNewRealDatasReNoPointNameDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndNewRealDatasReNoPointNameDelegate;
        
        private System.Threading.SendOrPostCallback onNewRealDatasReNoPointNameCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginNewRealDataValueDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndNewRealDataValueDelegate;
        
        private System.Threading.SendOrPostCallback onNewRealDataValueCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginNewRealDataObjcetDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndNewRealDataObjcetDelegate;
        
        private System.Threading.SendOrPostCallback onNewRealDataObjcetCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginNewRealDataValueAnyDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndNewRealDataValueAnyDelegate;
        
        private System.Threading.SendOrPostCallback onNewRealDataValueAnyCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginGetSystemTimeDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndGetSystemTimeDelegate;
        
        private System.Threading.SendOrPostCallback onGetSystemTimeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginGetSystemUtcTimeDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndGetSystemUtcTimeDelegate;
        
        private System.Threading.SendOrPostCallback onGetSystemUtcTimeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginGetConvertTimeDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndGetConvertTimeDelegate;
        
        private System.Threading.SendOrPostCallback onGetConvertTimeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginGetPointsGuidDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndGetPointsGuidDelegate;
        
        private System.Threading.SendOrPostCallback onGetPointsGuidCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginGetPointsGuidStreamDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndGetPointsGuidStreamDelegate;
        
        private System.Threading.SendOrPostCallback onGetPointsGuidStreamCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginRemovePointGuidDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndRemovePointGuidDelegate;
        
        private System.Threading.SendOrPostCallback onRemovePointGuidCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginGetSpacePointStreamDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndGetSpacePointStreamDelegate;
        
        private System.Threading.SendOrPostCallback onGetSpacePointStreamCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginGetPointInfosDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndGetPointInfosDelegate;
        
        private System.Threading.SendOrPostCallback onGetPointInfosCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginGetPointInfosStreamDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndGetPointInfosStreamDelegate;
        
        private System.Threading.SendOrPostCallback onGetPointInfosStreamCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginGetSpacePointInfoStreamDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndGetSpacePointInfoStreamDelegate;
        
        private System.Threading.SendOrPostCallback onGetSpacePointInfoStreamCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginGetPointCountDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndGetPointCountDelegate;
        
        private System.Threading.SendOrPostCallback onGetPointCountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginMath_Point_SumDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndMath_Point_SumDelegate;
        
        private System.Threading.SendOrPostCallback onMath_Point_SumCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginMath_Point_AvgDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndMath_Point_AvgDelegate;
        
        private System.Threading.SendOrPostCallback onMath_Point_AvgCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginMath_Point_WtdDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndMath_Point_WtdDelegate;
        
        private System.Threading.SendOrPostCallback onMath_Point_WtdCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginGetAllPointDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndGetAllPointDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllPointCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginGetAllPointStreamDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndGetAllPointStreamDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllPointStreamCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginGetPointDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndGetPointDelegate;
        
        private System.Threading.SendOrPostCallback onGetPointCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginGetPointsDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndGetPointsDelegate;
        
        private System.Threading.SendOrPostCallback onGetPointsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginGetPointsStreamDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndGetPointsStreamDelegate;
        
        private System.Threading.SendOrPostCallback onGetPointsStreamCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginGetBufferDataDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndGetBufferDataDelegate;
        
        private System.Threading.SendOrPostCallback onGetBufferDataCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginGetBufferDataStreamDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndGetBufferDataStreamDelegate;
        
        private System.Threading.SendOrPostCallback onGetBufferDataStreamCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginSelectPointNameDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndSelectPointNameDelegate;
        
        private System.Threading.SendOrPostCallback onSelectPointNameCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginSelectPointNameStreamDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndSelectPointNameStreamDelegate;
        
        private System.Threading.SendOrPostCallback onSelectPointNameStreamCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginSelectPointDescribeDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndSelectPointDescribeDelegate;
        
        private System.Threading.SendOrPostCallback onSelectPointDescribeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginGetHisServicePathDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndGetHisServicePathDelegate;
        
        private System.Threading.SendOrPostCallback onGetHisServicePathCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginContainsDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndContainsDelegate;
        
        private System.Threading.SendOrPostCallback onContainsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginSelectPointDescribeStreamDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndSelectPointDescribeStreamDelegate;
        
        private System.Threading.SendOrPostCallback onSelectPointDescribeStreamCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginSelectPointStateDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndSelectPointStateDelegate;
        
        private System.Threading.SendOrPostCallback onSelectPointStateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginSelectPointStateStreamDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndSelectPointStateStreamDelegate;
        
        private System.Threading.SendOrPostCallback onSelectPointStateStreamCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginSelectPointNameRegexDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndSelectPointNameRegexDelegate;
        
        private System.Threading.SendOrPostCallback onSelectPointNameRegexCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginSelectPointNameRegexStreamDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndSelectPointNameRegexStreamDelegate;
        
        private System.Threading.SendOrPostCallback onSelectPointNameRegexStreamCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginSelectOperationTypeDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndSelectOperationTypeDelegate;
        
        private System.Threading.SendOrPostCallback onSelectOperationTypeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginSelectOperationTypeStreamDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndSelectOperationTypeStreamDelegate;
        
        private System.Threading.SendOrPostCallback onSelectOperationTypeStreamCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginSelectOperationCodeDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndSelectOperationCodeDelegate;
        
        private System.Threading.SendOrPostCallback onSelectOperationCodeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginSelectOperationCodeStreamDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndSelectOperationCodeStreamDelegate;
        
        private System.Threading.SendOrPostCallback onSelectOperationCodeStreamCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginSelectOperationCodeAndTypeDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndSelectOperationCodeAndTypeDelegate;
        
        private System.Threading.SendOrPostCallback onSelectOperationCodeAndTypeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginSelectOperationCodeAndTypeStreamDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndSelectOperationCodeAndTypeStreamDelegate;
        
        private System.Threading.SendOrPostCallback onSelectOperationCodeAndTypeStreamCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginSelectPointDescribeRegexDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndSelectPointDescribeRegexDelegate;
        
        private System.Threading.SendOrPostCallback onSelectPointDescribeRegexCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginSelectPointDescribeRegexStreamDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndSelectPointDescribeRegexStreamDelegate;
        
        private System.Threading.SendOrPostCallback onSelectPointDescribeRegexStreamCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginAddNewPointDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndAddNewPointDelegate;
        
        private System.Threading.SendOrPostCallback onAddNewPointCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginAddNewPointStreamDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndAddNewPointStreamDelegate;
        
        private System.Threading.SendOrPostCallback onAddNewPointStreamCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginDeletePointDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndDeletePointDelegate;
        
        private System.Threading.SendOrPostCallback onDeletePointCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginGetPointInfoDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndGetPointInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetPointInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginGetAllPointInfoStreamDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndGetAllPointInfoStreamDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllPointInfoStreamCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginGetAllPointInfoDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndGetAllPointInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllPointInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.BeginOperationDelegate onBeginEditPointDelegate;
        
        private System.ServiceModel.ClientBase<Valvario.Client.McbService.IRealTimeContract>.EndOperationDelegate onEndEditPointDelegate;
        
        private System.Threading.SendOrPostCallback onEditPointCompletedDelegate;
        
        public RealTimeContractClient() {
        }
        
        public RealTimeContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RealTimeContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RealTimeContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RealTimeContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        public event System.EventHandler<NewRealDataCompletedEventArgs> NewRealDataCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> NewRealDatasCompleted;
        
        /// <remarks/>
        public event System.EventHandler<NewRealDatasReNoPointNameCompletedEventArgs> NewRealDatasReNoPointNameCompleted;
        
        /// <remarks/>
        public event System.EventHandler<NewRealDataValueCompletedEventArgs> NewRealDataValueCompleted;
        
        /// <remarks/>
        public event System.EventHandler<NewRealDataObjcetCompletedEventArgs> NewRealDataObjcetCompleted;
    }
}
