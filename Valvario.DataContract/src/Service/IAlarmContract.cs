/*
 * Declares the WCF operations for maintaining alarm definitions keyed by alarm code and interval
 * and for reading alarm messages. Bulk data passes as raw Stream bodies and single keys as plain
 * arguments.
 */
using System.ServiceModel;
using System.Runtime.Serialization;
using System.IO;
namespace Valvario.DataContract.Service
{
    [ServiceContract(Namespace = "http://www.vendor.example/Service")]
    public interface IAlarmContract
    {

        [OperationContract]
        string AddAlarm(Stream context);

        [OperationContract]
        bool DeleteAlarm(int Interval, string CalcPointName);

        [OperationContract()]
        bool DeleteAlarmElement(Stream context);

        [OperationContract()]
        bool Contains(string AlarmCode, int Interval);
        
        [OperationContract()]
        string UpdateAlarm(Stream context);

        [OperationContract()]
        Stream GetAllAlarm();

        [OperationContract()]
        Stream GetIntervalAlarm(int Interval);

        [OperationContract()]
        Stream GetAllAlarmMessage();

        [OperationContract()]
        Stream GetAllLocalConfig();


        [OperationContract()]
        bool UpdateAllLocalConfig(Stream stream);

        [OperationContract()]
        Stream GetAlarmMessage(string AppCode);

        /// <summary>
        /// Both lookups return a Stream whose layout the implementation decides, and the client
        /// must parse it. The plural form takes an array so several codes share one request.
        /// </summary>
        [OperationContract()]
        Stream GetAlarmMessageForAlarmCode(string AlarmCode);

        [OperationContract()]
        Stream GetAlarmMessagesForAlarmCode(string[] AlarmCodes);

      
    }

}
