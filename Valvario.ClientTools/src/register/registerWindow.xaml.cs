/*
 * Shows and manages licensing for services reached through Login.netClient. Window_Loaded fills
 * both service combo boxes from the same list and selects the first entry. That selection raises
 * comboBoxServiceName_SelectionChanged, which shows the chosen service's key and licence state.
 * buttonImprot_Click reads a licence file chosen through button1_Click and sends it to the service
 * selected in the import combo box.
 */
namespace Valvario.ClientTools.register {
    using System;
    using System.IO;
    using System.Reflection;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using Valvario.ClientTools.ExpandService;

    /// <summary>
    /// registerWindow
    /// </summary>
    public partial class registerWindow : Window {

        private ExpandControlClient expclient = new ExpandControlClient();

        public registerWindow() {
            InitializeComponent();
            expclient.GetQQCompleted += new EventHandler<GetQQCompletedEventArgs>(expclient_GetQQCompleted);
            expclient.GetTelCompleted += new EventHandler<GetTelCompletedEventArgs>(expclient_GetTelCompleted);
        }

        private void expclient_GetTelCompleted(object sender, GetTelCompletedEventArgs e) {
        }

        private void expclient_GetQQCompleted(object sender, GetQQCompletedEventArgs e) {
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e) {
            Clipboard.SetText(ServiceRegistreKeyCode.Content.ToString());
        }

        /// <summary>
        /// Each of the two blocks has its own try, so a failed service-list fetch still lets the
        /// asynchronous calls on expclient start.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e) {
            try {
                comboBoxImportServiceName.ItemsSource = null;
                comboBoxServiceName.ItemsSource = null;
                comboBoxImportServiceName.ItemsSource = Login.netClient.GetServiceNameList();
                // Both combo boxes share one list instance, so they always offer the same service
                // names.
                comboBoxServiceName.ItemsSource = comboBoxImportServiceName.ItemsSource;
                comboBoxImportServiceName.SelectedIndex = 0;
                comboBoxServiceName.SelectedIndex = 0;
            } catch {
                MessageBox.Show("访问服务器失败", "访问", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
            try {
                expclient.GetQQAsync();
                expclient.GetTelAsync();
            } catch {
                MessageBox.Show("不能与官方www.vendor-site.example服务器取得联系。", "访问Internet", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        private void buttonImprot_Click(object sender, RoutedEventArgs e) {
            // If the path does not exist, the click does nothing and shows no message.
            if (File.Exists(textBoxFilePath.Text)) {
                FileStream stream = null;
                try {
                    try {
                        // For a service that is already registered, answering No returns at once.
                        // The finally block still runs, but stream is still null at that point.
                        if (Login.netClient.GetSonDDMClient(comboBoxImportServiceName.SelectedValue.ToString()).GetIsRegister() && MessageBox.Show("检测到服务已经被授权过，是否重新授权,在授权过程中需要等待几秒是否继续?", "询问", MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes) {
                            return;
                        }
                        // FileShare.None stops other processes from opening the file while it is
                        // read.
                        stream = new FileStream(textBoxFilePath.Text, FileMode.Open, FileAccess.Read, FileShare.None, 1024, false);
                        // The buffer is sized to the whole file and filled with a single Read. A
                        // short read is reported as a failure rather than retried.
                        byte[] licence = new byte[stream.Length];
                        int readCount = stream.Read(licence, 0, licence.Length);
                        if (readCount == licence.Length) {
                            if (Login.netClient.GetSonDDMClient(comboBoxImportServiceName.SelectedValue.ToString()).RegisterLocalHostlicence(licence)) {
                                MessageBox.Show("导入证书文件到服务器成功,目标Apace实时数据正在重启,请等待.....", "导入证书", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                // Blocks the UI thread for three seconds before closing, giving
                                // the service time to restart.
                                Thread.Sleep(3000);
                                Close();
                            } else {
                                MessageBox.Show("导入证书文件到服务器失败,服务器拒绝此操作", "导入证书", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            }
                        } else {
                            MessageBox.Show("读取证书文件失败", "证书", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        }
                    } catch {
                        MessageBox.Show("导入证书文件到服务器失败,与服务通讯发生异常", "导入证书", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    }
                } finally {
                    if (stream != null) {
                        stream.Close();
                    }
                }
            }
        }

        private void button1_Click(object sender, RoutedEventArgs e) {
            System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
            dialog.Filter = "(证书文件)Valvario.licence|Valvario.licence";
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                textBoxFilePath.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// Every field below is fetched by a separate GetSonDDMClient call for the same selected
        /// name. Any exception shows a single failure message.
        /// </summary>
        private void comboBoxServiceName_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            try {
                string key = Login.netClient.GetSonDDMClient(comboBoxServiceName.SelectedValue.ToString()).GetLocalHostKey();
                string formattedKey = string.Empty;
                // Inserts " - " after every fourth character except at the end. For "ABCDEFGH",
                // groupCount reaches 4 at position 4, which is below 8, so a separator is added.
                // At position 8 it is not below 8, giving "ABCD - EFGH".
                int groupCount = 1;
                int position = 1;
                foreach (char c in key) {
                    formattedKey = formattedKey + c;
                    if (groupCount == 4 && position < key.Length) {
                        formattedKey += " - ";
                        groupCount = 1;
                    } else {
                        groupCount++;
                    }
                    position++;
                }
                ServiceRegistreKeyCode.Content = formattedKey;
                DateTime overdueTime = Login.netClient.GetSonDDMClient(comboBoxServiceName.SelectedValue.ToString()).GetOverdueTime();
                bool isRegister = Login.netClient.GetSonDDMClient(comboBoxServiceName.SelectedValue.ToString()).GetIsRegister();
                if (isRegister) {
                    // The version text is split on '|'. Field 0 selects the edition, and fields 2
                    // and 3 feed the author and server-version labels. Fewer than four fields
                    // throws, and the exception is caught below.
                    string[] version = Login.netClient.GetSonDDMClient(comboBoxServiceName.SelectedValue.ToString()).GetServiceVersion().Split(new char[] { '|' });
                    int maxPoints = Login.netClient.GetSonDDMClient(comboBoxServiceName.SelectedValue.ToString()).GetAuthorizationMaxPointCount();
                    string edition = version[0].ToLower() == "trial" ? "试用版" : "正式版";
                    // DateTime.MaxValue means no expiry. Otherwise the days left are truncated, so
                    // 2.9 days shows as 2.
                    string remaining = overdueTime == DateTime.MaxValue ? "无限期" : overdueTime <= DateTime.Now ? "已过期" : "剩余时间：" + ((int)(overdueTime - DateTime.Now).TotalDays).ToString() + "天";
                    RegisterState.Content = string.Format("{0}-{1}", edition, remaining);
                    labAuthorName.Content = version[2];
                    // A count of -1 is shown as unlimited.
                    MaxPointCount.Content = maxPoints == -1 ? "无限制" : maxPoints.ToString();
                    VerName.Content = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    ServerVerName.Content = version[3];
                } else {
                    RegisterState.Content = "未授权";
                    MaxPointCount.Content = "";
                    VerName.Content = "";
                    labAuthorName.Content = "";
                }
            } catch {
                MessageBox.Show("获取授权信息失败,服务器拒绝此操作！", "系统提示", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        private void Window_Closed(object sender, EventArgs e) {
        }

        private void buttonCopyKey_Click(object sender, RoutedEventArgs e) {
            // Copies the key exactly as displayed, including the " - " separators.
            Clipboard.SetText(ServiceRegistreKeyCode.Content.ToString());
        }
    }
}
