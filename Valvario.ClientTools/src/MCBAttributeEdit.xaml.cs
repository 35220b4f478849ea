/*
 * Edits a valvarioRTDBS configuration in place. Window_Loaded fills the combo boxes and text boxes
 * from the object, and each change handler writes its control's value straight back into that same
 * object, so nothing is staged and closing keeps every change. The five synchronization sections
 * are shown as indented XML, one per tab, and a tab is filled when it is selected. On close,
 * Window_Closed parses back only the tab boxes that were typed in, then copies the maximum point
 * count.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Valvario.Common.ConfigWork.DDMConfig;
using Valvario.Common;
using System.Xml;

namespace Valvario.ClientTools
{
    using Window = System.Windows.Window;
    /// <summary>
    /// MCBAttributeEdit.xaml 的交互逻辑
    /// </summary>
    public partial class MCBAttributeEdit : Window
    {
        /// <summary>
        /// The one object every handler reads and writes directly.
        /// </summary>
        private valvarioRTDBS _objectAttr;
        public MCBAttributeEdit()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Items sources are set before any SelectedValue below, because a value can only be
            // selected if it is already in the list.
            string[] allDir = Login.netClient.GetDDMAllServiceDir();
            this.comStartType.ItemsSource = Enum.GetNames(typeof(StartupType));
            this.comIsBureff.ItemsSource = new string[] { "true", "false" };
            this.comboHisdir.ItemsSource = allDir;
            this.combopoicdir.ItemsSource = allDir;
            // Setting SelectedValue and Text here raises the change handlers, which write the same
            // values back into the object. A value not found in its list leaves that box
            // unselected.
            this.comStartType.SelectedValue = this._objectAttr.activation;
            this.comIsBureff.SelectedValue = this._objectAttr.isBueffer;
            this.textDataDir.Text = this._objectAttr.dataDir;
            this.textMaxPointCount.Text = this._objectAttr.hisMaxPointCount;
            // Directory items are matched as service name and directory name joined by a dot; for
            // example, service "A" with directory "B" must appear in the list as "A.B".
            this.combopoicdir.SelectedValue = string.Format("{0}.{1}", _objectAttr.dependPCFG.serviceName.Text, _objectAttr.dependPCFG.directoryName.Text);
            this.comboHisdir.SelectedValue = string.Format("{0}.{1}", _objectAttr.dependDHIS.serviceName.Text, _objectAttr.dependDHIS.directoryName.Text); 

        }

        /// <summary>
        /// Write-only; must be set before the window loads, and anything other than valvarioRTDBS
        /// throws on the cast.
        /// </summary>
        public object objectAttr
        {
            set { _objectAttr = (valvarioRTDBS)value; }
        }

        /// <summary>
        /// Closing from the label still runs Window_Closed, so tab XML and the point count are
        /// written back, and edits already made by the change handlers stay in the object.
        /// </summary>
        private void label10_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

        private void comboHisdir_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // BaseConfig splits the selected dotted name back into service and directory, and both
            // parts are stored on dependDHIS.
            ServiceDirRule serviceDirRule = BaseConfig.GetServieDirRule(comboHisdir.SelectedItem.ToString());
            _objectAttr.dependDHIS.serviceName.Text = serviceDirRule.ServiceName;
            _objectAttr.dependDHIS.directoryName.Text = serviceDirRule.DirName;
        }

        private void combopoicdir_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ServiceDirRule serviceDirRule = BaseConfig.GetServieDirRule(combopoicdir.SelectedItem.ToString());
            _objectAttr.dependPCFG.serviceName.Text = serviceDirRule.ServiceName;
            _objectAttr.dependPCFG.directoryName.Text = serviceDirRule.DirName;
        }

        private void comStartType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this._objectAttr.activation = this.comStartType.SelectedItem.ToString();
        }

        private void comIsBureff_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this._objectAttr.isBueffer = this.comIsBureff.SelectedItem.ToString();
        }

        private void textDataDir_TextChanged(object sender, TextChangedEventArgs e)
        {
            _objectAttr.dataDir = textDataDir.Text;
        }
        /// <summary>
        /// xml格式化
        /// </summary>
        /// <param name="xamlContext"></param>
        /// <returns></returns>
        private string xmlformat(string xamlContext)
        {
            // Reparses the element's outer XML and writes it back indented, so the tab box shows
            // one element per line. XmlResolver is null so that no external resources are fetched
            // while loading.
            StringBuilder strB = new StringBuilder();
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xamlContext);
            XmlWriterSettings setting = new XmlWriterSettings();
            setting.Indent = true;
            XmlWriter xmlWrter = XmlWriter.Create(strB, setting);
            doc.WriteTo(xmlWrter);
            xmlWrter.Flush();
            return strB.ToString();
        }
        /// <summary>
        /// 将Xml文本解析后，返回其根节点的内部Xml字符串；文本不是有效的Xml时提示，并返回节点原有的内部Xml
        /// </summary>
        /// <param name="xmlcontext">Xml文本</param>
        /// <param name="node">编辑的节点</param>
        private string formatxml(string xmlcontext, XmlNode node)
        {

            // For the text <RTDBS><a x="1"/></RTDBS> the result is <a x="1"/>. The root's name and
            // attributes are dropped and only its children go back into the node, so a root with a
            // different name is still accepted.
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            try
            {
                doc.LoadXml(xmlcontext);
            }
            catch (XmlException ex)
            {
                // Returning the node's current inner XML makes the assignment in Window_Closed
                // leave that node unchanged.
                MessageBox.Show(string.Format("<{0}> 不是有效的Xml，未保存: {1}", node.Name, ex.Message), "同步配置", MessageBoxButton.OK, MessageBoxImage.Warning);
                return node.InnerXml;
            }
            return doc.DocumentElement.InnerXml;

        }

        private void tabsynservice_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A tab's box is refilled from the element's current XML each time that tab is
            // selected. Elements are only updated on close, so switching away and back replaces
            // typed text with the unchanged XML.
            if (this.tabsynservice.SelectedIndex == 0)
            {
                textrtdb.Text = xmlformat(_objectAttr.synchro.RTDBS.BaseXmlElement.OuterXml);
            }
            else if (this.tabsynservice.SelectedIndex == 1)
            {
                textudp.Text = xmlformat(_objectAttr.synchro.UDPS.BaseXmlElement.OuterXml);
            }
            else if (this.tabsynservice.SelectedIndex == 2)
            {

                textmsmq.Text = xmlformat(_objectAttr.synchro.MSMQ.BaseXmlElement.OuterXml);
            }
            else if (this.tabsynservice.SelectedIndex == 3)
            {
                textdbms.Text = xmlformat(_objectAttr.synchro.RDBMS.BaseXmlElement.OuterXml);
            }
            else if (this.tabsynservice.SelectedIndex == 4)
            {
                textfiles.Text = xmlformat(_objectAttr.synchro.FILES.BaseXmlElement.OuterXml);
            }
        }

        /// <summary>
        /// Only text boxes the user typed in (CanUndo true) are parsed back; unvisited tabs are not
        /// written over with empty text. An edited box that is not valid XML keeps the old value.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            // The five blocks are independent: an invalid one shows a warning and is skipped while
            // the others are still saved.
            if (this.textrtdb.CanUndo)
            {
                _objectAttr.synchro.RTDBS.BaseXmlElement.InnerXml = formatxml(textrtdb.Text, _objectAttr.synchro.RTDBS.BaseXmlElement);
                
            }
            if (this.textudp.CanUndo)
            {
                _objectAttr.synchro.UDPS.BaseXmlElement.InnerXml = formatxml(textudp.Text, _objectAttr.synchro.UDPS.BaseXmlElement);
            }
            if (this.textmsmq.CanUndo)
            {
                _objectAttr.synchro.MSMQ.BaseXmlElement.InnerXml = formatxml(textmsmq.Text, _objectAttr.synchro.MSMQ.BaseXmlElement);
            }
            if (this.textdbms.CanUndo)
            {
                _objectAttr.synchro.RDBMS.BaseXmlElement.InnerXml = formatxml(textdbms.Text, _objectAttr.synchro.RDBMS.BaseXmlElement);
            }
            if (this.textfiles.CanUndo)
            {

                _objectAttr.synchro.FILES.BaseXmlElement.InnerXml = formatxml(textfiles.Text, _objectAttr.synchro.FILES.BaseXmlElement);
            }
            // The point count is copied as raw text without parsing, and only here on close,
            // unlike the data directory, which is written on every text change.
            _objectAttr.hisMaxPointCount = textMaxPointCount.Text;
        }
    }
}
