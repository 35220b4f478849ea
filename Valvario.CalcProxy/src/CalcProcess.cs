using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Valvario.CalcBase;
using Valvario.DataContract.FileData;
using Valvario.Common;
namespace Valvario.CalcProxy
{ 
	/// <summary>
	/// Calc Process
	/// </summary>
	public class CalcProcess : BaseCalc
	{
		/// <summary>
		/// Static constructor runs once per app domain, before first use of CalcProcess, so server
		/// startup happens once.
		/// </summary>
		static CalcProcess()
		{
			ApaecServer.Startup();
		}
		public static PcmData CurrentlyCalcPoint()
		{
			// Always returns null; callers must handle a missing point.
			return null;
		}
		public CalcProcess()
		{
		}
		public override void Stop()
		{
			base.Stop();
		}

		/// <summary>
		/// The point as its target MCB holds it: a copy named "Service.Dir.Point".
		/// </summary>
		protected override PcmData ClonePcmData(PcmData point, string TargetServiceDir)
		{
			MemoryStream stream = new MemoryStream();
			new BinaryFormatter().Serialize(stream, point);
			stream.Position = 0;
			PcmData clone = (PcmData)new BinaryFormatter().Deserialize(stream);
			clone.PointName = TargetServiceDir + "." + point.PointName;
			return clone;
		}

		/// <summary>
		/// Runs in the domain of one interval folder (its ApplicationBase): takes the service's BaseConfig
		/// values (statics are per domain) and loads the folder's rules.
		/// </summary>
		public override void LoadCalcProcess(int Interval, string BaseDir, string ServiceDirName)
		{
			this.Interval = Interval;
			BaseConfig.BaseDir = BaseDir;
			BaseConfig.ServiceDirName = ServiceDirName;
			writeServiceDirName = ServiceDirName;
			watcherPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
			initCalcElement();
		}

		/// <summary>
		/// Reads the folder's Config.xml (the programs' input document) and its rules (*.calc, one
		/// serialized CalcElement each).
		/// </summary>
		protected override void initCalcElement()
		{
			if (File.Exists(GetConfigFileDir + "Config.xml"))
			{
				ConfigXml = File.ReadAllText(GetConfigFileDir + "Config.xml");
			}
			foreach (string file in Directory.GetFiles(GetConfigFileDir, "*.calc"))
			{
				using (FileStream stream = File.OpenRead(file))
				{
					AddCalcElement((CalcElement)new BinaryFormatter().Deserialize(stream));
				}
			}
		}
	}
}
