/*
 * Declares the WCF operations for maintaining PcmData point configuration records. Clients can
 * add, update and delete records, list them by service and directory, and create a numbered range
 * of points from a rule.
 */
using System.ServiceModel;
using System.Runtime.Serialization;
using Valvario.DataContract.FileData;
using System.IO;
namespace Valvario.DataContract.Service
{
    [ServiceContract(Namespace = "http://www.valvario.com.cn/Service")]
    public interface IPointCollocateContract
    {
      
        [OperationContract()]
        bool AddPointInfo(PcmData Point, AddOptions AddOptions);

        [OperationContract(IsOneWay = true)]
        void AddPointInfoStream(Stream Stream);

        [OperationContract()]
        bool DeletePointInfo(string PointName);

        /// <summary>
        /// The bulk add and bulk delete are one-way, so callers get no result or fault. Their
        /// single-point counterparts are request-reply and return a bool.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void DeletePointInfos(string[] PointName);

        [OperationContract()]
        bool UpdatePointInfo(PcmData Point);

        [OperationContract()]
        PcmData[] GetAllPointCollocate(string ServiceName,string DirName);

        [OperationContract()]
        PcmData GetPointInfo(string PointName);

        [OperationContract()]
        Stream GetAllPointStream(string ServiceName, string DirName);

        /// <summary>
        /// IsOneWay=false is the default, so this void call still waits for the reply and carries
        /// back any fault.
        /// </summary>
        [OperationContract(IsOneWay=false)]
        void CreateSpacePointInfo(string ServiceDirName, string PointRule, int StartValue, int EndValue);

    }
}
