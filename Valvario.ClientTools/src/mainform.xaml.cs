/*
 * Main launcher window: once it has loaded it shows the login dialog modally over a dimmed root
 * grid. After that, most image clicks follow one pattern: dim RootGrid, open a configuration or
 * view window modally with this window as owner, then fade the grid back in when that window
 * closes. The designer, spreadsheet, support and help entries start external processes instead.
 * The shared static Login.netClient supplies the connection fields passed to the designer, and it
 * is closed when this window closes, which also ends the whole process.
 */
using System;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.IO;
using System.Security;

namespace Valvario.ClientTools
{
    using Window = System.Windows.Window;
    /// <summary>
    /// MainForm.xaml 的交互逻辑
    /// </summary>
    public partial class MainForm : Window
    {
        private Window SelectWindow=null;
        public MainForm()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs from Loaded, so the main window is already on screen behind the dimmed grid
            // when the login dialog appears.
            login();
        }

        /// <summary>
        /// Called at startup and again from the backspace button. ThreadAbortException is swallowed
        /// here, although the runtime rethrows it at the end of the catch block. Any other failure
        /// while building or showing the login window is reported in a message box, and the grid is
        /// not faded back in.
        /// </summary>
        private void login() 
        {
            try
            {
                // This is a local value. Once an opacity animation with HoldEnd has run on
                // RootGrid, the held value takes precedence over it. On a second call via
                // backspace the grid therefore stays at the held 1 until the fade below restarts
                // at 0.2.
                this.RootGrid.Opacity = 0.2;
                Window MDIForm = new Login();
                MDIForm.WindowStyle = WindowStyle.None;
                MDIForm.SizeToContent = SizeToContent.WidthAndHeight;
                MDIForm.ShowInTaskbar = false;
                // The owner keeps the borderless dialog in front of this window and ties it to
                // this window's minimize and close.
                MDIForm.Owner = this;
                // Blocks until the login window closes, so the fade-in below starts only after
                // login ends, whatever its outcome.
                MDIForm.ShowDialog();
                // Fades 0.2 to 1 over half a second. HoldEnd keeps the value at 1 afterwards
                // instead of reverting to the local 0.2.
                this.RootGrid.BeginAnimation(OpacityProperty, new DoubleAnimation(0.2, 1, new Duration(TimeSpan.FromSeconds(0.5)), FillBehavior.HoldEnd));
            }
            catch (System.Threading.ThreadAbortException tex1)
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("链接远程服务器发生错误,信息:{0}", ex.Message), "Internet", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        /// <summary>
        /// Hover fade: 1 to 0.3 in 0.5 s on enter, 0.3 back to 1 in 0.2 s on leave. Both start from
        /// fixed values, so leaving mid-fade jumps to 0.3 before rising.
        /// </summary>
        private void image2_MouseEnter(object sender, MouseEventArgs e)
        {
            ((Image)sender).BeginAnimation(OpacityProperty, new DoubleAnimation(1, 0.3, new Duration(TimeSpan.FromSeconds(0.5)), FillBehavior.HoldEnd));
            // Every hover builds a fresh Login window and replaces the previous reference in
            // SelectWindow. It is only constructed here, not shown.
            SelectWindow = new Login();
        }

        private void image2_MouseLeave(object sender, MouseEventArgs e)
        {
            ((Image)sender).BeginAnimation(OpacityProperty, new DoubleAnimation(0.3, 1, new Duration(TimeSpan.FromSeconds(0.2)), FillBehavior.HoldEnd));
        }

        private void DDMAddNodeImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Dims from 1 to 0.2 over 0.3 s. The modal window opened next blocks this handler, so
            // the matching fade back to 1 runs only once it closes. The handlers below repeat this
            // sequence with other windows.
            this.RootGrid.BeginAnimation(OpacityProperty, new DoubleAnimation(1,0.2 , new Duration(TimeSpan.FromSeconds(0.3)), FillBehavior.HoldEnd));
            Window MDIForm = new DDMConfig();
            MDIForm.WindowStyle = WindowStyle.SingleBorderWindow;
            MDIForm.ShowInTaskbar = false;
            MDIForm.Owner = this;
            MDIForm.ShowDialog();
            this.RootGrid.BeginAnimation(OpacityProperty, new DoubleAnimation(0.2, 1, new Duration(TimeSpan.FromSeconds(0.3)), FillBehavior.HoldEnd));
        }

