/*
 * Runs per-point calculations for one service directory by applying a compiled XSLT transform,
 * keyed by "directory.point", to a fresh reader over ConfigXml. The transform output must parse as
 * a decimal; otherwise the point yields "0". After repeated failures, the entry in the static
 * _DataBuffer shared by every instance is marked with value -1 and state 1. Subclasses implement
 * loading, element setup and point cloning. Stop, which Dispose and the finalizer also call,
 * disposes the timer, detaches and disposes subscribing BaseCalc instances, clears the transforms
 * and closes the client.
 */
using Valvario.DataContract;
using Valvario.DataContract.FileData;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Xsl;
using System.IO;
using System.Text.RegularExpressions;
using Valvario.Client;
using Valvario.Common;
using System.Configuration;

namespace Valvario.CalcBase
{
    /// <summary>
    /// 实时数据计算基类
    /// </summary>
    public abstract partial class BaseCalc : MarshalByRefObject, IDisposable
    {
        /// <summary>
        /// Signature of OnSynchro; ChangeSeedCalc raises it with a null sender.
        /// </summary>
        public delegate void CalcEventHandler(object sender, CalcEventArgs e);

        #region 属性
        private System.Timers.Timer _timer;
        /// <summary>
        /// Static, so every instance shares one value; Stop only prints it.
        /// </summary>
        public static String writeServiceDirName = "";
        /// <summary>
        /// Filled by reflash with "dir:point:value" entries when the AllPointValue setting is true.
        /// </summary>
        private List<string> Allpointvalues = new List<string>();
        protected string watcherPath
        {
            set
            {
                _watcherPath = value;
            }
        }

        /// <summary>
        /// 释放
        /// </summary>
        public void Dispose() {
            this.Stop();
        }

        /// <summary>
        /// 核心计算数据变化事件
        /// </summary>
        public event CalcEventHandler OnSynchro;
        public int Interval { set { _interval = value; } }
        /// <summary>
        /// Keyed by TargetServiceDir + "." + PointName, which is the same key reflash and
        /// AllageTime use; Stop empties it.
        /// </summary>
        private Dictionary<string, XslCompiledTransform> ExeCode = new Dictionary<string, XslCompiledTransform>();
        /// <summary>
        /// Static, so all instances share it; reflash finds entries by a guid taken from the
        /// point's code text.
        /// </summary>
        public static Dictionary<string, McbData> _DataBuffer = new Dictionary<string, McbData>();// 数据缓存
        private XmlReader Getxmlread
        {
            get
            {
                // A reader is read once: every transform gets a new one over the interval's Config.xml.
                return xmlread = XmlReader.Create(new StringReader(ConfigXml));
            }
        }
        private int _interval;
        private string _watcherPath;
        private XmlReader xmlread = null;
        private BaseCalc.CalcEventHandler _synchroHandler;
        private bool isStop = false;
        protected string ConfigXml = "<Config />";
        /// <summary>
        /// While true, reflash does not print failure messages.
        /// </summary>
        private bool IsInitCalc = true;
        /// <summary>
        /// Stores the CalcRetry value, not a count, and successes never remove the entry. After the
        /// first failure, any later failure of the same point takes the marking branch.
        /// </summary>
        private Dictionary<string, int> AllageTime = new Dictionary<string, int>();
        private NetClient Client;
        protected List<CalcElement> CalcElements = new List<CalcElement>();
        private List<string> InputPoints = new List<string>();

        /// <summary>
        /// 配置目录: the folder of this interval and language (definitions, PublicCode.txt, Config.xml, assemblies)
        /// </summary>
        public string GetConfigFileDir { get { return _watcherPath; } }

        /// <summary>
        /// Returns a new array, so callers cannot change the internal list.
        /// </summary>
        public CalcElement[] GetCalcElements { get { return CalcElements.ToArray(); } }
        #endregion

        #region 成员
        /// <summary>
        /// 构造
        /// </summary>
        protected BaseCalc()
        {
        }

        protected abstract PcmData ClonePcmData(PcmData point, string TargetServiceDir);

        /// <summary>
        /// 初始化
        /// 基于点树结构下，将点赋值到相应的点树对象。
        /// </summary>
        public abstract void LoadCalcProcess(int Interval, string BaseDir, string ServiceDirName);

        protected abstract void initCalcElement();

