/*
 * Edits an OnlyUDP channel config passed in through ObjectAttr. On load it copies endpoint
 * address, port, sync interval and activation into text boxes, and builds two Mapping lists: one
 * from the comma-separated dataFormat text and one from the synchroRule items. The add and delete
 * handlers change those in-memory lists and rebind the list views. On save, once CheckValue
 * accepts port and interval, it writes the fields back, replaces every stored rule with the
 * non-blank rows, rejoins the formats with commas and closes. button1 opens a McbViewForm for one
 * selected rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Valvario.Common;
using Valvario.Common.ConfigWork;
using Valvario.Common.ConfigWork.DDMConfig;
using System.Windows.Forms;
using System.Windows.Shell;
using System.ServiceModel;

namespace Valvario.ClientTools.configWindow.syn
{
    /// <summary>
    /// UDPSyn.xaml 的交互逻辑
    /// </summary>
    public partial class UDPSyn : System.Windows.Window
    {
        /// <summary>
        /// Rule rows, with RuleShape held as Sname and Text as Tname; they are written back into
        /// synchroRule on save.
        /// </summary>
        List<Mapping> rules = new List<Mapping>();//映射
        /// <summary>
        /// One row per data format name, with Sname and Tname both set to the trimmed name; only
        /// Sname is written back on save.
        /// </summary>
        List<Mapping> mapping = new List<Mapping>();//映射
        public UDPSyn()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Must hold an OnlyUDP before the window loads, because Window_Loaded and SaveOk_Click
        /// cast it with as and use the result directly.
        /// </summary>
        public object ObjectAttr
        {
            get;
            set;
        }
        //初始化所有信息
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var myConfig = ObjectAttr as OnlyUDP;
            endpointAddress.Text = myConfig.endpointAddress;
            this.port.Text = myConfig.port;
            this.synchroSpace.Text = myConfig.synchroSpace;
            this.activation.Text = myConfig.activation;
            // "A, B" splits into "A" and " B", and both are trimmed below; an empty dataFormat
            // yields one row with an empty name.
            string[] dataStructs = myConfig.dataFormat.Text.Split(new char[] { ',' });
            foreach (var dataStruct in dataStructs)
            {
                Mapping mapp = new Mapping(dataStruct.Trim(), dataStruct.Trim());
                mapping.Add(mapp);//所有的目标数据格式

            }
            foreach (var rule in myConfig.synchroRule.Items)
            {
                var rulex = rule as rule;
                Mapping mapp = new Mapping(rulex.RuleShape, rulex.Text);
                rules.Add(mapp);

            }
            // Plain Lists raise no change events, so the add and delete handlers refresh the views
            // by setting ItemsSource to null and back.
            this.RuleListView.ItemsSource = rules;
            this.MapingListView.ItemsSource = mapping;//所有的目标数据格式
        }
        //保存交换通道
        private void SaveOk_Click(object sender, RoutedEventArgs e)
        {
            if (CheckValue())
            {
                var myConfig = ObjectAttr as OnlyUDP;
                myConfig.endpointAddress = endpointAddress.Text;
                myConfig.port = this.port.Text;
                myConfig.synchroSpace = this.synchroSpace.Text;
                myConfig.activation = this.activation.Text;


                // ToArray copies the items first, so RemoveItem does not change the sequence being
                // walked.
                foreach (var itemDel in myConfig.synchroRule.Items.ToArray())
                {
                    var item = itemDel as rule;
                    myConfig.synchroRule.RemoveItem(item);
                }
                foreach (var map in rules)
                {
                    // Rows with an empty type or key are skipped, so blank rows that were added
                    // but never filled in are dropped on save.
                    if (!string.IsNullOrEmpty(map.Sname) && !string.IsNullOrEmpty(map.Tname))
                    {
                        var rulex = myConfig.synchroRule.AddItem(typeof(rule)) as rule;
                        rulex.Text = map.Tname;
                        rulex.RuleShape = map.Sname;

                    }

                }



                #region 数据映射
                // Joins Sname values with commas: rows "A" and "B" give "A,B", and no rows give an
                // empty string; a blank row still adds its separator.
                var str = string.Empty;
                foreach (var item in mapping)
                {
                    if (str.Length > 0)
                    {
                        str += ",";
                    }
                    str += string.Format("{0}", item.Sname);
                }
                myConfig.dataFormat.Text = str;
                // Reached only when CheckValue passes; otherwise the window stays open with the
                // edits intact.
                Close();
                #endregion
            }
        }
        /// <summary>
        /// 检查值
        /// </summary>
        /// <returns></returns>
        private bool CheckValue()
        {
            // The port must parse as an int in 1 to 65535, so "0", "70000" and "abc" are all
            // rejected. The sync interval must parse and be at least zero. The first failure shows
            // its message and returns false.
            int aa = 0;
            if (!int.TryParse(port.Text, out aa))
            {
                System.Windows.MessageBox.Show("网络端口数值错误.", "端口", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                return false;
            }
            if (aa <= 0 || aa > 65535)
            {
                System.Windows.MessageBox.Show("网络端口数值超出了允许的范围.", "端口", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                return false;
            }
            int aa1 = 0;
            if (!int.TryParse(synchroSpace.Text, out aa1))
            {
                System.Windows.MessageBox.Show("同步周期数值错误.", "同步周期", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                return false;
            }
            if (aa1 < 0)
            {
                System.Windows.MessageBox.Show("同步周期数值不能小于等于零.", "同步周期", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                return false;
            }
            return true;
        }
        private void ruleadditem_Click(object sender, RoutedEventArgs e)
        {
            // Appends a blank row and selects it so the user can fill it in; blank rows are
            // discarded on save unless both fields get text.
            Mapping mapp = new Mapping(string.Empty, string.Empty);

            this.rules.Add(mapp);
            this.RuleListView.ItemsSource = null;
            this.RuleListView.ItemsSource = this.rules;
            RuleListView.SelectedValue = mapp;
        }

        private void ruledelitem_Click(object sender, RoutedEventArgs e)
        {
            // Removing rows from rules does not change SelectedItems, so every selected row is
            // removed before the view is rebound.
            if (RuleListView.SelectedItems.Count > 0)
            {
                foreach (var item in RuleListView.SelectedItems)
                {
                    rules.Remove(item as Mapping);
                }
                this.RuleListView.ItemsSource = null;
                this.RuleListView.ItemsSource = this.rules;
            }
        }

        private void additem_Click(object sender, RoutedEventArgs e)
        {
            // Appends a blank format row; unlike rules, it is not filtered on save and contributes
            // an empty name to dataFormat.
            Mapping mapp = new Mapping(string.Empty, string.Empty);

            this.mapping.Add(mapp);
            this.MapingListView.ItemsSource = null;
            this.MapingListView.ItemsSource = this.mapping;
            MapingListView.SelectedValue = mapp;
        }

        private void delitem_Click(object sender, RoutedEventArgs e)
        {
            if (MapingListView.SelectedItems.Count > 0)
            {
                foreach (var item in MapingListView.SelectedItems)
                {
                    mapping.Remove(item as Mapping);
                }
                this.MapingListView.ItemsSource = null;
                this.MapingListView.ItemsSource = this.mapping;
            }
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // Needs exactly one selected rule with a non-empty type; the type text must match a
            // FindType name or a message is shown.
            if (this.RuleListView.SelectedItem != null && this.RuleListView.SelectedItems.Count == 1 && !string.IsNullOrEmpty((this.RuleListView.SelectedItem as Mapping).Sname))
            {
                FindType findType;
                // The generic Enum.TryParse used here is case-sensitive, so the text must match a
                // FindType member name exactly, or be a number.
                if (!Enum.TryParse((this.RuleListView.SelectedItem as Mapping).Sname, out findType))
                {
                    System.Windows.MessageBox.Show("规则类型错误.", "规则类型", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                    return;
                }
                // ServiceDirName is read from the owner's owner, so this window must be opened
                // under a chain whose top is a ServiceDirConfig. The selected rule's Tname becomes
                // the search key.
                McbViewForm mbform = new McbViewForm()
                {
                    ServiceDirName = (Owner.Owner as ServiceDirConfig).GetServiceDirName,
                    FindKey = (this.RuleListView.SelectedItem as Mapping).Tname,
                    FindType = findType,
                    WindowStyle = System.Windows.WindowStyle.ToolWindow,
                    WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen,
                    Owner=this
                };
                mbform.ShowDialog();
            }
        }

      
    }
}
