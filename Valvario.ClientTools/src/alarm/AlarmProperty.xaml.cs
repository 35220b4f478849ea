/*
 * Provides a dialog for editing an AlarmElementCollections in place. The constructor copies its
 * fields into text boxes, and each TextChanged handler writes edits straight back into the same
 * object. Save runs checklegality and, only if it passes, sets IsOk and closes. Cancel only clears
 * IsOk, so the caller must read IsOk to tell whether the typed values, already applied to
 * workAlarm, should be kept.
 */
namespace Valvario.ClientTools.alarm {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using Valvario.DataContract.FileData;

    /// <summary>
    /// AlarmProperty
    /// </summary>
    public partial class AlarmProperty : Window {

        /// <summary>
        /// The collection being edited, passed in by the caller. It is changed directly rather than
        /// copied.
        /// </summary>
        private AlarmElementCollections workAlarm;

        public AlarmProperty(AlarmElementCollections workAlarm) {
            // InitializeComponent wires the TextChanged handlers first, so each Text assignment
            // below fires its handler and writes the same value back into workAlarm.
            InitializeComponent();
            this.workAlarm = workAlarm;
            textAlarmCode.Text = this.workAlarm.AlarmCode;
            textAppCode.Text = this.workAlarm.AppCode;
            textStepLeng.Text = this.workAlarm.Step.ToString();
            textInterval.Text = this.workAlarm.Overdue.ToString();
            textDec.Text = this.workAlarm.Describe;
        }

        /// <summary>
        /// Read by the caller after the window closes: true only after a successful save.
        /// </summary>
        public bool IsOk { get; set; }

        private void SaveProperty_Click(object sender, RoutedEventArgs e) {
            if (checklegality()) {
                IsOk = true;
                Close();
            }
        }

        /// <summary>
        /// Runs the checks in order and stops at the first failure, focusing the field concerned. A
        /// true result from BaseConfig.CheckPointName counts as a rejection.
        /// </summary>
        private bool checklegality() {
            if (string.IsNullOrEmpty(textAlarmCode.Text)) {
                MessageBox.Show("告警标示不能为空", "告警标示", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                textAlarmCode.Focus();
                return false;
            }
            if (Valvario.Common.BaseConfig.CheckPointName(textAlarmCode.Text)) {
                MessageBox.Show("告警标示不能包含转义字符", "告警标示", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                textAlarmCode.Focus();
                textAlarmCode.SelectAll();
                return false;
            }
            if (string.IsNullOrEmpty(textAppCode.Text)) {
                MessageBox.Show("应用标示不能为空", "应用标示", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                textAppCode.Focus();
                textAppCode.SelectAll();
                return false;
            }
            // Step and Overdue are checked on workAlarm, not on the text. The text handlers let 0
            // through, so a zero value is caught here.
            if (workAlarm.Step <= 0) {
                MessageBox.Show("检测步长不能小于或等于0", "检测步长", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                textStepLeng.Focus();
                textStepLeng.SelectAll();
                return false;
            }
            if (workAlarm.Overdue <= 0) {
                MessageBox.Show("过期时间不能小于或等于0", "过期时间", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                textInterval.Focus();
                textInterval.SelectAll();
                return false;
            }
            // Every rule must name a data source. The reported position is 1-based, so the third
            // element is reported as 3.
            foreach (AlarmElement element in workAlarm) {
                if (string.IsNullOrEmpty(element.PointName)) {
                    int index = workAlarm.IndexOf(element) + 1;
                    MessageBox.Show("告警规则第" + index.ToString() + "项，没有绑定数据源.", "数据源", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }
            }
            return true;
        }

        private void textAlarmCode_TextChanged(object sender, TextChangedEventArgs e) {
            workAlarm.AlarmCode = textAlarmCode.Text;
        }

        private void textAppCode_TextChanged(object sender, TextChangedEventArgs e) {
            workAlarm.AppCode = textAppCode.Text;
        }

        /// <summary>
        /// Accepts only whole numbers from 0 to int.MaxValue. Input such as "-5", "abc" or an
        /// emptied box shows a message and restores the last stored value. That restore raises this
        /// handler again and parses cleanly.
        /// </summary>
        private void textInterval_TextChanged(object sender, TextChangedEventArgs e) {
            uint value = 0u;
            if (uint.TryParse(textInterval.Text, out value) && value <= int.MaxValue) {
                workAlarm.Overdue = Convert.ToInt32(value);
                return;
            }
            MessageBox.Show("输入控制错误，过期时间必须为大于零的数值型", "过期时间", MessageBoxButton.OK);
            textInterval.Text = workAlarm.Overdue.ToString();
        }

        private void textStepLeng_TextChanged(object sender, TextChangedEventArgs e) {
            uint value = 0u;
            if (uint.TryParse(textStepLeng.Text, out value) && value <= int.MaxValue) {
                workAlarm.Step = Convert.ToInt32(value);
                return;
            }
            MessageBox.Show("输入控制错误，检测步长必须为大于零的数值型", "检测步长", MessageBoxButton.OK);
            textStepLeng.Text = workAlarm.Step.ToString();
        }

        private void textDec_TextChanged(object sender, TextChangedEventArgs e) {
            workAlarm.Describe = textDec.Text;
        }

        private void ClanProperty_Click(object sender, RoutedEventArgs e) {
            IsOk = false;
            Close();
        }
    }
}
