using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;
using Valvario.Client;
using Valvario.Common;
using Valvario.Common.Error;
using Valvario.DataContract.FileData;

namespace Valvario.UdpNet
{
	internal partial class Program
	{
		/// <summary>
		/// Values received and not yet written to the MCB, the newest per point.
		/// </summary>
		private static Dictionary<string, McbData> ReceiveBuffer;
		private static NetClient Net;
		private static string TargetServiceDir;

		private static void InitializeStatics()
		{
			PointTimeBuffer = new Dictionary<string, int>();
			ReceiveBuffer = new Dictionary<string, McbData>();
		}

		/// <summary>
		/// One datagram = McbData network records as the Syn UDP item (011) sends them: 27 bytes each,
		/// the point name ("Service.Dir.Point" or "Point") UTF-8 zero-padded to 15 bytes, int time,
		/// double value. A value older than the point's last written time (PointTimeBuffer) is dropped;
		/// the rest are buffered per point and written to the directory's MCB.
		/// </summary>
		private static void ReceiveCallback(IAsyncResult ar)
		{
			IPEndPoint remote = null;
			byte[] datagram = udpClient.EndReceive(ar, ref remote);
			udpClient.BeginReceive(ReceiveCallback, ar.AsyncState);
			lock (ReceiveBuffer)
			{
				foreach (McbData data in McbData.ReadNetWorkAll(new MemoryStream(datagram)))
				{
					int last;
					if (!PointTimeBuffer.TryGetValue(data.PointName, out last) || data.PointTime >= last)
						ReceiveBuffer[data.PointName] = data;
				}
				Submit();
			}
		}

		/// <summary>
		/// Logs the NetClient out; its finalizer then has no DDM call left to make while the process ends.
		/// </summary>
		private static void CloseNet()
		{
			lock (ReceiveBuffer)
			{
				if (Net != null)
				{
					Net.Close();
					GC.SuppressFinalize(Net);
				}
			}
		}

		/// <summary>
		/// Writes the buffered values, at most OnlySubmitMaxCount per call, to the MCB of
		/// {localHost serviceName}.{ServiceDirName} through NetClient (app.config section
		/// Valvario.Client), each to the point of that directory its name's last part names; what
		/// cannot be written stays buffered for the next datagram.
		/// </summary>
		private static void Submit()
		{
			try
			{
				if (Net == null)
				{
					ServiceNode node = ValvarioNetConfigSection.GetServiceNode;
					NetClient net = NetClient.CreateNet(node.DDMIPAddress, node.UserName, node.PassWord, node.NetType, node.IsBuffer, node.Port);
					net.Open();
					XmlDocument doc = new XmlDocument();
					doc.Load(BaseConfig.BaseDir + BaseConfig.DDMCinfigFileName);
					TargetServiceDir = BaseConfig.GetDDMServerInfo(doc)["serviceName"] + "." + ServiceDirName;
					Net = net;
				}
				while (ReceiveBuffer.Count > 0)
				{
					McbData[] values = ReceiveBuffer.Values.Take(OnlySubmitMaxCount).ToArray();
					Net.SetRealDataCollect(values.Select(d => new McbData() { PointName = TargetServiceDir + "." + d.PointName.Substring(d.PointName.LastIndexOf('.') + 1), PointTime = d.PointTime, PointValue = d.PointValue }).ToArray(), TargetServiceDir);
					foreach (McbData data in values)
					{
						ReceiveBuffer.Remove(data.PointName);
						PointTimeBuffer[data.PointName] = data.PointTime;
					}
				}
			}
			catch (Exception er)
			{
				LogEvents.writeSysLog("Valvario.UdpNet", ServiceDirName + ": " + er.Message);
			}
		}
	}
}
