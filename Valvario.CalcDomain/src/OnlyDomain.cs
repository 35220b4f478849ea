/*
 * Wraps one separate AppDomain that runs the calculation for a single language and cycle, reached
 * through a BaseCalc proxy created inside it. Load builds and starts the domain, and UnLoad stops
 * and unloads it. IsUnDomain records which state holds, so repeating either call does nothing. The
 * properties and both check methods forward to the proxy, so they need a loaded domain.
 */
using System;
using System.IO;
using Valvario.CalcBase;
using Valvario.Common;
using Valvario.DataContract.FileData;

namespace Valvario.CalcDomain
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets instances cross domain boundaries by reference.
    /// </summary>
    public class OnlyDomain : MarshalByRefObject
    {
        static OnlyDomain()
        {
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
        /// <summary>
        /// True while no domain is loaded; it is set false only after the proxy has started.
        /// </summary>
        bool IsUnDomain = true;

        /// <summary>
        /// 获取配置目录
        /// </summary>
        public string ConfigPath
        {
            // Reading this or GetCalcElements while unloaded dereferences a null proxy and throws.
            get
            {
                string result = null;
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
                CalcElement[] result = this.mCalcProxy.GetCalcElements;
                return result;
            }
        }

        /// <summary>
        /// Creates the domain of the folder AlgorithmDir\language\cycle (its ApplicationBase, the exe's
        /// config file) with ContextFiles copied there from the exe's folder, unwraps its
        /// Valvario.CalcProxy.CalcProcess, loads the folder's rules and starts it; nothing when loaded.
        /// </summary>
        public void Load(string AlgorithmDir, string[] ContextFiles)
        {
            if (!IsUnDomain)
            {
                return;
            }
            string path = Path.Combine(Path.Combine(AlgorithmDir, language), cycle.ToString());
            Directory.CreateDirectory(path);
            foreach (string file in ContextFiles)
            {
                string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
                string target = Path.Combine(path, file);
                // Copies only when the target is missing or the exe's file is newer, so unchanged
                // files are not rewritten on each load.
                if (!File.Exists(target) || File.GetLastWriteTimeUtc(source) > File.GetLastWriteTimeUtc(target))
                {
                    File.Copy(source, target, true);
                }
            }
            AppDomainSetup setup = new AppDomainSetup();
            setup.ApplicationBase = path;
            // The new domain reads the host's configuration file but resolves assemblies from the
            // domain folder.
            setup.ConfigurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            mDomain = AppDomain.CreateDomain(language + "." + cycle, null, setup);
            // On any failure the half-built domain is unloaded and the error rethrown, and
            // IsUnDomain stays true so a later Load retries.
            try
            {
                mCalcProxy = (BaseCalc)mDomain.CreateInstanceAndUnwrap("Valvario.CalcProxy", "Valvario.CalcProxy.CalcProcess");
                mCalcProxy.LoadCalcProcess(cycle, BaseConfig.BaseDir, BaseConfig.ServiceDirName);
                mCalcProxy.Start();
            }
            catch
            {
                AppDomain.Unload(mDomain);
                throw;
            }
            IsUnDomain = false;
        }

        /// <summary>
        /// Stops the calculation and unloads its domain (with the compiled programs).
        /// </summary>
        public void UnLoad()
        {
            if (IsUnDomain)
            {
                return;
            }
            // Errors from stopping are ignored so the domain is still unloaded.
            try
            {
                mCalcProxy.Stop();
            }
            catch (Exception)
            {
            }
            AppDomain.Unload(mDomain);
            mDomain = null;
            mCalcProxy = null;
            IsUnDomain = true;
        }

        /// <summary>
        /// The domain must be loaded first, which DomainManage.Check ensures.
        /// </summary>
        public string Check(CalcElement calc)
        {
            return mCalcProxy.CheckCalcElement(calc);
        }

        public string CheckPublicCode(string Code)
        {
            return mCalcProxy.CheckPublicCode(Code, language);
        }

    }

}
