/*
 * Edits the file-synchronization settings of the OnlyFILE object passed in through ObjectAttr,
 * which has to be assigned before the window loads. Window_Loaded copies the object's basic
 * properties into the form and builds two in-memory Mapping lists: one from the comma-separated
 * dataFormat text and one from the synchroRule items. The add and delete handlers change only
 * these lists. SaveOk_Click checks the input with CheckValue and then writes the properties back,
 * replaces every synchroRule item with the filled-in rules and rebuilds dataFormat, so the object
 * changes only when a save passes validation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Valvario.Common.ConfigWork;
using Valvario.Common.ConfigWork.DDMConfig;

namespace Valvario.ClientTools.configWindow.syn
{
    using Window = System.Windows.Window;
    /// <summary>
    /// FileSyn.xaml 的交互逻辑
    /// </summary>
    public partial class FileSyn : Window
    {
        public FileSyn()
        {
            InitializeComponent();
        }
        public object ObjectAttr { get; set; }


        /// <summary>
        /// Working copies shown by the two list views; they are filled once on load and written
        /// back to the object only on save.
        /// </summary>
        List<Mapping> rules = new List<Mapping>();
        List<Mapping> mapping = new List<Mapping>();

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The as-cast yields null if ObjectAttr is not an OnlyFILE, so the caller must assign
            // one before the window is shown.
            OnlyFILE file = this.ObjectAttr as OnlyFILE;

            //初始化同步基本属性
            strategy.Text = file.strategy;
            writedirectory.Text = file.writedirectory;
            partition.Text = file.partition;
            synchroSpace.Text = file.synchroSpace;
            activation.Text = file.activation;
            //初始化文件数据格式映射
            string[] mapping_ = file.dataFormat.Text.Split(new char[] { ',' });
            Mapping m;
            foreach(string _ in mapping_)
            {
                m = new Mapping(_.Trim(), _.Trim());
                mapping.Add(m);
            }
            //初始化同步规则
            Mapping mm;
            // Each stored rule becomes one Mapping built from its RuleShape and Text; save writes
            // Sname back to RuleShape and Tname back to Text.
            foreach (rule r in file.synchroRule.Items)
            {
                mm = new Mapping(r.RuleShape, r.Text);
                rules.Add(mm);
            }
            //刷新
            RuleListView.ItemsSource = rules;
            MapingListView.ItemsSource = mapping;
        }

        private void SaveOk_Click(object sender, RoutedEventArgs e)
        {
            if (CheckValue())
            {
                OnlyFILE file = this.ObjectAttr as OnlyFILE;

                //更新同步基本属性
                file.strategy = strategy.Text;
                file.writedirectory = writedirectory.Text;
                file.partition = partition.Text;
                file.synchroSpace = synchroSpace.Text;
                file.activation = activation.Text;

                //删除所有的同步规则
                rule r;
                // ToArray takes a snapshot, so removing items does not change the sequence being
                // enumerated; every existing rule is dropped before the list is rebuilt from the
                // form.
                foreach(BaseElement be in file.synchroRule.Items.ToArray())
                {
                    r = be as rule;
                    file.synchroRule.RemoveItem(r);
                }
                //更新所有的同步规则
                foreach (Mapping m in rules)
                {
                    // Rows with an empty value on either side are skipped, so a row added by
                    // ruleadditem_Click and left blank is discarded on save.
                    if (string.IsNullOrEmpty(m.Sname) == false &&
                         string.IsNullOrEmpty(m.Tname) == false)
                    {
                        r = file.synchroRule.AddItem(typeof(rule)) as rule;
                        r.Text = m.Tname;
                        r.RuleShape = m.Sname;
                    }
                }
                //更新文档映射
                string afmt = string.Empty;
                // Joins every row's Sname with commas, without trimming or filtering: rows "a",
                // empty and "c" produce "a,,c".
                foreach (Mapping m in mapping)
                {
                    if (afmt.Length>0)
                    {
                        afmt += ",";
                    }
                    afmt += string.Format("{0}",m.Sname);
                }
                file.dataFormat.Text=afmt;
                this.Close();
            }
        }

        /// <summary>
        /// 验证输入的合法性
        /// </summary>
        /// <returns></returns>
        private bool CheckValue()
        {
            // A SelectedIndex of -1 means nothing is chosen in the strategy control.
            if (strategy.SelectedIndex == -1)
            {
                MessageBox.Show("必须指定文件生成规则.","文件生成",
                    MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }

            // Trimming first makes a separator made only of spaces count as empty.
            if (string.IsNullOrEmpty(partition.Text.Trim()))
            {
                MessageBox.Show("数据分割符必须为可见字符.","分割符",
                    MessageBoxButton.OK,MessageBoxImage.Asterisk);
                return false;
            }

            int ss = 0;
            // Accepts any int of zero or more: "0" and "30" pass, while "abc" and "-5" are
            // rejected.
            if (int.TryParse(synchroSpace.Text, out ss) == false)
            {
                MessageBox.Show("同步周期数值错误.", "同步周期",
                   MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }
            else if (ss < 0)
            {
                MessageBox.Show("同步周期数值不能小于等于零.", "同步周期",
                   MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }
            return true;
        }

        //增加规则
        private void ruleadditem_Click(object sender, RoutedEventArgs e)
        {
            Mapping m = new Mapping(string.Empty, string.Empty);
            rules.Add(m);
            // List<Mapping> raises no change notifications, so the source is cleared and
            // reassigned to make the view show the new row, which is then selected.
            RuleListView.ItemsSource = null;
            RuleListView.ItemsSource = rules;
            RuleListView.SelectedValue = m;
        }

        //删除规则
        private void ruledelitem_Click(object sender, RoutedEventArgs e)
        {
            if (RuleListView.SelectedItems.Count > 0)
            {
                // Removes every selected row from the backing list, then rebinds the view the same
                // way as after an add.
                foreach (Mapping m in RuleListView.SelectedItems)
                {
                    rules.Remove(m);
                }
                RuleListView.ItemsSource = null;
                RuleListView.ItemsSource = rules;
            }
        }

        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void additem_Click(object sender, RoutedEventArgs e)
        {
            // Adds a blank data-format row; unlike a blank rule row, it is kept on save and adds
            // an empty field to dataFormat.
            Mapping m = new Mapping(string.Empty, string.Empty);
            mapping.Add(m);
            MapingListView.ItemsSource = null;
            MapingListView.ItemsSource = mapping;
            MapingListView.SelectedValue = m;
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void delitem_Click(object sender, RoutedEventArgs e)
        {
            if (MapingListView.SelectedItems.Count > 0)
            {
                foreach (Mapping m in MapingListView.SelectedItems)
                    {
                        mapping.Remove(m);
                    }
                    MapingListView.ItemsSource = null;
                    MapingListView.ItemsSource = mapping;
            }
        }
         private void button1_Click(object sender, RoutedEventArgs e)
        {
            // Runs only when exactly one rule is selected and its Sname is not empty; otherwise
            // the click does nothing.
            if (RuleListView.SelectedItem != null && RuleListView.SelectedItems.Count == 1
                 && string.IsNullOrEmpty((RuleListView.SelectedItem as Mapping).Sname) == false)
            {
                // Owner.Owner must be a ServiceDirConfig. Sname must exactly match a FindType name
                // (case-sensitive), or a message is shown.
                FindType findType;
                if (!Enum.TryParse((RuleListView.SelectedItem as Mapping).Sname, out findType))
                {
                    MessageBox.Show("规则类型错误.", "规则类型", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // Opens a modal McbViewForm that searches for the rule's Tname as FindKey, using
                // the parsed FindType and the service directory name taken from the owner chain.
                McbViewForm viewfrom = new McbViewForm()
                {
                    ServiceDirName = (this.Owner.Owner as ServiceDirConfig).GetServiceDirName,
                    FindKey = (RuleListView.SelectedItem as Mapping).Tname,
                    FindType = findType,
                    WindowStyle = WindowStyle.ToolWindow,
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                    Owner = this
                };
                viewfrom.ShowDialog();
            }
        }
    }
}
