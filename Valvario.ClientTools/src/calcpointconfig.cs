/*
 * A WPF window for editing an in-memory list of point records (PcmData) that the caller passes in.
 * Window_Loaded builds the list view's columns and binds it to that list. Selecting exactly one
 * row copies its fields into the form. SaveButton_Click checks the form with checkInputValue and
 * then puts a new PcmData in that row's slot. The context menu adds blank rows or removes selected
 * ones. The search box steps through rows whose names contain the typed text. After each change
 * the list view is rebound to the same list so that it shows the change.
 */
namespace Valvario.ClientTools
{
    using Valvario.Client.McbService;
    using Valvario.Common;
    using Valvario.DataContract.FileData;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// CalcPointConfig.xaml 的交互逻辑
    /// </summary>
    public partial class CalcPointConfig : Window
    {
        /// <summary>
        /// Holds the items captured by menuDel_Click for deletion; deleSelPcm reads the same field.
        /// </summary>
        private IList selDatas;
        public delegate void DeleteDataDelegate();
        /// <summary>
        /// Directory name passed in by the caller. It counts toward the name length limit in
        /// checkInputValue and is handed to the SelectPointInfo dialog.
        /// </summary>
        string WritePointServiceDirName = string.Empty;
        List<RealTimeContractClient> eventclient = new List<RealTimeContractClient>();
        /// <summary>
        /// The current search hit, which is one element of findobject, or null when nothing
        /// matched.
        /// </summary>
        private PcmData FindCurrently;
        /// <summary>
        /// Matches for findtext, built when the search text changes and reused on later clicks with
        /// the same text.
        /// </summary>
        private List<PcmData> findobject;
        private List<PcmData> bindingData = new List<PcmData>();
        /// <summary>
        /// The text of the last search. FindButton_Click compares against it to decide whether to
        /// start a new search or move to the next hit.
        /// </summary>
        private string findtext = string.Empty;
        /// <summary>
        /// Stores the caller's list reference rather than a copy, so saves, adds and deletes in
        /// this window change the caller's list directly.
        /// </summary>
        public CalcPointConfig(List<PcmData> bindingData, string ServiceDirName)
        {          
            InitializeComponent();
            this.bindingData = bindingData;
            WritePointServiceDirName = ServiceDirName;

        }
         
        /// <summary>
        /// Builds the seven columns in code, each bound by property name to PcmData.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            GridView gridview = new GridView();
            GridViewColumn Name = new GridViewColumn() {Header = "名称",Width=100, DisplayMemberBinding = new System.Windows.Data.Binding("PointName") };
            GridViewColumn Des = new GridViewColumn() { DisplayMemberBinding = new System.Windows.Data.Binding("PointDescribe"), Width = 100, Header = "描述" };
            GridViewColumn Uit = new GridViewColumn() { DisplayMemberBinding = new System.Windows.Data.Binding("PointUnit"), Width = 50, Header = "单位" };
            GridViewColumn maxs = new GridViewColumn() { DisplayMemberBinding = new System.Windows.Data.Binding("AllowMaxValue"), Width = 80, Header = "最大有效值" };
            GridViewColumn mins = new GridViewColumn() { DisplayMemberBinding = new System.Windows.Data.Binding("AllowMinValue"), Width = 80, Header = "最小有效值" };
            GridViewColumn optype = new GridViewColumn() { DisplayMemberBinding = new System.Windows.Data.Binding("OperationType"), Width = 80, Header = "业务类型" };
            GridViewColumn opcode = new GridViewColumn() { DisplayMemberBinding = new System.Windows.Data.Binding("OperationCode"), Width = 80, Header = "业务代码" };
            gridview.Columns.Add(Name);
            gridview.Columns.Add(Des);
            gridview.Columns.Add(Uit);
            gridview.Columns.Add(maxs);
            gridview.Columns.Add(mins);
            gridview.Columns.Add(optype);
            gridview.Columns.Add(opcode);
            PointListView.View = gridview;
            // A plain List<T> raises no change notifications, which is why later edits reset
            // ItemsSource to make the view redraw.
            PointListView.ItemsSource = bindingData;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Enables menu items by selection count: with none, only Add is enabled; with one, both
        /// Add and Delete are; with two or more, only Delete is.
        /// </summary>
        private void PointListView_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            if (PointListView.SelectedItems.Count == 0)
            {
                menuAdd.IsEnabled = true;
                menuDel.IsEnabled = false;
            }
            else if (PointListView.SelectedItems.Count == 1)
            {
                menuAdd.IsEnabled = true;
                menuDel.IsEnabled = true;
            }
            else
            {
                menuAdd.IsEnabled = false;
                menuDel.IsEnabled = true;
            }
        }

