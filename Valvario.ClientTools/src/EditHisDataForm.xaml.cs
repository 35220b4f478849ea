/*
 * Shows one history file's rows as a trend chart and writes them back to the history server. The
 * caller passes in the file number, the header, the rows and the point info. On load, the view's
 * time range is set from the rows and the rows are plotted. The reset button redraws them. Submit
 * sends the header and rows back under the same file number, using the history client chosen by
 * the point's service and directory.
 */
using System;
using Valvario.Common;
using Valvario.DataContract.FileData;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Valvario.ClientTools
{
    using Window = System.Windows.Window;
    /// <summary>
    /// 历史数据编辑窗体
    /// </summary>
    public partial class EditHisDataForm : Window
    {
        int filename = 0;//文件名
        HisData headData = null;//文件头
        HisRowData[] rows = null;//文件体

        McbData mcbdata = null;

        public EditHisDataForm(int filename, HisRowData[] rows, McbData mcbdata, HisData headData)
        {
            InitializeComponent();

            this.filename = filename;
            this.headData = headData;
            this.rows = rows;
            this.mcbdata = mcbdata;
        }

        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void buttonRest_Click(object sender, RoutedEventArgs e)
        {
            // Clears the chart and redraws the same rows; the time range set on load is left
            // unchanged.
            histrendView.ClearTrendView();

            if (rows != null && rows.Count()>0)
            {
                TrendData data = new TrendData();
                data.Data = new List<HisRowData>(rows);//数据
                data.PointInfo = mcbdata;// 点属性
                //画图
                histrendView.SetHisPoints(new List<TrendData> { data });
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (rows != null && rows.Count() > 0)
            {
                // The range runs from the earliest to the latest row time; for example, rows at
                // 10:00, 10:05 and 10:02 give a range of 10:00 to 10:05.
                histrendView.EndTime = rows.Max(max => max.Time);
                histrendView.StartTime = rows.Min(min => min.Time);

                TrendData data = new TrendData();
                data.Data = new List<HisRowData>(rows);//数据
                data.PointInfo = mcbdata;// 点属性
                //画图
                histrendView.SetHisPoints(new List<TrendData> { data });
            }
        }


        private void compresSel_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The selected item's text must parse as a Byte, 0 to 255, or Parse throws.
            histrendView.Precision = Byte.Parse((compresSel.SelectedValue as System.Windows.Controls.ComboBoxItem).Content.ToString());
        }

        private void buttonSubimt_Click(object sender, RoutedEventArgs e)
        {

            try 
            {
                var point= BaseConfig.GetPointRule(mcbdata.PointName);
                var histerminal = Login.netClient.GetHisClient(point.ServiceName, point.DirName);
                // A false result means the server refused the update. Any exception from the rule
                // lookup, the connection or this call lands in the catch below and is reported as
                // a connection error.
                var ret = histerminal.UpdateHisData(filename, headData, rows);//写原有文件

                if (ret)
                {
                    MessageBox.Show("提交数据成功", "提交", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
                else
                {
                    MessageBox.Show("提交数据失败,被服务器拒绝", "提交", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
            catch
            {
                MessageBox.Show("连接历史服务器错误", "连接", MessageBoxButton.OK, MessageBoxImage.Exclamation);
            }

        }
    }
}
