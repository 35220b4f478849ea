using System.Configuration;
using System.Windows.Media;

namespace Valvario.ClientTools
{
    /// <summary>
    /// 实时数据列表按点状态（PointValueState 的名字）显示的背景颜色（用户设置）。
    /// 以状态名为键读取；SettingStateColor 通过反射列出这些 Color 属性供修改。
    /// </summary>
    public sealed class StateColorSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so Default can be shared between threads.
        /// </summary>
        private static StateColorSettings defaultInstance = (StateColorSettings)Synchronized(new StateColorSettings());

        public static StateColorSettings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Property names must match PointValueState names, because colours are looked up by state
        /// name. Renaming a property breaks that lookup.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("#FFD3D3D3")]
        public Color NoInit
        {
            get { return (Color)this["NoInit"]; }
            set { this["NoInit"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("#FFFFFFFF")]
        public Color OK
        {
            get { return (Color)this["OK"]; }
            set { this["OK"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("#FFA9A9A9")]
        public Color Lapse
        {
            get { return (Color)this["Lapse"]; }
            set { this["Lapse"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("#FFFF0000")]
        public Color HighAlarm
        {
            get { return (Color)this["HighAlarm"]; }
            set { this["HighAlarm"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("#FFFFA500")]
        public Color BosomAlarm
        {
            get { return (Color)this["BosomAlarm"]; }
            set { this["BosomAlarm"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("#FFFFFF00")]
        public Color LowAlarm
        {
            get { return (Color)this["LowAlarm"]; }
            set { this["LowAlarm"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("#FFFF00FF")]
        public Color Exceed
        {
            get { return (Color)this["Exceed"]; }
            set { this["Exceed"] = value; }
        }
    }
}
