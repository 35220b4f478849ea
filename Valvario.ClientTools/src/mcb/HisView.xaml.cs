/*
 * Shows one point's history over a span of hours ending at a given time, as a time-sorted table
 * and as a trend chart. The constructor only stores the point name, hour count and end time. On
 * load, three columns (time, value, state) are built in code, and then the data is fetched through
 * Login.netClient. Resizing keeps the chart as wide as the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using Valvario.DataContract.FileData;
using Valvario.DataContract;

namespace Valvario.ClientTools.mcb
{
    using Window = System.Windows.Window;
    /// <summary>
    /// HisView.xaml 的交互逻辑
    /// </summary>
    public partial class HisView : Window
    {
        private string pointName = string.Empty;
        private int hoursNums;
        private DateTime lastUpdateTime = new DateTime();
        public HisView(string pointName, int hoursNums, DateTime lastUpdateTime)
        {
            
            InitializeComponent();
            this.pointName = pointName;
            this.hoursNums = hoursNums;
            this.lastUpdateTime = lastUpdateTime;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            GridView gridView = new GridView();
            gridView.AllowsColumnReorder = true;

            GridViewColumn gridTime = new GridViewColumn();
            gridTime.Header = "时间";
            gridTime.Width = 150;
            gridTime.DisplayMemberBinding = new Binding("Time");
            gridTime.DisplayMemberBinding.StringFormat = "yyyy-MM-dd HH:mm:ss";

            GridViewColumn gridValue = new GridViewColumn();
            gridValue.DisplayMemberBinding = new Binding("PointValue");
            gridValue.Width = 100;
            gridValue.Header = "值";

            GridViewColumn gridState = new GridViewColumn();
            gridState.DisplayMemberBinding = new Binding("State");
            gridState.Width = 100;
            gridState.Header = "状态";

            gridView.Columns.Add(gridTime);
            gridView.Columns.Add(gridValue);
            gridView.Columns.Add(gridState);

            // The view is assigned before BindData so that rows appear with these columns when
            // ItemsSource is set.
            HisListView.View = gridView;
            BindData();
        }

        private void BindData()
        {
            // The range runs from lastUpdateTime minus hoursNums hours up to lastUpdateTime; for
            // example, 24 hours ending at 12:00 covers 12:00 the day before to 12:00.
            HisRowData[] hisData = Login.netClient.GetHisData(this.pointName, lastUpdateTime.AddHours(-this.hoursNums), lastUpdateTime);
            
            // With a null or empty result nothing is bound, so the list and chart keep whatever
            // they showed before.
            if (hisData != null && hisData.Count() > 0)
            {
                // Only the table is sorted by PointTime; the chart gets the array in the order it
                // was returned.
                HisListView.ItemsSource = (from ord in hisData
                                           orderby ord.PointTime
                                           select ord); 
                
                TrendData data = new TrendData();
                data.Data = hisData.ToList();
                data.PointInfo = Login.netClient.GetPointValue(this.pointName);
                List<TrendData> collection = new List<TrendData>(new TrendData[] { data });

                // These bounds repeat the query range, so the chart axis spans exactly the
                // requested period.
                histrendView.StartTime = lastUpdateTime.AddHours(-this.hoursNums);
                histrendView.EndTime = lastUpdateTime;
                histrendView.SetHisPoints(collection);
            }
        }

        private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The chart follows the window's Width on every size change.
            histrendView.Width = this.Width;
        }
    }
}
