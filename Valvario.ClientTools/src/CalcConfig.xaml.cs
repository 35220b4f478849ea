/*
 * Lets the user manage the calculation rules held by a remote calculation service. Picking a
 * service directory in the combo box downloads that directory's rules into the calcelement list
 * and binds the list to the list view. The context-menu handlers then act on that list and on the
 * selected items. Add and edit open an editCalc dialog and change the local list only when it
 * reports OK. Delete and import call the directory's calc client and then restart it. Export
 * writes the selected rules to a local .calc file, and Find cycles the selection through rules
 * whose names contain the search text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using Valvario.Client.CalcService;
using Valvario.Common;
using Valvario.DataContract.FileData;
using MessageBox = System.Windows.MessageBox;

namespace Valvario.ClientTools
{
    using Window = System.Windows.Window;
    /// <summary>
    ///     相对服务计算算法
    /// </summary>
    public partial class CalcConfig : Window
    {
        /// <summary>
        /// Rules of the chosen service directory, as loaded by ShowCalcItem; it is the list view's
        /// ItemsSource and stays null until a directory loads.
        /// </summary>
        private List<CalcElement> calcelement;
        /// <summary>
        /// The match that Find selected last; the next click moves on from it.
        /// </summary>
        private CalcElement FindCurrently;
        /// <summary>
        /// Text of the last search; if a click brings the same text, it steps through findobject
        /// instead of searching again. A reload resets it to empty, so the next search runs anew.
        /// </summary>
        private string findtext = string.Empty;
        /// <summary>
        /// Rules whose CalcPointName contained findtext when that search ran.
        /// </summary>
        private List<CalcElement> findobject;

        public CalcConfig()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Lists every service directory, and these strings fill the combo box; a null or empty
            // answer leaves it without items, so no rules can load.
            var serivcedirs = Login.netClient.GetDDMAllServiceDir();
            if ((serivcedirs == null) || (serivcedirs.Length == 0))
            {
                return;
            }
            ServiceDirsCombox.ItemsSource = serivcedirs;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
        }

        private void FindButton_Click(object sender, RoutedEventArgs e)
        {
            if (!McbListView.HasItems)
            {
                return;
            }
            // An empty search box does nothing.
            if (FindNameBox.Text != "")
            {
                if (FindNameBox.Text != findtext)
                {
                    findtext = FindNameBox.Text;
                    FindCurrently = null;
                    // The match is case-sensitive, with IndexOf on the substring, and keeps the
                    // list order.
                    findobject = calcelement.Where(info => info.CalcPointName.IndexOf(findtext) != -1).ToList();
                    if (findobject.Count() > 0)
                    {
                        FindCurrently = findobject.First();
                    }
                }
                else if (findobject.Count > 0)
                {
                    // Wraps around: with matches [A, B, C] and C current, the next click selects
                    // A.
                    if (FindCurrently == findobject.Last())
                    {
                        FindCurrently = findobject.First();
                    }
                    else
                    {
                        // If FindCurrently is not in findobject (for example after an edit
                        // replaced that element), IndexOf gives -1, so this picks index 0.
                        FindCurrently = findobject[findobject.IndexOf(FindCurrently) + 1];
                    }
                }
                if (FindCurrently != null)
                {
                    McbListView.SelectedItem = FindCurrently;
                    McbListView.ScrollIntoView(McbListView.SelectedItem);
                }
            }
        }

        /// <summary>
        /// Loads the rules of the selected directory from the server and binds them to the list
        /// view. BaseConfig maps the combo text to a service name and a directory name. The calc
        /// client's GetAllAigorithm stream is read into memory and deserialized as a
        /// List&lt;CalcElement&gt;.
        /// </summary>
        private void ShowCalcItem()
        {
            try
            {
                if (ServiceDirsCombox.SelectedValue != null)
                {
                    var serivcedir = BaseConfig.GetServieDirRule(ServiceDirsCombox.SelectedValue.ToString());
                    var mstream = BaseConfig.ReadNetStreamToMemory(Login.netClient.GetCalcClient(serivcedir.ServiceName, serivcedir.DirName).GetAllAigorithm(), false);
                    var rBinFormat = new BinaryFormatter();
                    var result = rBinFormat.Deserialize(mstream);
                    if (result != null)
                    {
                        calcelement = (List<CalcElement>) result;
                        McbListView.ItemsSource = calcelement;
                        // Clears the search state so the next Find searches the new list.
                        findtext = string.Empty;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("获取远程计算法则错误,服务器拒绝访问。", "计算", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                // Clearing the selection raises SelectionChanged again; ShowCalcItem then sees a
                // null SelectedValue and does nothing, so the error box shows only once.
                ServiceDirsCombox.SelectedIndex = -1;
            }
        }

        private void ServiceDirsCombox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ShowCalcItem();
        }

        private void McbListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void additem_Click(object sender, RoutedEventArgs e)
        {
            // A new rule starts with Interval 30 and empty PointInfo and Assemblys lists before
            // the dialog fills it in.
            var currentinterval = new CalcElement();
            currentinterval.Interval = 30;
            currentinterval.PointInfo = new List<PcmData>();
            currentinterval.Assemblys = new List<string>();
            var config = new editCalc(currentinterval, ServiceDirsCombox.Text);
            config.WindowStyle = WindowStyle.SingleBorderWindow;
            config.Opentype = edittype.add;
            config.ShowInTaskbar = false;
            config.Owner = this;
            config.ShowDialog();
            // The list view is bound to a plain List, so it is set to null and back to show the
            // added item.
            if (config.IsOK)
            {
                calcelement.Add(currentinterval);
                McbListView.ItemsSource = null;
                McbListView.ItemsSource = calcelement;
                McbListView.SelectedValue = currentinterval;
                McbListView.ScrollIntoView(currentinterval);
            }
        }

        /// <summary>
        /// Deletes each selected rule on the server, one call per rule, and keys each call by
        /// interval, language and point name. A rule leaves the local list only if the server
        /// reports success, so failed ones stay visible.
        /// </summary>
        private void delitem_Click(object sender, RoutedEventArgs e)
        {
            if ((McbListView.SelectedItems.Count > 0) && (MessageBox.Show("确定删除该计算法则?", "删除", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes))
            {
                var serivcedir = BaseConfig.GetServieDirRule(ServiceDirsCombox.Text);
                var algclient = Login.netClient.GetCalcClient(serivcedir.ServiceName, serivcedir.DirName);
                // Removal from calcelement happens while iterating SelectedItems; the view is
                // rebound only after the loop.
                foreach (CalcElement currentinterval in McbListView.SelectedItems)
                {
                    var result = algclient.DeleteAigorithm(currentinterval.Interval, currentinterval.Language, currentinterval.CalcPointName);
                    if (result)
                    {
                        calcelement.Remove(currentinterval);
                    }
                }
                // Restarts the calc client of the directory after the deletions.
                algclient.Stop();
                algclient.Start();
                McbListView.ItemsSource = null;
                McbListView.ItemsSource = calcelement;
            }
        }

        private void edititem_Click(object sender, RoutedEventArgs e)
        {
            if (McbListView.SelectedValue != null)
            {
                // The dialog edits a clone, so cancelling leaves the listed element unchanged; on
                // OK the clone replaces the entry at the selected index.
                var currentinterval = (CalcElement) (McbListView.SelectedValue as CalcElement).Clone();
                var config = new editCalc(currentinterval, ServiceDirsCombox.Text);
                config.WindowStyle = WindowStyle.SingleBorderWindow;
                config.Opentype = edittype.edit;
                config.ShowInTaskbar = false;
                config.Owner = this;
                config.ShowDialog();
                if (config.IsOK)
                {
                    calcelement[McbListView.SelectedIndex] = currentinterval;
                    McbListView.ItemsSource = null;
                    McbListView.ItemsSource = calcelement;
                    McbListView.SelectedValue = currentinterval;
                }
            }
        }

        /// <summary>
        /// Menu state: with no directory chosen the whole menu is off. With no selection, edit,
        /// delete and export are off. With one selection every item is on. With several, only edit
        /// is off, since it handles a single rule.
        /// </summary>
        private void McbListView_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            if (ServiceDirsCombox.SelectedIndex == -1)
            {
                McbListView.ContextMenu.IsEnabled = false;
                return;
            }
            McbListView.ContextMenu.IsEnabled = true;
            if (McbListView.SelectedValue == null)
            {
                cleitem.IsEnabled = false;
                delitem.IsEnabled = false;
                outitem.IsEnabled = false;
                return;
            }
            if (McbListView.SelectedItems.Count == 1)
            {
                cleitem.IsEnabled = true;
                delitem.IsEnabled = true;
                inputitem.IsEnabled = true;
                outitem.IsEnabled = true;
                return;
            }
            if (McbListView.SelectedItems.Count > 1)
            {
                cleitem.IsEnabled = false;
                delitem.IsEnabled = true;
                outitem.IsEnabled = true;
                inputitem.IsEnabled = true;
            }
        }

        /// <summary>
        /// Exports only the selected rules, not the whole list, as a serialized
        /// List&lt;CalcElement&gt;. The count shown after a successful write is the number of
        /// selected items.
        /// </summary>
        private void Outitem_Click(object sender, RoutedEventArgs e)
        {
            if ((calcelement != null) && (calcelement.Count > 0) && (McbListView.SelectedItems.Count > 0))
            {
                var odlg = new SaveFileDialog();
                odlg.Filter = "Valvario(计算规则文件*.calc)|*.calc";
                if (odlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    FileStream fl = null;
                    try
                    {
                        // Creates or overwrites the file, and other readers may open it while it
                        // is being written.
                        fl = new FileStream(odlg.FileName, FileMode.Create, FileAccess.Write, FileShare.Read, 1024 * 1, false);
                        var bf = new BinaryFormatter();
                        var ctolist=new List<CalcElement>(McbListView.SelectedItems.OfType<CalcElement>());
                        bf.Serialize(fl, ctolist);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("导出文件失败:" + ex.Message, "导出", MessageBoxButton.OK, MessageBoxImage.Warning);
                        // On failure it returns early, so the success message appears only after a
                        // full write; finally still closes the stream.
                        return;
                    }
                    finally
                    {
                        if (fl != null)
                        {
                            fl.Close();
                            fl.Dispose();
                        }
                    }
                    MessageBox.Show("导出计算法则到文件成功!,信息：" + McbListView.SelectedItems.Count + "条", "导出", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
        }

        /// <summary>
        /// Imports rules from a .calc file into the selected directory's service. Yes replaces
        /// rules that already exist, No skips them silently, and Cancel stops before anything is
        /// sent. New rules are always added. The local list is not changed here; reShowitem reloads
        /// it.
        /// </summary>
        private void Inputitem_Click(object sender, RoutedEventArgs e)
        {
            List<CalcElement> calcelements = null;
            var odlg = new OpenFileDialog();
            odlg.Filter = "Valvario(计算规则文件*.calc)|*.calc";
            if (odlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                FileStream fl = null;
                try
                {
                    fl = new FileStream(odlg.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1024 * 1, false);
                    var bf = new BinaryFormatter();
                    // Deserialization goes through DataContractBinder, set as the formatter's
                    // Binder.
                    bf.Binder = new DataContractBinder();
                    calcelements = (List<CalcElement>) bf.Deserialize(fl);
                    var isreplace = false;
                    var isexit = false;
                    var errstring = string.Empty;
                    var selectreplace = MessageBox.Show("是否替换存在的计算法则?", "替换", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                    if (selectreplace == MessageBoxResult.Cancel)
                    {
                        return;
                    }
                    if (selectreplace == MessageBoxResult.Yes)
                    {
                        isreplace = true;
                    }
                    else if (selectreplace == MessageBoxResult.No)
                    {
                        isreplace = false;
                    }
                    // Requires a selected directory; with none, SelectedValue is null, and the
                    // exception lands in the catch below.
                    var serivcedir = BaseConfig.GetServieDirRule(ServiceDirsCombox.SelectedValue.ToString());
                    var algclient = Login.netClient.GetCalcClient(serivcedir.ServiceName, serivcedir.DirName);
                    foreach (CalcElement currentit in calcelements)
                    {
                        // A rule exists on the server when its point name, language and interval
                        // match.
                        isexit = algclient.Contains(currentit.CalcPointName, currentit.Language, currentit.Interval);
                        if (isexit)
                        {
                            if (isreplace)
                            {
                                var currentitconent = new MemoryStream();
                                // Each rule is serialized on its own into a memory stream, rewound
                                // to the start, and sent; an empty or null answer means success.
                                CalcElement.Serializable(currentitconent, currentit);
                                currentitconent.Position = 0;
                                errstring = algclient.UpdateAigorithm(currentitconent);
                                if (String.IsNullOrEmpty(errstring))
                                {
                                    continue;
                                }
                                var messeagebox = MessageBox.Show("导入操作-更新计算法则'" + currentit.CalcPointName + "'失败:" + errstring, "导入-是否继续?", MessageBoxButton.YesNo, MessageBoxImage.Question);
                                // After a failed update, any answer but No goes on with the next
                                // rule, while No ends the import without restarting the service.
                                if (messeagebox != MessageBoxResult.No)
                                {
                                    continue;
                                }
                                return;
                            }
                        }
                        // Rules that exist but are not replaced fall through both branches and are
                        // skipped.
                        if (!isexit)
                        {
                            var currentitconent = new MemoryStream();
                            CalcElement.Serializable(currentitconent, currentit);
                            currentitconent.Position = 0;
                            // Adds the rule without the existence check, which was already done
                            // above.
                            errstring = algclient.AddAigorithmNoCheck(currentitconent);
                            if (!String.IsNullOrEmpty(errstring))
                            {
                                var messeagebox = MessageBox.Show("导入操作-添加计算法则'" + currentit.CalcPointName + "'失败:" + errstring, "导入-是否继续?", MessageBoxButton.YesNo, MessageBoxImage.Question);
                                if (messeagebox == MessageBoxResult.No)
                                {
                                    return;
                                }
                            }
                        }
                    }
                    MessageBox.Show("导入计算法则成功,计算服务正在重启....", "导入", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    // Restarts the calc client once, after every rule was processed; an early
                    // return skips the restart.
                    algclient.Stop();
                    algclient.Start();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("导入计算法则失败:" + ex.Message);
                }
                finally
                {
                    if (fl != null)
                    {
                        fl.Close();
                        fl.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Does the same as the edit menu item: it edits a clone and writes it back on OK.
        /// </summary>
        private void McbListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (McbListView.SelectedItem != null)
            {
                var currentinterval = (CalcElement)(McbListView.SelectedValue as CalcElement).Clone();
                var config = new editCalc(currentinterval, ServiceDirsCombox.Text);
                config.WindowStyle = WindowStyle.SingleBorderWindow;
                config.Opentype = edittype.edit;
                config.ShowInTaskbar = false;
                config.Owner = this;
                config.ShowDialog();
                if (config.IsOK)
                {
                    calcelement[McbListView.SelectedIndex] = currentinterval;
                    McbListView.ItemsSource = null;
                    McbListView.ItemsSource = calcelement;
                    McbListView.SelectedValue = currentinterval;
                }
            }
        }

        /// <summary>
        /// Reloads the rules of the current directory from the server, discarding local list
        /// changes and resetting the search.
        /// </summary>
        private void reShowitem_Click(object sender, RoutedEventArgs e)
        {
            ShowCalcItem();
        }

    }
}
