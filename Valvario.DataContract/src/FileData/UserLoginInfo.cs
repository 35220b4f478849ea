/*
 * Carries a client's address, port, application name and integer start time; BindStime converts
 * that time to a DateTime through BaseConfig.GetSystemTime on each read.
 */
using System;
using System.Runtime.Serialization;
using Valvario.Common;

namespace Valvario.DataContract.FileData
{
    [Serializable]
    [DataContract()]
    public class UserLoginInfo
    {
        [DataMember()]
        public string IpAddress { get; set; }

        [DataMember()]
        public int Port { get; set; }

        [DataMember()]
        public int Stime { get; set; }

        public DateTime BindStime { get { return BaseConfig.GetSystemTime(Stime); } }

        [DataMember()]
        public string AppName { get; set; }
    }
}
