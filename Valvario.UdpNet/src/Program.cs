/*
 * Listens for UDP datagrams on all local addresses at a port given on the command line, receiving
 * asynchronously until a console line arrives, then closes the network.
 */
#region service

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Valvario.Common;
using Valvario.DataContract;

#endregion

namespace Valvario.UdpNet
{
	internal partial class Program
	{
		private const int OnlySubmitMaxCount = 10000;
		private static UdpClient udpClient;
		private static string ServiceDirName;
		private static Dictionary<string, int> PointTimeBuffer;
		private static int NetPort;

		static Program()
		{
			ApaecServer.Startup();
			InitializeStatics();
		}

		private static void Main(string[] args)
		{
			// A wrong argument count, an unparsable port or a rejected service name makes Main
			// return without listening.
			if (args.Count() != 2)
			{
			}
			else
			{
				ServiceDirName = args[0];
				if (!int.TryParse(args[1], out NetPort))
				{
				}
				else
				{
					if (!BaseConfig.CheckServiceName(ServiceDirName))
					{
					}
					else
					{
						var localEP = new IPEndPoint(IPAddress.Any, NetPort);
						udpClient = new UdpClient(localEP);

						udpClient.BeginReceive(ReceiveCallback, localEP);

						// Blocks the main thread so asynchronous receives keep running.
						Console.ReadLine();
						CloseNet();
					}
				}
			}
		}
	}
}
