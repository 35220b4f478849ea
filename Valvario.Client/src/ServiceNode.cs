/*
 * Exposes one node element of the Valvario.Client configuration section as read-only properties,
 * each read from the element's attribute bag by name. Text values come back as strings, NetType is
 * parsed into the enum and IsBuffer is turned into a bool. The section looks up a node whose Name
 * equals its ServiceNodeName.
 */
using System;
using System.Configuration;

namespace Valvario.Client
{
    /// <summary>
    /// 配置文件服务节点信息
    /// </summary>
    public class ServiceNode:System.Configuration.ConfigurationElement
    {
        /// <summary>
        /// 名称
        /// </summary>
        [ConfigurationPropertyAttribute("Name", IsKey = true)]
        public string Name
        {
            // IsKey marks Name as the element's key, and the section's lookup matches against this
            // value.
            get { return base["Name"].ToString(); }
        }
        /// <summary>
        /// DDM的IP地址
        /// </summary>
        [ConfigurationPropertyAttribute("DDMIPAddress", IsRequired = true)]
        public string DDMIPAddress
        {
            get { return base["DDMIPAddress"].ToString(); }
        }

        /// <summary>
        /// 用户名
        /// </summary>
        [ConfigurationPropertyAttribute("UserName", IsRequired = true)]
        public string UserName
        {
            get { return base["UserName"].ToString(); }
        }
        /// <summary>
        /// 密码
        /// </summary>
        [ConfigurationPropertyAttribute("PassWord", IsRequired = true)]
        public string PassWord
        {
            get { return base["PassWord"].ToString(); }
        }
        /// <summary>
        /// 网络类型
        /// </summary>
        [ConfigurationPropertyAttribute("NetType", IsRequired = true)]
        public NetType NetType
        {
            // Parsing runs on every read; it is case-sensitive and throws ArgumentException for
            // text naming no NetType member.
            get { return (NetType)Enum.Parse(typeof(NetType), base["NetType"].ToString()); }
        }
        /// <summary>
        /// 是否缓存
        /// </summary>
        [ConfigurationPropertyAttribute("IsBuffer", IsRequired = true)]
        public bool IsBuffer
        {
            get
            {
                // Lower-casing accepts "True" or "TRUE"; any other text, such as "1" or "yes",
                // yields false instead of throwing.
                if (base["IsBuffer"].ToString().ToLower()=="true") return true; else return false;
                
            }
        }
        /// <summary>
        /// 主服务节点端口
        /// </summary>
        [ConfigurationPropertyAttribute("Port", IsRequired = true)]
        public string Port
        {
            // Kept as text, so nothing here checks that the port is numeric.
            get { return base["Port"].ToString(); }
        }
    }
}
