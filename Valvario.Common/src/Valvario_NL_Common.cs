/*
 * Maps sections of an XML configuration document onto typed wrapper objects, and holds the
 * service's process-wide constants, paths and validators. BaseElement wraps one XmlNode, with an
 * optional parent and, when the root is built from an XmlDocument, a namespace manager.
 * BaseElementText subclasses expose the node's text as Value, and BaseElementList subclasses
 * expose repeated children through Items. Properties carry ElementItemTypeAttribute to record the
 * XML node name and kind each one maps to, and attribute-backed properties read and write through
 * GetAttribute and SetAttribute. BaseConfig is static shared state whose static constructor runs
 * InitStatic before any of its members is used, and StartupInfo copies its port strings when an
 * instance is created.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Diagnostics;
using Valvario.Common.ConfigWork.DDMConfig;
using System.Xml;
using Valvario.Common;
using Valvario.Common.ConfigWork;
using System.Collections;
using System.Text.RegularExpressions;

namespace Valvario.Common
{
    [global::System.Serializable()]
    public partial class StartupInfo
    {
        /// <summary>
        /// Taken raw from the application domain, so unlike BaseConfig.BaseDir it is not normalized
        /// to end in exactly one separator; the setter stores any string as given.
        /// </summary>
        private string _BaseDir = AppDomain.CurrentDomain.BaseDirectory;
        public string AddressServiceDir = "Valvario";
        public string BindingAddress = "127.0.0.1";
        /// <summary>
        /// Reading BaseConfig here forces its static constructor, and so InitStatic, to run before
        /// the first StartupInfo is complete. The port is copied once per instance: with the
        /// default "7789", later changes to BaseConfig.TcpPort do not reach an existing
        /// StartupInfo. ToString on a null TcpPort would throw NullReferenceException here.
        /// </summary>
        public string BindingTcpPort = BaseConfig.TcpPort.ToString();
        /// <summary>
        /// Same one-time copy as the TCP port, giving "7788" by default.
        /// </summary>
        public string BindingHttpPort = BaseConfig.HttpPort.ToString();
        public string BaseDir { get { return _BaseDir; } set { _BaseDir = value; } }
    }
}
namespace Valvario.Common.ConfigWork
{
    public abstract partial class BaseElement
    {
        /// <summary>
        /// Registers the single prefix "Namespace"; the XmlDocument-based constructor creates it
        /// from that document's NameTable.
        /// </summary>
        private XmlNamespaceManager Nsmgr = null;
        private Hashtable ChildElements = new Hashtable();
        /// <summary>
        /// The wrapped node; OuterXml, Xml, InnerText and Text all read and write it directly, so a
        /// null node makes them throw NullReferenceException.
        /// </summary>
        private XmlNode XmlElement;
        /// <summary>
        /// Parent wrapper; null for a root, assigned by the constructor taking an XmlNode, a
        /// BaseElement and a string, or afterward through Pater.
        /// </summary>
        private BaseElement ParElement;
        //*************************构造************************************
        public BaseElement(BaseElement xPater, string xPath)
        {
            // Passes the parent and XPath to Init and does no other work itself.
            Init(xPater,xPath);
        }
        /// <summary>
        /// Wraps an existing node under a known parent; the xPath argument is not used, and
        /// InitItem runs only after both fields are assigned.
        /// </summary>
        public BaseElement(XmlNode xElement, BaseElement xPater, string xPath)
        {
            this.ParElement = xPater;
            XmlElement = xElement;
            InitItem();
        }
        /// <summary>
        /// The parent argument is not stored, so ParElement is not assigned here; CreateElement
        /// runs once the node is set.
        /// </summary>
        public BaseElement(BaseElement xPater, XmlNode xElement)
        {
            XmlElement = xElement;
            CreateElement();
        }
        public BaseElement(XmlNode boot, string xPath, string xNamespace)
        {
            // The cast requires boot to be an XmlDocument; any other XmlNode throws
            // InvalidCastException before any field is assigned.
            Nsmgr = new XmlNamespaceManager(((XmlDocument)boot).NameTable);
            // An empty namespace argument selects the built-in default URI; in both cases the URI
            // is registered under the prefix "Namespace".
            if (xNamespace == string.Empty)
                Nsmgr.AddNamespace("Namespace", "http://vendor.example/project");
            else  
                Nsmgr.AddNamespace("Namespace", xNamespace);
            ParElement = null;
            // SelectSingleNode is called without the namespace manager, so an xPath that uses the
            // "Namespace" prefix throws XPathException; when nothing matches, XmlElement becomes
            // null.
            XmlElement = boot.SelectSingleNode(xPath);
            InitItem();
        }
        protected XmlNamespaceManager Namespace { get { return Nsmgr; } }
        /// <summary>
        /// Write-only, so a parent can be attached after construction; the constructor taking only
        /// a BaseElement and an XmlNode does not attach one itself.
        /// </summary>
        public BaseElement Pater { set { ParElement = value; } }
        public string OuterXml { get { return XmlElement.OuterXml; } }
        /// <summary>
        /// Setting parses the string as an XML fragment that replaces the node's children, so
        /// malformed markup throws XmlException.
        /// </summary>
        public string Xml { get { return XmlElement.InnerXml; } set { XmlElement.InnerXml = value; } }
        /// <summary>
        /// Setting replaces every child node, elements included, with a single text node; reading
        /// concatenates all descendant text.
        /// </summary>
        public virtual string InnerText { get { return XmlElement.InnerText; } set { XmlElement.InnerText = value; } }
        /// <summary>
        /// The element's text (InnerText).
        /// </summary>
        public virtual string Text { get { return XmlElement.InnerText; } set { XmlElement.InnerText = value; } }

        /// <summary>
        /// Hands out the raw node, so edits made through it show up through every wrapper property.
        /// </summary>
        public XmlNode BaseXmlElement { get { return this.XmlElement; } }
    }
    /// <summary>
    /// Restricted to properties and allowed at most once per property; each tagged property names
    /// its XML node and the kind of mapping.
    /// </summary>
    [global::System.AttributeUsage(global::System.AttributeTargets.Property, AllowMultiple = false)]
    public class ElementItemTypeAttribute : Attribute
    {
        private ItemType mType;
        private string mNodeName;
        private System.Type mElementType;
        /// <summary>
        /// Attribute tags string properties read through GetAttribute, Element tags a single child
        /// wrapper, ElementArray tags child wrappers such as forbid or MSMQ that are
        /// BaseElementList subclasses, and ElementItems tags the Items list of a container.
        /// </summary>
        public ItemType Type { get { return mType; } set { mType = value; } }
        /// <summary>
        /// Records a declared value type that can differ from the property's own type:
        /// hisMaxPointCount declares typeof(int) yet reads and writes a string.
        /// </summary>
        public System.Type ElementType { get { return mElementType; } set { mElementType = value; } }
        /// <summary>
        /// The XML name, which need not match the property name; synchro's RTDBS property maps to
        /// "RTDBSItems".
        /// </summary>
        public string NodeName { get { return mNodeName; } set { mNodeName = value; } }
    }
    /// <summary>
    /// Adds a repeated-child view to BaseElement; each constructor forwards its arguments unchanged
    /// to the matching base constructor, and subclasses supply Items.
    /// </summary>
    public abstract class BaseElementList : BaseElement
    {
        /// <summary>
        /// Owned by the base class and exposed as ElementItem; it is a different list from Items,
        /// and the indexer never touches it.
        /// </summary>
        private global::System.Collections.Generic.List<BaseElement> mElementList = new global::System.Collections.Generic.List<BaseElement>();
        public BaseElementList(BaseElement parElement, string xPath)
            : base(parElement, xPath)
        {

        }
        public BaseElementList(XmlNode boot, string xPath, string xNamespace)
            : base(boot, xPath, xNamespace)
        {

        }
        /// <summary>
        /// The BaseElement parameter, named xPath, reaches the base constructor as its parent
        /// argument, which that constructor does not store.
        /// </summary>
        public BaseElementList(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode)
        {

        }
        public BaseElementList(XmlNode xElement, BaseElement ParElement, string xPath)
            : base(xElement, ParElement, xPath)
        {
        }
        public abstract List<BaseElement> Items { get; }
        public List<BaseElement> ElementItem { get { return mElementList; } }
        /// <summary>
        /// Indexes through the subclass's Items, so index 0 of a forbid is its first Items entry;
        /// an out-of-range index throws ArgumentOutOfRangeException from List.
        /// </summary>
        public BaseElement this[int index] { get { return Items[index]; } set { Items[index] = value; } }
    }
    /// <summary>
    /// Base for wrappers whose content is plain text; every text subclass declared here implements
    /// Value on top of the Text property.
    /// </summary>
    public abstract class BaseElementText : BaseElement
    {
        public BaseElementText(BaseElement parElement, string xPath)
            : base(parElement, xPath)
        {
        }
        public BaseElementText(XmlNode boot, string xPath, string xNamespace)
            : base(boot, xPath, xNamespace)
        {
        }
        public BaseElementText(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode)
        {
        }
        public BaseElementText(XmlNode xElement, BaseElement ParElement, string xPath)
            : base(xElement, ParElement, xPath)
        {

        }
        /// <summary>
        /// Typed as object so callers can assign numbers or other values; the subclasses convert
        /// the value with ToString on write and return a string on read.
        /// </summary>
        public abstract object Value { get; set; }
    }
}
namespace Valvario.Common.ConfigWork.DDMConfig
{
    /// <summary>
    /// Reading Value after assigning the int 7789 returns the string "7789", not an int.
    /// </summary>
    public class TcpPort : BaseElementText
    {
        public TcpPort(BaseElement ParElement, string xPath)
            : base(ParElement, xPath)
        {
        }
        public TcpPort(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode)
        {
        }
        /// <summary>
        /// value.ToString() requires a non-null value; assigning null throws NullReferenceException
        /// before the text changes.
        /// </summary>
        public override object Value { get { return Text; } set { Text = value.ToString(); } }
    }
    /// <summary>
    /// Groups a forbid list whose items are ipAddress entries with single userName and PassWord
    /// text children.
    /// </summary>
    public class security : BaseElement
    {
        public security(XmlNode xNode, string xPath, string xNamespace) :
            base(xNode, xPath, xNamespace)
        {
        }
        public security(BaseElement xPath, XmlNode xNode) : base(xPath, xNode) { }
        /// <summary>
        /// The string argument reaches the base constructor as the XPath handed to Init, and the
        /// BaseElement as the parent.
        /// </summary>
        public security(BaseElement xPath, string xNode)
            : base(xPath, xNode)
        {
        }
        [ElementItemType(NodeName = "forbid", ElementType = typeof(forbid), Type = ItemType.ElementArray)]
        public forbid forbid { get; }
        [ElementItemType(NodeName = "userName", ElementType = typeof(userName), Type = ItemType.Element)]
        public userName userName { get; }
        [ElementItemType(NodeName = "PassWord", ElementType = typeof(PassWord), Type = ItemType.Element)]
        public PassWord PassWord { get; }
    }
    /// <summary>
    /// Container whose Items are tagged with the repeated "ipAddress" node and the ipAddress
    /// element type.
    /// </summary>
    public class forbid : BaseElementList
    {
        public forbid(BaseElement ParElement, string xPath)
            : base(ParElement, xPath)
        {
        }
        public forbid(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode) { }
        [ElementItemType(NodeName = "ipAddress", ElementType = typeof(ipAddress), Type = ItemType.ElementItems)]
        public override List<BaseElement> Items { get; }
    }
    public class userName : BaseElementText
    {
        public userName(BaseElement ParElement, string xPath)
            : base(ParElement, xPath)
        {
        }
        public userName(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode) { }
        public override object Value { get { return Text; } set { Text = value.ToString(); } }
    }
    public class PassWord : BaseElementText
    {
        public PassWord(BaseElement ParElement, string xPath)
            : base(ParElement, xPath)
        {
        }
        public PassWord(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode) { }
        public override object Value { get { return Text; } set { Text = value.ToString(); } }
    }
    /// <summary>
    /// One MSMQ entry: three string attributes read and written by name, single path and dataFormat
    /// children, and a synchroRule list.
    /// </summary>
    public class OnlyMSMQ : BaseElement
    {
        public OnlyMSMQ(BaseElement ParElement, string xPath)
            : base(ParElement, xPath)
        {
        }
        public OnlyMSMQ(XmlNode xElement, BaseElement ParElement, string xPath)
            : base(xElement, ParElement, xPath)
        {

        }
        public OnlyMSMQ(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode) { }
        /// <summary>
        /// Attribute values stay strings, so any numeric or on/off meaning has to be parsed by the
        /// caller.
        /// </summary>
        [ElementItemType(NodeName = "synchroSpace", ElementType = typeof(string), Type = ItemType.Attribute)]
        public string synchroSpace { get { return GetAttribute("synchroSpace"); } set { SetAttribute("synchroSpace", value); } }
        [ElementItemType(NodeName = "timeSpaceOut", ElementType = typeof(string), Type = ItemType.Attribute)]
        public string timeSpaceOut { get { return GetAttribute("timeSpaceOut"); } set { SetAttribute("timeSpaceOut", value); } }
        [ElementItemType(NodeName = "activation", ElementType = typeof(string), Type = ItemType.Attribute)]
        public string activation { get { return GetAttribute("activation"); } set { SetAttribute("activation", value); } }
        [ElementItemType(NodeName = "path", ElementType = typeof(path), Type = ItemType.Element)]
        public path path { get; }
        [ElementItemType(NodeName = "dataFormat", ElementType = typeof(dataFormat), Type = ItemType.Element)]
        public dataFormat dataFormat { get; }
        [ElementItemType(NodeName = "synchroRule", ElementType = typeof(synchroRule), Type = ItemType.ElementArray)]
        public synchroRule synchroRule { get; }
    }
    public class path : BaseElementText
    {
        public path(BaseElement ParElement, string xPath)
            : base(ParElement, xPath)
        {
        }
        public path(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode) { }
        public override object Value { get { return Text; } set { Text = value.ToString(); } }
    }
    public class dataFormat : BaseElementText
    {
        public dataFormat(XmlNode xElement, BaseElement ParElement, string xPath)
            : base(xElement, ParElement, xPath)
        {

        }
        public dataFormat(BaseElement ParElement, string xPath)
            : base(ParElement, xPath)
        {
        }
        public dataFormat(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode) { }
        public override object Value { get { return Text; } set { Text = value.ToString(); } }
    }
    /// <summary>
    /// Items are tagged with repeated "rule" children; BindingItems is a separate list of strings
    /// that carries no mapping attribute.
    /// </summary>
    public class synchroRule : BaseElementList
    {
        public synchroRule(XmlNode xElement, BaseElement ParElement, string xPath)
            : base(xElement, ParElement, xPath)
        {

        }
        public synchroRule(BaseElement ParElement, string xPath)
            : base(ParElement, xPath)
        {
        }
        public synchroRule(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode) { }
        [ElementItemType(NodeName = "rule", ElementType = typeof(rule), Type = ItemType.ElementItems)]
        public override List<BaseElement> Items { get; }
        public List<string> BindingItems { get; }
    }
    /// <summary>
    /// Items carry NodeName "MSMQ" with OnlyMSMQ as the element type, so the container class and
    /// its item nodes share one name.
    /// </summary>
    public class MSMQ : BaseElementList
    {
        public MSMQ(XmlNode xElement, BaseElement ParElement, string xPath)
            : base(xElement, ParElement, xPath)
        {
        }
        public MSMQ(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode) { }
        public MSMQ(BaseElement xPath, string xNode)
            : base(xPath, xNode)
        {
        }
        [ElementItemType(NodeName = "MSMQ", ElementType = typeof(OnlyMSMQ), Type = ItemType.ElementItems)]
        public override List<BaseElement> Items { get; }
    }
    public class directoryName : BaseElementText
    {
        public directoryName(BaseElement ParElement, string xPath)
            : base(ParElement, xPath)
        {
        }
        public directoryName(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode) { }
        public override object Value { get { return Text; } set { Text = value.ToString(); } }
    }
    /// <summary>
    /// Groups directoryName and serviceName text children with NetType and Port string attributes;
    /// dependDHIS declares the same members.
    /// </summary>
    public class dependPCFG : BaseElement
    {
        public dependPCFG(XmlNode xElement, BaseElement ParElement, string xPath)
            : base(xElement, ParElement, xPath)
        {

        }
        public dependPCFG(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode) { }
        public dependPCFG(BaseElement xPath, string xNode)
            : base(xPath, xNode)
        {
        }
        [ElementItemType(NodeName = "directoryName", ElementType = typeof(directoryName), Type = ItemType.Element)]
        public directoryName directoryName { get; }
        [ElementItemType(NodeName = "serviceName", ElementType = typeof(serviceName), Type = ItemType.Element)]
        public serviceName serviceName { get; }
        [ElementItemType(NodeName = "NetType", ElementType = typeof(string), Type = ItemType.Attribute)]
        public string NetType { get { return GetAttribute("NetType"); } set { SetAttribute("NetType", value); } }
        [ElementItemType(NodeName = "Port", ElementType = typeof(string), Type = ItemType.Attribute)]
        public string Port { get { return GetAttribute("Port"); } set { SetAttribute("Port", value); } }
    }
    public class serviceName : BaseElementText
    {
        public serviceName(BaseElement ParElement, string xPath)
            : base(ParElement, xPath)
        {
        }
        public serviceName(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode) { }
        public override object Value { get { return Text; } set { Text = value.ToString(); } }
    }
}
namespace Valvario.Common.Error
{
    public partial class LogEvents
    {
        const string log_event = "Valvario Service Log";

        /// <summary>
        /// Logs as an Error entry with event id 0 through the four-argument overload.
        /// </summary>
        public static void writeSysLog(string ServiceName, string Message)
        {
            writeSysLog(ServiceName, Message, EventLogEntryType.Error, 0);
        }
        /// <summary>
        /// Same as the two-argument form, but the caller chooses the event id; the entry type is
        /// still Error.
        /// </summary>
        public static void writeSysLog(string ServiceName, string Message, int EventId)
        {
            writeSysLog(ServiceName, Message, EventLogEntryType.Error, EventId);
        }
    }
}
namespace Valvario.Common 
{
    public partial class BaseConfig
    {
        private static string PointNameRule;//点名规则 
        private static string ServieDirRule;//存放目录通用验证
        private static string CheckPointNameFormat;
        /// <summary>
        /// Backs IsReInputPointName; serregex backs IsServieDirName and pointregex backs
        /// IsPointName.
        /// </summary>
        private static Regex regex;
        private static Regex serregex;//存放目录通用验证        
        private static Regex pointregex;//点名规则
        /// <summary>
        /// Process-wide table shared by every caller; the DDMServerInfo setter replaces it outright
        /// and takes no lock.
        /// </summary>
        private static Hashtable _DDMServerInfo = null;
        /// <summary>
        /// Root of the parsed configuration tree, shared by every caller; it starts null.
        /// </summary>
        private static ConfigWork.BaseElement _RunInfo = null;
        private static string _ServiceDirName = "Valvario";
        private static string _ServiceName = "ValvarioDDM Server";

        /// <summary>
        /// Public and mutable, so a change to any entry is seen across the process.
        /// </summary>
        public static string[] CalcLanguage = new string[] { "C#","VB","JScript" };

        /// <summary>
        /// The field widths are returned as byte, so each has to stay within 0 to 255.
        /// </summary>
        public static byte PointNameLength { get { return 15; } }//点名长度
        public static byte PointUnitLength { get { return 8; } }//点单位长度
        public static byte PointDescribeLength { get { return 25; } }//点描述长度
        public static byte OperationTypeLength { get { return 20; } }//操作类型的长度
        public static byte OperationCodeLength { get { return 20; } }//操作代码的长度
        public static byte OnlyPointCgfLength  { get { return 104; } }//单个点配置的长度
        public static byte OnlyDataRowSize { get { return 24; } }//实时库数据行的尺寸
        /// <summary>
        /// With 24-byte rows this is 24 * 256 = 6144 bytes, so the doubled space is 12288 bytes.
        /// </summary>
        public static int OnlyTwoLevelRowSize { get { return BaseConfig.OnlyDataRowSize * 256; } }//实时库一层目录的尺寸，注后面有乘，开辟空间按这个值的两倍来开辟
        private static byte _DatFileBufferSize;
        /// <summary>
        /// Write-only; the value is kept in _DatFileBufferSize for use inside the class.
        /// </summary>
        public static byte DatFileBufferSize { set { BaseConfig._DatFileBufferSize = value; } }
        public static byte DataFileNameLength { get { return 6; } }
        public static byte OkDataHeadLength { get { return 2; } }//成功数据文件头的 长度  
        /// <summary>
        /// Public field holding the search limit, 256 by default; the write-only property below
        /// sets this same field.
        /// </summary>
        public static uint _OnlySearchRowMaxLeng = 256;
        public static uint OnlySearchRowMaxLeng { set { BaseConfig._OnlySearchRowMaxLeng = value; } }
        /// <summary>
        /// 6144 * 256 = 1,572,864 bytes, and the doubled size of 3,145,728 still fits in an int.
        /// </summary>
        public static int OnlyOneLevelRowSize { get { return (BaseConfig.OnlyTwoLevelRowSize * 256); } }//实时库二层目录的尺寸，注后面有乘，开辟空间按这个值的两倍来开辟
        public static int IsCompressRowLength { get { return 2; } }//二级压缩账号长度   
        /// <summary>
        /// 200 * 1024 * 1024 = 209,715,200 bytes; the constant product is checked at compile time,
        /// so a multiplier of 2048 or more fails to compile.
        /// </summary>
        public static int HisFileSize = 1024 * 1024 * 200;//历史文件的大小
        /// <summary>
        /// 2 * 1024 * 1024 = 2,097,152 bytes.
        /// </summary>
        public static int AchFileSize = 1024 * 1024 * 2;//存档压缩多长后变成档案大小
        public static int HisRowSize = 10;//每行数据的最大尺寸
        /// <summary>
        /// Kept as strings; StartupInfo copies both port fields when it is constructed, so a change
        /// made afterward does not reach existing instances.
        /// </summary>
        public static string HttpPort = "7788";//WCF的http端口
        public static string TcpPort = "7789";//WCF的tcp端口
        public static string ReleaseDir = "";//WCF的介绍发布的目录
        public static string TrendReleaseDir = "";//趋势WCF的介绍发布的目录
        public static string PublicCodeFileName = "PublicCode.txt";//公有代码文件名字
        /// <summary>
        /// A fixed literal: no part of it is built from HttpPort or BaseDir, so changing those
        /// fields leaves this text as it is.
        /// </summary>
        public static string ExpandControl = @"<RETAIN NAME=""WCF""><ENDASSIGN><NAME NAME=""WCF""><VALUE><ENDASSIGN><PROPERTY NAME=""BASEDIR""><CHAR>WCF/Valvario<ENDASSIGN><PROPERTY NAME=""PORT""><CHAR>7788<ENDASSIGN><PROPERTY NAME=""WOPNET""><CHAR>ValvarioCore<ENDASSIGN><PROPERTY NAME=""WOPHOST""><CHAR><ENDASSIGN><ENDASSIGN></VALUE><ENDASSIGN></RETAIN>";
        /// <summary>
        /// A relative path with a backslash separator; nothing here prefixes it with BaseDir.
        /// </summary>
        public static string DDMCinfigFileName { get { return @"Config\Valvario.DDM.config"; } }
        /// <summary>
        /// Most suffixes begin with a dot, but _One and _Two do not, so each one is used exactly as
        /// written.
        /// </summary>
        public static string DisBaseExc { get { return ".dis"; } }
        public static string OneBaseExc { get { return "_One"; } }
        public static string TwoBaseExc { get { return "_Two"; } }
        public static string OkTwoBaseExc { get { return ".DayDate"; } }
        public static string DataBaseExc { get { return ".DAT"; } }
        public static string MidDataBaseExc { get { return ".Mid"; } }
        public static string DataAchExc { get { return ".dArc"; } }
        public static string OkDataBaseExc { get { return ".Ok"; } }
        public static string MidTwoBaseExc { get { return ".MidTwo"; } }
        public static string MapBaseExc { get { return ".MAP"; } }
        public static string PointBaseExc { get { return ".Info"; } }
        public static string McbExc { get { return ".MCB"; } }
        /// <summary>
        /// A char, so comparisons use '4' and not the number 4.
        /// </summary>
        public static char DataBaseEndChar { get { return '4'; } }
        
        public static int GetMaxHisRowCount = 1024 ;
        /// <summary>
        /// Has no initializer, so it stays null until a list is assigned.
        /// </summary>
        public static List<string> GetAssemblyGuid;
        /// <summary>
        /// The table is kept in a private field.
        /// </summary>
        public static Hashtable DDMServerInfo
        {
            get { return _DDMServerInfo; }
            set { _DDMServerInfo = value; }
        }
        public static string GetXmlRootName { get { return "valvario.DDM"; } }
        /// <summary>
        /// Holder for the parsed run configuration.
        /// </summary>
        public static ConfigWork.BaseElement RunInfo
        {
            get { return _RunInfo; }
            set { _RunInfo = value; }
        }
        //服务名称
        public static string ServiceDirName
        {
            // The default folder name is "Valvario".
            get { return _ServiceDirName; }
            set { _ServiceDirName = value; }
        }
        public static string ServiceName
        {
            // The default is "ValvarioDDM Server".
            get { return _ServiceName; }
            set { _ServiceName = value; }
        }
        /// <summary>
        /// Builds a new DateTime on every read with Kind Unspecified, the same value
        /// DateTime.FromOADate(0) returns.
        /// </summary>
        public static DateTime BaseTime 
        {
            get { return new DateTime(1899, 12, 30); }
        }

        /// <summary>
        /// Normalizes to exactly one trailing separator: a base of C:\App\ or C:\App both give
        /// C:\App\ on Windows. Static field initializers run before the static constructor, so this
        /// is set before InitStatic runs. The directories below append backslash-separated suffixes
        /// whatever DirectorySeparatorChar is.
        /// </summary>
        private static string _BaseDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/') + System.IO.Path.DirectorySeparatorChar;
        /// <summary>
        /// The setter skips the normalization, and the directory properties concatenate directly,
        /// so an assigned value has to end with a separator.
        /// </summary>
        public static string BaseDir { get { return _BaseDir; } set { _BaseDir = value; } }
        public static string OneBaseDir
        {
            // Recomputed on each read, so the derived directories follow later changes to BaseDir.
            get { return _BaseDir + @"Config\New\Status\"; }
        }
        public static string TwoBaseDir
        {
            get { return _BaseDir + @"Runstatus\"; }
        }
        public static string DataBaseDir
        {
            get { return _BaseDir + @"Data\RTDBS\"; }
        }
        public static string DataArcDir
        {
            get { return _BaseDir + @"Data\DAC\"; }
        }
        public static string MapBaseDir
        {
            get { return _BaseDir + @"Data\MAP\"; }
        }
        public static string PointBaseDir
        {
            // Unlike the other directories this one has no trailing separator: with BaseDir
            // C:\App\ it yields C:\App\Data\Info\New.
            get { return _BaseDir + @"Data\Info\New"; }
        }

        /// <summary>
        /// Runs once, after the field initializers above and before the first use of any static
        /// member; if InitStatic throws, every later access to BaseConfig throws
        /// TypeInitializationException.
        /// </summary>
        static BaseConfig()
        {
            InitStatic();
        }
        /// <summary>
        /// 检查点名称的合法性(点名规则)
        /// </summary>
        /// <param name="pointname"></param>
        /// <returns></returns>
        public static bool IsPointName(string pointname)
        {
            // Regex.IsMatch throws ArgumentNullException for a null name, so callers pass a
            // string.
            return pointregex.IsMatch(pointname);
        }
        /// <summary>
        /// 检查目录名称的合法性
        /// </summary>
        /// <param name="dirName"></param>
        /// <returns></returns>
        public static bool IsServieDirName(string dirName)
        {
            // Same null rule as IsPointName, tested against serregex.
            return serregex.IsMatch(dirName);
        }
        /// <summary>
        /// 检查点名称的合法性（通用）
        /// </summary>
        /// <param name="pointname"></param>
        /// <returns></returns>
        public static bool IsReInputPointName(string pointname)
        {
            // Same null rule, tested against regex.
            return regex.IsMatch(pointname);
        }
    }
}
namespace Valvario.Common.ConfigWork.DDMConfig
{
    /// <summary>
    /// Same attributes and children as OnlyMSMQ; WebPage uses it as its item type.
    /// </summary>
    public class OnlyWebPage : BaseElement
    {
        public OnlyWebPage(BaseElement ParElement, string xPath)
            : base(ParElement, xPath)
        {
        }
        public OnlyWebPage(XmlNode xElement, BaseElement ParElement, string xPath)
            : base(xElement, ParElement, xPath)
        {
        }
        public OnlyWebPage(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode) { }
        [ElementItemType(NodeName = "synchroSpace", ElementType = typeof(string), Type = ItemType.Attribute)]
        public string synchroSpace { get { return GetAttribute("synchroSpace"); } set { SetAttribute("synchroSpace", value); } }
        [ElementItemType(NodeName = "timeSpaceOut", ElementType = typeof(string), Type = ItemType.Attribute)]
        public string timeSpaceOut { get { return GetAttribute("timeSpaceOut"); } set { SetAttribute("timeSpaceOut", value); } }
        [ElementItemType(NodeName = "activation", ElementType = typeof(string), Type = ItemType.Attribute)]
        public string activation { get { return GetAttribute("activation"); } set { SetAttribute("activation", value); } }
        [ElementItemType(NodeName = "path", ElementType = typeof(path), Type = ItemType.Element)]
        public path path { get; }
        [ElementItemType(NodeName = "dataFormat", ElementType = typeof(dataFormat), Type = ItemType.Element)]
        public dataFormat dataFormat { get; }
        [ElementItemType(NodeName = "synchroRule", ElementType = typeof(synchroRule), Type = ItemType.ElementArray)]
        public synchroRule synchroRule { get; }
    }
    /// <summary>
    /// Items carry NodeName "WebPage", the same name as the container class, with OnlyWebPage as
    /// the element type.
    /// </summary>
    public class WebPage : BaseElementList
    {
        public WebPage(XmlNode xElement, BaseElement ParElement, string xPath)
            : base(xElement, ParElement, xPath)
        {
        }
        public WebPage(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode) { }
        public WebPage(BaseElement xPath, string xNode)
            : base(xPath, xNode)
        {
        }
        [ElementItemType(NodeName = "WebPage", ElementType = typeof(OnlyWebPage), Type = ItemType.ElementItems)]
        public override List<BaseElement> Items { get; }
    }
    /// <summary>
    /// Internal to the assembly, with no state and no members other than a parameterless
    /// constructor.
    /// </summary>
    class searchHis
    {
        public searchHis() { }
    }
    /// <summary>
    /// Text element that forbid uses as its item type.
    /// </summary>
    public class ipAddress : BaseElementText
    {
        public ipAddress(XmlNode xElement, BaseElement ParElement, string xPath)
            : base(xElement, ParElement, xPath)
        {
        }
        public ipAddress(BaseElement ParElement, string xPath)
            : base(ParElement, xPath)
        {
        }
        public ipAddress(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode) { }
        public override object Value { get { return Text; } set { Text = value.ToString(); } }
    }
    /// <summary>
    /// Holds a remoteHost list whose items are Service entries, plus a single localHost child.
    /// </summary>
    public class valvarioDDM : BaseElement
    {
        public valvarioDDM(XmlNode xElement, BaseElement ParElement, string xPath)
            : base(xElement, ParElement, xPath)
        {
        }
        public valvarioDDM(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode) { }
        public valvarioDDM(BaseElement xPath, string xNode)
            : base(xPath, xNode)
        {
        }
        [ElementItemType(NodeName = "remoteHost", ElementType = typeof(remoteHost), Type = ItemType.ElementArray)]
        public remoteHost remoteHost { get; }
        [ElementItemType(NodeName = "localHost", ElementType = typeof(localHost), Type = ItemType.Element)]
        public localHost localHost { get; }
    }
    public class remoteHost : BaseElementList
    {
        public remoteHost(BaseElement ParElement, string xPath)
            : base(ParElement, xPath)
        {
        }
        public remoteHost(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode) { }
        [ElementItemType(NodeName = "Service", ElementType = typeof(Service), Type = ItemType.ElementItems)]
        public override List<BaseElement> Items { get; }
    }
}
namespace Valvario.Common.ConfigWork.DDMConfig
{
    /// <summary>
    /// Compared with OnlyMSMQ it has endpointAddress and port attributes in place of timeSpaceOut,
    /// and no path child.
    /// </summary>
    public class OnlyUDP : BaseElement
    {
        public OnlyUDP(BaseElement ParElement, string xPath)
            : base(ParElement, xPath)
        {
        }
        public OnlyUDP(XmlNode xElement, BaseElement ParElement, string xPath)
            : base(xElement, ParElement, xPath)
        {
        }
        public OnlyUDP(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode) { }
        [ElementItemType(NodeName = "synchroSpace", ElementType = typeof(string), Type = ItemType.Attribute)]
        public string synchroSpace { get { return GetAttribute("synchroSpace"); } set { SetAttribute("synchroSpace", value); } }
        [ElementItemType(NodeName = "endpointAddress", ElementType = typeof(string), Type = ItemType.Attribute)]
        public string endpointAddress { get { return GetAttribute("endpointAddress"); } set { SetAttribute("endpointAddress", value); } }
        [ElementItemType(NodeName = "activation", ElementType = typeof(string), Type = ItemType.Attribute)]
        public string activation { get { return GetAttribute("activation"); } set { SetAttribute("activation", value); } }
        [ElementItemType(NodeName = "port", ElementType = typeof(string), Type = ItemType.Attribute)]
        public string port { get { return GetAttribute("port"); } set { SetAttribute("port", value); } }
        [ElementItemType(NodeName = "dataFormat", ElementType = typeof(dataFormat), Type = ItemType.Element)]
        public dataFormat dataFormat { get; }
        [ElementItemType(NodeName = "synchroRule", ElementType = typeof(synchroRule), Type = ItemType.ElementArray)]
        public synchroRule synchroRule { get; }
    }
    /// <summary>
    /// Items carry NodeName "UDP" with OnlyUDP as the element type.
    /// </summary>
    public class UDPS : BaseElementList
    {
        public UDPS(XmlNode xElement, BaseElement ParElement, string xPath)
            : base(xElement, ParElement, xPath)
        {
        }
        public UDPS(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode) { }
        public UDPS(BaseElement xPath, string xNode)
            : base(xPath, xNode)
        {
        }
        [ElementItemType(NodeName = "UDP", ElementType = typeof(OnlyUDP), Type = ItemType.ElementItems)]
        public override List<BaseElement> Items { get; }
    }
    /// <summary>
    /// Has only two string attributes; its Port is capitalized while OnlyUDP uses lower-case port,
    /// and XML names are case-sensitive, so the two do not match each other.
    /// </summary>
    public class valvarioUdp : BaseElement
    {
        public valvarioUdp(XmlNode xElement, BaseElement ParElement, string xPath)
            : base(xElement, ParElement, xPath)
        {
        }
        public valvarioUdp(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode) { }
        public valvarioUdp(BaseElement xPath, string xNode)
            : base(xPath, xNode)
        {
        }
        [ElementItemType(NodeName = "Port", ElementType = typeof(string), Type = ItemType.Attribute)]
        public string Port { get { return GetAttribute("Port"); } set { this.SetAttribute("Port", value); } }
        [ElementItemType(NodeName = "activation", ElementType = typeof(string), Type = ItemType.Attribute)]
        public string activation { get { return GetAttribute("activation"); } set { SetAttribute("activation", value); } }
    }
    /// <summary>
    /// Combines five string attributes with three child sections: dependPCFG, dependDHIS and
    /// synchro.
    /// </summary>
    public class valvarioRTDBS : BaseElement
    {
        public valvarioRTDBS(XmlNode xElement, BaseElement ParElement, string xPath)
            : base(xElement, ParElement, xPath)
        {
        }
        public valvarioRTDBS(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode) { }
        public valvarioRTDBS(BaseElement xPath, string xNode)
            : base(xPath, xNode)
        {
        }
        [ElementItemType(NodeName = "activation", ElementType = typeof(string), Type = ItemType.Attribute)]
        public string activation { get { return GetAttribute("activation"); } set { SetAttribute("activation", value); } }
        /// <summary>
        /// Declared typeof(int) in the attribute but stored and returned as text, and isBueffer
        /// likewise declares typeof(bool); both have to be parsed before use.
        /// </summary>
        [ElementItemType(NodeName = "hisMaxPointCount", ElementType = typeof(int), Type = ItemType.Attribute)]
        public string hisMaxPointCount { get { return GetAttribute("hisMaxPointCount"); } set { SetAttribute("hisMaxPointCount", value); } }
        [ElementItemType(NodeName = "isBueffer", ElementType = typeof(bool), Type = ItemType.Attribute)]
        public string isBueffer { get { return GetAttribute("isBueffer"); } set { SetAttribute("isBueffer", value); } }
        [ElementItemType(NodeName = "MSL", ElementType = typeof(string), Type = ItemType.Attribute)]
        public string MSL { get { return GetAttribute("MSL"); } set { SetAttribute("MSL", value); } }
        [ElementItemType(NodeName = "dataDir", ElementType = typeof(string), Type = ItemType.Attribute)]
        public string dataDir { get { return GetAttribute("dataDir"); } set { SetAttribute("dataDir", value); } }
        [ElementItemType(NodeName = "dependPCFG", ElementType = typeof(dependPCFG), Type = ItemType.Element)]
        public dependPCFG dependPCFG { get; }
        [ElementItemType(NodeName = "dependDHIS", ElementType = typeof(dependDHIS), Type = ItemType.Element)]
        public dependDHIS dependDHIS { get; }
        [ElementItemType(NodeName = "synchro", ElementType = typeof(synchro), Type = ItemType.Element)]
        public synchro synchro { get; }
    }
    public class dependDHIS : BaseElement
    {
        public dependDHIS(XmlNode xElement, BaseElement ParElement, string xPath)
            : base(xElement, ParElement, xPath)
        {
        }
        public dependDHIS(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode) { }
        public dependDHIS(BaseElement xPath, string xNode)
            : base(xPath, xNode)
        {
        }
        [ElementItemType(NodeName = "directoryName", ElementType = typeof(directoryName), Type = ItemType.Element)]
        public directoryName directoryName { get; }
        [ElementItemType(NodeName = "serviceName", ElementType = typeof(serviceName), Type = ItemType.Element)]
        public serviceName serviceName { get; }
        [ElementItemType(NodeName = "NetType", ElementType = typeof(string), Type = ItemType.Attribute)]
        public string NetType { get { return GetAttribute("NetType"); } set { SetAttribute("NetType", value); } }
        [ElementItemType(NodeName = "Port", ElementType = typeof(string), Type = ItemType.Attribute)]
        public string Port { get { return GetAttribute("Port"); } set { SetAttribute("Port", value); } }
    }
    /// <summary>
    /// Each child is tagged with an "...Items" node name, and the RDBMS and FILES properties use
    /// the types dataSource and FILE, whose names differ from the property names.
    /// </summary>
    public class synchro : BaseElement
    {
        public synchro(XmlNode xElement, BaseElement ParElement, string xPath)
            : base(xElement, ParElement, xPath)
        {
        }
        public synchro(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode) { }
        public synchro(BaseElement xPath, string xNode)
            : base(xPath, xNode)
        {
        }
        [ElementItemType(NodeName = "activation", ElementType = typeof(string), Type = ItemType.Attribute)]
        public string activation { get { return GetAttribute("activation"); } set { SetAttribute("activation", value); } }
        [ElementItemType(NodeName = "RTDBSItems", ElementType = typeof(RTDBS), Type = ItemType.ElementArray)]
        public RTDBS RTDBS { get; }
        [ElementItemType(NodeName = "MSMQItems", ElementType = typeof(MSMQ), Type = ItemType.ElementArray)]
        public MSMQ MSMQ { get; }
        [ElementItemType(NodeName = "RDBMSItems", ElementType = typeof(dataSource), Type = ItemType.ElementArray)]
        public dataSource RDBMS { get; }
        [ElementItemType(NodeName = "FileItems", ElementType = typeof(FILE), Type = ItemType.ElementArray)]
        public FILE FILES { get; }
        [ElementItemType(NodeName = "UDPItems", ElementType = typeof(UDPS), Type = ItemType.ElementArray)]
        public UDPS UDPS { get; }
        [ElementItemType(NodeName = "WebPageItems", ElementType = typeof(WebPage), Type = ItemType.ElementArray)]
        public WebPage WebPage { get; }
    }
    /// <summary>
    /// Text counterpart of TcpPort; Value returns the stored string, "7788" if that text was
    /// written.
    /// </summary>
    public class HttpPort : BaseElementText
    {
        public HttpPort(BaseElement ParElement, string xPath)
            : base(ParElement, xPath)
        {
        }
        public HttpPort(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode)
        {
        }
        public override object Value { get { return Text; } set { Text = value.ToString(); } }
    }
    /// <summary>
    /// All five attributes declare typeof(string), whereas valvarioRTDBS and valvarioAlarm declare
    /// typeof(bool) for isBueffer.
    /// </summary>
    public class valvarioDHIS : BaseElement
    {
        public valvarioDHIS(XmlNode xElement, BaseElement ParElement, string xPath)
            : base(xElement, ParElement, xPath)
        {
        }
        public valvarioDHIS(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode) { }
        public valvarioDHIS(BaseElement xPath, string xNode)
            : base(xPath, xNode)
        {
        }
        [ElementItemType(NodeName = "activation", ElementType = typeof(string), Type = ItemType.Attribute)]
        public string activation { get { return GetAttribute("activation"); } set { SetAttribute("activation", value); } }
        [ElementItemType(NodeName = "maxPointCount", ElementType = typeof(string), Type = ItemType.Attribute)]
        public string maxPointCount { get { return GetAttribute("maxPointCount"); } set { SetAttribute("maxPointCount", value); } }
        [ElementItemType(NodeName = "isBueffer", ElementType = typeof(string), Type = ItemType.Attribute)]
        public string isBueffer { get { return GetAttribute("isBueffer"); } set { SetAttribute("isBueffer", value); } }
        [ElementItemType(NodeName = "BuefferSize", ElementType = typeof(string), Type = ItemType.Attribute)]
        public string BuefferSize { get { return GetAttribute("BuefferSize"); } set { SetAttribute("BuefferSize", value); } }
        [ElementItemType(NodeName = "dataDir", ElementType = typeof(string), Type = ItemType.Attribute)]
        public string dataDir { get { return GetAttribute("dataDir"); } set { this.SetAttribute("dataDir", value); } }
    }
    /// <summary>
    /// Three string attributes and no child sections; isBueffer declares typeof(bool) but is still
    /// read and written as text.
    /// </summary>
    public class valvarioAlarm : BaseElement
    {
        public valvarioAlarm(XmlNode xElement, BaseElement ParElement, string xPath)
            : base(xElement, ParElement, xPath)
        {
        }
        public valvarioAlarm(BaseElement xPath, XmlNode xNode)
            : base(xPath, xNode) { }
        public valvarioAlarm(BaseElement xPath, string xNode)
            : base(xPath, xNode)
        {
        }
        [ElementItemType(NodeName = "activation", ElementType = typeof(string), Type = ItemType.Attribute)]
        public string activation { get { return GetAttribute("activation"); } set { SetAttribute("activation", value); } }
        [ElementItemType(NodeName = "isBueffer", ElementType = typeof(bool), Type = ItemType.Attribute)]
        public string isBueffer { get { return GetAttribute("isBueffer"); } set { SetAttribute("isBueffer", value); } }
        [ElementItemType(NodeName = "dataDir", ElementType = typeof(string), Type = ItemType.Attribute)]
        public string dataDir { get { return GetAttribute("dataDir"); } set { SetAttribute("dataDir", value); } }
    }
}
