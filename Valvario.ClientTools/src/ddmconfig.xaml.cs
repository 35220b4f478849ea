/*
 * Edits a remote server's DDM service list in a WPF window. When the list view loads, a deferred
 * call fetches the configuration XML through the shared Login.netClient, wraps the "valvario.DDM"
 * node in a valvarioDDM object and binds the list to its remoteHost items. Selecting a row fills
 * the edit boxes, OK writes them back, and the context menu adds or removes services. Saving
 * checks that service names are unique and then sends ddmconfig.OuterXml, the document the wrapper
 * was built from, back to the server.
 */
namespace Valvario.ClientTools
{
    using Valvario.Client;
    using Valvario.Common.ConfigWork;
    using Valvario.Common.ConfigWork.DDMConfig;
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Xml;

    public partial class DDMConfig : Window
    {
        /// <summary>
        /// Stays null until the deferred load succeeds, and the add, delete and save handlers read
        /// remoteHost from it without checking.
        /// </summary>
        private Valvario.Common.ConfigWork.DDMConfig.valvarioDDM mobj;
        /// <summary>
        /// The wrapper in mobj is built over this document's node, and save sends this document's
        /// XML.
        /// </summary>
        private XmlDocument ddmconfig = new XmlDocument();

        public DDMConfig()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Copies the edit boxes into the selected Service. Each port box is checked with
        /// short.TryParse, but the original text is stored, not the parsed number: "8080" is kept,
        /// while "70000" (above 32767) or "abc" fails and falls back to 80 for HTTP or 2006 for
        /// TCP.
        /// </summary>
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            if (this.DDMListView.SelectedItem != null)
            {
                Service selectedItem = (Service) this.DDMListView.SelectedItem;
                selectedItem.serviceName = this.ServiceNameText.Text;
                selectedItem.bindAddress = this.IpText.Text;
                // Ports are written after the list refresh and are loaded into the port boxes
                // when the selection changes.
                selectedItem.userName.Text = this.UserNameText.Text;
                selectedItem.PassWord.Text = this.PasswordBoxText.Password;
                // The list is rebound so its columns show the edited name and address, and then
                // the edited item is selected and scrolled to again.
                this.DDMListView.ItemsSource = ((BaseElementList) this.mobj.remoteHost).Items;
                this.DDMListView.SelectedItem = selectedItem;
                this.DDMListView.ScrollIntoView(this.DDMListView.SelectedItem);
                // Receives the parsed value, which nothing reads afterwards.
                short result = 0;
                if (short.TryParse(this.textBoxHttp.Text, out result))
                {
                    selectedItem.HttpPort.Text = this.textBoxHttp.Text;
                }
                else
                {
                    selectedItem.HttpPort.Text = "80";
                }
                if (short.TryParse(this.textBoxTcp.Text, out result))
                {
                    selectedItem.TcpPort.Text = this.textBoxTcp.Text;
                }
                else
                {
                    selectedItem.TcpPort.Text = "2006";
                }
            }
        }

        private void buttonQue_Click(object sender, RoutedEventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Names are compared in lower case, so "Main" and "main" count as duplicates. The first
        /// duplicate shows a message and returns, so nothing is sent and the window stays open.
        /// </summary>
        private void ButtonSaveExit_Click(object sender, RoutedEventArgs e)
        {
            List<string> list = new List<string>();
            foreach (BaseElement element in ((BaseElementList) this.mobj.remoteHost).Items)
            {
                Service service = (Service) element;
                if (list.Contains(service.serviceName.ToLower()))
                {
                    MessageBox.Show("检测到服务名'" + service.serviceName + "'具有重复项，请确保唯一", "服务名", MessageBoxButton.OK, MessageBoxImage.Question);
                    return;
                }
                list.Add(service.serviceName.ToLower());
            }
            try
            {
                Login.netClient.UpdateDDMConfig(this.ddmconfig.OuterXml);
                base.Close();
            }
            catch
            {
                MessageBox.Show("发送配置到远程服务器错误，请确保在联机状态下操作", "提交配置", MessageBoxButton.OK, MessageBoxImage.Question);
            }
        }

        private void DDMListView_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // Delete is enabled only when a row is selected, so menuDel_Click normally has an item
            // to remove.
            if (this.DDMListView.HasItems && (this.DDMListView.SelectedItem != null))
            {
                this.menuDel.IsEnabled = true;
            }
            else
            {
                this.menuDel.IsEnabled = false;
            }
        }

