using Valvario.CalcBase;
using Valvario.DataContract.BaseWebCalc;
using Valvario.DataContract.FileData;
using Valvario.Common.Core;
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
	}
}
