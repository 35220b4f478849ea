/*
 * Declares the WCF operations for writing and reading stored point history. Rows are pushed in
 * with one-way calls. Ranges, stepped samples, neighbouring blocks and latest values come back as
 * raw Stream bodies.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using Valvario.DataContract.FileData;
using System.IO;

namespace Valvario.DataContract.Service
{
    [ServiceContract(Namespace = "http://www.valvario.com.cn/Service")]
    public interface IHistoryContract
    {

        /// <summary>
        /// IsOneWay means the caller gets neither a reply nor a fault, so a failed write is not
        /// reported back. WCF also requires one-way operations to return void.
        /// </summary>
        [OperationContract(AsyncPattern = false, IsOneWay = true)]
        void AddNewRows(HisRowData[] values);

        [OperationContract(AsyncPattern = false, IsOneWay = true)]
        void AddNewRowStream(Stream values);

        [OperationContract(AsyncPattern = false)]
        Stream GetHisData(string PointName, DateTime start, DateTime end);

        [OperationContract(AsyncPattern = false)]
        Stream GetBufferData(string PointName);

        [OperationContract(AsyncPattern = false)]
        Stream GetStepHisData(string PointName, DateTime start, DateTime end, int step);

        [OperationContract(AsyncPattern = false)]
        Stream GetStepHisDataProxy(string PointName, DateTime start, DateTime end, int step);
       

        [OperationContract(AsyncPattern = false)]
        Stream GetNextHisData(HisData headData);

        [OperationContract(AsyncPattern = false)]
        Stream GetPreHisData(HisData headData);

        [OperationContract(AsyncPattern = false)]
        bool UpdateHisData(int filename, HisData headData, HisRowData[] values);

        [OperationContract(AsyncPattern = false)]
        HisRowData GetHisPointMoment(string PointName, DateTime Time);

        [OperationContract(AsyncPattern = false)]
        Stream GetPointLastValue(string[] PointNames);

        /// <summary>
        /// This property has no OperationContract attribute, so WCF does not expose it to service
        /// clients. Only the implementing class and local callers can read it.
        /// </summary>
        int GetMaxPointCount { get;}
    }
}
