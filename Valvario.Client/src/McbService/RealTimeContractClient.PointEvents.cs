/*
 * Declares the completion events of a WCF client built on ClientBase of IRealTimeContract,
 * covering point-name, description, state and regex lookups, operation type and code queries, and
 * adding, deleting and reading point info. Each event has its own typed completion-args class,
 * which is what a subscriber uses to read the outcome. As field-like events they stay null until a
 * handler is attached, and a handler receives nothing for completions that happen before it
 * subscribes.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;

namespace Valvario.Client.McbService
{
    public partial class RealTimeContractClient : System.ServiceModel.ClientBase<IRealTimeContract>, IRealTimeContract
    {
        /// <summary>
        /// Most events come in pairs, such as SelectPointState and SelectPointStateStream, and each
        /// twin uses a separate args class, so a handler written for one cannot be attached to the
        /// other without a matching signature.
        /// </summary>
        public event System.EventHandler<SelectPointNameStreamCompletedEventArgs> SelectPointNameStreamCompleted;
        public event System.EventHandler<SelectPointDescribeCompletedEventArgs> SelectPointDescribeCompleted;

        public event System.EventHandler<GetHisServicePathCompletedEventArgs> GetHisServicePathCompleted;

        public event System.EventHandler<ContainsCompletedEventArgs> ContainsCompleted;

        public event System.EventHandler<SelectPointDescribeStreamCompletedEventArgs> SelectPointDescribeStreamCompleted;

        public event System.EventHandler<SelectPointStateCompletedEventArgs> SelectPointStateCompleted;

        public event System.EventHandler<SelectPointStateStreamCompletedEventArgs> SelectPointStateStreamCompleted;

        public event System.EventHandler<SelectPointNameRegexCompletedEventArgs> SelectPointNameRegexCompleted;

        public event System.EventHandler<SelectPointNameRegexStreamCompletedEventArgs> SelectPointNameRegexStreamCompleted;

        public event System.EventHandler<SelectOperationTypeCompletedEventArgs> SelectOperationTypeCompleted;

        public event System.EventHandler<SelectOperationTypeStreamCompletedEventArgs> SelectOperationTypeStreamCompleted;

        public event System.EventHandler<SelectOperationCodeCompletedEventArgs> SelectOperationCodeCompleted;

        public event System.EventHandler<SelectOperationCodeStreamCompletedEventArgs> SelectOperationCodeStreamCompleted;

        public event System.EventHandler<SelectOperationCodeAndTypeCompletedEventArgs> SelectOperationCodeAndTypeCompleted;

        public event System.EventHandler<SelectOperationCodeAndTypeStreamCompletedEventArgs> SelectOperationCodeAndTypeStreamCompleted;

        public event System.EventHandler<SelectPointDescribeRegexCompletedEventArgs> SelectPointDescribeRegexCompleted;

        public event System.EventHandler<SelectPointDescribeRegexStreamCompletedEventArgs> SelectPointDescribeRegexStreamCompleted;

        public event System.EventHandler<AddNewPointCompletedEventArgs> AddNewPointCompleted;

        /// <summary>
        /// This is the only event typed with the base AsyncCompletedEventArgs, so its handlers get
        /// just the Error, Cancelled and UserState of the call and no operation-specific result.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddNewPointStreamCompleted;

        public event System.EventHandler<DeletePointCompletedEventArgs> DeletePointCompleted;

        public event System.EventHandler<GetPointInfoCompletedEventArgs> GetPointInfoCompleted;

        public event System.EventHandler<GetAllPointInfoStreamCompletedEventArgs> GetAllPointInfoStreamCompleted;
    }
}