        /// <summary>
        /// Returns the transform's raw text, not the parsed decimal; the parse only checks that the
        /// text is numeric. Example: output "12.5" parses and "12.5" is returned. Output "abc" or
        /// "" throws, goes to the outer catch and yields "0".
        /// </summary>
        private String reflash(PcmData point, String TargetServiceDir, String _Code)
        {
            try
            {
                //获得点数据

                System.IO.StringWriter writer = new System.IO.StringWriter();
                // Only points whose full name has an entry in ExeCode can be computed; a missing key
                // throws and lands in the catch path below, which returns "0".
                ExeCode[TargetServiceDir + "." + point.PointName].Transform(Getxmlread, null, writer);
                decimal Val = Convert.ToDecimal(writer.GetStringBuilder().ToString());
                try
                {
                    // A missing setting counts as "false". A value that is not a boolean throws
                    // into the inner catch, which logs the error, and the value is still returned.
                    if (Convert.ToBoolean(ConfigurationManager.AppSettings["AllPointValue"] ?? "false"))
                    {
                        Allpointvalues.Add(TargetServiceDir + ":" + point.PointName + ":" + Val);
                    }
                }
                catch (Exception exp)
                {
                    Console.WriteLine("计算" + TargetServiceDir + "来源" + point.PointName + "值为：" + Val + "失败。异常：" + exp.Message);
                }
                //返回计算得到的数据,如果获取数据为空，则取0
                return writer.GetStringBuilder().ToString();

            }//异常返回0值
            catch (Exception exp)
            {
                if (!IsInitCalc)
                {
                    Console.WriteLine("计算" + TargetServiceDir + "来源" + point.PointName + "失败。异常：" + exp.Message);
                }
                //返回0值
                try
                {
                    // With CalcRetry unset the limit is 0, so the first failure sets AllageTime to
                    // 0 and only a later failure marks the point (AllageTime is kept per output point).
                    int calcretry = 0;
                    string calcRetry = ConfigurationManager.AppSettings["CalcRetry"];
                    if (!String.IsNullOrEmpty(calcRetry))
                    {
                        calcretry = Convert.ToInt32(calcRetry);
                    }
                    if (!AllageTime.ContainsKey(TargetServiceDir + "." + point.PointName) || AllageTime[TargetServiceDir + "." + point.PointName] != calcretry)
                    {
                        AllageTime[TargetServiceDir + "." + point.PointName] = calcretry;
                    }
                    else
                    {
                        // Takes the first parenthesized argument of _Code. For Get("abc"), the
                        // match is ("abc"), and stripping the parentheses and quotes leaves abc.
                        // If nothing matches, the empty key is missing from _DataBuffer; the throw
                        // is swallowed and "0" is returned.
                        Regex regex = new Regex(@"\(.(.*?)\)");
                        // 权重计算返回空记录 20180814
                        string pointGuid = regex.Match(_Code).Value.Replace("(", "").Replace(")", "").Replace("\"", "");
                        McbData sPoint = _DataBuffer[pointGuid];
                        sPoint.PointValue = -1;
                        sPoint.PointState = 1;
                        // Writing the copy back is needed when McbData is a value type.
                        _DataBuffer[pointGuid] = sPoint;
                        return "0";
                     }
                }
                catch (Exception)
                {
                }
                return "0";
            }
        }
        #endregion

        /// <summary>
        /// Runs on the finalizer thread and calls the full Stop, including detaching handlers and
        /// closing the client.
        /// </summary>
        ~BaseCalc()
        {
            this.Stop();
        }

        /// <summary>
        /// Marks the stop, disposes the timer, detaches the handlers, clears the transforms and
        /// then closes the client.
        /// </summary>
        public virtual void Stop()
        {
            isStop = true;
            if (_timer != null)
            {
                _timer.Dispose();
                _timer = null;
            }
            // 动态计算点的写回，释放事件，及时释放内存
            if (OnSynchro != null)
            {
                // Takes a snapshot of the invocation list so that handlers can be removed while
                // looping.
                Delegate[] delegates = OnSynchro.GetInvocationList();

                for (int i = 0; i < delegates.Length; i++)
                {
                    this.OnSynchro -= (CalcEventHandler)delegates[i];
                    try
                    {
                        // The cast throws for handlers whose target is not a BaseCalc; the
                        // exception is swallowed. Static handlers give a null target and are
                        // skipped. BaseCalc subscribers are stopped through Dispose, which
                        // cascades through their own subscribers.
                        var outCevent = (BaseCalc)delegates[i].Target;
                        if (outCevent != null)
                        {
                            if (outCevent._timer != null)
                            {
                                outCevent._timer.Dispose();
                                outCevent._timer = null;
                            }
                            try
                            {
                                outCevent.Dispose();
                            }
                            catch (Exception)
                            {
                                // If Dispose fails, at least the subscribers of that instance are
                                // dropped.
                                outCevent.OnSynchro = null;
                            }
                            outCevent = null;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            ExeCode.Clear();
            try
            {
                if (Client != null)
                {
                    // Clearing the field before Close keeps a re-entrant Stop from closing the
                    // same client again.
                    NetClient client = Client;
                    Client = null;
                    client.Close();
                }
                // In a domain being unloaded the console is already closed.
                Console.WriteLine("释放资源" + writeServiceDirName);
            }
            catch (Exception)
            {
            }

        }

    
        //在所有作为种子点进行计算时则回应即可
        public void ChangeSeedCalc()
        {
            // The args carry a null DataBody because it is never set here.
            if (OnSynchro != null)
            {
                CalcEventArgs arg = new CalcEventArgs();
                OnSynchro(null, arg);
            }
        }
    }

    /// <summary>
    /// 计算类接收事情
    /// </summary>
    public class CalcEventArgs : EventArgs
    {
        /// <summary>
        /// Null unless a caller assigns it.
        /// </summary>
        private List<McbData> _dataBody;

        public List<McbData> DataBody
        {
            get { return _dataBody; }
            set { _dataBody = value; }
        }

    }
}
