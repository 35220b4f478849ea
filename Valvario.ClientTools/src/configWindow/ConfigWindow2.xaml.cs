/*
 * Edits the security section of a server configuration. Window_Loaded downloads the configuration
 * XML, parses it into ddmconfig and builds mobj from its "valvario.DDM" root. The add, delete and
 * save handlers all work through mobj, so they depend on the load having run first. Save uploads
 * the whole ddmconfig document as text.
 */
namespace Valvario.ClientTools.configWindow {
    using System.Collections.Generic;
    using System.Windows;
    using System.Xml;
    using Valvario.Common.ConfigWork.DDMConfig;

    /// <summary>
    /// SecurityConfig
    /// </summary>
    public partial class SecurityConfig : Window {

        private valvarioDDM mobj;

        private List<string> forbid = new List<string>();

        private XmlDocument ddmconfig = new XmlDocument();

        public SecurityConfig() {
            InitializeComponent();
        }

        /// <summary>
        /// Adds an empty entry to the forbid list. It rebinds the list and selects the new row so
        /// the user can fill it in.
        /// </summary>
        private void ruleadditem_Click(object sender, RoutedEventArgs e) {
            ipAddress item = (ipAddress)mobj.localHost.security.forbid.AddItem(typeof(ipAddress));
            item.Text = string.Empty;
            // Setting ItemsSource to null before reassigning it forces the ListView to rebind.
            // Reassigning the same reference alone would not refresh the view.
            RuleListView.ItemsSource = null;
            RuleListView.ItemsSource = mobj.localHost.security.forbid.Items;
            RuleListView.SelectedItem = item;
        }

        private void ruledelitem_Click(object sender, RoutedEventArgs e) {
            if (RuleListView.SelectedItems.Count > 0) {
                foreach (ipAddress item in RuleListView.SelectedItems) {
                    mobj.localHost.security.forbid.RemoveItem(item);
                }
                RuleListView.ItemsSource = null;
                RuleListView.ItemsSource = mobj.localHost.security.forbid.Items;
            }
        }

        private void SaveOk_Click(object sender, RoutedEventArgs e) {
            // Nothing is saved unless both password boxes match and are non-empty. This also means
            // the user name cannot be changed without entering a password.
            if (NewPassWord.Password == PassWrodOk.Password && !string.IsNullOrEmpty(NewPassWord.Password)) {
                mobj.localHost.security.userName.Text = UserName.Text;
                // Only the MD5 hash produced by StringToMD5 is stored, not the typed password.
                mobj.localHost.security.PassWord.Text = Valvario.Compress.MD5Encryption.StringToMD5(NewPassWord.Password);
                if (Login.netClient.UpdateDDMConfig(ddmconfig.OuterXml)) {
                    MessageBox.Show("保存配置信息成功.", "安全配置", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    Close();
                    return;
                }
                MessageBox.Show("保存配置信息失败.", "安全配置", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            MessageBox.Show("确认密码不正确. 提示:两次密码必须一致，并且密码不能为空.", "密码", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e) {
            string config = Login.netClient.GetDDMConfig();
            ddmconfig.LoadXml(config);
            XmlNode root = ddmconfig.SelectSingleNode("valvario.DDM");
            mobj = new valvarioDDM(root, null, "valvario.DDM");
            security securityConfig = mobj.localHost.security;
            UserName.Text = securityConfig.userName.Text;
            NewPassWord.Password = "";
            PassWrodOk.Password = "";
            RuleListView.ItemsSource = securityConfig.forbid.Items;
        }
    }
}
