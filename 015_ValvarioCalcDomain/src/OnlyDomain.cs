using System;
using Valvario.Data;
using Valvario.Data.FileUtils;
using Valvario.CalcBase;
using Valvario.DataContract.FileData;

namespace Valvario.CalcDomain
{
    /// <summary>
    /// Extends MarshalByRefObject so an instance can be reached from another AppDomain through a
    /// proxy rather than copied.
    /// </summary>
    public class OnlyDomain : MarshalByRefObject
    {
        static OnlyDomain()
        {
            // Runs once per AppDomain before the first use of this type.
            ApaecServer.Startup();
        }

        public OnlyDomain(string language, int cycle)
        {
            this.cycle = cycle;
            this.language = language;
        }


        private AppDomain mDomain;
        private int cycle;
        private string language;
        private BaseCalc mCalcProxy;
        bool IsUnDomain = true;

        /// <summary>
        /// 获取配置目录
        /// </summary>
        public string ConfigPath
        {
            get
            {
                string result = null;
                // Throws NullReferenceException until mCalcProxy is assigned; the constructor
                // leaves it null.
                result = this.mCalcProxy.GetConfigFileDir;
                return result;
            }
        }

        /// <summary>
        /// 获取算例列表
        /// </summary>
        public CalcElement[] GetCalcElements
        {
            get 
            {
                // Hands back the array the proxy returns, with no copy or null check.
                CalcElement[] result = this.mCalcProxy.GetCalcElements;
                return result;
            }
        }

    }

}
