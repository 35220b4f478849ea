/*
 * Edits the synchronisation settings of an OnlyRTDBS configuration object passed in through
 * ObjectAttr: the combined service and directory name, the sync period, activation and a list of
 * rule mappings. On load, the object's values are copied into the controls and into a local
 * mapping list, which the user then edits. Only a save that passes validation writes back to the
 * object: it replaces the object's rule items with the non-empty mappings and then closes. A
 * button can open a modal lookup for the selected mapping's target name.
 */
using System;
using Valvario.Common;
using Valvario.Common.ConfigWork.DDMConfig;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Valvario.ClientTools.configWindow.syn
{
    using Window = System.Windows.Window;
    /// <summary>
    /// ValvarioSyn.xaml 的交互逻辑
    /// </summary>
    public partial class ValvarioSyn : Window
    {
        /// <summary>
        /// Working copy of the rules; the configuration object is not touched until save, so
        /// closing any other way discards the edits.
        /// </summary>
        List<Mapping> rules =new  List<Mapping>();

        public ValvarioSyn()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 对象实例
        /// </summary>
        public object ObjectAttr { get; set; }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // ObjectAttr must be set to an OnlyRTDBS before the window loads. The two names are
            // joined with a dot, for example "S1" and "D1" show as "S1.D1", and save splits them
            // apart again.
            OnlyRTDBS configs = ObjectAttr as OnlyRTDBS;
            ServiceDirName.Text = string.Format("{0}.{1}", configs.serviceName.Text, configs.directoryName.Text);
            synchroSpace.Text = configs.synchroSpace;
            activation.Text = configs.activation;

            foreach (rule  ruleitem in configs.synchroRule.Items)
            {
                Mapping temp = new Mapping(ruleitem.RuleShape, ruleitem.Text);
                rules.Add(temp);
            }
            RuleListView.ItemsSource = rules;

            ServiceDirName.ItemsSource = (Login.netClient.GetDDMAllServiceDir());
        }

        private void SaveOk_Click(object sender, RoutedEventArgs e)
        {
            if (CheckValue())
            {
                OnlyRTDBS configs = ObjectAttr as OnlyRTDBS;
                ServiceDirRule servdir= BaseConfig.GetServieDirRule(ServiceDirName.Text);
                configs.serviceName.Text = servdir.ServiceName;
                configs.directoryName.Text = servdir.DirName;
                configs.synchroSpace = synchroSpace.Text;
                configs.activation = activation.Text;

                //清空
                foreach (var item in configs.synchroRule.Items.ToArray())
                {
                    var temp= (rule)item;
                    configs.synchroRule.RemoveItem(temp);
                }
                //添加
                foreach (var item in rules)
                {
                    // Rows with an empty shape or an empty text are dropped without warning.
                    if (!string.IsNullOrEmpty(item.Sname) && !string.IsNullOrEmpty(item.Tname))
                    {
                        rule temp = configs.synchroRule.AddItem(typeof(rule)) as rule;
                        temp.Text = item.Tname;
                        temp.RuleShape = item.Sname;
                    }
                }

                this.Close();
            }
        }

        private bool CheckValue()
        {
            if (!BaseConfig.CheckServiceName(ServiceDirName.Text))
            {
                System.Windows.MessageBox.Show("服务目录名格式不正确.", "服务目录", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                return false;
            }

            int tempvalue = 0;
            if (!int.TryParse(synchroSpace.Text, out tempvalue))
            {
                System.Windows.MessageBox.Show("同步周期数值错误.", "同步周期", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                return false;
            }

            // Zero passes this check; only negative periods are rejected.
            if (tempvalue < 0)
            {
                System.Windows.MessageBox.Show("同步周期数值不能小于等于零.", "同步周期", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                return false;
            }

            return true;
        }

        #region -- 规则表

        private void ruleadditem_Click(object sender, RoutedEventArgs e)
        {

            Mapping temp = new Mapping(string.Empty,string.Empty);
            rules.Add(temp);
            // List<T> raises no change events, so the source is detached and reattached to make
            // the view show the new row.
            RuleListView.ItemsSource = null; 
            RuleListView.ItemsSource = rules;
            RuleListView.SelectedValue = temp;
        }

        private void ruledelitem_Click(object sender, RoutedEventArgs e)
        {
            if (RuleListView.SelectedItems.Count > 0)
            {
                foreach (Mapping maping in RuleListView.SelectedItems)
                {
                    rules.Remove(maping);
                }
                // Same detach and reattach as when adding, so the removed rows disappear from the
                // view.
                RuleListView.ItemsSource = null;
                RuleListView.ItemsSource = rules;
            }
        }

        #endregion

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // Runs only when exactly one row is selected and its shape is set.
            if (RuleListView.SelectedItem != null && RuleListView.SelectedItems.Count == 1 && (!string.IsNullOrEmpty((RuleListView.SelectedItem as Mapping).Sname)))
            {
                McbViewForm mcbview = new McbViewForm();
                // This window's owner must itself be owned by a ServiceDirConfig, whose service
                // directory name sets the scope of the lookup.
                mcbview.ServiceDirName = (Owner.Owner as ServiceDirConfig).GetServiceDirName;
                mcbview.FindKey = (RuleListView.SelectedItem as Mapping).Tname;
                // The shape must be the name of a FindType member, or Enum.Parse throws.
                mcbview.FindType = (FindType)Enum.Parse(typeof(FindType), (RuleListView.SelectedItem as Mapping).Sname);
                mcbview.WindowStyle = System.Windows.WindowStyle.ToolWindow;
                mcbview.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                mcbview.Owner = this;
                mcbview.ShowDialog();
            }
        }
    }
}
