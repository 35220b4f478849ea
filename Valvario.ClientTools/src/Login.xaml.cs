/*
 * Fills the login form from saved settings with a fade-in, then logs in when the button is clicked
 * or Enter is pressed in the password box. Logging in saves or drops the entered values, builds a
 * NetClient over TCP or HTTP from the IP, user, password and port fields, opens it, and shows a
 * modal registration window if the server reports the client as unregistered. The client is kept
 * in a static field so that later windows, such as mcbBaseConfig, can reach the server after this
 * window closes. A failed login leaves the window open with a message, so the user can retry.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Valvario.Client;
using Valvario.ClientTools.Setting;
using Valvario.Common;

namespace Valvario.ClientTools
{
    using Window = System.Windows.Window;
    public partial class Login : Window
    {
        /// <summary>
        /// Shared connection that loginDDM sets and the cancel handler closes and clears. It is
        /// assigned before Open runs, so after a failed attempt it can hold a client that never
        /// opened.
        /// </summary>
        public static NetClient netClient;

        public Login()
        {
            InitializeComponent();
        }

        #region 登录界面加载
        /// <summary>
        /// 登录界面加载
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">当前状态</param>
        private void loginform_Loaded(object sender, RoutedEventArgs e)
        {
            #region 动画效果
            // Fades the main grid from 0 to 1 opacity over one second; HoldEnd keeps it at 1 once
            // the animation ends.
            DoubleAnimation  db = new DoubleAnimation(0,1,new Duration(TimeSpan.FromSeconds(1)),System.Windows.Media.Animation.FillBehavior.HoldEnd);
            this.GridMain.BeginAnimation(Grid.OpacityProperty,db);
            #endregion
            // Saved values are restored only when the user chose to save them last time; otherwise
            // the form starts empty on TCP.
            if (LoginSet.Default.IsSaveLog)
            {
                this.iptext.Text = LoginSet.Default.IpAddress;
                this.usernametext.Text = LoginSet.Default.LogName;
                this.passwordtext.Password = Valvario.Window.Controls.Login.UnprotectPassword(LoginSet.Default.LogPassWord);
                // An empty saved type means TCP, and any value other than "NetTcp" means HTTP.
                if (string.IsNullOrEmpty(LoginSet.Default.NetType))
                {
                    // Checking a radio button raises its Checked event, and NetTcp_Checked and
                    // NetHttp_Checked each write a fixed port into the box; the port step below
                    // runs afterwards, so a saved port replaces that value.
                    this.NetTcp.IsChecked = true;
                }
                else
                {
                    if (LoginSet.Default.NetType == "NetTcp")
                    {
                        this.NetTcp.IsChecked = true;
                    }
                    else
                    {
                        this.NetHttp.IsChecked = true;
                    }
                }
                // With no saved port, the default comes from BaseConfig for the selected type,
                // e.g. BaseConfig.TcpPort when TCP is checked.
                if (string.IsNullOrEmpty(LoginSet.Default.Port))
                {
                    if (this.NetTcp.IsChecked == true)
                    {
                        this.textBoxPort.Text = Valvario.Common.BaseConfig.TcpPort;
                    }
                    else
                    {
                        this.textBoxPort.Text = Valvario.Common.BaseConfig.HttpPort;
                    }
                }
                else
                    this.textBoxPort.Text = LoginSet.Default.Port;

                this.IsSaveLogInfo.IsChecked = true;
            }
            else
            {
                this.IsSaveLogInfo.IsChecked = false;
                this.NetTcp.IsChecked = true;
            }
        }
        #endregion

        #region 登录按钮事件
        /// <summary>
        /// 登录按钮事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void LoginButton_Click(object sender, RoutedEventArgs e)
        {
            loginDDM();            
        }

        /// <summary>
        /// 登陆分布式数据管理软件
        /// </summary>
        private void loginDDM()
        {            
            try
            {
                // When saving is off, only the flag is cleared; the name, password, address and
                // port saved earlier stay in the settings file.
                if (this.IsSaveLogInfo.IsChecked == true)
                {
                    LoginSet.Default.IsSaveLog = true;
                    LoginSet.Default.LogName = this.usernametext.Text;
                    // The password is stored encrypted for the current Windows user, as the
                    // designer's login stores it; a saved plain-text value still loads.
                    LoginSet.Default.LogPassWord = Valvario.Window.Controls.Login.ProtectPassword(this.passwordtext.Password);
                    LoginSet.Default.IpAddress = this.iptext.Text;
                    LoginSet.Default.NetType = NetTcp.IsChecked == true ? "NetTcp" : "NetHttp";
                    LoginSet.Default.Port = this.textBoxPort.Text;
                }
                else
                    LoginSet.Default.IsSaveLog = false;
                // Settings are written before connecting, so they persist even when the connection
                // then fails.
                LoginSet.Default.Save();
                // The only difference between the two branches is the transport passed to
                // CreateNet; the port is passed as the text from the box.
                if (this.NetTcp.IsChecked == true)
                {
                    netClient = Valvario.Client.NetClient.CreateNet(this.iptext.Text, usernametext.Text,
                                                                passwordtext.Password,
                                                                NetType.NetTcp, false, this.textBoxPort.Text);
                }
                else
                {
                    netClient = Valvario.Client.NetClient.CreateNet(this.iptext.Text, usernametext.Text,
                                                                passwordtext.Password,
                                                                NetType.Http, false, this.textBoxPort.Text);
                }
                // Open must succeed before IsRegister is asked; the registration window is modal
                // and owned by this window, so the login window stays open until it closes.
                netClient.Open();
                if (netClient.IsRegister() != true)
                {
                    register.registerWindow rw = new register.registerWindow();
                    rw.Owner = this;
                    rw.ShowDialog();
                }
            }
            catch (IndexOutOfRangeException ei)
            {
                MessageBox.Show("密码错误" + ei.Message, "Internet", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            catch (Exception ee)
            {
                MessageBox.Show("链接远程服务器发生错误,信息:" + ee.Message, "Internet", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            // Reached only when opening and the registration check finished without an exception.
            this.Close();
        }
        #endregion

        #region 取消按钮
        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void labelClose_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Cancelling closes any open client, clears the shared field, then closes this window
            // and its owner, so Owner must be set by whoever showed this window.
            if (netClient != null)
                netClient.Close();
            netClient = null;
            this.Close();

            this.Owner.Close();
        }
        #endregion
      
        #region 动画效果
        /// <summary>
        /// 鼠标重载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void designLable_MouseEnter(object sender, MouseEventArgs e)
        {
            Label label = sender as Label;
            // On hover the label brightens from half to full opacity over half a second.
            DoubleAnimation db = new DoubleAnimation(0.5, 1, new Duration(TimeSpan.FromSeconds(0.5)),System.Windows.Media.Animation.FillBehavior.HoldEnd);
            label.BeginAnimation(Button.OpacityProperty, db);
        }

        private void designLable_MouseLeave(object sender, MouseEventArgs e)
        {
            Label label = sender as Label;
            // On leave it dims back from full to half opacity, holding 0.5 afterwards.
            DoubleAnimation db = new DoubleAnimation(1, 0.5, new Duration(TimeSpan.FromSeconds(0.5)),System.Windows.Media.Animation.FillBehavior.HoldEnd);
            label.BeginAnimation(Button.OpacityProperty, db);
        }
        #endregion

        /// <summary>
        /// 开发联机帮助文档
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sitelable_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Starts the help web site address as a process, which the shell opens with its
            // default handler.
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.FileName = "http://www.vendor.example";
            p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;
            p.Start();
        }
        /// <summary>
        /// 启动设计器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void designLable_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.CreateNoWindow = true;
            // The designer executable is looked up in the design folder under the application's
            // base directory.
            p.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "design\\Valvario.Design.exe";
            p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;
            p.Start();
        }

        private void passwordtext_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the password box runs the same login as the button.
            if (e.Key == Key.Enter)
            {
                loginDDM();                    
            }
        }

        /// <summary>
        /// Choosing HTTP always resets the port box to 80, replacing any port typed before.
        /// </summary>
        private void NetHttp_Checked(object sender, RoutedEventArgs e)
        {
            this.textBoxPort.Text = "80";
        }

        private void NetTcp_Checked(object sender, RoutedEventArgs e)
        {
            // Choosing TCP always resets the port box to 2006.
            this.textBoxPort.Text = "2006";
        }

        private void helplable_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.CreateNoWindow = true;
            // The user manual PDF is opened from the help folder under the base directory with its
            // default viewer.
            p.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "help\\Apace管理中心用户手册.pdf";
            p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;
            p.Start();
        }
    }
}
