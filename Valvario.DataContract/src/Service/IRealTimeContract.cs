/*
 * Declares the WCF operations of the real-time point store. It reads current values and searches
 * by name, description, state or operation code. It also maintains point definitions, accepts new
 * values, reports the service clock, and computes sums, averages and a weighted figure over named
 * points. Most queries come in pairs: one returns a McbData array serialized as a data contract,
 * and a Stream counterpart returns a raw body. Writes mix request-reply calls that report a bool
 * with one-way calls that report nothing.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using Valvario.DataContract.FileData;
using System.IO;

namespace Valvario.DataContract.Service
{
    [ServiceContract(Namespace = "http://www.valvario.example/Service")]
    public interface IRealTimeContract
    {
        /// <summary>
        /// 获取所有实时数据
        /// </summary>
        /// <returns>所有实时数据</returns>
        [OperationContract()]
        McbData[] GetAllPoint();

        /// <summary>
        /// A Stream return bypasses the data contract serializer, so the client must parse the
        /// bytes in whatever layout the implementation writes. The same holds for every
        /// Stream-returning operation below.
        /// </summary>
        [OperationContract()]
        Stream GetAllPointStream();
  

        [OperationContract()]
        McbData GetPoint(string PointName);

        [OperationContract()]
        McbData[] GetPoints(string[] PointName);
  
        [OperationContract()]
        Stream GetPointsStream(string[] PointName);


        [OperationContract()]
        HisRowData[] GetBufferData(string PointName);

        [OperationContract()]
        Stream GetBufferDataStream(string PointName);


        [OperationContract()]
        McbData[] SelectPointName(string value);

        [OperationContract()]
        Stream SelectPointNameStream(string value);

        [OperationContract()]
        McbData[] SelectPointDescribe(string value);

        [OperationContract()]
        string GetHisServicePath();

        [OperationContract()]
        bool Contains(string PointName);

        [OperationContract()]
        Stream SelectPointDescribeStream(string value);

        [OperationContract()]
        McbData[] SelectPointState(byte value);

        [OperationContract()]
        Stream SelectPointStateStream(byte value);

        [OperationContract()]
        McbData[] SelectPointNameRegex(string regex);

        [OperationContract()]
        Stream SelectPointNameRegexStream(string regex);

        [OperationContract()]
        McbData[] SelectOperationType(string regex);

        [OperationContract()]
        Stream SelectOperationTypeStream(string regex);

        [OperationContract()]
        McbData[] SelectOperationCode(string value);

        [OperationContract()]
        Stream SelectOperationCodeStream(string value);

        [OperationContract()]
        McbData[] SelectOperationCodeAndType(string codevalue, string typevalue);

        [OperationContract()]
        Stream SelectOperationCodeAndTypeStream(string codevalue, string typevalue);

        [OperationContract()]
        McbData[] SelectPointDescribeRegex(string regex);

        [OperationContract()]
        Stream SelectPointDescribeRegexStream(string regex);

        [OperationContract()]
        bool AddNewPoint(PcmData value);

        /// <summary>
        /// This is one-way, so the caller receives no bool or fault, unlike AddNewPoint, which
        /// reports whether the point was added.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void AddNewPointStream(Stream Stream);


        [OperationContract()]
        bool DeletePoint(string PointName);

        [OperationContract()]
        PcmData GetPointInfo(string PointName);

        [OperationContract()]
        Stream GetAllPointInfoStream();

        [OperationContract()]
        PcmData[] GetAllPointInfo();

        

        [OperationContract()]
        bool EditPoint(PcmData value);

        /// <summary>
        /// Single-value writes come in three request-reply forms: name and value, name with
        /// timestamp and value, or a whole McbData object. Each returns a bool.
        /// </summary>
        [OperationContract()]
        bool NewRealData(string PointName, double value);

        /// <summary>
        /// NewRealDatas and NewRealDatasToBuffer are one-way and give the caller no result.
        /// NewRealDatasReNoPointName also takes a Stream but is request-reply and returns a string
        /// array.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void NewRealDatas(Stream data);

        [OperationContract()]
        string[] NewRealDatasReNoPointName(Stream data);

        [OperationContract(IsOneWay = true)]
        void NewRealDatasToBuffer(Stream data);

        [OperationContract()]
        bool NewRealDataValue(string PointName, DateTime PointTime, double value);

        [OperationContract()]
        bool NewRealDataObjcet(McbData Realvalue);

        /// <summary>
        /// Takes the same arguments as NewRealDataValue but is one-way, so the caller gets no bool
        /// back and no fault if the write fails.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void NewRealDataValueAny(string PointName, DateTime PointTime, double value);

        [OperationContract()]
        DateTime GetSystemTime();

        [OperationContract()]
        int GetSystemUtcTime();

        /// <summary>
        /// GetConvertTime takes an int, the same type GetSystemUtcTime returns, and gives back a
        /// DateTime.
        /// </summary>
        [OperationContract()]
        DateTime GetConvertTime(int Utc);

        [OperationContract()]
        string GetPointsGuid(string[] PointNames);

        [OperationContract()]
        Stream GetPointsGuidStream(string PointGuid);

        [OperationContract()]
        void RemovePointGuid(string PointGuid);

        /// <summary>
        /// Offset and Length let a caller fetch points in slices rather than all at once.
        /// GetSpacePointInfoStream takes the same pair for point definitions.
        /// </summary>
        [OperationContract()]
        Stream GetSpacePointStream(int Offset, int Length);

        [OperationContract()]
        PcmData[] GetPointInfos(string[] PointNames);

        [OperationContract()]
        Stream GetPointInfosStream(string[] PointNames);

        [OperationContract()]
        Stream GetSpacePointInfoStream(int Offset, int Length);


        [OperationContract()]
        int GetPointCount();
          


        [OperationContract()]
        double Math_Point_Sum(string[] Points);

        [OperationContract()]
        double Math_Point_Avg(string[] Points);

        /// <summary>
        /// Math_Point_Wtd takes a second name array, wPoints, alongside Points. Each Math operation
        /// returns a single double computed on the service side.
        /// </summary>
        [OperationContract()]
        double Math_Point_Wtd(string[] Points,string[] wPoints);

    }
}
