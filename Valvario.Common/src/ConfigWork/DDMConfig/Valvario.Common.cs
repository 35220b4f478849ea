/*
 * Maps an XML configuration tree onto typed wrapper classes, one per element kind, and adds two
 * small helpers that build dotted names. Each wrapper derives from BaseElement, BaseElementList or
 * BaseElementText and passes its constructor arguments straight to the base. Properties either
 * read and write named attributes through GetAttribute and SetAttribute, or fetch child wrappers
 * through GetItem<T>. An ElementItemType attribute on each property names the same node and marks
 * it as an attribute, a single element, a nested list wrapper or the items of a list. The list
 * classes dataSource, FILE, RTDBS, directorys and RDBMS override Items to return GetItems<T> for
 * their entry node name, so walking the tree goes list, entry, child section.
 */
namespace Valvario.Common.ConfigWork.DDMConfig
{
    using System;
    using System.Collections.Generic;
    using System.Xml;

    /// <summary>
    /// Host section: service name, bind address and two ports as string attributes, plus child
    /// sections for security, the directory list and synchronisation rules.
    /// </summary>
    public class localHost : BaseElement
    {
        /// <summary>
        /// Every configuration type here calls RenravanServer.Startup from its static constructor,
        /// so it runs before the first use of any of these types, whichever is touched first.
        /// </summary>
        static localHost()
        {
            RenravanServer.Startup();
        }

        /// <summary>
        /// The three constructor overloads forward unchanged to BaseElement, so the choice depends
        /// only on whether the caller holds an XmlNode with parent and path, a parent with a node,
        /// or a parent with a string.
        /// </summary>
        public localHost(XmlNode xElement, BaseElement ParElement, string xPath)
            : base(xElement, ParElement, xPath)
        {
        }

        public localHost(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode)
        {
        }

        public localHost(BaseElement xPath, string xNode)
            : base(xPath, xNode)
        {
        }

        /// <summary>
        /// The string passed to GetAttribute and SetAttribute must equal NodeName in the
        /// ElementItemType attribute above; if one is renamed without the other, the metadata names
        /// a different attribute from the one actually read and written.
        /// </summary>
        [ElementItemType(ElementType = typeof(String), NodeName = "serviceName", Type = ItemType.Attribute)]
        public String serviceName
        {
            get { return GetAttribute("serviceName"); }
            set { SetAttribute("serviceName", value); }
        }

        [ElementItemType(ElementType = typeof(String), NodeName = "bindAddress", Type = ItemType.Attribute)]
        public String bindAddress
        {
            get { return GetAttribute("bindAddress"); }
            set { SetAttribute("bindAddress", value); }
        }

        /// <summary>
        /// HttpPort and TcpPort are kept as text, so any number parsing or range check happens in
        /// the caller; Service uses the same names for child elements rather than attributes.
        /// </summary>
        [ElementItemType(ElementType = typeof(String), NodeName = "HttpPort", Type = ItemType.Attribute)]
        public String HttpPort
        {
            get { return GetAttribute("HttpPort"); }
            set { SetAttribute("HttpPort", value); }
        }

        [ElementItemType(ElementType = typeof(String), NodeName = "TcpPort", Type = ItemType.Attribute)]
        public String TcpPort
        {
            get { return GetAttribute("TcpPort"); }
            set { SetAttribute("TcpPort", value); }
        }

        /// <summary>
        /// There is no setter, so this property cannot replace the section; changes go through the
        /// object that GetItem&lt;security&gt; returns.
        /// </summary>
        [ElementItemType(ElementType = typeof(security), NodeName = "security", Type = ItemType.Element)]
        public security security
        {
            get { return GetItem<security>("security"); }
        }

        /// <summary>
        /// ElementArray marks a child that is itself a list wrapper; its entries are reached
        /// through directorys.Items.
        /// </summary>
        [ElementItemType(ElementType = typeof(directorys), NodeName = "directorys", Type = ItemType.ElementArray)]
        public directorys directorys
        {
            get { return GetItem<directorys>("directorys"); }
        }

