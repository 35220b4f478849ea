using System;
using System.Diagnostics;
using System.ServiceProcess;
using Valvario.Common;
using Valvario.Common.Error;
using Valvario.DataContract.Service;

namespace Valvario.DDM
{
    partial class DDMService : ServiceBase
    {
        /// <summary>
        /// Loads the DDM config, opens the host at both addresses NetClient dials
        /// (DDMService/DDM) and starts the components set to auto.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            Service.LoadConfig();
            StartupInfo startupInfo = new StartupInfo();
            startupInfo.BindingAddress = Service.DDMConfigInfo.localHost.bindAddress;
            _serviceDDMHost = startupInfo.OpenHost(typeof(Service), typeof(IDDMContract), "DDMService/DDM", true);
            _serviceDDMHost.Closed += new EventHandler(_serviceDDMHost_Closed);
            LogEvents.writeSysLog(ServiceName, string.Format("DDM listens on http {0}, tcp {1}", startupInfo.BindingHttpPort, startupInfo.BindingTcpPort), EventLogEntryType.Information, 0);
            Service.StartServices();
        }

        /// <summary>
        /// Stops the components, then closes the host.
        /// </summary>
        protected override void OnStop()
        {
            Service.StopServices();
            if (_serviceDDMHost != null)
                _serviceDDMHost.Close();
        }
    }
}
