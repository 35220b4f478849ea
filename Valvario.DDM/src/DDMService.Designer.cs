using System;
using System.ServiceModel;
using System.ServiceProcess;
using Valvario.DataContract;
using Valvario.DataContract.Service;
using Valvario.DataContract.FileData;

using System.Xml.Serialization;

using System.ComponentModel;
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

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.ServiceName = "Valvario.DDMService";
        }
        #endregion

    }
}
