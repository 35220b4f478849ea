using System.Configuration;

namespace Valvario.ClientTools.Setting
{
    /// <summary>
    /// 登录窗口保存的登录信息（用户设置，保存在用户配置文件中）。
    /// </summary>
    public sealed class LoginSet : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so Default can be read and written from several threads.
        /// </summary>
        private static LoginSet defaultInstance = (LoginSet)Synchronized(new LoginSet());

        public static LoginSet Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool IsSaveLog
        {
            get { return (bool)this["IsSaveLog"]; }
            set { this["IsSaveLog"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("127.0.0.1")]
        public string IpAddress
        {
            get { return (string)this["IpAddress"]; }
            set { this["IpAddress"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LogName
        {
            get { return (string)this["LogName"]; }
            set { this["LogName"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LogPassWord
        {
            get { return (string)this["LogPassWord"]; }
            set { this["LogPassWord"] = value; }
        }

        /// <summary>
        /// "NetTcp" 或 "NetHttp"（登录窗口单选按钮的名字）。
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("NetTcp")]
        public string NetType
        {
            get { return (string)this["NetType"]; }
            set { this["NetType"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Port
        {
            get { return (string)this["Port"]; }
            set { this["Port"] = value; }
        }
    }
}
