/*
 * Entry point of the service process: it tries to load the licence file beside the program, then
 * hands control to the Windows service runtime with one DDMService.
 */
using System;
using System.ServiceProcess;
using Valvario.Common;
using Valvario.Common.Error;
using System.IO;

namespace Valvario.DDM
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        static void Main()
        {
            OPResult result = OPResult.IS_NOLICENCE;
            // Without the file Init never runs, so ProtectClass.IsInit stays false and every
            // licence query reports trial defaults.
            if (File.Exists(BaseConfig.BaseDir + "valvario.licence"))
            {
                result = ProtectClass.Init(BaseConfig.BaseDir + "valvario.licence"); //初始授权
            }
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] 
			{ 
				   new DDMService() 
			}; 
            ServiceBase.Run(ServicesToRun);
        }
    }
}
