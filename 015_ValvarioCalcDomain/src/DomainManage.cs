using System;
using System.Collections.Generic;
using Valvario.CalcBase;
using Valvario.DataContract.FileData;
using Valvario.Common;
using Valvario.Data.FileUtils;
using System.IO;
using Valvario.Data.XmlUtils;
namespace Valvario.CalcDomain
{
    public partial class DomainManage : IDisposable
    {
        /// <summary>
        /// Runs server startup once per AppDomain before the first DomainManage is built.
        /// </summary>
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
            // If the algorithm folder is missing, nothing is created and the list stays empty.
            if (Directory.Exists(this.AlgorithmDir))
            {
                foreach (string language in BaseConfig.CalcLanguage)
                {
                    // Language folders are created up front so GetDirectories below never throws
                    // for a missing one.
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
                        // Only folders named by an integer count as cycles; others are skipped.
                        // "07" and "7" both parse to 7.
                        if (int.TryParse(directoryInfo.Name, out key))
                        {
                            string name = keyName(key, language);
                            // Add throws ArgumentException if keyName gives the same name twice,
                            // as for "07" and "7".
                            domainlist.Add(name, new OnlyDomain(language, key));
                        }
                    }
                }
            }

        }


    }
}
