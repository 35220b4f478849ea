using System;
using Valvario.Client;

namespace Valvario.Window.Controls
{
    /// <summary>
    /// 设计器各窗口共用的一个数据服务客户端：登录时创建，选点、选报警时取用。
    /// </summary>
    public static class NetClientManage
    {
        private static NetClient netClient;

        /// <summary>
        /// 创建客户端并登录 DDM（Open），作为共用客户端返回。登录失败时换成一个新的未打开客户端：
        /// Login 随后的 Open 会再试并报错，选点、选报警窗口在其首次调用处报错。
        /// </summary>
        public static NetClient CreateNetClient(string ip, string userName, string passWord, NetType netType, string port)
        {
            netClient = NetClient.CreateNet(ip, userName, passWord, netType, false, port);
            try
            {
                netClient.Open();
            }
            catch (Exception)
            {
                netClient = NetClient.CreateNet(ip, userName, passWord, netType, false, port);
            }
            return netClient;
        }

        /// <summary>
        /// 共用客户端；尚未登录时为 null。
        /// </summary>
        public static NetClient GetNetClient()
        {
            return netClient;
        }

        /// <summary>
        /// 是否已有共用客户端。
        /// </summary>
        public static bool IsExistence
        {
            get { return netClient != null; }
        }
    }
}
