using System;

namespace Valvario.DataContract.FileData
{
    /// <summary>
    /// One raised alarm, sent to clients as a BinaryFormatter AlarmMessage[]; AlarmTarge is the
    /// alarm rule that raised it, with the samples it was judged on.
    /// </summary>
    [Serializable]
    public class AlarmMessage
    {
        public string AlarmCode { get; set; }

        public string AppCode { get; set; }

        public string Describe { get; set; }

        public DateTime TriggerTime { get; set; }

        public AlarmElementCollections AlarmTarge { get; set; }
    }
}
