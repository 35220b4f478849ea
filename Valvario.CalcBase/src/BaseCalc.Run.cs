using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Text.RegularExpressions;
using System.Timers;
using System.Xml;
using System.Xml.Xsl;
using Valvario.Client;
using Valvario.Common;
using Valvario.DataContract.FileData;

namespace Valvario.CalcBase
{
    /// <summary>
    /// The running part of a calculation domain: each rule (CalcElement) becomes an XSLT program whose
    /// msxsl:script holds the interval's public code and the rule's Algorithm; every Interval seconds the
    /// input points the rules name are read from their MCBs, the programs run and their values are
    /// written to the rules' points.
    /// </summary>
    public abstract partial class BaseCalc
    {
        /// <summary>
        /// The object lives as long as its domain: no remoting lease.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>
        /// Value of an input point ("Service.Dir.Point") read for this pass; a rule calls it as
        /// BaseCalc.GetPointValue("S1.D1.P1").
        /// </summary>
        public static double GetPointValue(string PointName)
        {
            return _DataBuffer[PointName].PointValue;
        }

        public void Start()
        {
            isStop = false;
            _timer = new Timer(_interval * 1000);
            _timer.AutoReset = false;
            _timer.Elapsed += new ElapsedEventHandler(Calc_Elapsed);
            _timer.Start();
        }

        /// <summary>
        /// Public code of this interval and language (PublicCode.txt), shared by all its rules.
        /// </summary>
        private string PublicCode
        {
            get
            {
                string file = _watcherPath + BaseConfig.PublicCodeFileName;
                return File.Exists(file) ? File.ReadAllText(file) : string.Empty;
            }
        }

        /// <summary>
        /// Compiles a rule and puts its program in ExeCode under each of its points; the compiler's error
        /// text (the rule is then left out), or "".
        /// </summary>
        protected string AddCalcElement(CalcElement calc)
        {
            XslCompiledTransform code;
            string error = Compile(calc.Language, PublicCode + Environment.NewLine + calc.Algorithm, calc.Assemblys, true, out code);
            if (error != string.Empty)
            {
                Console.WriteLine("计算法则" + calc.CalcPointName + "错误:" + error);
                return error;
            }
            CalcElements.Add(calc);
            foreach (PcmData point in calc.PointInfo)
            {
                ExeCode[calc.TargetServiceDir + "." + point.PointName] = code;
            }
            foreach (Match match in Regex.Matches(calc.Algorithm, "\\(\"(.*?)\"\\)"))
            {
                if (BaseConfig.GetPointRule(match.Groups[1].Value) != null && !InputPoints.Contains(match.Groups[1].Value))
                {
                    InputPoints.Add(match.Groups[1].Value);
                }
            }
            return error;
        }

        /// <summary>
        /// The compiler's error text for a rule with this interval's public code, or "".
        /// </summary>
        public string CheckCalcElement(CalcElement calc)
        {
            XslCompiledTransform code;
            return Compile(calc.Language, PublicCode + Environment.NewLine + calc.Algorithm, calc.Assemblys, true, out code);
        }

        /// <summary>
        /// The compiler's error text for public code of this interval, or "".
        /// </summary>
        public string CheckPublicCode(string Code, string Language)
        {
            XslCompiledTransform code;
            return Compile(Language, Code, null, false, out code);
        }

        /// <summary>
        /// Builds and compiles (scripts enabled) the XSLT program of a code: an msxsl:script in Language
        /// ("C#", "VB", "JScript") with the assemblies as msxsl:assembly, whose template writes
        /// GetAlgorithmValue() when call is set. The error text, or "".
        /// </summary>
        private static string Compile(string Language, string Code, IEnumerable<string> Assemblys, bool call, out XslCompiledTransform transform)
        {
            string xslt = "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\" xmlns:msxsl=\"urn:schemas-microsoft-com:xslt\" xmlns:user=\"urn:valvario-calc\">"
                + "<msxsl:script language=\"" + SecurityElement.Escape(Language) + "\" implements-prefix=\"user\">";
            foreach (string name in new string[] { "Valvario.CalcBase" }.Concat(Assemblys ?? new List<string>()))
            {
                xslt += "<msxsl:assembly name=\"" + SecurityElement.Escape(name) + "\" />";
            }
            xslt += "<msxsl:using namespace=\"Valvario.CalcBase\" /><![CDATA[" + Code.Replace("]]>", "]]]]><![CDATA[>") + "]]></msxsl:script>"
                + "<xsl:output method=\"text\" /><xsl:template match=\"/\">" + (call ? "<xsl:value-of select=\"user:GetAlgorithmValue()\" />" : "") + "</xsl:template></xsl:stylesheet>";
            transform = new XslCompiledTransform();
            try
            {
                transform.Load(XmlReader.Create(new StringReader(xslt)), new XsltSettings(false, true), new XmlUrlResolver());
                return string.Empty;
            }
            catch (Exception exp)
            {
                return exp.Message;
            }
        }

        /// <summary>
        /// One pass: log in (the exe's Valvario.Client node) if not yet, read the inputs into _DataBuffer,
        /// on the first pass create the rules' points in their target MCBs, then write each rule's values.
        /// </summary>
        private void Calc_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (Client == null)
                {
                    ServiceNode node = ValvarioNetConfigSection.GetServiceNode;
                    NetClient client = NetClient.CreateNet(node.DDMIPAddress, node.UserName, node.PassWord, node.NetType, node.IsBuffer, node.Port);
                    // ~NetClient logs out over the network, which blocks when it runs while the domain unloads.
                    GC.SuppressFinalize(client);
                    client.Open();
                    Client = client;
                }
                if (InputPoints.Count > 0)
                {
                    foreach (McbData data in Client.GetPointValueCollect(InputPoints.ToArray()))
                    {
                        _DataBuffer[data.PointName] = data;
                    }
                }
                foreach (CalcElement calc in CalcElements)
                {
                    if (IsInitCalc)
                    {
                        Client.AddNewPoints(calc.PointInfo.Select(p => ClonePcmData(p, calc.TargetServiceDir)).ToArray(), calc.TargetServiceDir);
                    }
                    List<McbData> values = new List<McbData>();
                    foreach (PcmData point in calc.PointInfo)
                    {
                        values.Add(new McbData { PointName = calc.TargetServiceDir + "." + point.PointName, PointTime = DateTime.Now.GetUtcTime(), PointValue = Convert.ToDouble(reflash(point, calc.TargetServiceDir, calc.Algorithm)) });
                    }
                    Client.SetRealDataCollect(values.ToArray(), calc.TargetServiceDir);
                }
                IsInitCalc = false;
                if (Allpointvalues.Count > 0)
                {
                    Console.WriteLine(string.Join(Environment.NewLine, Allpointvalues));
                    Allpointvalues.Clear();
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine("计算" + writeServiceDirName + "失败。异常：" + exp.Message);
            }
            try
            {
                if (!isStop)
                {
                    _timer.Start();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
