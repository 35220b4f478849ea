/*
 * Declares the WCF operations a client uses to manage calculation items keyed by interval,
 * language and name. Clients can add, update, delete and query them, upload compiled libraries and
 * configuration, and stop, start or reload the running sets. Items and configuration travel as raw
 * Stream bodies, while lookups and deletes take the key values directly.
 */
using System.ServiceModel;
using System.Runtime.Serialization;
using System.IO;
namespace Valvario.DataContract.Service
{
    /// <summary>
    /// The namespace string is part of every operation's message and action names, so changing it
    /// breaks clients built against the current contract.
    /// </summary>
    [ServiceContract(Namespace = "http://www.vendor.example/Service")]
    public interface IAigorithmContract
    {

        /// <summary>
        /// WCF handles a Stream as a raw message body only when it is the operation's sole body
        /// parameter, which is why the Stream operations here take nothing else.
        /// </summary>
        [OperationContract]
        string AddAigorithm(Stream context);

        [OperationContract]
        bool DeleteAigorithm(int Interval, string Language, string CalcPointName);

        [OperationContract()]
        bool DeleteAigorithmElement(Stream context);

        [OperationContract()]
        bool Contains(string CalcName, string Language, int Interval);
       
        [OperationContract()]
        string UpdateAigorithm(Stream context);


        [OperationContract()]
        Stream GetAllAigorithm();

        [OperationContract()]
        void Stop();
     
        [OperationContract()]
        void Start();

        [OperationContract()]
        string AddAigorithmNoCheck(Stream context);

        /// <summary>
        /// The library travels as one byte array inside a single message, so its size is limited by
        /// the binding's maximum received message size.
        /// </summary>
        [OperationContract()]
        bool AddFiledll(string filename, int Interval, string Language, byte[] dllfile);

        [OperationContract()]
        bool UpdateFiledll(string filename, int Interval, string Language, byte[] dllfile);

        [OperationContract()]
        Stream GetIntervalAigorithm(int Interval);

        [OperationContract()]
        Stream GetAllLocalConfig();

        [OperationContract()]
        bool UpdateAllLocalConfig(Stream stream);

        [OperationContract()]
        bool UpdateIntervalConfig(byte[] stream, int Interval, string Language);
       
        [OperationContract()]
        Stream GetIntervalConfig(int Interval, string Language);

        [OperationContract()]
        string GetIntervalPublicCode(int Interval, string Language);

        [OperationContract()]
        string UpdataIntervalPublicCode(string codeContext, int Interval, string Language);

        [OperationContract()]
        void ReLoadAlgorithm(int Interval, string Language);

        [OperationContract()]
        void StopAlgorithm(int Interval, string Language);

        [OperationContract()]
        void StartAlgorithm(int Interval, string Language);

    }
}
