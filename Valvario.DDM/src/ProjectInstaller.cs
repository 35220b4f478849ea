/*
 * Installer run by the .NET installation tools (RunInstaller) that registers the host as an
 * automatically started Windows service under the LocalSystem account, depending on the Net.Tcp
 * Port Sharing service.
 */
using System.Collections.Generic;
using System.Configuration.Install;
using System.ServiceProcess;
using System.ServiceModel;
using Valvario.DataContract;
using Valvario.DataContract.Service;
using Valvario.DataContract.FileData;

using System.Xml.Serialization;

using System.ComponentModel;
using Valvario.Common;


namespace Valvario.DDM
{
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        private System.ComponentModel.IContainer components = null;

        public ProjectInstaller()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 组件设计器生成的代码
        /// <summary>
        /// ServiceName here must equal the name DDMService gives itself, Valvario.DDMService, or
        /// the installed entry and the running service won't match; the listed dependency makes
        /// Windows start NetTcpPortSharing first.
        /// </summary>
        private void InitializeComponent()
        {
            this.serviceProcessInstaller1 = new System.ServiceProcess.ServiceProcessInstaller();
            this.serviceInstaller1 = new System.ServiceProcess.ServiceInstaller();
            // 
            // serviceProcessInstaller1
            // 
            this.serviceProcessInstaller1.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
            this.serviceProcessInstaller1.Password = null;
            this.serviceProcessInstaller1.Username = null;
            // 
            // serviceInstaller1
            // 
            this.serviceInstaller1.Description = "Apace实时数据库分布式数据管理服务, Valvario.DDM协调实数据库各组件之间的调用关系，如果该服务被禁用所有依托与分布式管理其它应用系统将无法正常工作。";
            this.serviceInstaller1.DisplayName = "Valvario.DDMService";
            this.serviceInstaller1.ServiceName = "Valvario.DDMService";
            this.serviceInstaller1.ServicesDependedOn = new string[] { "NetTcpPortSharing" };
            this.serviceInstaller1.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.serviceProcessInstaller1,
            this.serviceInstaller1});
        }
        #endregion

        /// <summary>
        /// Created in InitializeComponent and added to Installers there.
        /// </summary>
        protected System.ServiceProcess.ServiceProcessInstaller serviceProcessInstaller1;
        protected System.ServiceProcess.ServiceInstaller serviceInstaller1;
    }
}
