using System;
using System.ServiceModel;
using System.ServiceProcess;
using Valvario.DataContract;
using Valvario.DataContract.Service;
using Valvario.DataContract.FileData;

using System.Xml.Serialization;

using Valvario.DataContract.DataString;
using System.ComponentModel;
using Valvario.DDM.MClient.CMDClient;
using Valvario.Common.LogHelp;
using Valvario.Common;

namespace Valvario.DDM
{
    partial class DDMService : ServiceBase
    {
        private static ServiceHost _serviceDDMHost;
        private static int MaxConnections = 50;//最大连接数

        /// <summary> 
        ///  必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DDMService()
        {
            InitializeComponent();
        }

        private void _serviceDDMHost_Closed(object sender, EventArgs e)
        {
        }

    }
}
