/*
 * Drives a login window that fades in and, when saving is enabled, refills address, user,
 * password, transport and port from persisted settings. Logging in, by button or by Enter in the
 * password box, writes or clears those settings, builds a network client for the chosen transport
 * and opens it. The window closes only if that succeeds. The client lives in a static field shared
 * by every instance of this window. Saved passwords are encrypted with Windows DPAPI for the
 * current user and Base64-encoded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Text;

using Valvario.Client;
using System.Windows.Controls.Primitives;
using Valvario.Common;
namespace Valvario.Window.Controls
{
    /// <summary>
    /// Login.xaml 的交互逻辑
    /// </summary>
    public partial class Login : System.Windows.Window
    { 
       
        public Login()
        {
            InitializeComponent();
        }

        #region 变量
        /// <summary>
        /// 设计连接的客户端
        /// </summary>
        static NetClient netClient = null;
        #endregion

        #region Event
 
        #region 载入启动事件
        /// <summary>
        /// Checking a transport radio button here raises its Checked handler, which overwrites the
        /// port box, so the port is filled in only after the transport is chosen.
        /// </summary>
        private void loginform_Loaded(object sender, RoutedEventArgs e)
        { 
 
            DoubleAnimation anima = new DoubleAnimation(0, 1, new Duration(TimeSpan.FromSeconds(1)), FillBehavior.HoldEnd);
            this.GridMain.BeginAnimation(OpacityProperty, anima);


            //检测登录信息
            if (RunSettings.Default.IsSaveLog)
            {
                this.iptext.Text = RunSettings.Default.IpAddress;
                this.usernametext.Text = RunSettings.Default.LogName;
                // Decrypts the stored password; a value that cannot be decoded or decrypted is
                // shown unchanged.
                this.passwordtext.Password = UnprotectPassword(RunSettings.Default.LogPassWord);
                // An empty saved transport and "NetTcp" both select TCP; any other value selects
                // HTTP.
                if (string.IsNullOrEmpty(RunSettings.Default.NetType))
                {
                    this.NetTcp.IsChecked = true;
                }
                else if (RunSettings.Default.NetType == "NetTcp")
                {
                    this.NetTcp.IsChecked = true;
                }
                else
                {
                    this.NetHttp.IsChecked = true;
                }
                // With no saved port, the shared config default for the selected transport
                // replaces the value the Checked handler just wrote.
                if (string.IsNullOrEmpty(RunSettings.Default.Port))
                {
                    if (this.NetTcp.IsChecked == true)
                    {
                        this.textBoxPort.Text = BaseConfig.TcpPort;
                    }
                    else
                    {
                        this.textBoxPort.Text = BaseConfig.HttpPort;
                    }
                }
                else
                {
                    this.textBoxPort.Text = RunSettings.Default.Port;
                }
                
                this.IsSaveLogInfo.IsChecked = true;
            }
            else
            {
                this.IsSaveLogInfo.IsChecked = false;
                this.NetTcp.IsChecked = true; 
            }
        }
        #endregion
        #region 登录动作
        private void LoginButton_Click(object sender, RoutedEventArgs e)
        {
            this.loginDDM();
        }
        /// <summary>
        /// Settings are saved before connecting, so they persist even if the connection fails; with
        /// saving unchecked only the flag is cleared and earlier saved values remain.
        /// </summary>
        private void loginDDM()
        {
            try
            {
                //保存登录信息
                if (this.IsSaveLogInfo.IsChecked != null && this.IsSaveLogInfo.IsChecked.Value == true)
                {
                    RunSettings.Default.IsSaveLog = true;
                    RunSettings.Default.LogName = this.usernametext.Text;
                    RunSettings.Default.LogPassWord = ProtectPassword(this.passwordtext.Password);
                    RunSettings.Default.IpAddress = this.iptext.Text;
                    // Any state other than TCP checked is recorded as "Http", which the load
                    // handler reads back as HTTP.
                    RunSettings.Default.NetType = this.NetTcp.IsChecked == true ? "NetTcp" : "Http";
                    RunSettings.Default.Port = this.textBoxPort.Text;
                }
                else
                {
                    RunSettings.Default.IsSaveLog = false;
                }
                RunSettings.Default.Save();
                if (this.NetTcp.IsChecked==true)
                {
                    netClient = NetClientManage.CreateNetClient(this.iptext.Text, this.usernametext.Text, passwordtext.Password, Client.NetType.NetTcp, this.textBoxPort.Text);
                }
                else
                {
                    netClient = NetClientManage.CreateNetClient(this.iptext.Text, this.usernametext.Text, passwordtext.Password, Client.NetType.Http, this.textBoxPort.Text);
                }
                // Any failure in creating or opening the client lands in the catch blocks below
                // and keeps the window open.
                netClient.Open();
            }
            catch (IndexOutOfRangeException ex)
            {
                // This exception type is reported to the user as a wrong password, with its
                // message appended.
                MessageBox.Show("密码错误" + ex.Message, "Internet", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("链接远程服务器发生错误,信息:" + ex.Message, "Internet", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            // Reached only when no exception was thrown, so the window closes only after the
            // client opened.
            this.Close();
        }
        #endregion
        #region 关闭
        /// <summary>
        /// Closes any open client and clears the shared field so a later window starts without one,
        /// then closes this window and its owner, if any.
        /// </summary>
        private void labelClose_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (netClient != null)
            {
                netClient.Close();
            }
            netClient = null;
            this.Close();
            if (this.Owner!=null) this.Owner.Close();

        }
        #endregion
        #region 鼠标进入变换动画
        /// <summary>
        /// Each animation starts from a fixed value, so the label jumps to 0.5 or 1 before fading
        /// rather than continuing from its current opacity.
        /// </summary>
        private void designLable_MouseEnter(object sender, MouseEventArgs e)
        {
            (sender as Label).BeginAnimation(OpacityProperty, new DoubleAnimation(0.5, 1, new Duration(TimeSpan.FromSeconds(0.5)), FillBehavior.HoldEnd));
        }

        private void designLable_MouseLeave(object sender, MouseEventArgs e)
        {
            (sender as Label).BeginAnimation(OpacityProperty, new DoubleAnimation(1, 0.5, new Duration(TimeSpan.FromSeconds(0.5)), FillBehavior.HoldEnd));

        }
        #endregion
        #region 打开连接

        private void sitelable_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Process process = new Process();
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.FileName = "http://www.vendor-site.example";
            process.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
            process.Start();
        }

        private void designLable_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Process process = new Process();
            process.StartInfo.CreateNoWindow = true;
            // The design tool is resolved relative to the application's base directory; if the
            // file is missing, Start throws and nothing here catches it.
            process.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "design\\Valvario.Design.exe"; ;
            process.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
            process.Start();
        }
        #endregion
        #region 回车登录
        private void passwordtext_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                this.loginDDM();
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Selecting HTTP resets the port box to 80, discarding any port typed before.
        /// </summary>
        private void NetHttp_Checked(object sender, RoutedEventArgs e)
        {
            this.textBoxPort.Text = "80";
        }

        /// <summary>
        /// Selecting TCP resets the port box to 2006, a literal separate from the config default
        /// used on load.
        /// </summary>
        private void NetTcp_Checked(object sender, RoutedEventArgs e)
        {
            this.textBoxPort.Text = "2006";
        }

        private void helplable_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
           
        }

        /// <summary>
        /// Null and empty strings pass through unencrypted, so a blank saved password stays blank.
        /// </summary>
        public static string ProtectPassword(string password)
        {
            if (string.IsNullOrEmpty(password))
            {
                return password;
            }
            // Uses DPAPI with CurrentUser scope and no extra entropy, so decryption depends on the
            // same Windows user's credentials.
            byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }

        /// <summary>
        /// Reverses ProtectPassword by Base64-decoding, decrypting and reading UTF-8 text.
        /// </summary>
        public static string UnprotectPassword(string stored)
        {
            if (string.IsNullOrEmpty(stored))
            {
                return stored;
            }
            try
            {
                byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(data);
            }
            catch (FormatException)
            {
                // Text that is not Base64, or that cannot be decrypted, is returned unchanged
                // instead of failing the load.
                return stored;
            }
            catch (CryptographicException)
            {
                return stored;
            }
        }

    }
}
