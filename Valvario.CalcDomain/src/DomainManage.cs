/*
 * Keeps one calculation domain for each pair of language and interval in domainlist, keyed as
 * "language.interval". The constructor only registers domains and loads none. For each configured
 * language it creates the language folder if missing and adds an OnlyDomain for every subfolder
 * whose name parses as an integer. ContextFiles must be set before Start loads the domains. Every
 * public operation locks domainlist, and Check and CheckPublicCode call Start first so the domain
 * is loaded before the request is forwarded.
 */
using System;
using System.Collections.Generic;
using Valvario.CalcBase;
using Valvario.DataContract.FileData;
using Valvario.Common;
using System.IO;
namespace Valvario.CalcDomain
{
    public partial class DomainManage : IDisposable
    {
        static DomainManage()
        {
            ApaecServer.Startup();
        }

        /// <summary>
        /// 计算 AppDoman列表。
        /// </summary>
        private Dictionary<string, OnlyDomain> domainlist =new Dictionary<string,OnlyDomain>();
        private string AlgorithmDir = string.Empty;
        /// <summary>
        /// 构造的适合将算例目录传进来。
        /// </summary>
        /// <param name="AlgorithmDir"></param>
        public DomainManage(string AlgorithmDir)
        {
            this.AlgorithmDir = AlgorithmDir;
            // When AlgorithmDir does not exist the list stays empty, and Start(Interval, Language)
            // can still add domains later.
            if (Directory.Exists(this.AlgorithmDir))
            {
                foreach (string language in BaseConfig.CalcLanguage)
                {
                    string language_Path = string.Format("{0}\\{1}", this.AlgorithmDir, language);
                    if (!Directory.Exists(language_Path))
                    {
                        Directory.CreateDirectory(language_Path);
                    }
                    string[] paths = Directory.GetDirectories(this.AlgorithmDir + "\\" + language);
                    foreach (string path in paths)
                    {
                        DirectoryInfo directoryInfo = new DirectoryInfo(path);
                        int key = 0;
                        // Only integer-named folders become domains; for example,
                        // AlgorithmDir\X\60 registers "X.60", and other names are skipped.
                        if (int.TryParse(directoryInfo.Name, out key))
                        {
                            string name = keyName(key, language);
                            domainlist.Add(name, new OnlyDomain(language, key));
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Files every domain folder gets from the exe's folder (set by the service before Start).
        /// </summary>
        public string[] ContextFiles = new string[0];

        /// <summary>
        /// Builds the key used by the dictionary and every lookup; for example, language "X" and
        /// key 60 give "X.60".
        /// </summary>
        private string keyName(int key, string language)
        {
            return string.Format("{0}.{1}", language, key);
        }

        public void Start()
        {
            lock (domainlist)
            {
                foreach (OnlyDomain domain in domainlist.Values)
                {
                    // Each failure is caught and written to the console so the remaining domains
                    // still load, and the failed domain stays unloaded.
                    try
                    {
                        domain.Load(AlgorithmDir, ContextFiles);
                    }
                    catch (Exception exp)
                    {
                        Console.WriteLine("计算域启动失败:" + exp.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Starts the domain of an interval and language, adding it when new.
        /// </summary>
        public void Start(int Interval, string Language)
        {
            lock (domainlist)
            {
                string name = keyName(Interval, Language);
                if (!domainlist.ContainsKey(name))
                {
                    domainlist.Add(name, new OnlyDomain(Language, Interval));
                }
                // Load returns at once when the domain is already loaded, so repeated Start calls
                // are harmless; exceptions reach the caller, and an added entry remains.
                domainlist[name].Load(AlgorithmDir, ContextFiles);
            }
        }

        public void Stop(int Interval, string Language)
        {
            lock (domainlist)
            {
                string name = keyName(Interval, Language);
                // An unknown name is ignored.
                if (domainlist.ContainsKey(name))
                {
                    domainlist[name].UnLoad();
                }
            }
        }

        public void Stop()
        {
            lock (domainlist)
            {
                foreach (OnlyDomain domain in domainlist.Values)
                {
                    domain.UnLoad();
                }
            }
        }

        public void ReLoadAlgorithm(int Interval, string Language)
        {
            // The lock is re-entrant for the same thread, so the nested Stop and Start do not
            // block, and no other caller runs between them.
            lock (domainlist)
            {
                Stop(Interval, Language);
                Start(Interval, Language);
            }
        }

        /// <summary>
        /// Compile check of a rule in the (started) domain of its interval and language: error text or "".
        /// </summary>
        public string Check(CalcElement calc)
        {
            lock (domainlist)
            {
                // The lookup below relies on Start having added the key and loaded the domain.
                Start(calc.Interval, calc.Language);
                return domainlist[keyName(calc.Interval, calc.Language)].Check(calc);
            }
        }

        public string CheckPublicCode(string Code, int Interval, string Language)
        {
            lock (domainlist)
            {
                Start(Interval, Language);
                return domainlist[keyName(Interval, Language)].CheckPublicCode(Code);
            }
        }

        /// <summary>
        /// Unloads every domain, while the entries stay in the list.
        /// </summary>
        public void Dispose()
        {
            Stop();
        }
    }
}