        [ElementItemType(ElementType = typeof(synchroRule), NodeName = "synchroRule", Type = ItemType.ElementArray)]
        public synchroRule synchroRule
        {
            get { return GetItem<synchroRule>("synchroRule"); }
        }
    }

    /// <summary>
    /// One entry of a dataSource list: synchronisation space, activation, provider, connection
    /// string, table name and append flag as attributes, with a data format element and
    /// synchronisation rules as children.
    /// </summary>
    public class OnlydataSource : BaseElement
    {
        static OnlydataSource()
        {
            RenravanServer.Startup();
        }

        public OnlydataSource(BaseElement ParElement, string xPath)
            : base(ParElement, xPath)
        {
        }

        public OnlydataSource(XmlNode xElement, BaseElement ParElement, string xPath)
            : base(xElement, ParElement, xPath)
        {
        }

        public OnlydataSource(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode)
        {
        }

        /// <summary>
        /// synchroSpace and activation appear under the same attribute names on all four entry
        /// types, OnlydataSource, OnlyFILE, OnlyRTDBS and OnlyRDBMS.
        /// </summary>
        [ElementItemType(ElementType = typeof(String), NodeName = "synchroSpace", Type = ItemType.Attribute)]
        public String synchroSpace
        {
            get { return GetAttribute("synchroSpace"); }
            set { SetAttribute("synchroSpace", value); }
        }

        [ElementItemType(ElementType = typeof(String), NodeName = "activation", Type = ItemType.Attribute)]
        public String activation
        {
            get { return GetAttribute("activation"); }
            set { SetAttribute("activation", value); }
        }

        [ElementItemType(ElementType = typeof(String), NodeName = "providerName", Type = ItemType.Attribute)]
        public String providerName
        {
            get { return GetAttribute("providerName"); }
            set { SetAttribute("providerName", value); }
        }

        /// <summary>
        /// The connection string is held verbatim as attribute text; nothing here parses or checks
        /// it.
        /// </summary>
        [ElementItemType(ElementType = typeof(String), NodeName = "connectionString", Type = ItemType.Attribute)]
        public String connectionString
        {
            get { return GetAttribute("connectionString"); }
            set { SetAttribute("connectionString", value); }
        }

        [ElementItemType(ElementType = typeof(String), NodeName = "tableName", Type = ItemType.Attribute)]
        public String tableName
        {
            get { return GetAttribute("tableName"); }
            set { SetAttribute("tableName", value); }
        }

        /// <summary>
        /// IsAppend is a string, not a bool, so callers get the attribute text exactly as written
        /// and must interpret it themselves.
        /// </summary>
        [ElementItemType(ElementType = typeof(String), NodeName = "IsAppend", Type = ItemType.Attribute)]
        public String IsAppend
        {
            get { return GetAttribute("IsAppend"); }
            set { SetAttribute("IsAppend", value); }
        }

        [ElementItemType(ElementType = typeof(dataFormat), NodeName = "dataFormat", Type = ItemType.Element)]
        public dataFormat dataFormat
        {
            get { return GetItem<dataFormat>("dataFormat"); }
        }

        /// <summary>
        /// synchroRule is the same list wrapper type that localHost, OnlyFILE and OnlyRTDBS expose.
        /// </summary>
        [ElementItemType(ElementType = typeof(synchroRule), NodeName = "synchroRule", Type = ItemType.ElementArray)]
        public synchroRule synchroRule
        {
            get { return GetItem<synchroRule>("synchroRule"); }
        }
    }

    /// <summary>
    /// List wrapper reached from OnlyRDBMS.dataSource, whose entries are child nodes that share its
    /// element name, dataSource, each wrapped as OnlydataSource.
    /// </summary>
    public class dataSource : BaseElementList
    {
        static dataSource()
        {
            RenravanServer.Startup();
        }

