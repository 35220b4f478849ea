using System.Configuration;

namespace Valvario.Client
{
    /// <summary>
    /// 服务节点集合(ServiceNode元素,以Name为键)
    /// </summary>
    [ConfigurationCollection(typeof(ServiceNode), AddItemName = "ServiceNode")]
    public class NodeCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new ServiceNode();
        }

        /// <summary>
        /// Elements are keyed by ServiceNode.Name. Contains and the string indexer look nodes up by
        /// that key, and the indexer yields null for an unknown name.
        /// </summary>
        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((ServiceNode)element).Name;
        }

        /// <summary>
        /// 是否包含名称为Name的服务节点
        /// </summary>
        public bool Contains(string Name)
        {
            return BaseGet(Name) != null;
        }

        /// <summary>
        /// 按名称取服务节点
        /// </summary>
        public ServiceNode this[string Name]
        {
            get { return (ServiceNode)BaseGet(Name); }
        }
    }
}
