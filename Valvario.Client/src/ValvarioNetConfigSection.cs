using System;
using System.Configuration;

namespace Valvario.Client
{
    /// <summary>
    /// Valvario.Net配置文件节点
    /// </summary>
    public class ValvarioNetConfigSection:ConfigurationSection
    {
        /// <summary>
        /// Valvario.Net配置节点
        /// </summary>
        private const string section = "Valvario.Client";  
        /// <summary>
        /// 服务节点名称
        /// </summary>
        [ConfigurationProperty("ServiceNodeName")]
        public string ServiceNodeName
        {
            get{return base["ServiceNodeName"].ToString();}
        }
        /// <summary>
        /// 节点集合
        /// </summary>
        [ConfigurationProperty("",IsDefaultCollection=true)]
        public NodeCollection Nodes
        {
            // The empty name with IsDefaultCollection lets node elements sit directly inside the
            // section, with no wrapping element.
            get{return (NodeCollection)base[""];}
        }
        /// <summary>
        /// 返回服务节点
        /// </summary>
        public static ServiceNode GetServiceNode
        {
            get
            {
                ValvarioNetConfigSection configSection;
                // GetSection gives null when no "Valvario.Client" section is declared, and the next
                // line would then throw a NullReferenceException.
                configSection = (ValvarioNetConfigSection)ConfigurationManager.GetSection(section);
                // Checking first means a name not in the collection raises an error that names it.
                if (configSection.Nodes.Contains(configSection.ServiceNodeName))
                {
                    return configSection.Nodes[configSection.ServiceNodeName];
                }
                else
                {
                    throw new Exception(string.Format("{0}服务节点不存在，Config文件错误.",configSection.ServiceNodeName));
                } 
            }
        }
    }
}