        public dataSource(BaseElement ParElement, string xPath)
            : base(ParElement, xPath)
        {
        }

        public dataSource(XmlNode xElement, BaseElement ParElement, string xPath)
            : base(xElement, ParElement, xPath)
        {
        }

        public dataSource(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode)
        {
        }

        /// <summary>
        /// Items is typed List&lt;BaseElement&gt;, so callers must cast each entry back to
        /// OnlydataSource to reach properties such as connectionString or tableName.
        /// </summary>
        [ElementItemType(ElementType = typeof(OnlydataSource), NodeName = "dataSource", Type = ItemType.ElementItems)]
        public override List<BaseElement> Items
        {
            get { return GetItems<OnlydataSource>("dataSource"); }

        }
    }

    /// <summary>
    /// A service description: name and bind address are attributes, while user name, password and
    /// both ports are child elements, each with its own wrapper type.
    /// </summary>
    public class Service : BaseElement
    {
        static Service()
        {
            RenravanServer.Startup();
        }

        public Service(XmlNode xElement, BaseElement ParElement, string xPath)
            : base(xElement, ParElement, xPath)
        {
        }

        public Service(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode)
        {
        }

        public Service(BaseElement xPath, string xNode)
            : base(xPath, xNode)
        {
        }

        [ElementItemType(ElementType = typeof(String), NodeName = "serviceName", Type = ItemType.Attribute)]
        public String serviceName
        {
            get { return GetAttribute("serviceName"); }
            set { SetAttribute("serviceName", value); }
        }

        [ElementItemType(ElementType = typeof(String), NodeName = "bindAddress", Type = ItemType.Attribute)]
        public String bindAddress
        {
            get { return GetAttribute("bindAddress"); }
            set { SetAttribute("bindAddress", value); }
        }


        /// <summary>
        /// The user name and password live in child elements with their own wrappers, not in
        /// attributes of this element.
        /// </summary>
        [ElementItemType(ElementType = typeof(userName), NodeName = "userName", Type = ItemType.Element)]
        public userName userName
        {
            get { return GetItem<userName>("userName"); }
        }

        [ElementItemType(ElementType = typeof(PassWord), NodeName = "PassWord", Type = ItemType.Element)]
        public PassWord PassWord
        {
            get { return GetItem<PassWord>("PassWord"); }
        }

        /// <summary>
        /// Here the ports are child elements wrapped as the HttpPort and TcpPort types, unlike the
        /// plain string attributes of the same names on localHost.
        /// </summary>
        [ElementItemType(ElementType = typeof(HttpPort), NodeName = "HttpPort", Type = ItemType.Element)]
        public HttpPort HttpPort
        {
            get { return GetItem<HttpPort>("HttpPort"); }
        }

        [ElementItemType(ElementType = typeof(TcpPort), NodeName = "TcpPort", Type = ItemType.Element)]
        public TcpPort TcpPort
        {
            get { return GetItem<TcpPort>("TcpPort"); }
        }

    }

    /// <summary>
    /// One file target in a FILE list: synchronisation space, activation, strategy, write directory
    /// and partition as attributes, plus the same two children as OnlydataSource, a data format and
    /// synchronisation rules.
    /// </summary>
    public class OnlyFILE : BaseElement
    {
        static OnlyFILE()
        {
            RenravanServer.Startup();
        }

        public OnlyFILE(BaseElement ParElement, string xPath)
            : base(ParElement, xPath)
        {
        }

        public OnlyFILE(XmlNode xElement, BaseElement ParElement, string xPath)
            : base(xElement, ParElement, xPath)
        {
        }

        public OnlyFILE(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode)
        {
        }

        [ElementItemType(ElementType = typeof(String), NodeName = "synchroSpace", Type = ItemType.Attribute)]
        public String synchroSpace
        {
            get { return GetAttribute("synchroSpace"); }
            set { SetAttribute("synchroSpace", value); }
        }

