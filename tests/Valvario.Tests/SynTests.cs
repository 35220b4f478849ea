using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using Npgsql;
using Valvario.Client;
using Xunit;

namespace Valvario.Tests
{
    /// <summary>
    /// One host for the Syn and UdpNet tests (ports 27000-27999, UdpNet base + 1000): D1 and D2 with
    /// PCM and MCB (S1.D1.A = 1, S1.D1.B = 5, S1.D2.B, S1.D1.U1, S1.D1.U2), D1's Syn (a FILE item as
    /// ClientTools writes it: activation true, strategy append; an RTDBS and a DBMS item; 1 s) and
    /// UdpNet, all started by the DDM (auto). The DBMS item writes to a new table of the PostgreSQL
    /// database valvario (role valvario/valvario on 127.0.0.1:5432, which .ci/run starts).
    /// </summary>
    public sealed class SynHost : IDisposable
    {
        public const string Database = "Host=127.0.0.1;Username=valvario;Password=valvario;Database=valvario";
        public int UdpPort;
        public readonly string Files = Path.Combine(Path.GetTempPath(), "valvario-syn-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Each host gets "syn_" plus 32 hex digits, so runs sharing the database use separate
        /// tables.
        /// </summary>
        public readonly string Table = "syn_" + Guid.NewGuid().ToString("N");
        public readonly ValvarioSystem System;
        public readonly NetClient Client;

        public SynHost()
        {
            // Created before the system starts, so the DBMS item finds the table at its first
            // period.
            Query("CREATE TABLE " + Table + " (name varchar(15), value double precision)");
            System = new ValvarioSystem(27000, doc =>
            {
                // Takes every DHIS, Algorithm, Alarm and Udp service off auto; only D1's Udp is
                // set back to auto below.
                foreach (XmlAttribute activation in doc.SelectNodes("//valvario.DHIS/@activation|//valvario.Algorithm/@activation|//valvario.Alarm/@activation|//valvario.Udp/@activation"))
                    activation.Value = "handiwork";
                // With an HttpPort of 27000, for example, this gives 28000.
                UdpPort = int.Parse(((XmlElement)doc.SelectSingleNode("valvario.DDM/localHost")).GetAttribute("HttpPort")) + 1000;
                XmlElement udp = (XmlElement)doc.SelectSingleNode("//directory[@name='D1']/valvario.Udp");
                udp.SetAttribute("activation", "auto");
                udp.SetAttribute("Port", UdpPort.ToString());
                // The FILE rule selects names containing A, so only S1.D1.A is written, as
                // "S1.D1.A;1" with the ";" partition. The RTDBS rule copies S1.D1.B into D2. The
                // DBMS test expects rows for S1.D1.B alone.
                doc.SelectSingleNode("//directory[@name='D1']//synchro").InnerXml =
                    "<FileItems><File synchroSpace=\"1\" activation=\"true\" strategy=\"append\" writedirectory=\"" + Files + "\" partition=\";\">" +
                    "<dataFormat>PointName,PointValue</dataFormat><synchroRule><rule RuleShape=\"ComprisePointName\">A</rule></synchroRule></File></FileItems>" +
                    "<RTDBSItems><RTDBS synchroSpace=\"1\" activation=\"auto\"><directoryName>D2</directoryName><serviceName>S1</serviceName>" +
                    "<synchroRule><rule RuleShape=\"ComprisePointName\">B</rule></synchroRule></RTDBS></RTDBSItems>" +
                    "<RDBMSItems><dataSource synchroSpace=\"1\" activation=\"auto\" providerName=\"Npgsql\" connectionString=\"" + Database + "\" tableName=\"" + Table + "\" IsAppend=\"true\">" +
                    "<dataFormat>{PointName=&gt;name},{PointValue=&gt;value}</dataFormat><synchroRule><rule RuleShape=\"RegexPointName\">\\.B$</rule></synchroRule></dataSource></RDBMSItems>" +
                    "<MSMQItems /><UDPItems /><WebPageItems />";
            });
            try
            {
                Client = System.Client();
                foreach (string name in new[] { "S1.D1.A", "S1.D1.B", "S1.D2.B", "S1.D1.U1", "S1.D1.U2" })
                    Client.AddNewPoint(name, name, "m");
                Client.SetRealData("S1.D1.A", 1);
                Client.SetRealData("S1.D1.B", 5);
            }
            catch
            {
                // Dispose is never called when the constructor throws, so the system and the table
                // are released here.
                System.Dispose();
                Query("DROP TABLE " + Table);
                throw;
            }
        }

        /// <summary>
        /// Runs sql on a connection of its own: NetClient's WCF calls (Mono) leave an ambient
        /// transaction on the thread, whose snapshot would hide the rows Syn commits.
        /// </summary>
        public static object Query(string sql)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(Database + ";Enlist=false"))
            {
                connection.Open();
                using (NpgsqlCommand command = new NpgsqlCommand(sql, connection))
                    return command.ExecuteScalar();
            }
        }

        /// <summary>True as soon as condition holds, false after 30 s.</summary>
        public static bool Wait(Func<bool> condition)
        {
            // The condition is polled every 300 ms.
            for (DateTime end = DateTime.Now.AddSeconds(30); DateTime.Now < end; Thread.Sleep(300))
                if (condition())
                    return true;
            return false;
        }

        public void Dispose()
        {
            // The table is dropped only after the system has stopped, so Syn is no longer writing
            // to it.
            Client.Close();
            System.Dispose();
            Query("DROP TABLE " + Table);
            if (Directory.Exists(Files))
                Directory.Delete(Files, true);
        }
    }

    [CollectionDefinition("Syn")]
    public class SynCollection : ICollectionFixture<SynHost>
    {
    }

    [Collection("Syn")]
    public class SynTests
    {
        readonly SynHost host;

        public SynTests(SynHost host)
        {
            this.host = host;
        }

        string[] Lines()
        {
            // The directory exists only after the FILE item's first write; until then there are no
            // lines.
            return Directory.Exists(host.Files) ? Directory.GetFiles(host.Files).SelectMany(File.ReadAllLines).ToArray() : new string[0];
        }

        [Fact]
        public void FileItemWritesRuleSelectedValuesEachPeriod()
        {
            Assert.True(SynHost.Wait(() => Lines().Contains("S1.D1.A;1")));
            Assert.DoesNotContain(Lines(), line => line.StartsWith("S1.D1.B"));
            host.Client.SetRealData("S1.D1.A", 42);
            Assert.True(SynHost.Wait(() => Lines().Contains("S1.D1.A;42")));
            // With the append strategy, every period goes to the same single file.
            Assert.Single(Directory.GetFiles(host.Files));
        }

        [Fact]
        public void RtdbsItemCopiesPointIntoOtherDirectory()
        {
            Assert.True(SynHost.Wait(() => host.Client.GetPointValue("S1.D2.B").PointValue == 5));
        }

        [Fact]
        public void DbmsItemAppendsRowsToPostgreSqlTable()
        {
            // At least two rows show that IsAppend adds a row each period instead of keeping one.
            Assert.True(SynHost.Wait(() => (long)SynHost.Query("SELECT count(*) FROM " + host.Table + " WHERE name = 'S1.D1.B' AND value = 5") >= 2));
            // S1.D2.B also matches \.B$, but it must never reach D1's table.
            Assert.Equal(0L, SynHost.Query("SELECT count(*) FROM " + host.Table + " WHERE name <> 'S1.D1.B'"));
        }
    }
}
