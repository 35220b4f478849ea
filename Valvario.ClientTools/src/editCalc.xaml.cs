/*
 * Runs a WPF dialog that adds or edits one calculation rule (a CalcElement) on the calculation
 * service picked by serviceDir. Window_Loaded copies the rule into the controls, and each
 * TextChanged or SelectionChanged handler writes edits straight back into that same object. The
 * second and third tabs load the public code and XML config, which the service keys by interval
 * and language, and buttonOK_Click sends any changes to them. buttonOK_Click then sends the whole
 * rule, binary-serialized, as an add or an update. After a save that the service accepts, the
 * window closes and Window_Closing stops and restarts the algorithms for that interval and
 * language. Opentype must be set before the window loads, because Window_Loaded, the language
 * handler and the OK handler all branch on it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using Valvario.DataContract.FileData;
using System.ServiceModel;
using Valvario.Common;
using Valvario.Client.CalcService;
using MessageBox = System.Windows.MessageBox;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;

namespace Valvario.ClientTools
{
    using Window = System.Windows.Window;
    /// <summary>
    /// editCalc.xaml 的交互逻辑
    /// </summary>
    public partial class editCalc : Window
    {
        /// <summary>
        /// Chooses the mode: add, edit, or any other value, which disables the whole window in
        /// Window_Loaded.
        /// </summary>
        private edittype _Opentype;
        /// <summary>
        /// The caller's object, not a copy: the change handlers write into it directly, so edits
        /// stay in it even when the dialog is closed without saving.
        /// </summary>
        private CalcElement workCalc;
        /// <summary>
        /// Passed to BaseConfig.GetServieDirRule on every service call to get the service name and
        /// directory for the calc client.
        /// </summary>
        private string serviceDir;
        /// <summary>
        /// Set only by buttonOK_Click from the service reply; Window_Closing reads it to decide
        /// whether to restart the algorithms.
        /// </summary>
        private bool _isOk = false;
        /// <summary>
        /// The interval whose public code and config are loaded in the tabs; 0 means nothing is
        /// loaded, so the next tab visit or focus fetches them again.
        /// </summary>
        private int workInterval = 0;
        /// <summary>
        /// Keeps references only; Opentype is set separately and must be set before the window
        /// loads.
        /// </summary>
        public editCalc(CalcElement workCalc, string serviceDir)
        {
            this.InitializeComponent();
            this.workCalc = workCalc;
            this.serviceDir = serviceDir;
        }

        public bool IsOK
        {
            get { return _isOk; }
        }

        public edittype Opentype
        {
            get { return _Opentype; }
            set { _Opentype = value; }
        }

        /// <summary>
        /// Default C# text for a new rule: the required GetAlgorithmValue returning 0, followed by
        /// a comment line where shared functions can be added.
        /// </summary>
        private string initcode
        {
            get 
            {
                return "//必须的函数体GetAlgorithmValue 值双精度 \r\n " +
                       " public Double GetAlgorithmValue() \n " +
                       "{ \n " +
                       " return 0; \n" +
                       "} \n " +
                       "//在已下可加入其它函数体，该函数体为公共函数，在其他的计算法则中也能使用";
            }
        }

        /// <summary>
        /// VB form of the same default text, with the result given by assigning to the function
        /// name.
        /// </summary>
        private string initcodeVB
        {
            get
            {
                return "'必须的函数体GetAlgorithmValue 值双精度  \r\n " +
                       " Public Function  GetAlgorithmValue() As Double \n " +
                       "GetAlgorithmValue=0  \n " +
                       "End Function \n " +
                       "'在已下可加入其它函数体，该函数体为公共函数，在其他的计算法则中也能使用";
            }
        }

        /// <summary>
        /// JScript form of the same default text, with a typed function returning 0.
        /// </summary>
        private string initcodeJS
        {
             get
            {
                return "//必须的函数体GetAlgorithmValue 值双精度 \r\n " +
                       " function  GetAlgorithmValue():Double \n " +
                       "{ \n " +
                       "  return 0; \n" +
                       "} \n " +
                       "//在已下可加入其它函数体，该函数体为公共函数，在其他的计算法则中也能使用";
            }
         }

        /// <summary>
        /// Keeps the saved algorithm only when editing and the saved language matches the chosen
        /// one; otherwise it loads that language's template. Setting textCalcCode.Text fires
        /// textCalcCode_TextChanged, so the chosen text also becomes workCalc.Algorithm.
        /// </summary>
        private void comboBoxLanguage_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var cv = comboBoxLanguage.SelectedValue as ComboBoxItem;
            string current = cv.Content.ToString();
            // The public code and config depend on the language, so clearing workInterval makes
            // the next tab visit fetch them again for the new language.
            workInterval = 0;
            if (current == "C#")
            {
                if (this.Opentype == edittype.edit && workCalc.Language == "C#")
                {
                    this.textCalcCode.Text = workCalc.Algorithm;
                }
                else
                {
                    this.textCalcCode.Text = initcode;
                }
            }
            else if(current == "VB")
            {
                if (this.Opentype == edittype.edit && workCalc.Language == "VB")
                {
                    this.textCalcCode.Text = workCalc.Algorithm;
                }
                else
                {
                    this.textCalcCode.Text = initcodeVB;
                }
            }
            else if(current == "JScript")
            {
                if (this.Opentype == edittype.edit && workCalc.Language == "JScript")
                {
                    this.textCalcCode.Text = workCalc.Algorithm;
                }
                else
                {
                    this.textCalcCode.Text = initcodeJS;
                }

            }
        }

        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Checks the values already copied into workCalc, in this order: name, name characters,
        /// target directory, interval. It stops at the first failure, shows a warning and returns
        /// false.
        /// </summary>
        private bool checklegality()
        {
            //验证计算点名称是否合法
            if (String.IsNullOrEmpty(workCalc.CalcPointName))
            {
                MessageBox.Show("计算法则名称不能为空", "法则名称", MessageBoxButton.OK, MessageBoxImage.Warning);
                this.textCalcPointName.Focus();
                return false;
            }
            // A true result from CheckPointName means the name is rejected.
            if (BaseConfig.CheckPointName(workCalc.CalcPointName))
            {
                MessageBox.Show("计算法则名称不能包含转义字符", "法则名称", MessageBoxButton.OK, MessageBoxImage.Warning);
                this.textCalcPointName.Focus();
                this.textCalcPointName.SelectAll();
                return false;
            }
            if (String.IsNullOrEmpty(workCalc.TargetServiceDir))
            {
                MessageBox.Show("目标服务目录不能为空", "目标服务目录", MessageBoxButton.OK, MessageBoxImage.Warning);
                this.textCalcPointName.Focus();
                this.textCalcPointName.SelectAll();
                return false;
            }
            // Interval comes from textInterval_TextChanged; for example, typing "-5" parses and
            // stores -5, which this check then rejects.
            if (workCalc.Interval <= 0)
            {
                MessageBox.Show("执行周期不能小于或等于0", "执行周期", MessageBoxButton.OK, MessageBoxImage.Warning);
                this.textCalcPointName.Focus();
                this.textCalcPointName.SelectAll();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs in this order: validate, copy the language, send changed public code, send changed
        /// config, then add or update the rule. A public-code error stops the save, but a config
        /// error only warns and the rule is still sent.
        /// </summary>
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            //错误检查
            if (!checklegality())
            {
                return;
            }

            // The language is copied here because the public-code, config and rule calls that
            // follow all key on interval and language.
            workCalc.Language = ((comboBoxLanguage.SelectedValue) as ComboBoxItem).Content.ToString();
            ServiceDirRule sd = BaseConfig.GetServieDirRule(serviceDir);
            // CanUndo is used as the sign that the public code box was edited; if it was not,
            // nothing is sent.
            if (textPublicCalcCode.CanUndo)
            {
                try
                {
                    AigorithmContractClient graph = Login.netClient.GetCalcClient(sd.ServiceName, sd.DirName);
                    // A null or empty reply means the server accepted the code; any other text is
                    // shown as the error and the save stops.
                    var error = graph.UpdataIntervalPublicCode(textPublicCalcCode.Text, workCalc.Interval, workCalc.Language);
                    if (!String.IsNullOrEmpty(error))
                    {
                        MessageBox.Show("公用函数编辑错误:" + error, "提交公用函数体", MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                }
                catch (Exception ep)
                {
                    MessageBox.Show(ep.Message, "提交公用函数体", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
            }
            // The config text is parsed as XML and written out again, indented and UTF-8, into a
            // byte buffer. A parse error is caught and shown as a warning, and the method
            // continues.
            if (textConfig.CanUndo)
            {
                try
                {
                    MemoryStream ms = new MemoryStream();
                    AigorithmContractClient graph = Login.netClient.GetCalcClient(sd.ServiceName, sd.DirName);
                    XmlDocument xml = new XmlDocument();
                    // With no resolver set, external DTDs and entities are not fetched while the
                    // text is loaded.
                    xml.XmlResolver = null;
                    xml.LoadXml(this.textConfig.Text);
                    XmlWriterSettings setting = new XmlWriterSettings();
                    setting.Indent = true;
                    setting.Encoding = System.Text.Encoding.UTF8;
                    XmlWriter write = XmlWriter.Create(ms, setting);
                    xml.WriteTo(write);
                    write.Flush();
                    write.Close();
                    ms.Position = 0;
                   
                  
                    // A false reply is only reported; the rule save below still runs.
                    if (!graph.UpdateIntervalConfig(ms.ToArray(),workCalc.Interval,workCalc.Language))
                    {
                        MessageBox.Show("提交全局配置错误，服务器拒绝此操作。", "提交全局配置", MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                    ms.Close();
                    ms.Dispose();
                }
                catch (Exception ep)
                {
                    MessageBox.Show(ep.Message, "提交全局配置", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            // In edit mode the rule is sent only if its code text was changed. If it was not,
            // _isOk stays false and the window stays open, even after public code or config were
            // sent.
            if (textCalcCode.CanUndo &&  Opentype == edittype.edit)
            {
                AigorithmContractClient  graph = Login.netClient.GetCalcClient(sd.ServiceName, sd.DirName);
                // The whole workCalc is serialized into a stream for UpdateAigorithm; an empty
                // reply means success.
                BinaryFormatter formatter = new BinaryFormatter();
                MemoryStream ms = new MemoryStream();
                formatter.Serialize(ms, workCalc);
                ms.Position = 0;
                var error = graph.UpdateAigorithm(ms);
                if (String.IsNullOrEmpty(error))
                {
                    MessageBox.Show("保存计算法则成功", "提交更新", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    this._isOk = true;
                }
                else
                {
                    MessageBox.Show(error, "提交更新", MessageBoxButton.OK, MessageBoxImage.Warning);
                    this._isOk = false;
                }
            }
            else if (Opentype == edittype.add)
            {
                AigorithmContractClient graph = Login.netClient.GetCalcClient(sd.ServiceName, sd.DirName);
                BinaryFormatter formatter = new BinaryFormatter();
                MemoryStream ms = new MemoryStream();
                formatter.Serialize(ms, workCalc);
                ms.Position = 0;
                var error = graph.AddAigorithm(ms);
                if (String.IsNullOrEmpty(error))
                {
                    MessageBox.Show("新增计算法则成功", "提交", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    this._isOk = true;
                }
                else
                {
                    MessageBox.Show(error, "提交", MessageBoxButton.OK, MessageBoxImage.Warning);
                    this._isOk = false;
                }
            }
            // Closing here runs Window_Closing, which restarts the algorithms because _isOk is now
            // true.
            if (_isOk) this.Close();
        }

        private void textCalcPointName_TextChanged(object sender, TextChangedEventArgs e)
        {
            workCalc.CalcPointName = textCalcPointName.Text;
        }

        /// <summary>
        /// Text that does not parse is replaced with "30".
        /// </summary>
        private void textInterval_TextChanged(object sender, TextChangedEventArgs e)
        {
            int inter = 0;
            if (int.TryParse(this.textInterval.Text, out inter))
            {
                workCalc.Interval = inter;
            }
            else
            {
                // Setting Text runs this handler again, which parses "30" and stores 30 as the
                // interval.
                this.textInterval.Text = "30";
            }
        }



        private void comboBoxServDirs_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Stores the selected item's string form as the target directory that checklegality
            // requires.
            workCalc.TargetServiceDir = this.comboBoxServDirs.SelectedItem.ToString();
        }

        private void textCalcCode_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Also runs when code sets the text, for example on load or a language change, so
            // templates become the Algorithm too.
            workCalc.Algorithm = textCalcCode.Text;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs however the window is closed, but only after a successful save. It stops and then
        /// starts the algorithms for the rule's interval and language.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //调用该服务时间隔启动
            if (IsOK && workCalc !=null) 
            {
                ServiceDirRule sd = BaseConfig.GetServieDirRule(serviceDir);

                 AigorithmContractClient graph = Login.netClient.GetCalcClient(sd.ServiceName, sd.DirName);
                 graph.StopAlgorithm(workCalc.Interval, workCalc.Language);
                 graph.StartAlgorithm(workCalc.Interval, workCalc.Language);
            }
        }


        /// <summary>
        /// Fills the service directory list, then copies workCalc into the controls. Setting each
        /// text fires its change handler, which writes the same value back.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            comboBoxServDirs.ItemsSource = Login.netClient.GetDDMAllServiceDir();
            if (this.workCalc != null)
            {
                textCalcPointName.Text = workCalc.CalcPointName;
                comboBoxServDirs.Text = workCalc.TargetServiceDir;
                comboBoxLanguage.Text = workCalc.Language;
                
                // ItemsSource points at workCalc's own collections, so add and delete change the
                // rule directly.
                listAssemblys.ItemsSource = workCalc.Assemblys;
                listWritePointName.ItemsSource = workCalc.PointInfo;
                textInterval.Text = workCalc.Interval.ToString();
                this.textCalcCode.Text = workCalc.Algorithm;
                if (this.Opentype == edittype.add)
                {
                    // In add mode this replaces the algorithm loaded just above. Selecting index 0
                    // then fires the language handler, which loads the template for that language.
                    this.textCalcCode.Text = this.initcode;
                    this.comboBoxLanguage.SelectedIndex = 0;
                    this.comboBoxServDirs.SelectedIndex = 0;
                    this.comboBoxLanguage.IsEnabled = true;
                }
                else if (this.Opentype == edittype.edit)
                {
                    // Name, language and interval are locked when editing; the public code and
                    // config are tied to the interval and language.
                    textCalcPointName.IsEnabled = false;
                    comboBoxLanguage.IsEnabled = false;
                    textInterval.IsEnabled = false;
                }
                else
                {
                    // Any mode other than add or edit makes the window view-only.
                    this.IsEnabled = false;
                }
            }
            
        }


        private void listWritePointName_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {

        }

        /// <summary>
        /// Lets the user pick a DLL, then opens AssemblysList with the file, the interval, the
        /// language and serviceDir. If that dialog reports OK, the file name without extension is
        /// added unless it is already listed; for example, "Foo.dll" is added as "Foo".
        /// </summary>
        private void addAssemblys_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog wd = new System.Windows.Forms.OpenFileDialog();
            wd.Filter = "程序集(*.dll)|*.dll";
            if (wd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var win = new AssemblysList(wd.FileName, this.workCalc.Interval, ((comboBoxLanguage.SelectedValue) as ComboBoxItem).Content.ToString(), this.serviceDir);
                win.WindowStyle = WindowStyle.SingleBorderWindow;
                win.ShowInTaskbar = false;
                win.Owner = this;
                win.ShowDialog();
                if (win.IsOK && !workCalc.Assemblys.Contains(System.IO.Path.GetFileNameWithoutExtension(wd.FileName)))
                {
                    workCalc.Assemblys.Add(System.IO.Path.GetFileNameWithoutExtension(wd.FileName));
                    // Setting ItemsSource to null and back makes the list rebuild from the changed
                    // collection.
                    listAssemblys.ItemsSource = null;
                    listAssemblys.ItemsSource = workCalc.Assemblys;
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, then removes the selected name from the list's source collection.
        /// </summary>
        private void delAssemblys_Click(object sender, RoutedEventArgs e)
        {
            if (listAssemblys.SelectedValue != null)
            {
                if (MessageBox.Show("是否确定删除选定的程序集", "删除", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    workCalc.Assemblys.Remove(listAssemblys.SelectedValue.ToString());
                    listAssemblys.ItemsSource = null;
                    listAssemblys.ItemsSource = workCalc.Assemblys;
                }
            }
        }

        /// <summary>
        /// CalcPointConfig receives workCalc's PointInfo and the selected service directory. When
        /// it closes, entries whose names are blank or only whitespace are removed.
        /// </summary>
        private void edititem_Click(object sender, RoutedEventArgs e)
        {
            CalcPointConfig tf = new CalcPointConfig(this.workCalc.PointInfo,this.comboBoxServDirs.SelectedItem.ToString());
            tf.WindowStyle = WindowStyle.SingleBorderWindow;
            tf.ShowInTaskbar = false;
            tf.Owner = this;
            tf.ShowDialog();
            {

                var d = from info in workCalc.PointInfo
                        where info.PointName.Trim() == string.Empty
                        select info;
                // The matches are copied with ToArray first, so removing items does not change the
                // collection while the query is being read.
                foreach (var c in d.ToArray())
                {
                    workCalc.PointInfo.Remove(c);
                }
                listWritePointName.ItemsSource = null;
                listWritePointName.ItemsSource = workCalc.PointInfo;
            }
        }

        /// <summary>
        /// Tabs 1 and 2 show the public code and config. They are fetched only when the interval
        /// text differs from workInterval; for example, once interval 30 is loaded, switching
        /// between those tabs reuses it until the language changes and resets workInterval to 0.
        /// </summary>
        private void tabControl1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ServiceDirRule sd = BaseConfig.GetServieDirRule(serviceDir);
            //如果访问全局公用函数
            if (this.tabControl1.SelectedIndex == 1 || tabControl1.SelectedIndex == 2)
            {
                AigorithmContractClient graph = Login.netClient.GetCalcClient(sd.ServiceName, sd.DirName);
                var inter = int.Parse(this.textInterval.Text);
                if (inter != workInterval)
                {
                    string pubfu = graph.GetIntervalPublicCode(int.Parse(this.textInterval.Text), ((comboBoxLanguage.SelectedValue) as ComboBoxItem).Content.ToString());
                    textPublicCalcCode.Text = pubfu;
                    StringBuilder sBuilder = new StringBuilder();

                    // The config stream is loaded as XML and written back, indented, into a string
                    // for display.
                    Stream GraphStream = graph.GetIntervalConfig(int.Parse(this.textInterval.Text), ((comboBoxLanguage.SelectedValue) as ComboBoxItem).Content.ToString());
                    XmlDocument xml = new XmlDocument();
                    xml.XmlResolver = null;
                    xml.Load(GraphStream);
                    XmlWriterSettings setting = new XmlWriterSettings();
                    setting.Indent = true;
                    setting.Encoding = Encoding.UTF8;
                    XmlWriter write = XmlWriter.Create(sBuilder, setting);
                    xml.WriteTo(write);
                    write.Flush();
                    write.Close();

                    textConfig.Text = sBuilder.ToString();
                    
                    // Recording the loaded interval prevents another fetch from overwriting unsent
                    // edits on the next tab switch.
                    workInterval = inter;
                }
            }
        }

        /// <summary>
        /// Does the same load as the tab handler, so focusing the public code box also fetches it
        /// when the loaded interval does not match.
        /// </summary>
        private void textPublicCalcCode_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            ServiceDirRule sd = BaseConfig.GetServieDirRule(serviceDir);
            //如果访问全局公用函数
            AigorithmContractClient graph = Login.netClient.GetCalcClient(sd.ServiceName, sd.DirName);
            var inter = int.Parse(this.textInterval.Text);
            if (inter != workInterval)
            {
                string pubfu = graph.GetIntervalPublicCode(int.Parse(this.textInterval.Text), ((comboBoxLanguage.SelectedValue) as ComboBoxItem).Content.ToString());
                textPublicCalcCode.Text = pubfu;
                StringBuilder sBuilder = new StringBuilder();

                Stream GraphStream = graph.GetIntervalConfig(int.Parse(this.textInterval.Text), ((comboBoxLanguage.SelectedValue) as ComboBoxItem).Content.ToString());
                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;
                xml.Load(GraphStream);
                XmlWriterSettings setting = new XmlWriterSettings();
                setting.Indent = true;
                setting.Encoding = Encoding.UTF8;
                XmlWriter write = XmlWriter.Create(sBuilder, setting);
                xml.WriteTo(write);
                write.Flush();
                write.Close();
                textConfig.Text = sBuilder.ToString();
                // The interval is recorded here as well, so the tab handler does not load the same
                // data again.
                workInterval = inter;
            }
        }


    }
}