        [ElementItemType(ElementType = typeof(String), NodeName = "activation", Type = ItemType.Attribute)]
        public String activation
        {
            get { return GetAttribute("activation"); }
            set { SetAttribute("activation", value); }
        }


        [ElementItemType(ElementType = typeof(String), NodeName = "strategy", Type = ItemType.Attribute)]
        public String strategy
        {
            get { return GetAttribute("strategy"); }
            set { SetAttribute("strategy", value); }
        }

        /// <summary>
        /// writedirectory is stored as given; no path check is made here.
        /// </summary>
        [ElementItemType(ElementType = typeof(String), NodeName = "writedirectory", Type = ItemType.Attribute)]
        public String writedirectory
        {
            get { return GetAttribute("writedirectory"); }
            set { SetAttribute("writedirectory", value); }
        }

        [ElementItemType(ElementType = typeof(String), NodeName = "partition", Type = ItemType.Attribute)]
        public String partition
        {
            get { return GetAttribute("partition"); }
            set { SetAttribute("partition", value); }
        }

        [ElementItemType(ElementType = typeof(dataFormat), NodeName = "dataFormat", Type = ItemType.Element)]
        public dataFormat dataFormat
        {
            get { return GetItem<dataFormat>("dataFormat"); }
        }

        [ElementItemType(ElementType = typeof(synchroRule), NodeName = "synchroRule", Type = ItemType.ElementArray)]
        public synchroRule synchroRule
        {
            get { return GetItem<synchroRule>("synchroRule"); }
        }
    }

    /// <summary>
    /// List wrapper for file targets; its entries are matched by the node name File, not by the
    /// class name FILE.
    /// </summary>
    public class FILE : BaseElementList
    {
        static FILE()
        {
            RenravanServer.Startup();
        }

        public FILE(XmlNode xElement, BaseElement ParElement, string xPath)
            : base(xElement, ParElement, xPath)
        {
        }

        public FILE(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode)
        {
        }

        public FILE(BaseElement xPath, string xNode)
            : base(xPath, xNode)
        {
        }

        /// <summary>
        /// XML names are case-sensitive, so the string File here must match the spelling of the
        /// child elements in the document exactly; a child spelt FILE would not use this name.
        /// </summary>
        [ElementItemType(ElementType = typeof(OnlyFILE), NodeName = "File", Type = ItemType.ElementItems)]
        public override List<BaseElement> Items
        {
            get { return GetItems<OnlyFILE>("File"); }

        }
    }
}

