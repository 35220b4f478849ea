namespace Valvario.ClientTools.ddm
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using Valvario.Common;
    using Valvario.DataContract.FileData;

    /// <summary>
    /// 显示一条告警所触发的规则：规则的标示与描述，每一项画出比对曲线（CompareData）
    /// 与判定时的历史数据（HisData）。
    /// </summary>
    public partial class ShowAlarmInfo : System.Windows.Window
    {
        private AlarmElementCollections alarmTarge;

        public ShowAlarmInfo(AlarmElementCollections alarmTarge)
        {
            InitializeComponent();
            this.alarmTarge = alarmTarge;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            textAlarm.Text = string.Format("告警标示：{0}  应用标示：{1}  描述：{2}", alarmTarge.AlarmCode, alarmTarge.AppCode, alarmTarge.Describe);
            foreach (AlarmElement element in alarmTarge)
            {
                AlarmEditTrendView trendview = new AlarmEditTrendView { Width = 320d, Height = 160d, IsEnabled = false, Margin = new Thickness(4) };
                trendview.TopValue = element.TopValue;
                trendview.BottomValue = element.BottomValue;
                trendview.SetUnit(element.CheckMethod.ToString());
                trendview.SetMaxValue(element.MaxValue);
                trendview.SetMinValue(element.MinValue);
                trendview.StartTime = BaseConfig.BaseTime;
                // The axis spans one Step per comparison sample: 10 samples at Step 30 give 300
                // seconds after BaseTime.
                trendview.EndTime = trendview.StartTime.AddSeconds((double)(element.CompareData.Length * element.Step));
                // Both curves share the element's Step, and a null PointName is shown as an empty
                // name.
                trendview.SetHisPoints(new List<TrendData> { Series("比对曲线", element.CompareData, element.Step), Series(element.PointName ?? "", element.HisData.ToArray(), element.Step) });
                ViewElement.Children.Add(trendview);
            }
        }

        private static TrendData Series(string name, double[] values, int step)
        {
            TrendData data = new TrendData { PointInfo = new McbData { PointName = name }, Data = new List<HisRowData>() };
            for (int i = 0; i < values.Length; i++)
                data.Data.Add(new HisRowData { PointTime = i * step, PointValue = values[i] });
            return data;
        }
    }
}
