using System;
using System.Linq;
using System.Xml;
using Valvario.Common;
using Valvario.Common.ConfigWork;
using Valvario.Common.ConfigWork.DDMConfig;
using Xunit;

namespace Valvario.Tests
{
    public class CommonTests
    {
        // As the server Programs load it: BaseDir + Config\Valvario.DDM.config, root GetXmlRootName.
        static valvarioDDM Load(XmlDocument doc)
        {
            // The path is joined by plain concatenation, so BaseDir has to end with its directory
            // separator.
            doc.Load(BaseConfig.BaseDir + BaseConfig.DDMCinfigFileName);
            // The wrapper reads and edits this same document, which is why callers pass their own
            // XmlDocument in: the round-trip test reads its changes back from doc.OuterXml.
            return new valvarioDDM(doc.SelectSingleNode(BaseConfig.GetXmlRootName), null, BaseConfig.GetXmlRootName);
        }

        [Fact]
        public void ShippedConfigParses()
        {
            localHost local = Load(new XmlDocument()).localHost;
            Assert.Equal(new[] { "S1", "127.0.0.1", "7788", "7789" }, new[] { local.serviceName, local.bindAddress, local.HttpPort, local.TcpPort });
            Assert.Equal("Valvario", local.security.userName.Value);
            // The server config holds the password as 16 hyphen-separated hex bytes, not as plain
            // text.
            Assert.Equal("40-4D-42-36-2D-F4-F3-D1-3F-0D-B6-4A-D3-E0-40-77", local.security.PassWord.Text);
            Assert.Equal("10.0.0.99", ((ipAddress)local.security.forbid.Items.Single()).Value);
            var dirs = local.directorys.Items.Cast<directory>().ToList();
            Assert.Equal(new[] { "D1", "D2" }, dirs.Select(d => d.name));
            foreach (directory d in dirs)
            {
                // Every component of each directory needs an activation value, because the
                // fixtures in the other test classes rewrite exactly these attributes.
                Assert.All(new BaseElement[] { d.valvarioPCFG, d.valvarioRTDBS, d.valvarioDHIS, d.valvarioAlgorithm, d.valvarioAlarm, d.valvarioUdp },
                    e => Assert.NotEqual("", e.GetAttribute("activation")));
                Assert.Equal("\\", d.valvarioAlgorithm.dataDir);
                // Each directory's RTDBS depends on the PCFG of that same directory.
                Assert.Equal(d.name, d.valvarioRTDBS.dependPCFG.directoryName.Value);
                Assert.Equal("7788", d.valvarioRTDBS.dependDHIS.Port);
            }
            Assert.Equal("9001", dirs[0].valvarioUdp.Port);
            // Single() also asserts that D1 synchronises with exactly one RTDBS under exactly one
            // rule.
            OnlyRTDBS sync = (OnlyRTDBS)dirs[0].valvarioRTDBS.synchro.RTDBS.Items.Single();
            Assert.Equal("D2", sync.directoryName.Value);
            Assert.Equal(".*", ((rule)sync.synchroRule.Items.Single()).Value);
        }

        [Fact]
        public void WhatIsSetIsInTheWrittenXmlAndReadsBack()
        {
            XmlDocument doc = new XmlDocument();
            valvarioDDM ddm = Load(doc);
            ddm.localHost.HttpPort = "17788";
            Service service = (Service)ddm.remoteHost.AddItem(typeof(Service));
            service.serviceName = "S2";
            service.userName.Text = "u2";
            ((directory)ddm.localHost.directorys.Items[1]).valvarioPCFG.dataDir = "data";

            XmlDocument written = new XmlDocument();
            // Parsing a fresh copy of the written XML proves that the setters reached the
            // document, not just the wrapper objects.
            written.LoadXml(doc.OuterXml);
            valvarioDDM again = new valvarioDDM(written.SelectSingleNode("valvario.DDM"), null, "valvario.DDM");
            Assert.Equal("17788", again.localHost.HttpPort);
            Service read = (Service)again.remoteHost.Items.Single();
            Assert.Equal(new[] { "S2", "u2" }, new[] { read.serviceName, read.userName.Text });
            Assert.Equal("data", ((directory)again.localHost.directorys.Items[1]).valvarioPCFG.dataDir);

            again.remoteHost.RemoveItem(read);
            Assert.Empty(again.remoteHost.Items);
            // RemoveItem has to drop the element from the document as well as from Items.
            Assert.Null(written.SelectSingleNode("valvario.DDM/remoteHost/Service"));
        }

        [Fact]
        public void GetPointRuleSplitsAFullNameAndRefusesABadOne()
        {
            PointRule rule = BaseConfig.GetPointRule("S.D.P");
            Assert.Equal(new[] { "S", "D", "P" }, new[] { rule.ServiceName, rule.DirName, rule.PointName });
            // Fewer than three parts, or an empty part, gives null rather than an exception.
            Assert.Null(BaseConfig.GetPointRule("S.D"));
            Assert.Null(BaseConfig.GetPointRule("S..P"));
        }

        [Fact]
        public void GetSystemTimeGivesBackWhatGetUtcTimeGave()
        {
            // t has no sub-second part. GetUtcTime works in whole seconds (the HIS tests compare
            // it with int PointTime), so a fractional time would not come back equal.
            DateTime t = new DateTime(2024, 7, 1, 12, 34, 56);
            Assert.Equal(t, BaseConfig.GetSystemTime(t.GetUtcTime()));
        }
    }
}
