/*
 * Edits a collection of alarm rule elements in a WPF window and submits it to the alarm service.
 * The constructor builds one small disabled trend chart per element in ViewElement. Clicking a
 * chart makes it SelView and opens a large editable chart of it in tabItemCode. Point values
 * edited there are held in the shared rows list and copied back into the element's CompareData
 * when another thumbnail is clicked or the chart's context menu closes; closing that menu also
 * applies its limits, method and span to the element. Text boxes write header fields straight into
 * workAlarm, and the OK button validates, serializes the whole collection, sends it and may also
 * upload the edited global XML config.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Valvario.DataContract.FileData;
using Valvario.Common;
using Valvario.Client.AlarmService;
using System.Xml;
using Valvario.DataContract;

namespace Valvario.ClientTools.alarm
{
    using Window = System.Windows.Window;
    /// <summary>
    /// editAlarm.xaml 的交互逻辑
    /// </summary>
    public partial class editAlarm : Window
    {
        /// <summary>
        /// Chooses whether OK calls UpdateAlarm (edit) or AddAlarm (addnew) and which header boxes
        /// Window_Loaded disables; set it through Opentype before the window loads.
        /// </summary>
        private edittype _Opentype = edittype.edit;
        /// <summary>
        /// The collection passed in by the caller; every handler edits this object in place rather
        /// than a copy, and IsOK tells the caller whether the service accepted it.
        /// </summary>
        private AlarmElementCollections workAlarm;
        /// <summary>
        /// Key passed to BaseConfig.GetServieDirRule to get the service and directory names for
        /// every alarm client created here.
        /// </summary>
        private string serviceDir;
        /// <summary>
        /// The thumbnail Viewbox last clicked; it is painted blue, its element is the one opened in
        /// tabItemCode, and the delete handlers remove it.
        /// </summary>
        private Viewbox SelView;
        /// <summary>
        /// Set true only when the service returns an empty string for the submitted alarm; read
        /// through IsOK after the window closes.
        /// </summary>
        private bool _isOk = false;
         /// <summary>
         /// Shared scratch list: CreateTrendView and CreateEditViewtrend clear and refill it, and
         /// the click and context-menu handlers copy its PointValue entries back into CompareData,
         /// so whichever builder ran last decides what it holds.
         /// </summary>
         private List<HisRowData> rows = new List<HisRowData>();
        /// <summary>
        /// The selector control gets bindingPointName as its output box, so a point picked there
        /// lands in the text that the context menu's closing handler copies into PointName.
        /// </summary>
        public editAlarm(AlarmElementCollections workAlarm, string serviceDir)
        {
            InitializeComponent();
            this.workAlarm = workAlarm;
            this.serviceDir = serviceDir;
            LoadAlarmElement();
            seleMcb.OutTextbox = bindingPointName;
            seleMcb.LoadUser();
        }

        /// <summary>
        /// Adds one thumbnail per element in collection order, so ViewElement's children line up
        /// with workAlarm.
        /// </summary>
        void LoadAlarmElement()
        {
            Viewbox viewitem;
            foreach (AlarmElement e in workAlarm)
            {
                viewitem = CreateViewtrend(e);
                ViewElement.Children.Add(viewitem);
            }
        }
        /// <summary>
        /// Builds a 320x160 read-only thumbnail of one element, wrapped in a Viewbox that is tagged
        /// with the element and wired to the selection click handler. Unlike the other two builders
        /// it keeps its rows in a local list and leaves the shared rows untouched.
        /// </summary>
        Viewbox CreateViewtrend(AlarmElement only)
        {
            List<TrendData> result = new List<TrendData>();
            Viewbox viewitem = new Viewbox();
            AlarmEditTrendView trendview = new AlarmEditTrendView();
           

            TrendData td = new TrendData();
            td.Data = new List<HisRowData>();
            td.PointInfo = new McbData();
            // Sample i is offset by i*Step from a new row's default PointTime, e.g. 0, 30, 60 …
            // for Step 30; the chart ends Length*Step seconds after BaseConfig.BaseTime, so 11
            // samples at Step 30 span 330 seconds.
            for (int i = 0; i < only.CompareData.Length; i++)
            {
                HisRowData row = new HisRowData();
                row.PointTime = row.PointTime + i * only.Step;
                row.PointValue = only.CompareData[i];
                td.Data.Add(row);
            }
            td.PointInfo.PointName = (only.PointName == null ? "" : only.PointName);

            // The unit label shows how this element links to the next: "与" when LinkNextState is
            // true, "或" otherwise.
            if (only.LinkNextState)
            {

                trendview.SetUnit("与");
            }
            else
            {

                trendview.SetUnit("或");
            }

            result.Add(td);
            trendview.Width = 320d;
            trendview.TopValue = only.TopValue;
            trendview.BottomValue = only.BottomValue;
            trendview.Height = 160d;
            trendview.MultiyAxis = false;
            trendview.StrokeThickness = 4d;
            trendview.StartTime = BaseConfig.BaseTime;
            trendview.EndTime = trendview.StartTime.AddSeconds((double)(only.CompareData.Length * only.Step));
            trendview.ShowOrientation = Orientation.Vertical;
            trendview.SetMaxValue((double)only.MaxValue);
            trendview.SetMinValue((double)only.MinValue);
            
            trendview.SetHisPoints(result);
            // Disabled so the thumbnail only displays the curve.
            trendview.IsEnabled = false;
            viewitem.Child = trendview;
            viewitem.Tag = only;
            viewitem.MouseLeftButtonUp += view_MouseLeftButtonUp;
            return viewitem;
        }

        /// <summary>
        /// Rebuilds the same thumbnail chart without its Viewbox; it is used to refresh the
        /// previously selected thumbnail. It clears and refills the shared rows from the element's
        /// CompareData and hands the chart a new list built from those rows.
        /// </summary>
        AlarmEditTrendView CreateTrendView(AlarmElement only)
        {
            List<TrendData> result = new List<TrendData>();
            AlarmEditTrendView trendview = new AlarmEditTrendView();
            TrendData td = new TrendData();
            td.PointInfo = new McbData();
            // Clearing here discards rows not yet copied back, so callers must save rows before
            // calling this.
            rows.Clear();
            for (int i = 0; i < only.CompareData.Length; i++)
            {
                HisRowData row = new HisRowData();
                row.PointTime = row.PointTime + i * only.Step;
                row.PointValue = only.CompareData[i];
                rows.Add(row);
            }
            td.Data = new List<HisRowData>(rows.ToArray());
            td.PointInfo.PointName = (only.PointName == null ? "" : only.PointName);
            if (only.LinkNextState)
            {
                trendview.SetUnit("与");
            }
            else
            {
                trendview.SetUnit("或");
            }

            result.Add(td);
            trendview.Width = 320d;
            trendview.Height = 160d;
            trendview.TopValue = only.TopValue;
            trendview.BottomValue = only.BottomValue;
            trendview.MultiyAxis = false;
            trendview.StrokeThickness = 4d;
            trendview.StartTime = BaseConfig.BaseTime;
            trendview.EndTime = trendview.StartTime.AddSeconds((double)(only.CompareData.Length * only.Step));
            trendview.ShowOrientation = Orientation.Vertical;
            trendview.SetMaxValue((double)only.MaxValue);
            trendview.SetMinValue((double)only.MinValue);

            trendview.SetHisPoints(result);
            return trendview;
        }

        /// <summary>
        /// Builds the large 1200x600 editing chart, white on black, for the selected element; it is
        /// tagged with the element but has no click handler. It refills the shared rows so later
        /// handlers can read the edited values back, and an empty point name is shown as "描绘点".
        /// </summary>
        Viewbox CreateEditViewtrend(AlarmElement only)
        {
            List<TrendData> result = new List<TrendData>();
            Viewbox viewitem = new Viewbox();
            AlarmEditTrendView trendview = new AlarmEditTrendView();
            TrendData td = new TrendData();
            td.PointInfo = new McbData();
            rows.Clear();
            for (int i = 0; i < only.CompareData.Length; i++)
            {

                HisRowData row = new HisRowData();
                row.PointTime = row.PointTime + i * only.Step;
                row.PointValue = only.CompareData[i];
                rows.Add(row);
            }
            td.Data = new List<HisRowData>(rows.ToArray());
            td.PointInfo.PointName = (string.IsNullOrEmpty(only.PointName) ? "描绘点" : only.PointName);

            trendview.SetUnit("描绘点");
            result.Add(td);
            trendview.Width = 1200d;
            trendview.Height = 600d;
            trendview.TopValue = only.TopValue;
            trendview.BottomValue = only.BottomValue;
            trendview.Background = new SolidColorBrush( Colors.Black);
            trendview.Foreground = new SolidColorBrush( Colors.White);
            trendview.MultiyAxis = false;
            trendview.StrokeThickness = 4d;
            trendview.StartTime = BaseConfig.BaseTime;
            trendview.EndTime = trendview.StartTime.AddSeconds((double)(only.CompareData.Length * only.Step));
            trendview.ShowOrientation = Orientation.Vertical;
            trendview.SetMaxValue((double)only.MaxValue);
            trendview.SetMinValue((double)only.MinValue);
            
            trendview.SetHisPoints(result);
            viewitem.Child = trendview;
            viewitem.Tag = only;
            
            return viewitem;
        }

        /// <summary>
        /// Handles a thumbnail click: saves the edits of the chart currently in the tab, refreshes
        /// the previous selection, highlights the clicked thumbnail and opens it for editing.
        /// </summary>
        private void view_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Copying must come first, because CreateTrendView below clears rows and refills them
            // from the previously selected element, which would lose the unsaved values.
            if (tabItemCode.Content != null)
            {
               Viewbox replaceview = (Viewbox)tabItemCode.Content;
               AlarmElement workAlarm = replaceview.Tag as AlarmElement;
               List<double> lr = new List<double>();
               foreach(HisRowData row in rows)
               {
                   lr.Add(row.PointValue);
               }
               workAlarm.CompareData = lr.ToArray();
               
            }
            // Replaces the old selection's chart with a fresh one so it shows the CompareData just
            // saved.
            if(SelView!=null)
            {
                SelView.Child = null;
                AlarmElement ae = SelView.Tag as AlarmElement;
                SelView.Child= CreateTrendView(ae);
            }
            // Switching selection turns the old thumbnail white and the new one blue; the first
            // click, or a click on the already selected thumbnail, only paints it blue.
            if (SelView != null && SelView != sender)
            {
                AlarmEditTrendView trendview = (AlarmEditTrendView)SelView.Child;
                trendview.Background = new SolidColorBrush( Colors.White );
                SelView = (Viewbox)sender;
                trendview = (AlarmEditTrendView)SelView.Child;
                trendview.Background = new SolidColorBrush(Colors.Blue);
            }
            else
            {
                SelView = (Viewbox)sender;
                AlarmEditTrendView trendview = (AlarmEditTrendView)SelView.Child;
                trendview.Background = new SolidColorBrush( Colors.Blue );
            }
            // The editing chart refills rows from the newly selected element, which is what the
            // next save will read.
            AlarmElement work = SelView.Tag as AlarmElement;
            Viewbox viewitem = CreateEditViewtrend(work);
            tabItemCode.Content = viewitem;
        }

        /// <summary>
        /// True only after the service accepted the alarm in buttonOK_Click; the close button sets
        /// it to false.
        /// </summary>
        public Boolean IsOK
        {
            get { return _isOk; }

        }

        public edittype Opentype
        {
            get { return _Opentype; }
            set { _Opentype = value; }
        }

        /// <summary>
        /// Submits the alarm: stops at the first validation failure, then serializes the whole
        /// collection to a memory stream and sends it with UpdateAlarm or AddAlarm depending on
        /// Opentype. An empty reply means success and sets _isOk; any other reply is shown as the
        /// error. The window closes only when _isOk is true.
        /// </summary>
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
          

            if (!checklegality())
            {
                return;
            }
            ServiceDirRule sdr = BaseConfig.GetServieDirRule(serviceDir);
            if (_Opentype == edittype.edit)
            {
                AlarmContractClient ac = Login.netClient.GetAlarmClient(sdr.ServiceName, sdr.DirName);

                BinaryFormatter binFormat = new BinaryFormatter();
                MemoryStream Stream = new MemoryStream();

                binFormat.Serialize(Stream, workAlarm);
                // Serialize leaves the position at the end, so it is rewound for the stream to be
                // read from its first byte.
                Stream.Position = 0;

                string rt = ac.UpdateAlarm(Stream);

                if (string.IsNullOrEmpty(rt))
                {
                    MessageBox.Show("保存告警规则成功", "提交更新", MessageBoxButton.OK, MessageBoxImage.Information);
                    this._isOk = true;
                }
                else
                {
                    MessageBox.Show(rt, "提交更新", MessageBoxButton.OK, MessageBoxImage.Warning);
                    this._isOk = false;
                }

            }
            else if (_Opentype == edittype.addnew)
            {
                AlarmContractClient ac = Login.netClient.GetAlarmClient(sdr.ServiceName, sdr.DirName);
                BinaryFormatter binFormat = new BinaryFormatter();
                MemoryStream Stream = new MemoryStream();

                binFormat.Serialize(Stream, workAlarm);
                Stream.Position = 0;

                string rt = ac.AddAlarm(Stream);

                if (string.IsNullOrEmpty(rt))
                {

                    MessageBox.Show("新增告警规则成功", "提交", MessageBoxButton.OK, MessageBoxImage.Information);
                    this._isOk = true;
                }
                else
                {
                    MessageBox.Show(rt, "提交", MessageBoxButton.OK, MessageBoxImage.Warning);
                    this._isOk = false;

                }
            }
            // The global config box is uploaded only when it reports CanUndo, and whether or not
            // the alarm save succeeded.
            if (textConfig.CanUndo)
            {
                try
                {
                    Stream sr = new MemoryStream();
                    AlarmContractClient ac = Login.netClient.GetAlarmClient(sdr.ServiceName, sdr.DirName);
                    ac.GetAllLocalConfig();

                    // The text is parsed as XML with external resolution turned off and rewritten
                    // indented as UTF-8; text that is not well-formed throws and is shown in the
                    // message box below without changing _isOk.
                    XmlDocument xd = new XmlDocument();
                    xd.XmlResolver = null;
                    xd.LoadXml(textConfig.Text);
                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.Indent = true;
                    settings.Encoding = Encoding.UTF8;
                    XmlWriter xwr = XmlWriter.Create(sr, settings);
                    xd.WriteTo(xwr);
                    xwr.Flush();
                    xwr.Close();
                    // Rewound so UpdateAllLocalConfig receives the document from its start.
                    sr.Position = 0;
                    ac.UpdateAllLocalConfig(sr);
                    sr.Close();
                    sr.Dispose();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "提交全局变量", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
            
            if (_isOk)
            {
                Close();
            }
        }

        /// <summary>
        /// Checks the header fields and then every element, in order. On the first failure it shows
        /// a warning, focuses the related box where there is one and returns false. Values come
        /// from workAlarm, which the text handlers keep in step with the boxes.
        /// </summary>
        private bool checklegality()
        {
            if (string.IsNullOrEmpty(workAlarm.AlarmCode))
            {
                MessageBox.Show("告警标示不能为空", "告警标示", MessageBoxButton.OK, MessageBoxImage.Warning);
                textAlarmCode.Focus();
                return false;
            }
            // A true result from BaseConfig.CheckPointName rejects the code.
            if(BaseConfig.CheckPointName(workAlarm.AlarmCode))
            {
                MessageBox.Show("告警标示不能包含转义字符", "告警标示", MessageBoxButton.OK, MessageBoxImage.Warning);
                textAlarmCode.Focus();
                textAlarmCode.SelectAll();
                return false;
            }

            if (string.IsNullOrEmpty(workAlarm.AppCode))
            {
                MessageBox.Show("应用标示不能为空", "应用标示", MessageBoxButton.OK, MessageBoxImage.Warning);
                textAppCode.Focus();
                textAppCode.SelectAll();
                return false;
            }

            // The step and expiry handlers accept 0 while typing, so zero is caught here.
            if (workAlarm.Step <= 0)
            {
                MessageBox.Show("检测步长不能小于或等于0", "检测步长", MessageBoxButton.OK, MessageBoxImage.Warning);
                textStepLeng.Focus();
                textStepLeng.SelectAll();
                return false;
            }
            if (workAlarm.Overdue <= 0)
            {
                MessageBox.Show("过期时间不能小于或等于0", "过期时间", MessageBoxButton.OK, MessageBoxImage.Warning);
                textInterval.Focus();
                textInterval.SelectAll();
                return false;
            }
            // An element without a bound point is reported by its 1-based position, e.g. the third
            // element gives 3.
            foreach (AlarmElement e in workAlarm)
            {
                if (string.IsNullOrEmpty(e.PointName))
                {
                    int index = workAlarm.IndexOf(e) + 1;
                    MessageBox.Show("告警规则第" + index.ToString() + "项，没有绑定数据源.", "数据源", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;

                }

            }
          return true;
        }

        /// <summary>
        /// Closing this way leaves IsOK false.
        /// </summary>
        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            _isOk = false;
            Close();
        }

        /// <summary>
        /// Reads Opentype, so Opentype must be set before the window is shown. In edit mode both
        /// the alarm code and the step are locked; for a new alarm only the step is. Assigning the
        /// boxes' Text can fire their TextChanged handlers, which write the same values back into
        /// workAlarm.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (_Opentype == edittype.edit)
            {
                textAlarmCode.IsEnabled = false;
                textStepLeng.IsEnabled = false;
            }
            else if (_Opentype == edittype.addnew)
            {
                textStepLeng.IsEnabled = false;
            }
            textAlarmCode.Text = workAlarm.AlarmCode;
            textAppCode.Text = workAlarm.AppCode;
            textStepLeng.Text = workAlarm.Step.ToString();
            textInterval.Text = workAlarm.Overdue.ToString();
            textDec.Text = workAlarm.Describe;

            // The service's global config stream is parsed with external resolution off and
            // re-emitted indented into the text box.
            StringBuilder builder = new StringBuilder();
            ServiceDirRule sdr = BaseConfig.GetServieDirRule(serviceDir);
            AlarmContractClient ac = Login.netClient.GetAlarmClient(sdr.ServiceName, sdr.DirName);
            Stream st = ac.GetAllLocalConfig();

            XmlDocument xd = new XmlDocument();
            xd.XmlResolver = null;
            xd.Load(st);
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = Encoding.UTF8;
            XmlWriter xwr = XmlWriter.Create(builder, settings);
            xd.WriteTo(xwr);
            xwr.Flush();
            xwr.Close();
            textConfig.Text = builder.ToString();
        }

        /// <summary>
        /// Adds an element joined to the next with "与": 11 zero samples, Step copied from the
        /// alarm, Space 300 and a ±10000 Y range. It is appended to both workAlarm and the panel so
        /// their orders stay aligned.
        /// </summary>
        private void additem_Click(object sender, RoutedEventArgs e)
        {
            AlarmElement ae = new AlarmElement
            {
                Step = workAlarm.Step,
                Space = 300,
                CompareData = new double[11],
                MaxValue = 10000d,
                MinValue = -10000d,
                LinkNextState = true
            };
            workAlarm.Add(ae);
            Viewbox viewitem = CreateViewtrend(ae);
            ViewElement.Children.Add(viewitem);
        }


        /// <summary>
        /// Same as the previous handler except LinkNextState is false, so the thumbnail is labelled
        /// "或".
        /// </summary>
        private void addOritem_Click(object sender, RoutedEventArgs e)
        {
            AlarmElement ae = new AlarmElement
            {
                Step = workAlarm.Step,
                Space = 300,
                CompareData = new double[11],
                MaxValue = 10000d,
                MinValue = -10000d,
                LinkNextState = false
            };
            workAlarm.Add(ae);
            Viewbox viewitem = CreateViewtrend(ae);
            ViewElement.Children.Add(viewitem);
        }

        /// <summary>
        /// Removes the selected thumbnail and its tagged element together, keeping the panel and
        /// the collection in step.
        /// </summary>
        private void delitem_Click(object sender, RoutedEventArgs e)
        {
            if (SelView != null)
            {
                ViewElement.Children.Remove(SelView);
                workAlarm.Remove(SelView.Tag as AlarmElement);
            }
        }

        /// <summary>
        /// Empties the panel and the collection together.
        /// </summary>
        private void cleritme_Click(object sender, RoutedEventArgs e)
        {
            ViewElement.Children.Clear();
            workAlarm.Clear();
        }

        /// <summary>
        /// The Delete key does the same as the delete button for the selected thumbnail.
        /// </summary>
        private void groupBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                if (SelView != null)
                {
                    ViewElement.Children.Remove(SelView);
                    workAlarm.Remove(SelView.Tag as AlarmElement);
                }
            }
        }

        /// <summary>
        /// Fills the context menu's fields from the element shown in the editing tab. The first
        /// matching check method ticks its radio button and returns; any other method leaves the
        /// radio buttons as they were.
        /// </summary>
        private void tabItemCode_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            if (tabItemCode.Content != null && tabItemCode.Content is Viewbox)
            {
                Viewbox replaceview = (Viewbox)tabItemCode.Content;
                AlarmElement workAlarm = replaceview.Tag as AlarmElement;
                maxValue.Text = workAlarm.MaxValue.ToString();
                minValue.Text = workAlarm.MinValue.ToString();
                topValue.Text = workAlarm.TopValue.ToString();
                bottomValue.Text = workAlarm.BottomValue.ToString();
                spaceValue.Text = workAlarm.Space.ToString();
                stepValue.Text = workAlarm.Step.ToString();
                corlValue.Text = workAlarm.CorrelValue.ToString();
                bindingPointName.Text = workAlarm.PointName;
                if (workAlarm.CheckMethod == ArarmCheckMethod.contrast)
                {
                    contrastMethod.IsChecked = true;
                    return;
                }
                if (workAlarm.CheckMethod == ArarmCheckMethod.area)
                {
                    areaMethod.IsChecked = true;
                    return;
                }
                if (workAlarm.CheckMethod == ArarmCheckMethod.popple)
                {
                    poppleMethod.IsChecked = true;
                    return;
                }
            }
        }


        /// <summary>
        /// Saves the editing chart's values, applies the context menu's fields to the element in
        /// the tab, then rebuilds the editing chart. A field that does not parse keeps the
        /// element's old value, except the top and bottom bounds, which become null.
        /// </summary>
        private void tabItemCode_ContextMenuClosing(object sender, ContextMenuEventArgs e)
        {
            // Copies the edited points from rows into CompareData before the span change below may
            // resize that array.
            if (tabItemCode.Content != null)
            {
                Viewbox replaceview = (Viewbox)tabItemCode.Content;
                AlarmElement workAlarm = replaceview.Tag as AlarmElement;
                List<double> lr = new List<double>();
                foreach (HisRowData row in rows)
                {
                    lr.Add(row.PointValue);
                }
                workAlarm.CompareData = lr.ToArray();

            }
            if (tabItemCode.Content != null && tabItemCode.Content is Viewbox)
            {
                Viewbox replaceview = (Viewbox)tabItemCode.Content;
                AlarmElement workAlarm = replaceview.Tag as AlarmElement;
                double value;
                int ivalue;
                float fvalue;
                if (double.TryParse(maxValue.Text, out value))
                {
                    workAlarm.MaxValue = value;
                }
                if (double.TryParse(minValue.Text, out value))
                {
                    workAlarm.MinValue = value;
                }
                // The top bound is checked against MaxValue as just parsed, and one above it is
                // reported and cleared; the bottom bound is checked the same way against MinValue.
                if (double.TryParse(topValue.Text, out value))
                {
                    if (value > workAlarm.MaxValue)
                    {
                        MessageBox.Show("顶部区域值超出了Y轴界限", "顶部区域值", MessageBoxButton.OK, MessageBoxImage.Hand);
                        workAlarm.TopValue = null;
                    }
                    else
                    {
                        workAlarm.TopValue = value;
                    }
                }
                else
                {
                    workAlarm.TopValue = null;
                }
                if (double.TryParse(bottomValue.Text, out value))
                {
                    if (value < workAlarm.MinValue)
                    {
                        MessageBox.Show("底部区域值超出了Y轴界限", "底部区域值", MessageBoxButton.OK, MessageBoxImage.Hand);
                        workAlarm.BottomValue = null;
                    }
                    else
                    {
                        workAlarm.BottomValue = value;
                    }
                }
                else
                {
                    workAlarm.BottomValue = null;
                }
                // When both bounds are set and top is below bottom, the bottom one is cleared,
                // e.g. top 20 and bottom 50 leave only top 20.
                if(workAlarm.TopValue!=null&&workAlarm.BottomValue!=null)
                    if (workAlarm.TopValue < workAlarm.BottomValue&&workAlarm.TopValue!=null&&workAlarm.BottomValue!=null)
                    {
                        MessageBox.Show("顶部区域与底部区域不能重合", "警戒区域", MessageBoxButton.OK, MessageBoxImage.Hand);
                        workAlarm.BottomValue = null;
                    }

                // area is taken only when both bounds are set; otherwise the previous CheckMethod
                // stays.
                if (contrastMethod.IsChecked.Value)
                {
                    workAlarm.CheckMethod = ArarmCheckMethod.contrast;
                }
                else if (areaMethod.IsChecked.Value)
                {
                    if (workAlarm.BottomValue == null || workAlarm.TopValue == null )
                    {
                        MessageBox.Show("当选择区间比对法时，必须先设置顶部区域值与底部区域值。", "区间比对法", MessageBoxButton.OK, MessageBoxImage.Information);
                    }

                    else
                    {
                        workAlarm.CheckMethod = ArarmCheckMethod.area;
                    }
                }
                else if (poppleMethod.IsChecked.Value)
                {
                    workAlarm.CheckMethod = ArarmCheckMethod.popple;
                }
                if (float.TryParse(corlValue.Text, out fvalue))
                {
                    workAlarm.CorrelValue = fvalue;
                }
                // The span is raised to at least Step, and for contrast or popple to at least
                // twice Step; the second check runs only when the first passed. With Step 60, 30
                // becomes 60, and 90 under contrast becomes 120.
                if (int.TryParse(spaceValue.Text, out ivalue))
                {
                    if (ivalue < workAlarm.Step)
                    {
                        MessageBox.Show("时间范围跨度大小必须大于设定检测步长" + workAlarm.Step + "秒.");
                        ivalue = workAlarm.Step;
                    }
                    else if (workAlarm.CheckMethod == ArarmCheckMethod.contrast || workAlarm.CheckMethod == ArarmCheckMethod.popple)
                    {
                        if (ivalue < workAlarm.Step * 2)
                        {
                            MessageBox.Show("在选择‘曲线拟合比对法’或‘波动比对法’时，时间范围跨度值必须大于等于2倍步长" + workAlarm.Step + "秒.");
                            ivalue = workAlarm.Step * 2;
                        }
                    }
                    // A changed span resizes CompareData to Space/Step samples by integer
                    // division, padding with zeros or dropping from the end. With Step 60, Space
                    // 600 gives 10, so 11 samples lose the last one and 8 gain two zeros.
                    if (workAlarm.Space != ivalue)
                    {
                        workAlarm.Space = ivalue;
                        List<double> lr = new List<double>(workAlarm.CompareData);
                        int count = workAlarm.Space / workAlarm.Step;
                        if (lr.Count < count)
                        {
                            int oldcount = lr.Count;
                            for (int i = 0; i < count - oldcount; i++)
                            {
                                lr.Add(0);
                            }
                        }
                        else if (lr.Count > count)
                        {
                            int oldcount = lr.Count;
                            for (int i = 0; i < oldcount - count; i++)
                            {
                                lr.RemoveAt(lr.Count - 1);
                            }
                        }
                        workAlarm.CompareData = lr.ToArray();
                    }
                }
                // Runs after the bound checks above, which used the limits as parsed. Equal or
                // inverted limits set MinValue to MaxValue minus 100, e.g. Max 50 and Min 80 give
                // Min -50.
                if (workAlarm.MaxValue <= workAlarm.MinValue)
                {
                    MessageBox.Show("最大值与最小值不能重合", "区域", MessageBoxButton.OK, MessageBoxImage.Hand);
                    workAlarm.MinValue = workAlarm.MaxValue - 100;
                }
                // Takes the point name from bindingPointName, which the selector fills.
                workAlarm.PointName = bindingPointName.Text;
                // Rebuilding refills rows from the updated element, so the chart shows the new
                // span and limits.
                Viewbox viewitem = CreateEditViewtrend(workAlarm);
                tabItemCode.Content = viewitem;

            }

        }

        /// <summary>
        /// Closes the point selector together with this window.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            seleMcb.Close();
        }

        /// <summary>
        /// The header text handlers copy each box into workAlarm on every change, so checklegality
        /// and the submit see the current text.
        /// </summary>
        private void textAlarmCode_TextChanged(object sender, TextChangedEventArgs e)
        {
            workAlarm.AlarmCode = textAlarmCode.Text;
        }

        private void textAppCode_TextChanged(object sender, TextChangedEventArgs e)
        {
            workAlarm.AppCode = textAppCode.Text;
        }

        private void textInterval_TextChanged(object sender, TextChangedEventArgs e)
        {
            uint result = 0;
            // uint parsing rejects negative and empty input, and the warning appears on every such
            // keystroke, including while the box is cleared. Values above int.MaxValue are
            // rejected the same way.
            if (uint.TryParse(textInterval.Text, out result) && result <= int.MaxValue)
                    workAlarm.Overdue = Convert.ToInt32(result);
            else
                MessageBox.Show("输入控制错误，过期时间必须为大于零的数值型", "过期时间", MessageBoxButton.OK);
            
        }

        /// <summary>
        /// Zero parses here and is rejected later by checklegality; text that is not a uint,
        /// including an empty box, shows the warning and leaves Step unchanged.
        /// </summary>
        private void textStepLeng_TextChanged(object sender, TextChangedEventArgs e)
        {
            
            uint result = 0;
            if (uint.TryParse(textStepLeng.Text, out result)) 
                workAlarm.Step = Convert.ToInt32(result);
            else
            MessageBox.Show("输入控制错误，检测步长必须为大于零的数值型", "检测步长", MessageBoxButton.OK);
        }

        private void textDec_TextChanged(object sender, TextChangedEventArgs e)
        {
            workAlarm.Describe = textDec.Text;
        }
    }
}
