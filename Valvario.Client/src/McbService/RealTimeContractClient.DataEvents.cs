#pragma warning disable 1591

namespace Valvario.Client.McbService {
    
    public partial class RealTimeContractClient : System.ServiceModel.ClientBase<IRealTimeContract>, IRealTimeContract {
        
        /// <summary>
        /// Typed with the base AsyncCompletedEventArgs rather than an operation-specific class, so
        /// handlers get only its error, cancellation and user-state information and no result
        /// value.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> NewRealDataValueAnyCompleted;
        
        /// <summary>
        /// Handlers added here are raised when a server-time request completes.
        /// </summary>
        public event System.EventHandler<GetSystemTimeCompletedEventArgs> GetSystemTimeCompleted;
        
        public event System.EventHandler<GetSystemUtcTimeCompletedEventArgs> GetSystemUtcTimeCompleted;
        
        public event System.EventHandler<GetConvertTimeCompletedEventArgs> GetConvertTimeCompleted;
        
        /// <summary>
        /// Completion notice for the point-identifier request. Each event in this class owns a
        /// separate backing field.
        /// </summary>
        public event System.EventHandler<GetPointsGuidCompletedEventArgs> GetPointsGuidCompleted;
        
        /// <summary>
        /// Kept apart from GetPointsGuidCompleted, so a handler attached to one of the two events
        /// is not called through the other.
        /// </summary>
        public event System.EventHandler<GetPointsGuidStreamCompletedEventArgs> GetPointsGuidStreamCompleted;
        
        /// <summary>
        /// Like NewRealDataValueAnyCompleted, this uses plain AsyncCompletedEventArgs, so no result
        /// value comes with the completion.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RemovePointGuidCompleted;
        
        public event System.EventHandler<GetSpacePointStreamCompletedEventArgs> GetSpacePointStreamCompleted;
        
        public event System.EventHandler<GetPointInfosCompletedEventArgs> GetPointInfosCompleted;
        
        public event System.EventHandler<GetPointInfosStreamCompletedEventArgs> GetPointInfosStreamCompleted;
        
        public event System.EventHandler<GetSpacePointInfoStreamCompletedEventArgs> GetSpacePointInfoStreamCompleted;
        
        public event System.EventHandler<GetPointCountCompletedEventArgs> GetPointCountCompleted;
        
        /// <summary>
        /// Sum, Avg and Wtd each have their own event and args type, so a subscriber must attach a
        /// handler to each one it needs.
        /// </summary>
        public event System.EventHandler<Math_Point_SumCompletedEventArgs> Math_Point_SumCompleted;
        
        public event System.EventHandler<Math_Point_AvgCompletedEventArgs> Math_Point_AvgCompleted;
        
        public event System.EventHandler<Math_Point_WtdCompletedEventArgs> Math_Point_WtdCompleted;
        
        public event System.EventHandler<GetAllPointCompletedEventArgs> GetAllPointCompleted;
        
        public event System.EventHandler<GetAllPointStreamCompletedEventArgs> GetAllPointStreamCompleted;
        
        public event System.EventHandler<GetPointCompletedEventArgs> GetPointCompleted;

        public event System.EventHandler<GetPointsCompletedEventArgs> GetPointsCompleted;
        
        public event System.EventHandler<GetPointsStreamCompletedEventArgs> GetPointsStreamCompleted;
        
        public event System.EventHandler<GetBufferDataCompletedEventArgs> GetBufferDataCompleted;
        
        public event System.EventHandler<GetBufferDataStreamCompletedEventArgs> GetBufferDataStreamCompleted;
        
        public event System.EventHandler<SelectPointNameCompletedEventArgs> SelectPointNameCompleted;
    }
}

#pragma warning restore 1591