namespace Valvario.Common
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Builds the dotted full name of a point from service, directory and point names.
    /// </summary>
    public class PointRule
    {
        /// <summary>
        /// These backing fields start null and are set only through the properties below, while
        /// FullName reads them directly.
        /// </summary>
        string _serviceName;
        string _dirName;
        string _pointName;

        /// <summary>
        /// A static constructor runs once per type, so a process that touches several of these
        /// classes calls Startup once for each of them, and each call completes before that type is
        /// first used.
        /// </summary>
        static PointRule()
        {
            RenravanServer.Startup();
        }

        /// <summary>
        /// 服务名称设置
        /// </summary>
        public string ServiceName
        {
            get { return this._serviceName; }
            set { this._serviceName = value; }
        }

        /// <summary>
        /// 目录名称设置
        /// </summary>
        public string DirName
        {
            get { return this._dirName; }
            set { this._dirName = value; }
        }

        /// <summary>
        /// 点名称设置
        /// </summary>
        public string PointName
        {
            get { return this._pointName; }
            set { this._pointName = value; }
        }

        /// <summary>
        /// 获取Point全名
        /// </summary>
        public string FullName
        {
            // string.Format renders null parts as empty text: the parts svc, d1 and p7 give
            // svc.d1.p7, while a new PointRule() with nothing set gives two bare dots.
            get { return string.Format("{0}.{1}.{2}", _serviceName, _dirName, _pointName); }
        }

        /// <summary>
        /// The parameterless form leaves all three parts null until the setters are used, so
        /// FullName is only meaningful after they are assigned.
        /// </summary>
        public PointRule()
        {
        }

        /// <summary>
        /// Goes through the property setters.
        /// </summary>
        public PointRule(string servicename, string dirname, string pointname)
        {
            this.ServiceName = servicename;
            this.DirName = dirname;
            this.PointName = pointname;
        }
    }

    /// <summary>
    /// Builds the dotted name of a service directory from a service name and a directory name, with
    /// the same parts as PointRule.
    /// </summary>
    public class ServiceDirRule
    {
        string _serviceName;
        string _dirName;

        static ServiceDirRule()
        {
            RenravanServer.Startup();
        }

        /// <summary>
        /// 服务名称设置
        /// </summary>
        public string ServiceName
        {
            get { return this._serviceName; }
            set { this._serviceName = value; }
        }

        /// <summary>
        /// 目录名称设置
        /// </summary>
        public string DirName
        {
            get { return this._dirName; }
            set { this._dirName = value; }
        }

        /// <summary>
        /// 获取服务目录全名
        /// </summary>
        public string FullName
        {
            // Same format with two parts: svc and d1 give svc.d1, which is the prefix a PointRule
            // with the same service and directory puts before its final dot and point name; with
            // neither part set, the result is a single dot.
            get { return string.Format("{0}.{1}", _serviceName, _dirName); }
        }

        public ServiceDirRule()
        {
        }

        /// <summary>
        /// The parameters share the property names, so the this. prefix is what sends each
        /// assignment to the property; without it, each parameter would only be assigned to itself.
        /// </summary>
        public ServiceDirRule(string ServiceName,string DirName)
        {
            this.ServiceName = ServiceName;
            this.DirName = DirName;
        }
    }
}

namespace Valvario.Common.ConfigWork.DDMConfig
{
    using System;
    using System.Collections.Generic;
    using System.Xml;

    /// <summary>
    /// RTDBS信息成员
    /// </summary>
    public class RTDBS : BaseElementList
    {
        static RTDBS()
        {
            RenravanServer.Startup();
        }

        public RTDBS(BaseElement ParElement, string xPath)
            : base(ParElement, xPath)
        {
        }

        public RTDBS(XmlNode xElement, BaseElement ParElement, string xPath)
            : base(xElement, ParElement, xPath)
        {
        }

        public RTDBS(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode)
        {
        }

        /// <summary>
        /// Children named RTDBS are wrapped as OnlyRTDBS, so the list element and its entries carry
        /// the same tag, as with dataSource.
        /// </summary>
        [ElementItemType(ElementType = typeof(OnlyRTDBS), NodeName = "RTDBS", Type = ItemType.ElementItems)]
        public override List<BaseElement> Items
        {
            get { return GetItems<OnlyRTDBS>("RTDBS"); }

        }
    }

    /// <summary>
    /// One RTDBS entry: synchronisation space and activation as attributes, with directory name and
    /// service name as child elements rather than attributes, plus synchronisation rules.
    /// </summary>
    public class OnlyRTDBS : BaseElement
    {
        static OnlyRTDBS()
        {
            RenravanServer.Startup();
        }

        public OnlyRTDBS(BaseElement ParElement, string xPath)
            : base(ParElement, xPath)
        {
        }

        public OnlyRTDBS(XmlNode xElement, BaseElement ParElement, string xPath)
            : base(xElement, ParElement, xPath)
        {
        }

        public OnlyRTDBS(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode)
        {
        }

        [ElementItemType(ElementType = typeof(String), NodeName = "synchroSpace", Type = ItemType.Attribute)]
        public String synchroSpace
        {
            get { return GetAttribute("synchroSpace"); }
            set { SetAttribute("synchroSpace", value); }
        }

        [ElementItemType(ElementType = typeof(String), NodeName = "activation", Type = ItemType.Attribute)]
        public String activation
        {
            get { return GetAttribute("activation"); }
            set { SetAttribute("activation", value); }
        }