        /// <summary>
        /// Fills the form only when exactly one row is selected, and Save is enabled only in that
        /// case, so every save targets a single row.
        /// </summary>
        private void PointListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (PointListView.SelectedItems.Count == 1)
            {
                PcmData info = (PcmData)PointListView.SelectedValue;
                pname.Text = info.PointName;
                pdec.Text = info.PointDescribe;
                puint.Text = info.PointUnit;
                pmaxvalue.Text = info.AllowMaxValue.ToString();
                pminvalue.Text = info.AllowMinValue.ToString();
                phialarm.Text = info.HighAlarm.ToString();
                pboalarm.Text = info.BosomAlarm.ToString();
                pLealarm.Text = info.LowAlarm.ToString();
                poptype.Text = info.OperationType;
                popcode.Text = info.OperationCode;
                // Setting the index raises dataShapeCombox_SelectionChanged when the value
                // changes, which turns the static value box on or off.
                dataShapeCombox.SelectedIndex = info.DataShape;
                pshape.Text = info.StaticValue.ToString();
                Precision.Text = info.Precision.ToString();
                // The name box is editable only for a row whose name is blank, such as a row just
                // added through menuAdd_Click. An existing point keeps its name.
                if (string.IsNullOrEmpty(pname.Text.Trim()))
                {
                    pname.IsEnabled = true;
                }
                else
                {
                    pname.IsEnabled = false;
                }
                SaveButton.IsEnabled = true;
            }
            else
            {
                SaveButton.IsEnabled = false;
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns the row container for an index. It returns null while the generator has not
        /// finished building containers, and callers must handle that.
        /// </summary>
        private ListViewItem GetListViewItem(int index)
        {
            if (PointListView.ItemContainerGenerator.Status != System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
            {
                return null;
            }
            return PointListView.ItemContainerGenerator.ContainerFromIndex(index) as ListViewItem;
        }

        /// <summary>
        /// Builds a new PcmData from the form rather than editing the selected object, then swaps
        /// it into the selected row's position in bindingData.
        /// </summary>
        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            if(PointListView.SelectedItem==null)
            {
                return;
            }
            // Nothing is written if any field fails validation. checkInputValue has already shown
            // the message.
            if (checkInputValue())
            {
                
                // GetListViewItem returns null until the generator has built containers, and
                // ContainerFromIndex also returns null for a virtualized row that is off screen.
                // In either case the entry is read from SelectedItem, and item is only updated if present.
                ListViewItem item =GetListViewItem(PointListView.SelectedIndex);
                PcmData info = new PcmData();
                info.PointName =pname.Text;
                info.OperationCode = popcode.Text;
                info.OperationType = poptype.Text;
                // These parse calls depend on checkInputValue having already accepted each text
                // with TryParse. Precision was checked as a byte the same way.
                info.HighAlarm =double.Parse(phialarm.Text);
                info.LowAlarm = double.Parse(pLealarm.Text);
                info.BosomAlarm = double.Parse(pboalarm.Text);
                info.AllowMaxValue = double.Parse(pmaxvalue.Text);
                info.AllowMinValue = double.Parse(pminvalue.Text);
                info.DataShape = (byte)dataShapeCombox.SelectedIndex;
                info.StaticValue = double.Parse(pshape.Text);
                
                info.PointUnit =puint.Text;
                info.PointDescribe = pdec.Text;
                info.Precision = byte.Parse(Precision.Text);
                // An enabled name box means a new point. Only then is the entered name checked
                // against the names already in the list.
                if (pname.IsEnabled)
                {
                    // Compares names with ordinal, case-sensitive Equals. On a match the name is
                    // cleared and nothing is saved.
                    if (bindingData.SingleOrDefault(p => p.PointName.Equals(pname.Text)) != null)
                    {
                        checkmessagebox("点名已经存在");
                        pname.Text = string.Empty;
                        info.PointName = string.Empty;
                        return;
                    }
                    // Finds the position by the old object before it is replaced. IndexOf returns
                    // -1 if that object is no longer in bindingData, and then the list is left
                    // unchanged.
                    int sel = bindingData.IndexOf((PcmData)PointListView.SelectedItem);
                    if (item != null) item.Content = info;
                    if (sel != -1)
                    {
                        bindingData[sel] = info;
                        // Clearing and then reassigning ItemsSource forces the view to rebuild
                        // from the list. Restoring SelectedIndex keeps the saved row selected and
                        // shown in the form.
                        PointListView.ItemsSource = null;
                        PointListView.ItemsSource = bindingData;
                        PointListView.SelectedIndex = sel;
                        PointListView.Focus();
                    }
                }
                else
                {
                    // Same replacement as the new-point branch, but with no duplicate check,
                    // because the name box is locked.
                    int sel = bindingData.IndexOf((PcmData)PointListView.SelectedItem);
                    if (item != null) item.Content = info;
                    if (sel != -1)
                    {
                        bindingData[sel] = info;
                        PointListView.ItemsSource = null;
                        PointListView.ItemsSource = bindingData;
                        PointListView.SelectedIndex = sel;
                        PointListView.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure, showing one message and
        /// returning false. The parsed numbers are thrown away; this only tests that parsing
        /// succeeds.
        /// </summary>
        private bool checkInputValue()
        {
            double val = 0d;
            if (string.IsNullOrEmpty(pname.Text.Trim()))
            {
                checkmessagebox("提示:点名称不能为空");
                return false;
            }
          
            // A true result from BaseConfig.CheckPointName means the name is rejected.
            if (BaseConfig.CheckPointName(pname.Text.Trim()))
            {
                checkmessagebox("提示:点名称不能包括转义字符，只能是a-z 0-9");
                pname.Focus();
                pname.SelectAll();
                return false;
            }
            if (!double.TryParse(pmaxvalue.Text, out val))
            {
                checkmessagebox("提示:最大有效值输入错误");
                return false;
            }
            if (!double.TryParse(pminvalue.Text, out val))
            {
                checkmessagebox("提示:最小有效值输入错误");
                return false;
            }
            if (!double.TryParse(phialarm.Text, out val))
            {
                checkmessagebox("提示:高报界限值输入错误");
                return false;
            }
            if (!double.TryParse(pboalarm.Text, out val))
            {
                checkmessagebox("提示:中报界限值输入错误");
                return false;
            }
            if (!double.TryParse(pLealarm.Text, out val))
            {
                checkmessagebox("提示:低报界限值输入错误");
                return false;
            }
            if (!double.TryParse(pshape.Text, out val))
            {
                checkmessagebox("提示:静态数据值输入错误");
                return false;
            }
            // The limits count UTF-8 bytes, not characters. An ASCII letter takes 1 byte and a CJK
            // character usually takes 3, so "温度" counts as 6.
            if (UTF8Encoding.UTF8.GetBytes(pdec.Text).Length > BaseConfig.PointDescribeLength)
            {
                checkmessagebox("提示:点'描述'长度超过设定'" + BaseConfig.PointDescribeLength + "'字符");
                return false;
            }
            if (UTF8Encoding.UTF8.GetBytes(puint.Text).Length > BaseConfig.PointUnitLength)
            {
                checkmessagebox("提示:点'单位'长度超过设定'" + BaseConfig.PointUnitLength + "'字符");
                return false;
            }

            // Joins the directory and point name with a dot, then strips every dot before counting
            // bytes. Dots in the name are therefore not counted either. For example, "Svc" and
            // "T01" give "SvcT01", which is 6 bytes.
            if (UTF8Encoding.UTF8.GetBytes((string.Format("{0}.{1}", WritePointServiceDirName, pname.Text)).Replace(".", string.Empty)).Length > BaseConfig.PointNameLength)
            {
                checkmessagebox("提示:点'名称'长度超过设定'" + BaseConfig.PointNameLength + "'字符");
                return false;
            }
            byte precision = 0;
            // byte.TryParse accepts only whole numbers from 0 to 255, so text such as "-1", "2.5"
            // or "300" is rejected.
            if (!byte.TryParse(Precision.Text, out precision))
            {
                checkmessagebox(string.Format("提示:点'有效精度值'不在0-255范围内"));
                return false;
            }
            return true;
        }
        /// <summary>
        /// Shows a modal warning box with the given text.
        /// </summary>
        private void checkmessagebox(string mess)
        {
            MessageBox.Show(mess, "检测", MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }
        /// <summary>
        /// Removes each item held in selDatas from bindingData and rebinds the view. selDatas must
        /// already be set, because foreach over a null field throws.
        /// </summary>
        private void deleSelPcm()
        {
            foreach (PcmData p in selDatas)
            {
                bindingData.Remove(p);
            }
            this.PointListView.ItemsSource = null;
            this.PointListView.ItemsSource = bindingData;
        }
        /// <summary>
        /// Does nothing unless at least one row is selected and the user answers Yes to the prompt.
        /// </summary>
        private void menuDel_Click(object sender, RoutedEventArgs e)
        {
            if(PointListView.SelectedItems.Count>0)
            {
                if (MessageBox.Show("是否确定删除选中的基础点信息?", "删除", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // Copies the selection into a new list first, so the set being removed stays
                    // fixed while bindingData changes and the view is rebound.
                    selDatas = new List<PcmData>(PointListView.SelectedItems.Cast<PcmData>());
                    foreach (PcmData p in selDatas)
                    {
                        bindingData.Remove(p);
                    }
                    this.PointListView.ItemsSource = null;
                    this.PointListView.ItemsSource = bindingData;
                    // Clears the selection afterward, which leaves Save disabled until a row is
                    // picked again.
                    PointListView.UnselectAll();
                }
            }
        }

        /// <summary>
        /// Searches by substring in PointName. With an empty box or an empty list it does nothing.
        /// </summary>
        private void FindButton_Click(object sender, RoutedEventArgs e)
        {
            if (!PointListView.HasItems)
                return;

            if (FindNameBox.Text != "")
            {
                // New text rebuilds the match list and selects the first hit. Repeating the same
                // text moves to the next hit instead.
                if (FindNameBox.Text != findtext)
                {
                    findtext = FindNameBox.Text;
                    FindCurrently = null;
                    // IndexOf(string) is case-sensitive. The matches keep list order, and later
                    // edits to the list are not picked up until the search text changes.
                    findobject = bindingData.Where(info => info.PointName.IndexOf(findtext) != -1).ToList();
                    if (findobject.Count() > 0) FindCurrently = findobject.First();
                }
                else
                {
                    if (findobject.Count > 0)
                    {
                        // Moves through the matches cyclically. With matches A, B and C, clicks
                        // select A, B, C, then A again.
                        if (FindCurrently == findobject.Last()) FindCurrently = findobject.First();
                        else
                        {
                            // When FindCurrently is not the last match, this takes the match that
                            // follows it in findobject.
                            FindCurrently = findobject[findobject.IndexOf(FindCurrently) + 1];
                        }
                    }
                }
                if (FindCurrently != null)
                {
                    PointListView.SelectedItem = FindCurrently;
                    PointListView.ScrollIntoView(PointListView.SelectedItem);
                }
            }
        }

        private void menuSelAll_Click(object sender, RoutedEventArgs e)
        {
            PointListView.SelectAll();
        }

        /// <summary>
        /// Appends a blank PcmData and selects it. Selection runs PointListView_SelectionChanged,
        /// which loads the empty fields and unlocks the name box. Focus then moves to the name box.
        /// </summary>
        private void menuAdd_Click(object sender, RoutedEventArgs e)
        {
            
                PcmData pcm = new PcmData();
                bindingData.Add(pcm);
                PointListView.ItemTemplateSelector = new DataTemplateSelector();
                PointListView.ItemsSource = bindingData;
                PointListView.SelectedItem = pcm;
                PointListView.ScrollIntoView(PointListView.SelectedItem);
                pname.Focus();

        }

        /// <summary>
        /// Index 0 disables the static value box, and any other index enables it.
        /// </summary>
        private void dataShapeCombox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if(dataShapeCombox.SelectedIndex!=0)
            {
                pshape.IsEnabled = true;
            }
            else
            {
                pshape.IsEnabled = false;
            }
        }

        /// <summary>
        /// Copies the fields of the point picked in the SelectPointInfo dialog into the form.
        /// Nothing is saved until Save is pressed. The name is taken from BindingName only while the
        /// name box is enabled (a new point), so the duplicate check in SaveButton_Click applies.
        /// </summary>
        private void SelBindPoint_Click(object sender, RoutedEventArgs e)
        {
            calc.SelectPointInfo info = new calc.SelectPointInfo(WritePointServiceDirName);
            info.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            info.WindowStyle = WindowStyle.ToolWindow;
            info.ShowDialog();
            // If the dialog closes without a choice, SelectPointInf is null and the form is left
            // as it was.
            if(info.SelectPointInf!=null)
            {
                 if (pname.IsEnabled) pname.Text=info.SelectPointInf.BindingName;
                 popcode.Text=info.SelectPointInf.OperationCode;
                 poptype.Text=info.SelectPointInf.OperationType;
                 phialarm.Text=info.SelectPointInf.HighAlarm.ToString();
                 pLealarm.Text=info.SelectPointInf.LowAlarm.ToString();
                 pboalarm.Text=info.SelectPointInf.BosomAlarm.ToString();
                 pmaxvalue.Text=info.SelectPointInf.AllowMaxValue.ToString();
                 pminvalue.Text=info.SelectPointInf.AllowMinValue.ToString();
                 // As in selection handling, changing this index enables or disables the static
                 // value box through dataShapeCombox_SelectionChanged.
                 dataShapeCombox.SelectedIndex=info.SelectPointInf.DataShape;
                 pshape.Text=info.SelectPointInf.StaticValue.ToString();
                 puint.Text=info.SelectPointInf.PointUnit;
                 pdec.Text=info.SelectPointInf.PointDescribe;
                 Precision.Text=info.SelectPointInf.Precision.ToString();
            }
        }
     
    }
}
