using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;

namespace Valvario.Common.ConfigWork
{
    /// <summary>
    /// The config engine: child elements are read from the XML node by the NodeName of their
    /// ElementItemType attribute, built once and kept in ChildElements; attributes are read and
    /// written straight on the node, so what callers set is in the document's XML.
    /// </summary>
    public abstract partial class BaseElement
    {
        /// <summary>
        /// Builds a new element named xPath under the parent's node.
        /// </summary>
        protected void Init(BaseElement xPater, string xPath)
        {
            ParElement = xPater;
            XmlElement = xPater.XmlElement.AppendChild(xPater.XmlElement.OwnerDocument.CreateElement(xPath));
            InitItem();
        }
        /// <summary>
        /// Fills the get-only auto-properties marked with ElementItemType from the node.
        /// </summary>
        protected void InitItem()
        {
            if (XmlElement == null) return;
            foreach (PropertyInfo p in GetType().GetProperties())
            {
                ElementItemTypeAttribute a = (ElementItemTypeAttribute)Attribute.GetCustomAttribute(p, typeof(ElementItemTypeAttribute));
                FieldInfo f = p.DeclaringType.GetField("<" + p.Name + ">k__BackingField", BindingFlags.Instance | BindingFlags.NonPublic);
                if (a == null || f == null || a.Type == ItemType.Attribute) continue;
                f.SetValue(this, a.Type == ItemType.ElementItems ? (object)GetItems(a.ElementType, a.NodeName) : GetItem(p.PropertyType, a.NodeName));
            }
        }
        protected void CreateElement()
        {
            InitItem();
        }
        public T GetItem<T>(string xPath) where T : BaseElement
        {
            return (T)GetItem(typeof(T), xPath);
        }
        /// <summary>
        /// The child element named xPath; a missing one is added to the node, so a new element
        /// gets the children its callers fill.
        /// </summary>
        private BaseElement GetItem(Type xType, string xPath)
        {
            if (!ChildElements.ContainsKey(xPath))
            {
                XmlNode node = XmlElement[xPath] ?? XmlElement.AppendChild(XmlElement.OwnerDocument.CreateElement(xPath));
                ChildElements[xPath] = Activator.CreateInstance(xType, this, node);
            }
            return (BaseElement)ChildElements[xPath];
        }
        public List<BaseElement> GetItems<T>(string xPath) where T : BaseElement
        {
            return GetItems(typeof(T), xPath);
        }
        private List<BaseElement> GetItems(Type xType, string xPath)
        {
            if (!ChildElements.ContainsKey(xPath))
            {
                List<BaseElement> items = new List<BaseElement>();
                foreach (XmlNode node in XmlElement.ChildNodes)
                    if (node.Name == xPath) items.Add((BaseElement)Activator.CreateInstance(xType, this, node));
                ChildElements[xPath] = items;
            }
            return (List<BaseElement>)ChildElements[xPath];
        }
        /// <summary>
        /// Adds a new item (a node named as the Items property says) to this list element.
        /// </summary>
        public BaseElement AddItem(Type xType)
        {
            ElementItemTypeAttribute a = (ElementItemTypeAttribute)Attribute.GetCustomAttribute(GetType().GetProperty("Items"), typeof(ElementItemTypeAttribute));
            List<BaseElement> items = GetItems(xType, a.NodeName);
            BaseElement item = (BaseElement)Activator.CreateInstance(xType, this, a.NodeName);
            items.Add(item);
            return item;
        }
        public void RemoveItem(BaseElement item)
        {
            XmlElement.RemoveChild(item.XmlElement);
            foreach (object items in ChildElements.Values)
                if (items is List<BaseElement>) ((List<BaseElement>)items).Remove(item);
        }
        /// <summary>
        /// The attribute's value, empty when the node has none.
        /// </summary>
        public string GetAttribute(string name)
        {
            return ((XmlElement)XmlElement).GetAttribute(name);
        }
        public void SetAttribute(string name, string value)
        {
            ((XmlElement)XmlElement).SetAttribute(name, value);
        }
    }
}