        [ElementItemType(ElementType = typeof(directoryName), NodeName = "directoryName", Type = ItemType.Element)]
        public directoryName directoryName
        {
            get { return GetItem<directoryName>("directoryName"); }
        }

        [ElementItemType(ElementType = typeof(serviceName), NodeName = "serviceName", Type = ItemType.Element)]
        public serviceName serviceName
        {
            get { return GetItem<serviceName>("serviceName"); }
        }


        [ElementItemType(ElementType = typeof(synchroRule), NodeName = "synchroRule", Type = ItemType.ElementArray)]
        public synchroRule synchroRule
        {
            get { return GetItem<synchroRule>("synchroRule"); }
        }
    }


    /// <summary>
    /// List wrapper reached from localHost.directorys; each child named directory becomes a
    /// directory wrapper in Items.
    /// </summary>
    public class directorys : BaseElementList
    {
        static directorys()
        {
            RenravanServer.Startup();
        }

        public directorys(BaseElement ParElement, string xPath)
            : base(ParElement, xPath)
        {
        }

        public directorys(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode)
        {
        }

        [ElementItemType(ElementType = typeof(directory), NodeName = "directory", Type = ItemType.ElementItems)]
        public override List<BaseElement> Items
        {
            get { return GetItems<directory>("directory"); }
        }
    }

    /// <summary>
    /// Settings for the algorithm component of a directory, reached through
    /// directory.valvarioAlgorithm under the node name valvario.Algorithm.
    /// </summary>
    public class valvarioAlgorithm : BaseElement
    {
        static valvarioAlgorithm()
        {
            RenravanServer.Startup();
        }

        public valvarioAlgorithm(XmlNode xElement, BaseElement ParElement, string xPath)
            : base(xElement, ParElement, xPath)
        {
        }

        public valvarioAlgorithm(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode)
        {
        }

        public valvarioAlgorithm(BaseElement xPath, string xNode)
            : base(xPath, xNode)
        {
        }

        [ElementItemType(ElementType = typeof(string), NodeName = "activation", Type = ItemType.Attribute)]
        public String activation
        {
            get { return GetAttribute("activation"); }
            set { SetAttribute("activation", value); }
        }

        /// <summary>
        /// The metadata declares int, but the property returns the attribute text unchanged, so any
        /// conversion to a number happens where the value is used.
        /// </summary>
        [ElementItemType(ElementType = typeof(int), NodeName = "maxPointCount", Type = ItemType.Attribute)]
        public String maxPointCount
        {
            get { return GetAttribute("maxPointCount"); }
            set { SetAttribute("maxPointCount", value); }
        }

        /// <summary>
        /// The metadata says bool while the property returns text, and the lookup uses the string
        /// isBueffer, so the XML attribute must be spelt exactly that way to be found.
        /// </summary>
        [ElementItemType(ElementType = typeof(bool), NodeName = "isBueffer", Type = ItemType.Attribute)]
        public String isBueffer
        {
            get { return GetAttribute("isBueffer"); }
            set { SetAttribute("isBueffer", value); }
        }

        /// <summary>
        /// Read and written straight on the XML attribute.
        /// </summary>
        [ElementItemType(ElementType = typeof(string), NodeName = "dataDir", Type = ItemType.Attribute)]
        public string dataDir
        {
            get { return GetAttribute("dataDir"); }
            set
            {
                this.SetAttribute("dataDir", value);
            }
        }


    }

    /// <summary>
    /// A text-bearing element: the rule itself is held as the element text, with a RuleShape
    /// attribute beside it.
    /// </summary>
    public class rule : BaseElementText
    {
        static rule()
        {
            RenravanServer.Startup();
        }

        public rule(XmlNode xElement, BaseElement ParElement, string xPath) : base(xElement, ParElement, xPath) 
        {
        }

        public rule(BaseElement ParElement, string xPath)
            : base(ParElement, xPath)
        {
        }
        public rule(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode)
        {
        }

