using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Valvario.Common;
using Valvario.DataContract.FileData;
using DDMConfig = Valvario.Common.ConfigWork.DDMConfig;

namespace Valvario.DDM
{
    public class UserValidator
    {
        /// <summary>
        /// Static and public, so these tables are shared by every caller; they are used under a
        /// lock on loginInfo.
        /// </summary>
        public static Dictionary<string, UserLoginInfo> loginInfo = new Dictionary<string, UserLoginInfo>();
        public static Dictionary<string, UserLoginInfo> ForbidloginInfo = new Dictionary<string, UserLoginInfo>();

        /// <summary>
        /// Checks the caller against security (forbidden addresses, user name, password as its MD5
        /// text) and records it, keyed "ip:port", in loginInfo or, if forbidden, ForbidloginInfo.
        /// </summary>
        internal static bool Login(DDMConfig.security security, string userName, string passWord, string appName)
        {
            UserLoginInfo info = Caller();
            info.AppName = appName;
            info.Stime = DateTime.Now.GetUtcTime();
            lock (loginInfo)
            {
                if (security.forbid.Items.Any(ip => ((DDMConfig.ipAddress)ip).Text.Trim() == info.IpAddress))
                {
                    ForbidloginInfo[info.IpAddress + ":" + info.Port] = info;
                    return false;
                }
                if (security.userName.Text != userName || !string.Equals(security.PassWord.Text, passWord, StringComparison.OrdinalIgnoreCase))
                    return false;
                loginInfo[info.IpAddress + ":" + info.Port] = info;
                return true;
            }
        }

        /// <summary>
        /// Removes the caller's login: its "ip:port" entry, else (a new connection) the oldest of
        /// its address.
        /// </summary>
        public static void Unlogin()
        {
            UserLoginInfo info = Caller();
            lock (loginInfo)
            {
                string key = loginInfo.ContainsKey(info.IpAddress + ":" + info.Port) ? info.IpAddress + ":" + info.Port
                    : loginInfo.Where(item => item.Value.IpAddress == info.IpAddress).OrderBy(item => item.Value.Stime).Select(item => item.Key).FirstOrDefault();
                if (key != null)
                    loginInfo.Remove(key);
            }
        }

        /// <summary>
        /// Address and port of the current WCF caller (absent over net.tcp under Mono).
        /// </summary>
        private static UserLoginInfo Caller()
        {
            object property;
            OperationContext.Current.IncomingMessageProperties.TryGetValue(RemoteEndpointMessageProperty.Name, out property);
            RemoteEndpointMessageProperty endpoint = property as RemoteEndpointMessageProperty;
            return new UserLoginInfo() { IpAddress = endpoint == null ? string.Empty : endpoint.Address, Port = endpoint == null ? 0 : endpoint.Port };
        }
    }
}