        private void McbViewImage_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.RootGrid.BeginAnimation(OpacityProperty, new DoubleAnimation(1, 0.2, new Duration(TimeSpan.FromSeconds(0.3)), FillBehavior.HoldEnd));
            Window MDIForm = new McbViewForm();
            MDIForm.WindowStyle = WindowStyle.SingleBorderWindow;
            MDIForm.ShowInTaskbar = false;
            MDIForm.Owner = this;
            MDIForm.ShowDialog();
            this.RootGrid.BeginAnimation(OpacityProperty, new DoubleAnimation(0.2, 1, new Duration(TimeSpan.FromSeconds(0.3)), FillBehavior.HoldEnd));
        }

        private void PointInfoImg_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.RootGrid.BeginAnimation(OpacityProperty, new DoubleAnimation(1, 0.2, new Duration(TimeSpan.FromSeconds(0.3)), FillBehavior.HoldEnd));
            Window MDIForm = new PointConfig();
            MDIForm.WindowStyle = WindowStyle.SingleBorderWindow;
            MDIForm.ShowInTaskbar = false;
            MDIForm.Owner = this;
            MDIForm.ShowDialog();
            this.RootGrid.BeginAnimation(OpacityProperty, new DoubleAnimation( 0.2,1, new Duration(TimeSpan.FromSeconds(0.3)), FillBehavior.HoldEnd));
            
        }

        private void ServiceWare_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.RootGrid.BeginAnimation(OpacityProperty, new DoubleAnimation(1, 0.2, new Duration(TimeSpan.FromSeconds(0.3)), FillBehavior.HoldEnd));
            Window MDIForm = new ServiceDirConfig();
            MDIForm.WindowStyle = WindowStyle.SingleBorderWindow;
            MDIForm.ShowInTaskbar = false;
            MDIForm.Owner = this;
            MDIForm.ShowDialog();
            this.RootGrid.BeginAnimation(OpacityProperty, new DoubleAnimation(0.2, 1, new Duration(TimeSpan.FromSeconds(0.3)), FillBehavior.HoldEnd));
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // netClient stays null until a login has produced one, so the connection is closed
            // only if it exists.
            if (Login.netClient != null)
            {
                Login.netClient.Close();
            }
            // Shutdown alone waits for the dispatcher. Environment.Exit then ends the process at
            // once, including any foreground threads still running.
            Application.Current.Shutdown(0);
            Environment.Exit(Environment.ExitCode);
        }

        private void closewindow_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void backspace_Click(object sender, RoutedEventArgs e)
        {
            login();
        }

        private void imgdesign_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The existence check lets a missing designer produce the message below instead of an
            // exception from Start.
            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "design\\Valvario.Design.exe"))
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "design\\Valvario.Design.exe";
                p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;
                // The fields are separated by tab characters and each one starts with a one-letter
                // switch. Without a finished login the designer starts with no arguments, as it
                // does from the login window.
                if (Login.netClient != null)
                    p.StartInfo.Arguments = string.Format("/a{0}\t/u{1}\t/p{2}\t/w{3}\t/m{4}", Login.netClient.IPAddress, Login.netClient.UserName, Login.netClient.Port, Login.netClient.PassWord, Login.netClient.NetType.ToString());
                // Unlike the spreadsheet launch, this Start is not wrapped, so a failure here
                // propagates out of the click handler.
                p.Start();
            }
            else
            {
                // Shown only when the designer executable is absent under the application's base
                // directory.
                MessageBox.Show("您尚未安装组态设计工具！", "系统提示", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        private void imaHisdata_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Same dim, modal show and fade sequence, for the history data window.
            this.RootGrid.BeginAnimation(OpacityProperty, new DoubleAnimation(1, 0.2, new Duration(TimeSpan.FromSeconds(0.3)), FillBehavior.HoldEnd));
            Window MDIForm = new HisDataForm();
            MDIForm.WindowStyle = WindowStyle.SingleBorderWindow;
            MDIForm.ShowInTaskbar = false;
            MDIForm.Owner = this;
            MDIForm.ShowDialog();
            this.RootGrid.BeginAnimation(OpacityProperty, new DoubleAnimation(0.2, 1, new Duration(TimeSpan.FromSeconds(0.3)), FillBehavior.HoldEnd));
        }

        private void imagTrendView_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.RootGrid.BeginAnimation(OpacityProperty, new DoubleAnimation(1, 0.2, new Duration(TimeSpan.FromSeconds(0.3)), FillBehavior.HoldEnd));
            Window MDIForm = new ThrendViewForm();
            MDIForm.WindowStyle = WindowStyle.SingleBorderWindow;
            MDIForm.ShowInTaskbar = false;
            MDIForm.Owner = this;
            MDIForm.ShowDialog();
            this.RootGrid.BeginAnimation(OpacityProperty, new DoubleAnimation(0.2, 1, new Duration(TimeSpan.FromSeconds(0.3)), FillBehavior.HoldEnd));
        }

        private void imageManage_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.RootGrid.BeginAnimation(OpacityProperty, new DoubleAnimation(1, 0.2, new Duration(TimeSpan.FromSeconds(0.3)), FillBehavior.HoldEnd));
            Window MDIForm = new GroupWareManage();
            MDIForm.WindowStyle = WindowStyle.SingleBorderWindow;
            MDIForm.ShowInTaskbar = false;
            MDIForm.Owner = this;
            MDIForm.ShowDialog();
            this.RootGrid.BeginAnimation(OpacityProperty, new DoubleAnimation(0.2, 1, new Duration(TimeSpan.FromSeconds(0.3)), FillBehavior.HoldEnd));
        }

        private void image2_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.RootGrid.BeginAnimation(OpacityProperty, new DoubleAnimation(1, 0.2, new Duration(TimeSpan.FromSeconds(0.3)), FillBehavior.HoldEnd));
            // Fully qualified type name; the window opens with the same dim and fade sequence.
            Window MDIForm = new Valvario.ClientTools.CalcConfig();
            MDIForm.WindowStyle = WindowStyle.SingleBorderWindow;
            MDIForm.ShowInTaskbar = false;
            MDIForm.Owner = this;
            MDIForm.ShowDialog();
            this.RootGrid.BeginAnimation(OpacityProperty, new DoubleAnimation(0.2, 1, new Duration(TimeSpan.FromSeconds(0.3)), FillBehavior.HoldEnd));
        }

        private void image7_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.RootGrid.BeginAnimation(OpacityProperty, new DoubleAnimation(1, 0.2, new Duration(TimeSpan.FromSeconds(0.3)), FillBehavior.HoldEnd));
            // The alarm configuration window uses the same dim and fade sequence.
            Window MDIForm = new alarm.AlarmConfig();
            MDIForm.WindowStyle = WindowStyle.SingleBorderWindow;
            MDIForm.ShowInTaskbar = false;
            MDIForm.Owner = this;
            MDIForm.ShowDialog();
            this.RootGrid.BeginAnimation(OpacityProperty, new DoubleAnimation(0.2, 1, new Duration(TimeSpan.FromSeconds(0.3)), FillBehavior.HoldEnd));
        }

        private void Security_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            this.RootGrid.BeginAnimation(OpacityProperty, new DoubleAnimation(1, 0.2, new Duration(TimeSpan.FromSeconds(0.3)), FillBehavior.HoldEnd));
            Window MDIForm = new configWindow.SecurityConfig();
            // This dialog differs from its siblings: tool-window chrome and centered on the screen
            // rather than placed by default.
            MDIForm.WindowStyle = WindowStyle.ToolWindow;
            MDIForm.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            MDIForm.ShowInTaskbar = false;
            MDIForm.Owner = this;
            MDIForm.ShowDialog();
            this.RootGrid.BeginAnimation(OpacityProperty, new DoubleAnimation(0.2, 1, new Duration(TimeSpan.FromSeconds(0.3)), FillBehavior.HoldEnd));
        }

        private void excelReport_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.CreateNoWindow = true;
            // The bare file name is resolved by the shell, because UseShellExecute defaults to
            // true on .NET Framework. If Excel cannot be found, Start throws Win32Exception, and
            // its message is shown.
            p.StartInfo.FileName = "Excel.exe";
            p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;
            // Only Win32Exception is handled, which is what Start raises when the executable
            // cannot be located or launched.
            try
            {
                p.Start();
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                MessageBox.Show(ex.Message, "系统提示", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Runs on mouse down rather than up and does not dim the grid. ShowDialog still blocks
        /// until the registration window closes.
        /// </summary>
        private void image13_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            //注册
            var rw = new Valvario.ClientTools.register.registerWindow();
            rw.Owner = this;
            rw.ShowDialog();
        }

        /// <summary>
        /// The browser executable and the address are both fixed. Start is not guarded, so a
        /// missing browser throws out of this handler.
        /// </summary>
        private void image14_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            //打开在线支持网站
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.FileName = "iexplore.exe";
            p.StartInfo.Arguments = "http://www.vendor-support.example";
            p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;
            p.Start();
        }

        private void imageHelp_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            p.StartInfo.CreateNoWindow = true;
            // A document path rather than a program. With shell execution it opens in whatever
            // application is associated with the file type, and Start throws if the file or an
            // association is missing.
            p.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "help\\Apace管理中心用户手册.pdf";
            p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;
            p.Start();
        }
    }
}