        [ElementItemType(ElementType = typeof(String), NodeName = "RuleShape", Type = ItemType.Attribute)]
        public String RuleShape
        {
            get { return GetAttribute("RuleShape"); }
            set { SetAttribute("RuleShape", value); }
        }

        /// <summary>
        /// The value is stored as element text through ToString, so a null value throws here.
        /// </summary>
        public override object Value
        {
            // The getter returns the Text string as an object, so any value reads back in its
            // string form: setting the integer 5 reads back as the string "5".
            get { return base.Text; }
            set
            {
                base.Text = value.ToString();
            }
        }

        /// <summary>
        /// This is a property, not a method, and it returns the same Text that Value returns.
        /// </summary>
        public String ToString
        {
            get { return Text; }
        }
    }


    /// <summary>
    /// One relational database entry: synchronisation space and activation as attributes, with its
    /// data sources in a nested dataSource list.
    /// </summary>
    public class OnlyRDBMS : BaseElement
    {
        static OnlyRDBMS()
        {
            RenravanServer.Startup();
        }

        public OnlyRDBMS(BaseElement ParElement, string xPath)
            : base(ParElement, xPath)
        {
        }

        public OnlyRDBMS(XmlNode xElement, BaseElement ParElement, string xPath)
            : base(xElement, ParElement, xPath)
        {
        }

        public OnlyRDBMS(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode)
        {
        }

        [ElementItemType(ElementType = typeof(String), NodeName = "synchroSpace", Type = ItemType.Attribute)]
        public String synchroSpace
        {
            get { return GetAttribute("synchroSpace"); }
            set { SetAttribute("synchroSpace", value); }
        }

        [ElementItemType(ElementType = typeof(String), NodeName = "activation", Type = ItemType.Attribute)]
        public String activation
        {
            get { return GetAttribute("activation"); }
            set { SetAttribute("activation", value); }
        }

        [ElementItemType(ElementType = typeof(dataSource), NodeName = "dataSource", Type = ItemType.ElementArray)]
        public dataSource dataSource
        {
            get { return GetItem<dataSource>("dataSource"); }
        }
    }

    public class RDBMS : BaseElementList
    {
        static RDBMS()
        {
            RenravanServer.Startup();
        }

        public RDBMS(BaseElement ParElement, string xPath)
            : base(ParElement, xPath)
        {
        }

        public RDBMS(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode)
        {
        }

        /// <summary>
        /// Children named RDBMS are wrapped as OnlyRDBMS, so again the list and its entries share
        /// one tag.
        /// </summary>
        [ElementItemType(ElementType = typeof(OnlyRDBMS), NodeName = "RDBMS", Type = ItemType.ElementItems)]
        public override List<BaseElement> Items
        {
            get { return GetItems<OnlyRDBMS>("RDBMS"); }

        }
    }

    /// <summary>
    /// Settings for the PCFG component of a directory, reached under valvario.PCFG; it carries the
    /// same attributes as valvarioAlgorithm plus PointNameLength.
    /// </summary>
    public class valvarioPCFG : BaseElement
    {
        static valvarioPCFG()
        {
            RenravanServer.Startup();
        }

        public valvarioPCFG(XmlNode xElement, BaseElement ParElement, string xPath)
            : base(xElement, ParElement, xPath)
        {
        }

        public valvarioPCFG(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode)
        {
        }

        public valvarioPCFG(BaseElement xPath, string xNode)
            : base(xPath, xNode)
        {
        }

        [ElementItemType(ElementType = typeof(string), NodeName = "activation", Type = ItemType.Attribute)]
        public String activation
        {
            get { return GetAttribute("activation"); }
            set { SetAttribute("activation", value); }
        }

