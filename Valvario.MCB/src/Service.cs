/*
 * Each point of one directory lives in memory under its name, holding its configuration, its
 * current value and the rows still waiting to go to the HIS. Start resolves the PCM and HIS
 * addresses, loads the points from the PCM with retries, and arms a one-shot timer. Every value
 * write goes through SetValue, which rounds the value, derives its state, updates the current
 * value and buffers a history row. SendHis drains those buffers to the HIS in batches.
 * Configuration edits change memory first and then forward the records to the PCM. All access to
 * the point table is under lock (points), and the GUID lists use their own lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using Valvario.Common;
using Valvario.Compress;
using Valvario.DataContract.FileData;
using Valvario.DataContract.Service;

namespace Valvario.MCB
{
    /// <summary>
    /// 实时数据服务: the points of one directory held in memory by name, loaded from the PCM at start and
    /// kept in step with it; every written value is buffered per point and sent on to the HIS.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, MaxItemsInObjectGraph = int.MaxValue)]
    public class Service : IRealTimeContract
    {
        /// <summary>
        /// Info is the PCM configuration, Data is what readers get, and Buffer holds rows not yet
        /// accepted by the HIS.
        /// </summary>
        class Point
        {
            public PcmData Info;
            public McbData Data;
            public List<HisRowData> Buffer = new List<HisRowData>();
        }

        /// <summary>
        /// Defaults of the licence fields mcbSendHisTimeSpace (seconds) and mcbSendMaxHisCount, which the
        /// refused licence never fills.
        /// </summary>
        const int mcbSendHisTimeSpace = 5;
        /// <summary>
        /// This is the most rows sent in one AddNewRowStream call.
        /// </summary>
        const int mcbSendMaxHisCount = 1000;

        /// <summary>
        /// The service runs as a single instance with concurrent calls, so this table is shared by
        /// every caller and is only touched under its own lock.
        /// </summary>
        static readonly Dictionary<string, Point> points = new Dictionary<string, Point>();
        /// <summary>
        /// This maps a GUID to the point names registered by GetPointsGuid. An entry stays until
        /// RemovePointGuid drops it.
        /// </summary>
        static readonly Dictionary<string, string[]> pointGuids = new Dictionary<string, string[]>();
        /// <summary>
        /// These fields hold functions, not factories, so that Use can build a fresh factory for
        /// every call.
        /// </summary>
        static Func<ChannelFactory<PCollService.IPointCollocateContract>> pcm;
        static Func<ChannelFactory<HisService.IHistoryContract>> his;
        static string hisServicePath;
        /// <summary>
        /// The timer is one-shot: SendHis rearms it only after a round ends, so rounds never
        /// overlap.
        /// </summary>
        static Timer sendTimer;

        /// <summary>
        /// Opens the ways to the PCM and the HIS the directory's valvario.RTDBS names, each on the host its
        /// serviceName names in the DDM config, loads the points from the PCM and starts sending buffered rows to the HIS.
        /// </summary>
        internal static void Start(Valvario.Common.ConfigWork.DDMConfig.valvarioRTDBS info, Valvario.Common.ConfigWork.DDMConfig.valvarioDDM ddm)
        {
            var pcfg = info.dependPCFG;
            var dhis = info.dependDHIS;
            // The addresses are resolved once here and captured by the two lambdas below.
            string pcmAddress = HostAddress(ddm, pcfg.serviceName.Text), hisAddress = HostAddress(ddm, dhis.serviceName.Text);
            pcm = () => Factory<PCollService.IPointCollocateContract>(pcfg.NetType, pcmAddress, pcfg.Port, "PCollService/" + pcfg.directoryName.Text);
            his = () => Factory<HisService.IHistoryContract>(dhis.NetType, hisAddress, dhis.Port, "HistoryService/" + dhis.directoryName.Text);
            // For example, serviceName his with directory d1 gives "his.d1", which
            // GetHisServicePath returns.
            hisServicePath = string.Format("{0}.{1}", dhis.serviceName.Text, dhis.directoryName.Text);
            Stream stream = null;
            // The DDM starts the PCM just before the MCB: give it thirty seconds to come up.
            for (int i = 0; stream == null; i++)
            {
                // The exception filter swallows a failure only while i is below 30. The attempt at
                // i = 30 lets its exception leave Start, so there are at most 31 tries.
                try
                {
                    // The reply is copied into memory here, before Use closes the factory.
                    Use(pcm, c => stream = BaseConfig.ReadNetStreamToMemory(c.GetAllPointStream(pcfg.serviceName.Text, pcfg.directoryName.Text), false));
                }
                catch (Exception) when (i < 30)
                {
                    Thread.Sleep(1000);
                }
            }
            lock (points)
            {
                // Clear lets a repeated Start replace the table. If the PCM sends two records with
                // one name, the later one wins.
                points.Clear();
                foreach (PcmData p in PcmData.ReadAll(stream))
                    points[p.PointName] = NewPoint(p);
            }
            // The non-null state tells SendHis it came from the timer, so it rearms. The first
            // round runs after mcbSendHisTimeSpace seconds.
            sendTimer = new Timer(SendHis, true, mcbSendHisTimeSpace * 1000, Timeout.Infinite);
        }

        internal static void Stop()
        {
            if (sendTimer != null) sendTimer.Dispose();
            // Passing null makes a final flush that does not rearm the disposed timer.
            SendHis(null);
        }

        /// <summary>
        /// The bindAddress of the host serviceName names, as the DDM's ServiceAddress reports it: that
        /// remoteHost Service's, else the local host's.
        /// </summary>
        static string HostAddress(Valvario.Common.ConfigWork.DDMConfig.valvarioDDM ddm, string serviceName)
        {
            // When several remote entries share the serviceName, the last one wins.
            var remote = ddm.remoteHost.Items.Cast<Valvario.Common.ConfigWork.DDMConfig.Service>().LastOrDefault(s => s.serviceName == serviceName);
            return remote != null ? remote.bindAddress : ddm.localHost.bindAddress;
        }

        /// <summary>Bindings as NetClient sets them; "NetTcp" picks net.tcp, anything else (NetHttp) HTTP.</summary>
        static ChannelFactory<T> Factory<T>(string netType, string address, string port, string path)
        {
            Binding binding;
            // Any other netType, including null, gets WSHttpBinding.
            if (netType == "NetTcp")
                binding = new NetTcpBinding(SecurityMode.None) { TransferMode = TransferMode.Streamed, MaxReceivedMessageSize = 2073741824, MaxBufferSize = 2073741824, ReaderQuotas = XmlDictionaryReaderQuotas.Max };
            else
                binding = new WSHttpBinding(SecurityMode.None) { MaxReceivedMessageSize = 2073741824, ReaderQuotas = XmlDictionaryReaderQuotas.Max };
            return new ChannelFactory<T>(binding, string.Format("{0}://{1}:{2}/{3}", netType == "NetTcp" ? "net.tcp" : "http", address, port, path));
        }

        /// <summary>One factory per call: Mono disposes a factory's inner channel factory with its first channel.</summary>
        static void Use<T>(Func<ChannelFactory<T>> newFactory, Action<T> call)
        {
            // On success the factory is closed. On failure it is aborted and the exception is
            // rethrown, so Start can retry and SendHis can keep its rows.
            ChannelFactory<T> factory = newFactory();
            try
            {
                call(factory.CreateChannel());
                factory.Close();
            }
            catch
            {
                factory.Abort();
                throw;
            }
        }

        /// <summary>
        /// Sends the buffered rows to the HIS (AddNewRowStream, plain HisRowData.WriteAll records) in
        /// calls of at most mcbSendMaxHisCount rows; rows leave the buffer once sent, and stay for the next
        /// round when the HIS cannot be reached. From the timer (again = true) it then waits for its next round.
        /// </summary>
        static void SendHis(object again)
        {
            try
            {
                // Count starts at the batch size so the first pass runs. A pass repeats only when
                // it took a full batch. With 2500 rows buffered, the batches are 1000, 1000 and
                // 500, and then the loop stops.
                for (int count = mcbSendMaxHisCount; count == mcbSendMaxHisCount; )
                {
                    List<HisRowData> rows = new List<HisRowData>();
                    lock (points)
                        foreach (Point p in points.Values)
                            rows.AddRange(p.Buffer.Take(mcbSendMaxHisCount - rows.Count));
                    if ((count = rows.Count) == 0) break;
                    MemoryStream ms = new MemoryStream();
                    HisRowData.WriteAll(ms, rows);
                    // If the HIS cannot be reached, this throws to the empty catch before the
                    // removal, so the rows stay for the next round.
                    Use(his, c => c.AddNewRowStream(ms));
                    lock (points)
                        foreach (HisRowData r in rows)
                            if (points.ContainsKey(r.PointName)) points[r.PointName].Buffer.Remove(r);
                }
            }
            catch { }
            // This also runs after a failed round, so the timer keeps firing.
            if (again != null) sendTimer.Change(mcbSendHisTimeSpace * 1000, Timeout.Infinite);
        }

        static Point NewPoint(PcmData info)
        {
            // Only the name, description and unit are copied. The value, time and state are set by
            // the first SetValue.
            return new Point { Info = info, Data = new McbData { PointName = info.PointName, PointDescribe = info.PointDescribe, PointUnit = info.PointUnit } };
        }

        /// <summary>New configuration of a point; its value, time, state and buffered rows stay.</summary>
        static void SetInfo(Point p, PcmData info)
        {
            p.Info = info;
            p.Data.PointDescribe = info.PointDescribe;
            p.Data.PointUnit = info.PointUnit;
        }

        /// <summary>
        /// The state of a value from the point's limits: outside AllowMin..AllowMax is Exceed; with alarm
        /// limits set (HighAlarm above LowAlarm) at or over HighAlarm is HighAlarm, at or over BosomAlarm
        /// BosomAlarm, at or under LowAlarm LowAlarm; else OK.
        /// </summary>
        static PointValueState GetState(PcmData p, double v)
        {
            // The allowed range applies only when AllowMax is above AllowMin, so both at 0 turns
            // it off. With Allow 0..100, a value of 120 is Exceed, whatever the alarm limits are.
            if (p.AllowMaxValue > p.AllowMinValue && (v > p.AllowMaxValue || v < p.AllowMinValue)) return PointValueState.Exceed;
            if (p.HighAlarm > p.LowAlarm)
            {
                if (v >= p.HighAlarm) return PointValueState.HighAlarm;
                // Take Low 10, Bosom 80 and High 90. Then 95 gives HighAlarm, 85 gives BosomAlarm,
                // 5 gives LowAlarm and 50 gives OK. A BosomAlarm not above LowAlarm is ignored.
                if (v >= p.BosomAlarm && p.BosomAlarm > p.LowAlarm) return PointValueState.BosomAlarm;
                if (v <= p.LowAlarm) return PointValueState.LowAlarm;
            }
            return PointValueState.OK;
        }

        /// <summary>Rounds by Precision (255 = none), sets value, time and state, and buffers the row; false for an unknown point.</summary>
        static bool SetValue(string name, int time, double value, bool bufferOnly)
        {
            lock (points)
            {
                if (name == null || !points.ContainsKey(name)) return false;
                Point p = points[name];
                // Math.Round takes 0 to 15 digits and rounds midpoints to even. For example,
                // Precision 2 turns 3.14159 into 3.14.
                if (p.Info.Precision <= 15) value = Math.Round(value, p.Info.Precision);
                byte state = (byte)GetState(p.Info, value);
                // With bufferOnly, as used by NewRealDatasToBuffer, the row goes to the history
                // buffer while the current value, time and state stay unchanged.
                if (!bufferOnly) p.Data.SetNewData(time, value, state);
                p.Buffer.Add(new HisRowData { PointName = name, PointTime = time, PointValue = value, PointState = state });
                return true;
            }
        }

        /// <summary>Compressed network records (name, time, value), as NetClient.SetRealDataCollect sends them; returns the unknown names.</summary>
        static string[] SetValues(Stream data, bool bufferOnly)
        {
            Stream s = ZipCompress.ValvarioDeCompressStream(data);
            // SetValue runs for each record while ToArray drives the Where. Each call takes the
            // lock on its own, so a batch is not applied as one step, and every record is applied
            // even if others are unknown.
            return McbData.ReadNetWorkAll(s).Where(d => !SetValue(d.PointName, d.PointTime, d.PointValue, bufferOnly)).Select(d => d.PointName).ToArray();
        }

        static McbData[] Select(Func<Point, bool> match)
        {
            lock (points) return points.Values.Where(match).Select(p => p.Data).ToArray();
        }

        static Stream Plain(McbData[] data)
        {
            MemoryStream ms = new MemoryStream();
            // Serializing under the lock keeps values from changing partway through the stream.
            lock (points) McbData.WriteAll(ms, data);
            return ms;
        }

        static Stream Compressed(MemoryStream ms)
        {
            // Unlike the HIS's Compressed, an empty stream is compressed too.
            return new MemoryStream(ZipCompress.ValvarioCompressBoty(ms.ToArray()));
        }

        static Stream CompressedInfo(IEnumerable<Point> list)
        {
            MemoryStream ms = new MemoryStream();
            lock (points) PcmData.WriteAll(ms, list.Select(p => p.Info).ToList());
            return Compressed(ms);
        }

        /// <summary>Forwards points to the PCM as one plain PcmData stream (add or replace).</summary>
        static void ToPcm(MemoryStream ms)
        {
            // WriteOnly leaves the position at the end, so the stream is rewound before it is
            // sent.
            ms.Position = 0;
            // Callers run this after releasing the lock and after memory is already changed. A PCM
            // failure reaches the caller as an exception, and the in-memory change stays.
            Use(pcm, c => c.AddPointInfoStream(ms));
        }

        #region 读取
        public McbData[] GetAllPoint() { return Select(p => true); }

        public Stream GetAllPointStream()
        {
            return Compressed((MemoryStream)Plain(GetAllPoint()));
        }

        public McbData GetPoint(string PointName)
        {
            return GetPoints(new[] { PointName }).FirstOrDefault();
        }

        public McbData[] GetPoints(string[] PointName)
        {
            // Null or unknown names are dropped, so the result can be shorter than the input and
            // is not aligned with it by index.
            lock (points) return PointName.Where(n => n != null && points.ContainsKey(n)).Select(n => points[n].Data).ToArray();
        }

        public Stream GetPointsStream(string[] PointName) { return Plain(GetPoints(PointName)); }

        public Stream GetSpacePointStream(int Offset, int Length)
        {
            // Offset and Length page through the table in dictionary order, which shifts when
            // points are added or removed.
            return Compressed((MemoryStream)Plain(GetAllPoint().Skip(Offset).Take(Length).ToArray()));
        }

        public int GetPointCount()
        {
            lock (points) return points.Count;
        }

        public bool Contains(string PointName)
        {
            lock (points) return PointName != null && points.ContainsKey(PointName);
        }

        public string GetPointsGuid(string[] PointNames)
        {
            // A client can register a name list once and then fetch its values by the returned
            // GUID.
            string guid = Guid.NewGuid().ToString();
            lock (pointGuids) pointGuids[guid] = PointNames;
            return guid;
        }

        public Stream GetPointsGuidStream(string PointGuid)
        {
            string[] names;
            lock (pointGuids) pointGuids.TryGetValue(PointGuid, out names);
            // An unknown or removed GUID yields an empty stream.
            return GetPointsStream(names ?? new string[0]);
        }

        public void RemovePointGuid(string PointGuid)
        {
            lock (pointGuids) pointGuids.Remove(PointGuid);
        }

        public HisRowData[] GetBufferData(string PointName)
        {
            // Contains locks points again. This is allowed, because a C# lock can be re-entered by
            // the thread that holds it.
            lock (points) return Contains(PointName) ? points[PointName].Buffer.ToArray() : new HisRowData[0];
        }

        public Stream GetBufferDataStream(string PointName)
        {
            MemoryStream ms = new MemoryStream();
            // Unlike GetAllPointStream, this stream is not compressed.
            HisRowData.WriteAll(ms, GetBufferData(PointName));
            return ms;
        }
        #endregion

        #region 搜索
        /// <summary>
        /// This is a case-sensitive substring match on the point name.
        /// </summary>
        public McbData[] SelectPointName(string value) { return Select(p => p.Data.PointName.Contains(value)); }
        public Stream SelectPointNameStream(string value) { return Plain(SelectPointName(value)); }
        public McbData[] SelectPointDescribe(string value) { return Select(p => (p.Info.PointDescribe ?? "").Contains(value)); }
        public Stream SelectPointDescribeStream(string value) { return Plain(SelectPointDescribe(value)); }
        public McbData[] SelectPointState(byte value) { return Select(p => p.Data.PointState == value); }
        public Stream SelectPointStateStream(byte value) { return Plain(SelectPointState(value)); }
        /// <summary>
        /// The pattern is applied to every point. An invalid pattern makes Regex.IsMatch throw back
        /// to the caller.
        /// </summary>
        public McbData[] SelectPointNameRegex(string regex) { return Select(p => Regex.IsMatch(p.Data.PointName, regex)); }
        public Stream SelectPointNameRegexStream(string regex) { return Plain(SelectPointNameRegex(regex)); }
        public McbData[] SelectPointDescribeRegex(string regex) { return Select(p => Regex.IsMatch(p.Info.PointDescribe ?? "", regex)); }
        public Stream SelectPointDescribeRegexStream(string regex) { return Plain(SelectPointDescribeRegex(regex)); }
        /// <summary>
        /// Despite the parameter name, this is an exact string comparison.
        /// </summary>
        public McbData[] SelectOperationType(string regex) { return Select(p => p.Info.OperationType == regex); }
        public Stream SelectOperationTypeStream(string regex) { return Plain(SelectOperationType(regex)); }
        public McbData[] SelectOperationCode(string value) { return Select(p => p.Info.OperationCode == value); }
        public Stream SelectOperationCodeStream(string value) { return Plain(SelectOperationCode(value)); }

        public McbData[] SelectOperationCodeAndType(string codevalue, string typevalue)
        {
            return Select(p => p.Info.OperationCode == codevalue && p.Info.OperationType == typevalue);
        }

        public Stream SelectOperationCodeAndTypeStream(string codevalue, string typevalue)
        {
            return Plain(SelectOperationCodeAndType(codevalue, typevalue));
        }
        #endregion

        #region 点配置
        /// <summary>False when the point exists or its record cannot be written (name over PointNameLength bytes).</summary>
        public bool AddNewPoint(PcmData value)
        {
            MemoryStream ms = new MemoryStream();
            lock (points)
            {
                // WriteOnly both checks the record and builds what the PCM will receive, so memory
                // changes only when it succeeds.
                if (value == null || Contains(value.PointName) || !PcmData.WriteOnly(ms, value)) return false;
                points[value.PointName] = NewPoint(value);
            }
            ToPcm(ms);
            return true;
        }

        /// <summary>Plain PcmData records; each is added or replaces the configuration of the point of its name.</summary>
        public void AddNewPointStream(Stream Stream)
        {
            // Records that WriteOnly rejects are skipped silently. A replaced point keeps its
            // value and buffered rows, as SetInfo shows.
            PcmData[] list = PcmData.ReadAll(BaseConfig.ReadNetStreamToMemory(Stream, false));
            MemoryStream ms = new MemoryStream();
            lock (points)
                foreach (PcmData p in list)
                    if (PcmData.WriteOnly(ms, p))
                    {
                        if (!points.ContainsKey(p.PointName)) points[p.PointName] = NewPoint(p);
                        SetInfo(points[p.PointName], p);
                    }
            // This is called even when no record was written.
            ToPcm(ms);
        }

        public bool EditPoint(PcmData value)
        {
            MemoryStream ms = new MemoryStream();
            lock (points)
            {
                if (value == null || !Contains(value.PointName) || !PcmData.WriteOnly(ms, value)) return false;
                SetInfo(points[value.PointName], value);
            }
            ToPcm(ms);
            return true;
        }

        public bool DeletePoint(string PointName)
        {
            bool removed;
            // The point leaves memory before the PCM is told, and its unsent buffered rows leave
            // with it.
            lock (points) removed = PointName != null && points.Remove(PointName);
            if (removed) Use(pcm, c => c.DeletePointInfo(PointName));
            return removed;
        }

        public PcmData GetPointInfo(string PointName) { return GetPointInfos(new[] { PointName }).FirstOrDefault(); }

        public PcmData[] GetPointInfos(string[] PointNames)
        {
            lock (points) return PointNames.Where(n => n != null && points.ContainsKey(n)).Select(n => points[n].Info).ToArray();
        }

        public Stream GetPointInfosStream(string[] PointNames)
        {
            MemoryStream ms = new MemoryStream();
            PcmData.WriteAll(ms, GetPointInfos(PointNames));
            return ms;
        }

        public PcmData[] GetAllPointInfo()
        {
            lock (points) return points.Values.Select(p => p.Info).ToArray();
        }

        public Stream GetAllPointInfoStream()
        {
            // CompressedInfo locks again on the same thread, which is re-entrant.
            lock (points) return CompressedInfo(points.Values);
        }

        public Stream GetSpacePointInfoStream(int Offset, int Length)
        {
            lock (points) return CompressedInfo(points.Values.Skip(Offset).Take(Length));
        }
        #endregion

        #region 写入
        /// <summary>
        /// The time comes from this server's clock, not the caller's.
        /// </summary>
        public bool NewRealData(string PointName, double value) { return SetValue(PointName, DateTime.Now.GetUtcTime(), value, false); }

        public bool NewRealDataValue(string PointName, DateTime PointTime, double value) { return SetValue(PointName, PointTime.GetUtcTime(), value, false); }

        /// <summary>
        /// This is the same as NewRealDataValue, with the result discarded.
        /// </summary>
        public void NewRealDataValueAny(string PointName, DateTime PointTime, double value) { NewRealDataValue(PointName, PointTime, value); }

        public bool NewRealDataObjcet(McbData Realvalue) { return SetValue(Realvalue.PointName, Realvalue.PointTime, Realvalue.PointValue, false); }

        /// <summary>
        /// Unknown names are ignored. NewRealDatasReNoPointName returns them instead.
        /// </summary>
        public void NewRealDatas(Stream data) { SetValues(data, false); }

        public string[] NewRealDatasReNoPointName(Stream data) { return SetValues(data, false); }

        public void NewRealDatasToBuffer(Stream data) { SetValues(data, true); }
        #endregion

        #region 时间、路径与计算
        public DateTime GetSystemTime() { return DateTime.Now; }

        public int GetSystemUtcTime() { return DateTime.Now.GetUtcTime(); }

        public DateTime GetConvertTime(int Utc) { return BaseConfig.GetSystemTime(Utc); }

        public string GetHisServicePath() { return hisServicePath; }

        /// <summary>
        /// Missing points are skipped, and an empty set gives 0.
        /// </summary>
        public double Math_Point_Sum(string[] Points) { return GetPoints(Points).Sum(d => d.PointValue); }

        public double Math_Point_Avg(string[] Points)
        {
            McbData[] data = GetPoints(Points);
            // The guard is needed because Average throws on an empty sequence.
            return data.Length == 0 ? 0 : data.Average(d => d.PointValue);
        }

        /// <summary>Σ value·weight / Σ weight over the pairs whose both points exist.</summary>
        public double Math_Point_Wtd(string[] Points, string[] wPoints)
        {
            double sum = 0, weights = 0;
            // Pairs run up to the shorter array. For example, a = 10 with weight 1 and b = 20 with
            // weight 3 gives (10 + 60) / 4 = 17.5.
            for (int i = 0; i < Points.Length && i < wPoints.Length; i++)
            {
                McbData v = GetPoint(Points[i]), w = GetPoint(wPoints[i]);
                if (v == null || w == null) continue;
                sum += v.PointValue * w.PointValue;
                weights += w.PointValue;
            }
            // A total weight of 0 returns 0, including weights that cancel, such as 2 and -2.
            return weights == 0 ? 0 : sum / weights;
        }
        #endregion
    }
}
