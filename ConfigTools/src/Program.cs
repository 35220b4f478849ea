/*
 * Takes seven command-line values and writes them into several XML configuration files under the
 * application's base directory, skipping any file that does not exist. The server file gets the
 * service name, both ports, the bind address, the group name and an MD5 hex form of the password.
 * Each client file gets the user name, the password as typed and the TCP port. One XmlDocument is
 * reused, loaded and saved for each file in turn. The first five files share one try block, so an
 * exception in any of them stops the edits to the files after it; the web configuration has its
 * own try block and is still attempted.
 */
using System;
using System.Security.Cryptography;
using System.Text;


using System.Xml;
using System.IO;

namespace ConfigTools
{
    /// <summary>
    /// 服务端口配置工具 Valvario 
    /// 格式：服务名 组名 用户名 密码 HTTP端口 TCP端口 绑定地址
    /// </summary>
    class Program
    {
        /// <summary>
        /// Nothing happens unless exactly seven arguments are given, in the order listed in the
        /// class summary.
        /// </summary>
        static void Main(string[] args)
        {
            if (args.Length == 7)
            {
                // 文本内容配置
                string serviceName = args[0].Trim();
                string groupName = args[1].Trim();
                string userName = args[2].Trim();
                string passWord = args[3].Trim();
                string httpPort = args[4].Trim();
                string tcpPort = args[5].Trim();
                string bindAddress = args[6].Trim();


                // BaseDirectory normally ends with a path separator, so plain concatenation gives
                // a full path under the program's folder.
                string ddmConfigFile = AppDomain.CurrentDomain.BaseDirectory + "Config\\Valvario.DDM.config";
                string alarmConfigFile = AppDomain.CurrentDomain.BaseDirectory + "Valvario.Alarm.exe.config";
                string algorithmConfigFile = AppDomain.CurrentDomain.BaseDirectory + "Valvario.Algorithm.exe.config";
                string synConfigFile = AppDomain.CurrentDomain.BaseDirectory + "Valvario.Syn.exe.config";
                string udpnetConfigFile = AppDomain.CurrentDomain.BaseDirectory + "Valvario.UdpNet.exe.config";
                string webConfigFile = AppDomain.CurrentDomain.BaseDirectory + "site\\web.config";

                XmlDocument xml = new XmlDocument();
                XmlNode xmlNode = null;
                try
                {
                    // 修改数据服务器根目录下:Config\Valvario.DDM.config文件
                    if (File.Exists(ddmConfigFile))
                    {
                        // Load replaces whatever the shared document held from the previous file.
                        xml.Load(ddmConfigFile);

                        // SelectSingleNode returns null for a path that is not present, and the
                        // attribute indexer returns null for a missing attribute. Either one makes
                        // the next .Value assignment throw, and the empty catch below then absorbs
                        // the exception.
                        xmlNode = xml.SelectSingleNode("valvario.DDM/localHost");
                        xmlNode.Attributes["serviceName"].Value = serviceName;
                        xmlNode.Attributes["HttpPort"].Value = httpPort;
                        xmlNode.Attributes["TcpPort"].Value = tcpPort;
                        xmlNode.Attributes["bindAddress"].Value = bindAddress;

                        xmlNode = xml.SelectSingleNode("valvario.DDM/localHost/security/userName");
                        xmlNode.InnerText = userName;

                        xmlNode = xml.SelectSingleNode("valvario.DDM/localHost/security/PassWord");
                        // Only this file receives the hashed form of the password; the client
                        // files below receive the text as typed.
                        xmlNode.InnerText = StringToMD5(passWord);

                        xmlNode = xml.SelectSingleNode("valvario.DDM/localHost/directorys/directory");
                        xmlNode.Attributes["name"].Value = groupName;

                        xmlNode = xml.SelectSingleNode("valvario.DDM/localHost/directorys/directory/valvario.RTDBS/dependPCFG");
                        // The port follows the node's existing NetType: an exact "NetTcp" gets
                        // tcpPort, and any other value, including a different letter case, gets
                        // httpPort.
                        if (xmlNode.Attributes["NetType"].Value == "NetTcp") 
                            xmlNode.Attributes["Port"].Value = tcpPort;
                        else xmlNode.Attributes["Port"].Value = httpPort;

                        xmlNode = xml.SelectSingleNode("valvario.DDM/localHost/directorys/directory/valvario.RTDBS/dependPCFG/serviceName");
                        xmlNode.InnerText = serviceName;

                        xmlNode = xml.SelectSingleNode("valvario.DDM/localHost/directorys/directory/valvario.RTDBS/dependPCFG/directoryName");
                        xmlNode.InnerText = groupName;

                        xmlNode = xml.SelectSingleNode("valvario.DDM/localHost/directorys/directory/valvario.RTDBS/dependDHIS");
                        if (xmlNode.Attributes["NetType"].Value == "NetTcp")
                            xmlNode.Attributes["Port"].Value = tcpPort;
                        else xmlNode.Attributes["Port"].Value = httpPort;

                        xmlNode = xml.SelectSingleNode("valvario.DDM/localHost/directorys/directory/valvario.RTDBS/dependDHIS/serviceName");
                        xmlNode.InnerText = serviceName;

                        xmlNode = xml.SelectSingleNode("valvario.DDM/localHost/directorys/directory/valvario.RTDBS/dependDHIS/directoryName");
                        xmlNode.InnerText = groupName;

                        // Save runs only after every edit above has succeeded, so a failure
                        // partway leaves this file unchanged on disk.
                        xml.Save(ddmConfigFile);
                    }
                    // 修改数据服务器client根目录下: Valvario.Alarm.exe.config文件
                    if (File.Exists(alarmConfigFile))
                    {
                        xml.Load(alarmConfigFile);

                        // The four client files below use the same node path and the same three
                        // attributes.
                        xmlNode = xml.SelectSingleNode("configuration/Valvario.Client/ServiceNode");
                        xmlNode.Attributes["UserName"].Value = userName;
                        // This writes the password as plain text, not the MD5 form.
                        xmlNode.Attributes["PassWord"].Value = passWord;
                        xmlNode.Attributes["Port"].Value = tcpPort;

                        xml.Save(alarmConfigFile);
                    }
                    // 修改数据服务器client根目录下: Valvario.Algorithm.exe.config文件
                    if (File.Exists(algorithmConfigFile))
                    {
                        xml.Load(algorithmConfigFile);

                        xmlNode = xml.SelectSingleNode("configuration/Valvario.Client/ServiceNode");
                        xmlNode.Attributes["UserName"].Value = userName;
                        xmlNode.Attributes["PassWord"].Value = passWord;
                        xmlNode.Attributes["Port"].Value = tcpPort;

                        xml.Save(algorithmConfigFile);
                    }
                    // 修改数据服务器client根目录下: Valvario.Syn.exe.config文件
                    if (File.Exists(synConfigFile))
                    {
                        xml.Load(synConfigFile);

                        xmlNode = xml.SelectSingleNode("configuration/Valvario.Client/ServiceNode");
                        xmlNode.Attributes["UserName"].Value = userName;
                        xmlNode.Attributes["PassWord"].Value = passWord;
                        xmlNode.Attributes["Port"].Value = tcpPort;

                        xml.Save(synConfigFile);
                    }
                    // 修改数据服务器client根目录下: Valvario.UdpNet.exe.config文件
                    if (File.Exists(udpnetConfigFile))
                    {
                        xml.Load(udpnetConfigFile);

                        xmlNode = xml.SelectSingleNode("configuration/Valvario.Client/ServiceNode");
                        xmlNode.Attributes["UserName"].Value = userName;
                        xmlNode.Attributes["PassWord"].Value = passWord;
                        xmlNode.Attributes["Port"].Value = tcpPort;

                        xml.Save(udpnetConfigFile);
                    }

                }
                catch (Exception)
                {
                }

                // Because this is a separate try block, a failure in the files above does not stop
                // web.config from being updated.
                try
                {
                    // 修改数据服务器client/site根目录下: web.config文件
                    if (File.Exists(webConfigFile))
                    {
                        xml.Load(webConfigFile);

                        xmlNode = xml.SelectSingleNode("configuration/Valvario.Client/ServiceNode");
                        xmlNode.Attributes["UserName"].Value = userName;
                        xmlNode.Attributes["PassWord"].Value = passWord;
                        xmlNode.Attributes["Port"].Value = tcpPort;

                        xml.Save(webConfigFile);
                    }

                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Returns the MD5 digest of the text as uppercase hex byte pairs joined by hyphens.
        /// </summary>
        private static string StringToMD5(string strContent)
        {
            try
            {
                // ASCII encoding turns every non-ASCII character into '?', so passwords that
                // differ only in those characters get the same digest.
                byte[] data = Encoding.ASCII.GetBytes(strContent);
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                // 注：MD5散列（hashing）
                byte[] OutBytes = md5.ComputeHash(data);
                // BitConverter turns the 16-byte digest into 16 two-digit pairs with 15 hyphens,
                // which is 47 characters in all.
                return BitConverter.ToString(OutBytes);
            }
            catch (Exception e)
            {
                // On failure the exception text is returned in place of a digest and is written
                // into the configuration file like one.
                return e.ToString();
            }
        }
    }
}
