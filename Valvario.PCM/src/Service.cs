/*
 * Keeps the point records of one directory in an in-memory dictionary keyed by point name and
 * mirrors it to a single store file. The service behaviour makes one shared instance serve
 * concurrent calls, so each public method locks the dictionary. Every successful change, and every
 * batch call, ends with Save, which rewrites the whole file from the dictionary. The constructor
 * loads the file once if it exists. Put holds the name checks that the add paths rely on.
 */
using Valvario.Common;
using Valvario.Common.ConfigWork.DDMConfig;
using Valvario.DataContract.FileData;
using Valvario.DataContract.Service;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.ServiceModel;

namespace Valvario.PCM
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single,
        ConcurrencyMode = ConcurrencyMode.Multiple,
        MaxItemsInObjectGraph = 2147483647,
        Namespace = "http://www.pointhost.example")]
    public partial class Service : Valvario.DataContract.Service.IPointCollocateContract
    {
        static Service()
        {
            ApaecServer.Startup();
        }

        private const int MaxPointCount = 0x7fffffff;

        /// <summary>
        /// The points of this directory by name, kept in step with the store file.
        /// </summary>
        private readonly Dictionary<string, PcmData> points = new Dictionary<string, PcmData>();

        /// <summary>
        /// {BaseDir}Data\Info\New\{directory}.Info: PcmData records, one after another.
        /// </summary>
        private static string StoreFile
        {
            // For PointBaseDir "D:\Data" and directory "Alpha" this gives "D:\Data\Alpha" followed
            // by PointBaseExc.
            get { return BaseConfig.PointBaseDir + "\\" + BaseConfig.ServiceDirName + BaseConfig.PointBaseExc; }
        }

        public Service()
        {
            if (File.Exists(StoreFile))
            {
                using (FileStream fs = File.OpenRead(StoreFile))
                {
                    // Replaces the empty dictionary from the field initializer with the records
                    // loaded from the file.
                    points = new Dictionary<string, PcmData>(PcmData.ReadAllKeyValue(fs));
                }
            }
        }

        private void Save()
        {
            // Creates the folder on first save; File.Create then truncates any old file, so the
            // file always holds exactly the current values.
            Directory.CreateDirectory(BaseConfig.PointBaseDir);
            using (FileStream fs = File.Create(StoreFile))
            {
                PcmData.WriteAll(fs, new List<PcmData>(points.Values));
            }
        }

        /// <summary>
        /// Stores the point, replacing one of the same name; a name the record cannot hold is refused.
        /// </summary>
        private bool Put(PcmData Point)
        {
            // The name limit counts UTF-8 bytes, not characters, e.g. "温度" is 2 characters but 6
            // bytes.
            if (Point == null || string.IsNullOrEmpty(Point.PointName) || Encoding.UTF8.GetByteCount(Point.PointName) > BaseConfig.PointNameLength)
                return false;
            points[Point.PointName] = Point;
            return true;
        }

        public bool AddPointInfo(PcmData Point, AddOptions AddOptions)
        {
            lock (points)
            {
                // The "?? string.Empty" keeps ContainsKey from throwing on a null name, leaving
                // Put to refuse it. An existing name is replaced only under NewOrUpdate, and the
                // file is saved only on success.
                if (Point == null || (points.ContainsKey(Point.PointName ?? string.Empty) && AddOptions != AddOptions.NewOrUpdate) || !Put(Point))
                    return false;
                Save();
                return true;
            }
        }

        public void AddPointInfoStream(Stream Stream)
        {
            // The stream is read before the lock is taken, so a slow network read does not block
            // other calls.
            PcmData[] list = PcmData.ReadAll(BaseConfig.ReadNetStreamToMemory(Stream, false));
            lock (points)
            {
                foreach (PcmData p in list)
                    Put(p);
                Save();
            }
        }

        public bool DeletePointInfo(string PointName)
        {
            lock (points)
            {
                // A null name throws from Dictionary.Remove; an unknown name returns false without
                // saving.
                if (!points.Remove(PointName))
                    return false;
                Save();
                return true;
            }
        }

        public void DeletePointInfos(string[] PointName)
        {
            lock (points)
            {
                // Unknown names are skipped, and one Save covers the whole batch.
                foreach (string name in PointName)
                    points.Remove(name);
                Save();
            }
        }

        public bool UpdatePointInfo(PcmData Point)
        {
            lock (points)
            {
                // Only replaces an existing name and never adds one; it does not pass through
                // Put's name checks.
                if (Point == null || !points.ContainsKey(Point.PointName))
                    return false;
                points[Point.PointName] = Point;
                Save();
                return true;
            }
        }

        /// <summary>
        /// One PCM serves one directory, so every point it holds belongs to the directory asked for.
        /// </summary>
        public PcmData[] GetAllPointCollocate(string ServiceName, string DirName)
        {
            lock (points)
            {
                // The copy is taken under the lock, so callers get a snapshot that later changes
                // cannot alter.
                return new List<PcmData>(points.Values).ToArray();
            }
        }

        public PcmData GetPointInfo(string PointName)
        {
            lock (points)
            {
                PcmData p;
                return points.TryGetValue(PointName, out p) ? p : null;
            }
        }

        /// <summary>
        /// Plain PcmData records (PcmData.WriteAll), read by the MCB with PcmData.ReadAll.
        /// </summary>
        public Stream GetAllPointStream(string ServiceName, string DirName)
        {
            MemoryStream ms = new MemoryStream();
            // GetAllPointCollocate takes the lock, so serializing its snapshot happens outside the
            // lock.
            PcmData.WriteAll(ms, GetAllPointCollocate(ServiceName, DirName));
            return ms;
        }

        /// <summary>
        /// Adds "{ServiceDirName}.{PointRule formatted with i}" for i from StartValue to EndValue;
        /// names that exist already are left as they are.
        /// </summary>
        public void CreateSpacePointInfo(string ServiceDirName, string PointRule, int StartValue, int EndValue)
        {
            lock (points)
            {
                // For "Alpha", rule "P{0:000}" and values 1 to 3 this adds Alpha.P001, Alpha.P002
                // and Alpha.P003. A StartValue above EndValue adds nothing but still saves, and
                // names longer than Put allows are dropped.
                for (int i = StartValue; i <= EndValue; i++)
                {
                    string name = ServiceDirName + "." + string.Format(PointRule, i);
                    if (!points.ContainsKey(name))
                        Put(new PcmData() { PointName = name });
                }
                Save();
            }
        }
    }
}