         /// <summary>
         /// PointNameLength is an int only in the metadata; the property returns text, so any
         /// length limit based on it is applied by the caller.
         /// </summary>
         [ElementItemType(ElementType = typeof(int), NodeName = "PointNameLength", Type = ItemType.Attribute)]
        public String PointNameLength
        {
            get { return GetAttribute("PointNameLength"); }
            set { SetAttribute("PointNameLength", value); }
        }

        [ElementItemType(ElementType = typeof(int), NodeName = "maxPointCount", Type = ItemType.Attribute)]
        public String maxPointCount
        {
            get { return GetAttribute("maxPointCount"); }
            set { SetAttribute("maxPointCount", value); }
        }

        [ElementItemType(ElementType = typeof(bool), NodeName = "isBueffer", Type = ItemType.Attribute)]
        public String isBueffer
        {
            get { return GetAttribute("isBueffer"); }
            set { SetAttribute("isBueffer", value); }
        }

        /// <summary>
        /// Read and written straight on the dataDir attribute, as in valvarioAlgorithm.
        /// </summary>
        [ElementItemType(ElementType = typeof(string), NodeName = "dataDir", Type = ItemType.Attribute)]
        public string dataDir
        {
            get { return GetAttribute("dataDir"); }
            set
            {
                this.SetAttribute("dataDir", value);
            }
        }


    }

    /// <summary>
    /// A directory entry: its name and one element per component.
    /// </summary>
    public class directory : BaseElement
    {
        static directory()
        {
            RenravanServer.Startup();
        }

        public directory(XmlNode xElement, BaseElement ParElement, string xPath)
            : base(xElement, ParElement, xPath)
        {
        }

        public directory(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode)
        {
        }

        public directory(BaseElement xPath, string xNode)
            : base(xPath, xNode)
        {
        }

        [ElementItemType(ElementType = typeof(String), NodeName = "name", Type = ItemType.Attribute)]
        public String name
        {
            get { return GetAttribute("name"); }
            set { SetAttribute("name", value); }
        }

        /// <summary>
        /// The node names carry a valvario. prefix with a dot, so the string passed to GetItem
        /// differs from the property and type names; each component is a single child element, not
        /// a list.
        /// </summary>
        [ElementItemType(ElementType = typeof(valvarioPCFG), NodeName = "valvario.PCFG", Type = ItemType.Element)]
        public valvarioPCFG valvarioPCFG
        {
            get { return GetItem<valvarioPCFG>("valvario.PCFG"); }
        }

        /// <summary>
        /// valvarioRTDBS, valvarioDHIS, valvarioAlarm and valvarioUdp follow the same pattern, each
        /// with its own wrapper type and a prefixed node name.
        /// </summary>
        [ElementItemType(ElementType = typeof(valvarioRTDBS), NodeName = "valvario.RTDBS", Type = ItemType.Element)]
        public valvarioRTDBS valvarioRTDBS
        {
            get { return GetItem<valvarioRTDBS>("valvario.RTDBS"); }
        }

        [ElementItemType(ElementType = typeof(valvarioDHIS), NodeName = "valvario.DHIS", Type = ItemType.Element)]
        public valvarioDHIS valvarioDHIS
        {
            get { return GetItem<valvarioDHIS>("valvario.DHIS"); }
        }

        [ElementItemType(ElementType = typeof(valvarioAlgorithm), NodeName = "valvario.Algorithm", Type = ItemType.Element)]
        public valvarioAlgorithm valvarioAlgorithm
        {
            get { return GetItem<valvarioAlgorithm>("valvario.Algorithm"); }
        }

        [ElementItemType(ElementType = typeof(valvarioAlarm), NodeName = "valvario.Alarm", Type = ItemType.Element)]
        public valvarioAlarm valvarioAlarm
        {
            get { return GetItem<valvarioAlarm>("valvario.Alarm"); }
        }

        [ElementItemType(ElementType = typeof(valvarioUdp), NodeName = "valvario.Udp", Type = ItemType.Element)]
        public valvarioUdp valvarioUdp
        {
            get { return GetItem<valvarioUdp>("valvario.Udp"); }
        }

    }
}
