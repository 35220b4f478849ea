using System;
using System.Threading;
using Valvario.Client;
using Valvario.DataContract.FileData;

namespace NetClientExample
{
    /// <summary>
    /// Example of NetClient: logs in to a Valvario DDM over HTTP, lists its services and directories,
    /// adds a point to S1.D1, writes two values, reads the value back and its history, and closes.
    /// Usage: mono NetClientExample.exe [host] [port] [user] [password]
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            string host = args.Length > 0 ? args[0] : "127.0.0.1";
            string port = args.Length > 1 ? args[1] : "7788";
            string user = args.Length > 2 ? args[2] : "Valvario";
            string password = args.Length > 3 ? args[3] : "Valvario";

            NetClient client = NetClient.CreateNet(host, user, password, NetType.Http, false, port);
            client.Open();
            Console.WriteLine("services: " + string.Join(", ", client.GetServiceNameList()));
            Console.WriteLine("directories: " + string.Join(", ", client.GetDDMAllServiceDir()));

            const string point = "S1.D1.Example";
            Console.WriteLine("add " + point + ": " + client.AddNewPoint(point, "example point", "m"));
            DateTime start = DateTime.Now.AddSeconds(-10);
            Console.WriteLine("write 1.5: " + client.SetRealData(point, start, 1.5));
            Console.WriteLine("write 2.5: " + client.SetRealData(point, start.AddSeconds(5), 2.5));

            McbData value = client.GetPointValue(point);
            Console.WriteLine("value: {0} at {1} ({2})", value.PointValue, value.Time, value.State);

            // The MCB hands its rows to the HIS every 5 s: ask for a while.
            HisRowData[] rows = null;
            for (int i = 0; i < 30 && (rows == null || rows.Length < 2); i++, Thread.Sleep(1000))
                rows = client.GetHisData(point, start.AddSeconds(-1), DateTime.Now);
            Console.WriteLine("history: " + (rows == null ? "none" : rows.Length + " rows"));
            foreach (HisRowData row in rows ?? new HisRowData[0])
                Console.WriteLine("  {0} {1} ({2})", row.Time, row.PointValue, row.State);
            client.Close();
        }
    }
}