        private void DDMListView_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs later on the dispatcher, so the window finishes loading before the server call;
            // any failure is reported and closes the window, since mobj stays null.
            LoadDataDelegate method = delegate {
                try
                {
                    string netConfig = Login.netClient.GetDDMConfig();
                    // With a null XmlResolver, LoadXml does not fetch any external resources the
                    // received XML refers to.
                    this.ddmconfig.XmlResolver = null;
                    this.ddmconfig.LoadXml(netConfig);
                    // The path selects a root element with this name, and the same name is passed
                    // to the wrapper.
                    XmlNode node = this.ddmconfig.SelectSingleNode("valvario.DDM");
                    this.mobj = new Valvario.Common.ConfigWork.DDMConfig.valvarioDDM(node, null, "valvario.DDM");
                    this.DDMListView.ItemsSource = ((BaseElementList) this.mobj.remoteHost).Items;
                }
                catch
                {
                    MessageBox.Show("从远程服务器读取配置错误，请确保在联机状态下操作", "读取配置", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    this.Close();
                }
            };
            // The delegate takes no arguments, so it is given an empty argument array.
            this.DDMListView.Dispatcher.BeginInvoke(method, new object[0]);
        }

        private void DDMListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // OK is enabled only while a row is selected, which matches the null check in
            // buttonOK_Click.
            if (this.DDMListView.SelectedItem != null)
            {
                Service selectedItem = (Service) this.DDMListView.SelectedItem;
                this.ServiceNameText.Text = selectedItem.serviceName;
                this.IpText.Text = selectedItem.bindAddress;
                this.UserNameText.Text = selectedItem.userName.Text;
                this.PasswordBoxText.Password = selectedItem.PassWord.Text;
                this.textBoxHttp.Text = selectedItem.HttpPort.Text;
                this.textBoxTcp.Text = selectedItem.TcpPort.Text;
                this.buttonOK.IsEnabled = true;
            }
            else
            {
                this.buttonOK.IsEnabled = false;
            }
        }

        private void menuAdd_Click(object sender, RoutedEventArgs e)
        {
            // Depends on mobj having loaded; a failed load closes the window.
            Service service = (Service) ((BaseElementList) this.mobj.remoteHost).AddItem(typeof(Service));
            service.serviceName = "ServiceName";
            service.bindAddress = "127.0.0.1";
            service.PassWord.Text = "Valvario";
            service.userName.Text = "Valvario";
            service.TcpPort.Text = "2006";
            service.HttpPort.Text = "80";
            this.DDMListView.ItemsSource = ((BaseElementList) this.mobj.remoteHost).Items;
            this.DDMListView.SelectedItem = service;
        }

        private void menuDel_Click(object sender, RoutedEventArgs e)
        {
            if (this.DDMListView.SelectedItem != null)
            {
                ((BaseElementList) this.mobj.remoteHost).RemoveItem((BaseElement) this.DDMListView.SelectedItem);
                this.DDMListView.ItemsSource = ((BaseElementList) this.mobj.remoteHost).Items;
                // The text boxes get placeholder text, and the port boxes keep their old values.
                this.ServiceNameText.Text = "[ServiceName]";
                this.IpText.Text = "[0.0.0.0]";
                this.UserNameText.Text = "Valvario";
                this.PasswordBoxText.Password = "Valvario";
            }
        }

        private void TestNet_Click(object sender, RoutedEventArgs e)
        {
            // Builds a separate client from the address and credentials typed in the boxes, not
            // from the saved service, so values can be tested before pressing OK. A successful
            // GetDDMConfig call counts as a working connection, and its result is thrown away.
            NetClient client = NetClient.CreateNet(this.IpText.Text, this.UserNameText.Text, this.PasswordBoxText.Password);
            try
            {
                client.GetDDMConfig();
                MessageBox.Show("连接远程Apace服务器成功", "测试", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            catch (Exception exception)
            {
                MessageBox.Show("连接远程Apace服务器失败:" + exception.Message, "测试", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            GridView view = new GridView();
            // The two columns bind by property name to each Service's serviceName and bindAddress.
            // OK rebinds the list so these cells show edited values.
            GridViewColumn column = new GridViewColumn {
                Header = "服务器",
                Width = 100.0,
                DisplayMemberBinding = new Binding("serviceName")
            };
            GridViewColumn column2 = new GridViewColumn {
                DisplayMemberBinding = new Binding("bindAddress"),
                Width = 100.0,
                Header = "服务器地址"
            };
            view.Columns.Add(column);
            view.Columns.Add(column2);
            this.DDMListView.View = view;
        }

        /// <summary>
        /// Gives the anonymous method in DDMListView_Loaded a concrete delegate type, which
        /// Dispatcher.BeginInvoke requires.
        /// </summary>
        public delegate void LoadDataDelegate();
    }
}
