/*
 * WCF service that manages calculation rules stored as files under BaseConfig.BaseDir, one folder
 * per language and interval. The constructor creates the shared DomainManage, creates a folder and
 * a watcher for each language, and starts the domain; a numbered folder created later inside a
 * language folder starts that interval. Add and update calls deserialize a CalcElement, have the
 * domain compile it, and write it as a .calc file. The list calls read those files back and return
 * one serialized list. Config XML, public code and assemblies live in the same interval folders.
 * With one instance serving concurrent calls, every file read and write goes through _fileLock.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Valvario.DataContract;
using Valvario.DataContract.Service;
using Valvario.CalcDomain;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using Valvario.Common;
using Valvario.DataContract.FileData;

namespace Valvario.Algorithm
{
    /// <summary>
    /// 1.实现IAigorithmContract中定义的协议
    /// 2.生成一个此类的实例
    /// 3.默认即符合WCF的调用方式
    /// </summary>
    [ServiceBehaviorAttribute(InstanceContextMode = InstanceContextMode.Single, MaxItemsInObjectGraph = 2147483647, ConcurrencyMode = ConcurrencyMode.Multiple, Namespace = "http://www.ddm-service.example")]
    public partial class Service : IAigorithmContract
    {
        /// <summary>
        /// 拷贝文件名称
        /// </summary>
        string[] CopyContextFile = new string[] 
        { 
            "Valvario.Window.Compress.dll",
            "Valvario.DataContract.dll",
            "Valvario.Common.dll",
            "Valvario.Client.dll",
            "Valvario.CalcProxy.dll",
            "Valvario.CalcBase.dll"
        };

        /// <summary>
        /// 警报文件监视器
        /// </summary>
        Dictionary<string, System.IO.FileSystemWatcher> watcherAlarmFileDir = new Dictionary<string, System.IO.FileSystemWatcher>();

        /// <summary>
        /// 文件锁
        /// </summary>
        object _fileLock = new object();

        /// <summary>
        /// 计算域管理器
        /// </summary>
        internal static DomainManage CalcDomain = null;

        /// <summary>
        /// Makes the same ApaecServer.Startup call as Program, before the first use of Service.
        /// </summary>
        static Service()
        {
            ApaecServer.Startup();
        }

        public Service()
        {
            // Built from BaseDir as Program set it before Run; Program.Stop disposes the domain
            // through this static field.
            CalcDomain = new DomainManage(BaseConfig.BaseDir);//注意，是静态变量。

            #region alarm file alarmFileDir
            if (Directory.Exists(BaseConfig.BaseDir) == false)
            {
                Directory.CreateDirectory(BaseConfig.BaseDir);
            }

            foreach (string CalcLanguageItem in BaseConfig.CalcLanguage)
            {
                // Plain concatenation, so BaseDir must end with a separator: "D:\DDM\A\Calc\" and
                // language "Lang" give "D:\DDM\A\Calc\Lang".
                string path = string.Format("{0}{1}",BaseConfig.BaseDir, CalcLanguageItem);
                if (Directory.Exists(path) == false)
                {
                    Directory.CreateDirectory(path);
                }
                // IncludeSubdirectories is left false, so only entries created directly in the
                // language folder, such as interval folders, raise Created.
                FileSystemWatcher watcher = new FileSystemWatcher(path);
                watcher.Created += new FileSystemEventHandler(watcherAlarmFileDir_Created);
                watcher.EnableRaisingEvents = true;//启用监视
                // Keyed by language name; the Created handler finds the language by looking up
                // which watcher raised the event.
                watcherAlarmFileDir.Add(CalcLanguageItem, watcher);
            }
            #endregion

            // The file list is handed to the domain before Start runs.
            CalcDomain.ContextFiles = CopyContextFile;
            CalcDomain.Start();
        }

        /// <summary>
        /// 客户端调用的更新算法文件
        /// </summary>
        public void ReLoadAlgorithm(int Interval, string Language)
        {
            // This and the four methods below forward to the shared domain with no checks of their
            // own; Language is not validated here, unlike the file operations that go through
            // IntervalDir.
            CalcDomain.ReLoadAlgorithm(Interval, Language);
        }

        /// <summary>
        /// 停止算法
        /// </summary>
        public void StopAlgorithm(int Interval, string Language)
        {
            CalcDomain.Stop(Interval, Language);
        }

        public void StartAlgorithm(int Interval, string Language)
        {
            CalcDomain.Start(Interval, Language);
        }

        public void Stop()
        {
            CalcDomain.Stop();
        }

        public void Start()
        {
            CalcDomain.Start();
        }

        /// <summary>
        /// A new interval folder in a language folder starts its domain.
        /// </summary>
        void watcherAlarmFileDir_Created(object sender, FileSystemEventArgs e)
        {
            int Interval;
            try
            {
                // Created fires for files too. Directory.Exists keeps only folders, and TryParse
                // needs an all-digit name: folder "60" starts interval 60, while "60a" or a file
                // named "60" is ignored.
                if (Directory.Exists(e.FullPath) && int.TryParse(e.Name, out Interval))
                {
                    foreach (var item in watcherAlarmFileDir)
                    {
                        // The object-typed sender is compared by reference to find the watcher
                        // that fired and so its language.
                        if (item.Value == sender)
                        {
                            CalcDomain.Start(Interval, item.Key);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Watcher events run on pool threads, where an unhandled exception would end the
                // process, so failures are only printed.
                Console.WriteLine("计算域启动失败:" + exp.Message);
            }
        }

        /// <summary>
        /// Folder of an interval and language: BaseDir\Language\Interval\ (Language one of BaseConfig.CalcLanguage).
        /// </summary>
        string IntervalDir(int Interval, string Language)
        {
            // Language must equal an entry of CalcLanguage exactly (case-sensitive), so no other
            // text reaches the path.
            if (Array.IndexOf(BaseConfig.CalcLanguage, Language) < 0)
            {
                throw new ArgumentException("不支持的语言:" + Language);
            }
            // With BaseDir "D:\DDM\A\Calc\", Language "Lang" and Interval 60 this gives
            // "D:\DDM\A\Calc\Lang\60\".
            return Path.Combine(BaseConfig.BaseDir + Language, Interval.ToString()) + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Definition file of a rule: one serialized CalcElement, named after the rule.
        /// </summary>
        string CalcFile(int Interval, string Language, string CalcPointName)
        {
            // A true result from CheckPointName rejects the name, which is otherwise used directly
            // as the file name.
            if (BaseConfig.CheckPointName(CalcPointName))
            {
                throw new ArgumentException("计算法则名称不合法:" + CalcPointName);
            }
            // Rule "R1" in that folder becomes "...\Lang\60\R1.calc".
            return IntervalDir(Interval, Language) + CalcPointName + ".calc";
        }

        static CalcElement ReadCalcElement(Stream context)
        {
            // The incoming stream goes through ReadNetStreamToMemory before deserializing. Content
            // that is not a CalcElement throws, and the add and update callers return that message
            // as text.
            return (CalcElement)new BinaryFormatter().Deserialize(BaseConfig.ReadNetStreamToMemory(context, false));
        }

        void SaveCalcElement(CalcElement calc)
        {
            // The path, and with it the name and language checks, is worked out before the lock is
            // taken.
            string file = CalcFile(calc.Interval, calc.Language, calc.CalcPointName);
            lock (_fileLock)
            {
                // Creates the interval folder when missing; that creation also raises the language
                // watcher, which starts the domain for that interval.
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                // FileMode.Create replaces an existing file, so the same save serves both add and
                // update.
                using (FileStream stream = new FileStream(file, FileMode.Create))
                {
                    CalcElement.Serializable(stream, calc);
                }
            }
        }

        static Stream ToStream(object graph)
        {
            MemoryStream stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, graph);
            // Rewinds so the caller reads from the start; at the end position the stream would
            // read as empty.
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Adds a rule after compiling it in its domain: "" or the compiler's error text.
        /// </summary>
        public string AddAigorithm(Stream context)
        {
            try
            {
                CalcElement calc = ReadCalcElement(context);
                // Add refuses a rule whose file exists; UpdateAigorithm has no such check and
                // overwrites.
                if (File.Exists(CalcFile(calc.Interval, calc.Language, calc.CalcPointName)))
                {
                    return "计算法则已存在:" + calc.CalcPointName;
                }
                // An empty string from Check means the rule compiled; any other text is returned
                // and nothing is saved.
                string error = CalcDomain.Check(calc);
                if (error == string.Empty)
                {
                    SaveCalcElement(calc);
                }
                return error;
            }
            catch (Exception exp)
            {
                // Any failure, including a bad stream or an invalid name or language, comes back
                // as message text.
                return exp.Message;
            }
        }

        public string AddAigorithmNoCheck(Stream context)
        {
            try
            {
                // Saved without compiling, and an existing file is overwritten.
                SaveCalcElement(ReadCalcElement(context));
                return string.Empty;
            }
            catch (Exception exp)
            {
                return exp.Message;
            }
        }

        public string UpdateAigorithm(Stream context)
        {
            try
            {
                CalcElement calc = ReadCalcElement(context);
                // With no existence check, an update of an unknown rule creates it.
                string error = CalcDomain.Check(calc);
                if (error == string.Empty)
                {
                    SaveCalcElement(calc);
                }
                return error;
            }
            catch (Exception exp)
            {
                return exp.Message;
            }
        }

        public bool DeleteAigorithm(int Interval, string Language, string CalcPointName)
        {
            // Has no catch, so an invalid name or language reaches the caller as an
            // ArgumentException.
            string file = CalcFile(Interval, Language, CalcPointName);
            lock (_fileLock)
            {
                // The check and the delete happen under one lock, so of two concurrent deletes one
                // returns true and the other false.
                if (!File.Exists(file))
                {
                    return false;
                }
                File.Delete(file);
                return true;
            }
        }

        public bool DeleteAigorithmElement(Stream context)
        {
            // Only the interval, language and name of the sent element are used to find the file.
            CalcElement calc = ReadCalcElement(context);
            return DeleteAigorithm(calc.Interval, calc.Language, calc.CalcPointName);
        }

        public bool Contains(string CalcName, string Language, int Interval)
        {
            // Takes the name first and the interval last, the reverse of DeleteAigorithm's order.
            return File.Exists(CalcFile(Interval, Language, CalcName));
        }

        /// <summary>
        /// All rules: a serialized List&lt;CalcElement&gt;.
        /// </summary>
        public Stream GetAllAigorithm()
        {
            // Searches every folder below BaseDir, so any .calc file there is listed, not only
            // those in Language\Interval folders.
            return ReadCalcElements(Directory.GetFiles(BaseConfig.BaseDir, "*.calc", SearchOption.AllDirectories));
        }

        public Stream GetIntervalAigorithm(int Interval)
        {
            List<string> files = new List<string>();
            foreach (string language in BaseConfig.CalcLanguage)
            {
                // A language with no folder for this interval adds nothing; with none at all the
                // result is an empty list.
                if (Directory.Exists(IntervalDir(Interval, language)))
                {
                    // Only the interval folder itself is searched, not its subfolders.
                    files.AddRange(Directory.GetFiles(IntervalDir(Interval, language), "*.calc"));
                }
            }
            return ReadCalcElements(files);
        }

        Stream ReadCalcElements(IEnumerable<string> files)
        {
            List<CalcElement> list = new List<CalcElement>();
            // The lock is held for the whole read, so saves and deletes wait. A file that fails to
            // deserialize fails the whole call.
            lock (_fileLock)
            {
                foreach (string file in files)
                {
                    using (FileStream stream = File.OpenRead(file))
                    {
                        list.Add((CalcElement)new BinaryFormatter().Deserialize(stream));
                    }
                }
            }
            // No files yield a serialized empty list, not null.
            return ToStream(list);
        }

        /// <summary>
        /// An XML file's content, or an empty Config element when there is none.
        /// </summary>
        Stream ReadXml(string file)
        {
            lock (_fileLock)
            {
                // A missing file reads as the bytes of "<Config />".
                return new MemoryStream(File.Exists(file) ? File.ReadAllBytes(file) : System.Text.Encoding.UTF8.GetBytes("<Config />"));
            }
        }

        /// <summary>
        /// Saves XML; false when it is not XML.
        /// </summary>
        bool WriteXml(string file, byte[] xml)
        {
            try
            {
                // The document is parsed only to validate it; on an XmlException nothing is
                // written. Other exceptions propagate.
                new XmlDocument().Load(new MemoryStream(xml));
            }
            catch (XmlException)
            {
                return false;
            }
            lock (_fileLock)
            {
                // Creating a missing interval folder here also raises the watcher and starts that
                // interval.
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllBytes(file, xml);
            }
            return true;
        }

        /// <summary>
        /// Configuration of an interval and language (Config.xml, the input document of its programs).
        /// </summary>
        public Stream GetIntervalConfig(int Interval, string Language)
        {
            // For interval 60 and "Lang" this reads "...\Lang\60\Config.xml".
            return ReadXml(IntervalDir(Interval, Language) + "Config.xml");
        }

        public bool UpdateIntervalConfig(byte[] stream, int Interval, string Language)
        {
            return WriteXml(IntervalDir(Interval, Language) + "Config.xml", stream);
        }

        /// <summary>
        /// Configuration of the whole service (LocalConfig.xml in BaseDir).
        /// </summary>
        public Stream GetAllLocalConfig()
        {
            return ReadXml(BaseConfig.BaseDir + "LocalConfig.xml");
        }

        public bool UpdateAllLocalConfig(Stream stream)
        {
            // The stream is buffered by ReadNetStreamToMemory, and the result is cast to
            // MemoryStream to take its bytes.
            return WriteXml(BaseConfig.BaseDir + "LocalConfig.xml", ((MemoryStream)BaseConfig.ReadNetStreamToMemory(stream, false)).ToArray());
        }

        public string GetIntervalPublicCode(int Interval, string Language)
        {
            string file = IntervalDir(Interval, Language) + BaseConfig.PublicCodeFileName;
            lock (_fileLock)
            {
                // A missing file returns an empty string.
                return File.Exists(file) ? File.ReadAllText(file) : string.Empty;
            }
        }

        /// <summary>
        /// Saves the public code of an interval and language after compiling it: "" or the error text.
        /// </summary>
        public string UpdataIntervalPublicCode(string codeContext, int Interval, string Language)
        {
            try
            {
                // The code is compiled in the domain first, and only an empty error text lets it
                // be saved.
                string error = CalcDomain.CheckPublicCode(codeContext, Interval, Language);
                if (error == string.Empty)
                {
                    lock (_fileLock)
                    {
                        // Unlike the rule and XML saves, this creates no folder. When the interval
                        // folder is missing the write throws and its message is returned.
                        File.WriteAllText(IntervalDir(Interval, Language) + BaseConfig.PublicCodeFileName, codeContext);
                    }
                }
                return error;
            }
            catch (Exception exp)
            {
                return exp.Message;
            }
        }

        /// <summary>
        /// Puts an assembly the rules reference into the interval folder; false when it exists.
        /// </summary>
        public bool AddFiledll(string filename, int Interval, string Language, byte[] dllfile)
        {
            // GetFileName drops any folder part of the client's name, so "..\x.dll" is stored as
            // "x.dll" in the interval folder.
            string file = IntervalDir(Interval, Language) + Path.GetFileName(filename);
            lock (_fileLock)
            {
                // An existing file is left untouched and false is returned.
                if (File.Exists(file))
                {
                    return false;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllBytes(file, dllfile);
                return true;
            }
        }

        /// <summary>
        /// Replaces an assembly (a new file: a loaded one stays as it was); false when it is locked.
        /// </summary>
        public bool UpdateFiledll(string filename, int Interval, string Language, byte[] dllfile)
        {
            string file = IntervalDir(Interval, Language) + Path.GetFileName(filename);
            try
            {
                lock (_fileLock)
                {
                    // File.Delete does nothing for a missing file whose folder exists, so an
                    // update can also add a new assembly.
                    File.Delete(file);
                    File.WriteAllBytes(file, dllfile);
                }
                return true;
            }
            catch (Exception)
            {
                // Any exception, such as a file in use, a missing folder or an unknown language,
                // returns false.
                return false;
            }
        }
    }
}
