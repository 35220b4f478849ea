using System.Runtime.Serialization;

namespace Valvario.DataContract.FileData
{
    /// <summary>
    /// Address and login of one service host, as the DDM hands it to clients (ServiceAddress).
    /// </summary>
    [DataContract()]
    public class RemoteService
    {
        [DataMember()]
        public string Ipaddress { get; set; }

        [DataMember()]
        public string TcpPort { get; set; }

        [DataMember()]
        public string HttpPort { get; set; }

        [DataMember()]
        public string Username { get; set; }

        [DataMember()]
        public string Password { get; set; }
    }
}
