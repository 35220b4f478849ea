/*
 * Loads a chosen assembly file when the window opens, lists the non-GAC assemblies it references
 * and the files of the assembly itself, and on OK uploads the bytes of every listed file to the
 * calculation service for a service directory. Window_Loaded fills listBoxFile through
 * Getcitingfile and listBoxResg through ShowCopyFile. buttonOK_Click reads both lists back as
 * string arrays, so it depends on Window_Loaded having run first. For each file, AddFiledll is
 * tried first, and when it returns false the user may replace the file through UpdateFiledll.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using System.Reflection;
using Valvario.Client.CalcService;
using System.IO;
using Valvario.Common;

namespace Valvario.ClientTools
{
    using Window = System.Windows.Window;
    /// <summary>
    /// AssemblysList.xaml 的交互逻辑
    /// </summary>
    public partial class AssemblysList : Window
    {

        /// <summary>
        /// Set only in Window_Loaded; ShowCopyFile dereferences it, so ShowCopyFile must run after
        /// LoadFrom has succeeded.
        /// </summary>
        private Assembly LoadAssembly;

        /// <summary>
        /// Set when the file is not a loadable assembly; the upload then still runs but IsOK stays
        /// false.
        /// </summary>
        private bool isError = false;//程序集是否出错 true 出错
        /// <summary>
        /// Starts false and becomes true only at the end of buttonOK_Click when isError is false;
        /// an upload exception sets it false again.
        /// </summary>
        public bool IsOK { get; set; }
        /// <summary>
        /// Only stores the arguments; the file itself is loaded later, in Window_Loaded.
        /// </summary>
        public AssemblysList(string FileName, int Interval, string CalcLanage, string serviceDir)
        {
            InitializeComponent();
            this.FileName = FileName;
            this.Interval = Interval;
            ServiceDir = serviceDir;

            this.CalcLanage = CalcLanage;

        }

        private string FileName = string.Empty;
        private string ServiceDir = string.Empty;
        /// <summary>
        /// Interval and CalcLanage are passed unchanged to AddFiledll and UpdateFiledll for every
        /// uploaded file.
        /// </summary>
        private int Interval = 30;
        private string CalcLanage = string.Empty;

        //copy文件
        private string[] ShowCopyFile()
        {
            List<string> assemblyNames = new List<string>();
            //历遍所有的文件
            var cc = LoadAssembly.GetFiles(true);
            // GetFiles(true) also returns resource module files; FileStream.Name is the file's
            // full path, which buttonOK_Click later reopens for reading.
            foreach (var file in cc)
            {
                var name = file.Name;
                assemblyNames.Add(name);
            }
            //copy到计算目录的程序集
            return assemblyNames.Distinct().ToArray();
        }
        //获得引用文件
        private string[] Getcitingfile(Assembly mAssembly)
        { 
            try
            {
                List<string> assemblyPaths = new List<string>();
                //取得所有引用文件
                var assemblyNames = mAssembly.GetReferencedAssemblies();
                foreach (var assemblyName in assemblyNames)
                {
                    //取得本地路径
                    assemblyName.CodeBase = System.IO.Path.GetDirectoryName(FileName) + "\\" + assemblyName.Name + ".dll";
                    var refAssembly = Assembly.Load(assemblyName);
                    // GAC assemblies are skipped together with their own references; any other
                    // assembly adds its location and recurses into its references.
                    if (refAssembly.GlobalAssemblyCache == false)
                    {
                        assemblyPaths.Add(refAssembly.Location);
                        assemblyPaths.AddRange(Getcitingfile(refAssembly));
                    }
                }
                // Distinct keeps an assembly reached through two reference paths only once.
                return assemblyPaths.Distinct().ToArray();
            }
            catch (Exception ex)
            {
                // A load failure at any depth shows the message and closes this window.
                System.Windows.MessageBox.Show(ex.Message, "加载程序集", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                Close();
                // On failure the window is closed and null is returned, so the caller sees a null
                // list.
                return null;
            }
        }
        //初始化数据
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // BadImageFormatException from a non-.NET file is handled below; any other
                // exception leaves this handler.
                LoadAssembly = System.Reflection.Assembly.LoadFrom(FileName, AppDomain.CurrentDomain.Evidence);//载入程序集
                listBoxFile.ItemsSource = Getcitingfile(LoadAssembly);//查看相关的程序集
                listBoxResg.ItemsSource = ShowCopyFile();//得到复制的程序集
            }
            catch (BadImageFormatException)
            {
                // A non-.NET file is uploaded alone, with no dependency list.
                listBoxResg.ItemsSource = new string[] { FileName };//查看相关的程序集
                listBoxFile.ItemsSource = new string[] { };
                // Keeps IsOK false even after a successful upload.
                isError = true;
            }
        }
        //移动文件
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            var allFile = new List<string>();
            // Dependency files are sent first, then the assembly's own files.
            allFile.AddRange(listBoxFile.ItemsSource as string[]);
            allFile.AddRange(listBoxResg.ItemsSource as string[]);
            foreach (var file in allFile)
            {
                // A fresh client is obtained for every file.
                var serDirData = BaseConfig.GetServieDirRule(ServiceDir);
                // Resolves the service and directory names from ServiceDir, then gets the
                // calculation client for them.
                var client = Login.netClient.GetCalcClient(serDirData.ServiceName, serDirData.DirName);//获得服务目录对应的计算访问客户端
                FileStream fs = null;
                try
                {
                    // FileShare.ReadWrite lets the file be read while another process still has it
                    // open for writing.
                    fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);//获得客户端文件
                    // A single Read is assumed to fill the buffer.
                    byte[] buff = new byte[fs.Length];
                    fs.Read(buff, 0, buff.Length);
                    if (fs != null)
                    {
                        fs.Close();
                    }
                    // AddFiledll returning false is taken to mean the file already exists, and the
                    // user is asked whether to replace it.
                    if (!client.AddFiledll(System.IO.Path.GetFileName(file), this.Interval, this.CalcLanage, buff))
                    {
                        if (System.Windows.MessageBox.Show(System.IO.Path.GetFileName(file) + "程序集文件已存在，是否替换?", "替换", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == MessageBoxResult.Yes)
                        {

                            // A false result only shows a message; the loop goes on with the next
                            // file.
                            if (!client.UpdateFiledll(System.IO.Path.GetFileName(file), this.Interval, this.CalcLanage, buff))
                            {
                                System.Windows.MessageBox.Show(System.IO.Path.GetFileName(file) + "程序集正在使用，替换被拒绝", "替换", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                            }
                        }
                    }
                }
                catch
                {
                    // Any failure stops the loop; files already sent stay on the server.
                    System.Windows.MessageBox.Show("载入程序集到计算服务目录失败,发生异常:服务器拒绝访问", "上传", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Hand);
                    this.IsOK = false;
                    // Returns before Close(), so the window stays open after a failure.
                    return;

                }
                finally
                {
                    if (fs != null)
                    {
                        fs.Close();
                        fs.Dispose();
                    }
                }
            }
            // Also shown when the user declined a replacement or a replacement was refused.
            System.Windows.MessageBox.Show("载入相关程序集到计算服务成功.", "上传", System.Windows.MessageBoxButton.OK,
                System.Windows.MessageBoxImage.Asterisk);
            if (!isError)
            {
                this.IsOK = true;
            }
            Close();
        }

        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            // Closing here uploads nothing and leaves IsOK unchanged.
            Close();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            
        }

        private void Window_Closed(object sender, EventArgs e)
        {
        }
    }
}
