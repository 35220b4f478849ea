/*
 * A WPF dialog edits an OnlydataSource that the caller supplies through ObjectAttr. On load, it
 * copies the source's settings into text boxes and a checkbox. It parses the comma-separated
 * dataFormat text of {source=>target} pairs into the mapping list and copies each synchroRule item
 * into the rules list. Both lists are fields shown in two list views, and the add and delete
 * handlers change them and then rebind. Saving validates the period, writes the settings back,
 * replaces all rule items and rebuilds dataFormat from the mappings. A separate button opens a
 * McbViewForm lookup for one selected rule.
 */
namespace Valvario.ClientTools.configWindow.syn
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Valvario.Common.ConfigWork;
    using System.Windows;
    using Valvario.Common.ConfigWork.DDMConfig;
    using System.Text.RegularExpressions;

    /// <summary>
    /// DBMSSyn.xaml 的交互逻辑
    /// </summary>
    public partial class DBMSSyn : Window
    {
        public DBMSSyn()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Must hold an OnlydataSource before the window loads, because Window_Loaded and
        /// SaveOk_Click both cast it with as and then use the result directly.
        /// </summary>
        public object ObjectAttr
        {
            get;
            set;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            OnlydataSource source = ObjectAttr as OnlydataSource;
            synchroSpace.Text = source.synchroSpace;
            activation.Text = source.activation;
            connectionString.Text = source.connectionString;
            tableName.Text = source.tableName;
            providerName.Text = source.providerName;
            // The flag is stored as a string, so any value other than "true" in any letter case
            // leaves the box unchecked.
            if (source.IsAppend.ToLower() == "true")
            { 
                IsAppend.IsChecked = true;
            }
            else
            {
                IsAppend.IsChecked = false;
            }
            string s = string.Empty;
            string t = string.Empty;
            // Each side is a dot-separated chain of word characters, so "{a.b=>c}" yields Source
            // "a.b" and Target "c".
            string pattern = @"\{(?<Source>(\w+\.)*\w+)=\>(?<Target>(\w+\.)*\w+)\}";
            Regex r = new Regex(pattern);
            // A segment that does not match the pattern after trimming is dropped without notice.
            string[] text = source.dataFormat.Text.Split(new char[] { ',' });
            foreach (string group in text)
            {
                if (r.IsMatch(group.Trim(new char[] { '\r', '\n', ' ' })))
                {
                    // The match runs on the untrimmed segment, but the pattern is not anchored, so
                    // it finds the same braces that the trimmed check found.
                    Match m = r.Match(group);
                    s = m.Result("${Source}");
                    t = m.Result("${Target}");
                    Mapping map = new Mapping(s, t);
                    mapping.Add(map);
                }
            }
            Mapping ruleMap;
            // Rules reuse Mapping, with RuleShape held in Sname and Text held in Tname.
            foreach (rule ru in source.synchroRule.Items)
            {
                ruleMap = new Mapping(ru.RuleShape, ru.Text);         
                rules.Add(ruleMap);
            }
            // These are plain lists that raise no change events, which is why the handlers below
            // clear and reset ItemsSource to refresh the views.
            this.MapingListView.ItemsSource = mapping;
            this.RuleListView.ItemsSource = rules;
        }

        private void SaveOk_Click(object sender, RoutedEventArgs e)
        {
            // When validation fails, nothing is written back and the window stays open.
            if (CheckValue())
            {
                OnlydataSource source = ObjectAttr as OnlydataSource;
                source.tableName = tableName.Text;
                source.providerName = providerName.Text;
                source.connectionString = connectionString.Text;
                source.synchroSpace = synchroSpace.Text;
                source.activation = activation.Text;
                if ((bool)IsAppend.IsChecked)
                {
                    source.IsAppend = "true";
                }
                else
                {
                    source.IsAppend = "false";
                }
                // Iterating over a ToArray copy lets RemoveItem change Items while the loop runs,
                // emptying the rule set before it is rebuilt.
                foreach (BaseElement es in source.synchroRule.Items.ToArray())
                { 
                    rule rul = (rule)es;
                    source.synchroRule.RemoveItem(rul);
                }
                // Rows with an empty type or text are discarded, and the rules are rebuilt in list
                // order.
                foreach (Mapping so in rules)
                {
                    if (!string.IsNullOrEmpty(so.Sname) && !string.IsNullOrEmpty(so.Tname))
                    {
                        rule rul = source.synchroRule.AddItem(typeof(rule)) as rule;
                        rul.Text = so.Tname;
                        rul.RuleShape = so.Sname;
                    }
                }
                // Mappings (a.b, c) and (d, e) give "{a.b=>c},{d=>e}", the same form that
                // Window_Loaded parses. Pairs with an empty side are skipped.
                string str = string.Empty;
                foreach (Mapping ma in mapping)
                {
                    if (!string.IsNullOrEmpty(ma.Sname) && !string.IsNullOrEmpty(ma.Tname))
                    {
                        if (str.Length > 0)
                            str += ",";
                        str += "{" + string.Format("{0}=>{1}", ma.Sname, ma.Tname) + "}";
                       
                    }

                }
                source.dataFormat.Text = str;
                this.Close();
            }
        }

        /// <summary>
        /// Accepts any Int32 of zero or more, so "0" passes. Non-numeric or negative text shows a
        /// message and returns false.
        /// </summary>
        private bool CheckValue()
        {
            Int32 opv = 0;
            if (!Int32.TryParse(this.synchroSpace.Text, out opv))
            {
                MessageBox.Show("同步周期数值错误.", "同步周期", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }
            else
            {
                if (opv < 0)
                {
                    MessageBox.Show("同步周期数值不能小于等于零.", "同步周期", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return false;
                }
            }
            return true;

        }

        /// <summary>
        /// Appends a blank row and selects it. If the row is left blank, saving drops it.
        /// </summary>
        private void ruleadditem_Click(object sender, RoutedEventArgs e)
        {
            Mapping map = new Mapping(string.Empty, string.Empty);
            rules.Add(map);
            this.RuleListView.ItemsSource = null;
            this.RuleListView.ItemsSource = rules;
            this.RuleListView.SelectedValue = map;
        }

        /// <summary>
        /// Removes every selected row from rules, then rebinds so the view no longer shows them.
        /// </summary>
        private void ruledelitem_Click(object sender, RoutedEventArgs e)
        {
            if (RuleListView.SelectedItems.Count > 0)
            { 
                foreach (Mapping map in RuleListView.SelectedItems)
                {
                    rules.Remove(map);
                }
                this.RuleListView.ItemsSource = null;
                this.RuleListView.ItemsSource = rules;
            }
        }

        /// <summary>
        /// Works like ruleadditem_Click, but on the mapping list.
        /// </summary>
        private void additem_Click(object sender, RoutedEventArgs e)
        {
            Mapping map = new Mapping(string.Empty, string.Empty);
            mapping.Add(map);
            this.MapingListView.ItemsSource = null;
            this.MapingListView.ItemsSource = mapping;
            this.MapingListView.SelectedValue = map;
        }

        /// <summary>
        /// Works like ruledelitem_Click, but on the mapping list.
        /// </summary>
        private void delitem_Click(object sender, RoutedEventArgs e)
        {
            if (MapingListView.SelectedItems.Count > 0)
            {
                foreach (Mapping map in MapingListView.SelectedItems)
                {
                    mapping.Remove(map);
                }
                this.MapingListView.ItemsSource = null;
                this.MapingListView.ItemsSource = mapping;
            }
        }

        /// <summary>
        /// The window owns both lists. Window_Loaded fills them, the handlers edit them, and
        /// SaveOk_Click reads them back into the source.
        /// </summary>
        private List<Mapping> mapping = new List<Mapping>();
        private List<Mapping> rules = new List<Mapping>();

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // The lookup needs exactly one selected rule with a non-empty type. A type text that
            // is not a FindType name is reported with a message.
            if (this.RuleListView.SelectedItem != null && this.RuleListView.SelectedItems.Count == 1 && !string.IsNullOrEmpty((RuleListView.SelectedItem as Mapping).Sname))
            {
                FindType findType;
                // Enum.TryParse is case-sensitive here and also accepts numeric text, so "0"
                // converts to the underlying FindType value.
                if (!Enum.TryParse((RuleListView.SelectedItem as Mapping).Sname, out findType))
                {
                    MessageBox.Show("规则类型错误.", "规则类型", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                new McbViewForm()
                {
                    // The window's owner must itself have an owner that is a ServiceDirConfig,
                    // because that window supplies the service directory name.
                    ServiceDirName = (this.Owner.Owner as ServiceDirConfig).GetServiceDirName,
                    FindKey = (RuleListView.SelectedItem as Mapping).Tname,
                    FindType = findType,
                    WindowStyle = WindowStyle.ToolWindow,
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                    Owner = this
                }.ShowDialog();
            }

        }
    }

    /// <summary>
    /// A plain pair of names with no change notification. It serves both as a field mapping (source
    /// and target) and as a rule (shape and text).
    /// </summary>
    public class Mapping
    {
        public Mapping(string sname, string tname)
        {
            this.Sname = sname;
            this.Tname = tname;
        }
        public string Sname
        {
            get;
            set;
        }
        public string Tname
        {
            get;
            set;
        }
    }
}
