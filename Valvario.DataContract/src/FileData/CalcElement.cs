using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Valvario.DataContract.FileData
{
    /// <summary>
    /// One calculation rule: Algorithm (source in Language) is run every Interval seconds and its
    /// results are written to the points in PointInfo of TargetServiceDir ("Svc.Dir").
    /// </summary>
    [Serializable]
    public class CalcElement : ICloneable
    {
        public string CalcPointName { get; set; }

        public string Language { get; set; }

        public string TargetServiceDir { get; set; }

        public string Algorithm { get; set; }

        public int Interval { get; set; }

        public List<PcmData> PointInfo { get; set; }

        public List<string> Assemblys { get; set; }

        public static void Serializable(Stream writestream, CalcElement targerobject)
        {
            new BinaryFormatter().Serialize(writestream, targerobject);
        }

        public object Clone()
        {
            MemoryStream stream = new MemoryStream();
            Serializable(stream, this);
            stream.Position = 0;
            return new BinaryFormatter().Deserialize(stream);
        }
    }
}
