/*
 * A WPF dialog that shows one PcmData point in text boxes and writes the edited values back into
 * that same object. The constructor stores the name prefix and the point, locks the window in view
 * mode, and calls ShowInfo to fill the boxes. Save runs checkInputValue, copies every box into the
 * point, and then either adds or edits on the server through Login.netClient. An enabled name box
 * means a new point is being added. A disabled one means an existing point is being edited. On
 * success the dialog sets DialogResult to true and closes.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Valvario.DataContract;
using Valvario.DataContract.FileData;
using Valvario.Common;

namespace Valvario.ClientTools.pcm {
    public partial class PointEdit : System.Windows.Window {
        public string SerDivName = string.Empty;

        public PcmData SelectPointInfo;

        /// <summary>
        /// IsView disables the whole window, Save included. A null point disables only Save. The
        /// name box is enabled only when the point has no PointName yet, which marks add mode.
        /// </summary>
        public PointEdit(string SerDivName,Valvario.DataContract.FileData.PcmData SelectPointInfo, bool IsView) {
            this.SerDivName = SerDivName;
            this.SelectPointInfo = SelectPointInfo;
            InitializeComponent();
            //编辑、查看
            if (IsView) {
                this.IsEnabled = false;
            }
            if (SelectPointInfo == null) {
                SaveButton.IsEnabled = false;
            }

            if (this.SelectPointInfo != null && string.IsNullOrEmpty(this.SelectPointInfo.PointName)) {
                pname.IsEnabled = true;
            }
            else {
                pname.IsEnabled = false;
            }

            // ShowInfo sets pname.IsEnabled again from the BindingName text it loads, so its
            // result replaces the choice made just above.
            ShowInfo();
        }                       

        /// <summary>
        /// 类型选中改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataShapeCombox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // Shape index 0 locks the static value box and any other index unlocks it. The box is
            // still parsed on save either way.
            if (dataShapeCombox.SelectedIndex != 0) {
                pshape.IsEnabled = true;
            }
            else {
                pshape.IsEnabled = false;
            }
        }

        /// <summary>
        /// 显示当前选中点信息
        /// </summary>
        private void ShowInfo() {
            if (SelectPointInfo != null) {
                PcmData pdinfo = SelectPointInfo;

                pname.Text = pdinfo.BindingName;
                pdec.Text = pdinfo.PointDescribe;
                puint.Text = pdinfo.PointUnit;
                pmaxvalue.Text = pdinfo.AllowMaxValue.ToString();
                pminvalue.Text = pdinfo.AllowMinValue.ToString();
                phialarm.Text = pdinfo.HighAlarm.ToString();
                pboalarm.Text = pdinfo.BosomAlarm.ToString();
                pLealarm.Text = pdinfo.LowAlarm.ToString();
                poptype.Text = pdinfo.OperationType;
                popcode.Text = pdinfo.OperationCode;
                
                // DataShape becomes the combo index here and is cast back to Byte on save, so the
                // combo's item order must match the DataShape values. For example, DataShape 2
                // selects the third item.
                dataShapeCombox.SelectedIndex =(int)pdinfo.DataShape;
                pshape.Text = pdinfo.StaticValue.ToString();

                Precision.Text = pdinfo.Precision.ToString();

                if (string.IsNullOrEmpty(pname.Text.Trim())) {
                    pname.IsEnabled = true;
                }
                else {
                    pname.IsEnabled = false;
                }
                SaveButton.IsEnabled = true;
            }
            else {
                SaveButton.IsEnabled = false;
            }
        }

        /// <summary>
        /// 保存更改内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveButton_Click(object sender, RoutedEventArgs e) {
            if (SelectPointInfo == null) {
                return;
            }
            // PcmData is a reference type, so these assignments change the caller's object
            // directly, even if the server later refuses the change.
            if (checkInputValue()) {
                PcmData pdinfo = SelectPointInfo;
                // The stored name is the prefix, a dot and the typed name, so "S1" and "temp" give
                // "S1.temp".
                pdinfo.PointName = string.Format("{0}.{1}", this.SerDivName, pname.Text);
            
                
                pdinfo.OperationCode = popcode.Text;
                pdinfo.OperationType = poptype.Text;
                // These Parse calls cannot fail here, because checkInputValue already ran TryParse
                // on the same texts.
                pdinfo.HighAlarm = Double.Parse(phialarm.Text);
                pdinfo.LowAlarm = Double.Parse(pLealarm.Text);
                pdinfo.BosomAlarm = Double.Parse(pboalarm.Text);
                pdinfo.AllowMaxValue = Double.Parse(pmaxvalue.Text);
                pdinfo.AllowMinValue = Double.Parse(pminvalue.Text);

                pdinfo.DataShape = (Byte)dataShapeCombox.SelectedIndex;
                pdinfo.StaticValue = Double.Parse(pshape.Text);

                pdinfo.PointUnit = puint.Text;
                pdinfo.PointDescribe = pdec.Text;

                pdinfo.Precision = Byte.Parse(Precision.Text);

                if (pname.IsEnabled) {
                    // When the name is a duplicate, it is cleared in both the box and the object
                    // so the user must type a new one.
                    if (Login.netClient.Contains(pdinfo.PointName)) {
                        checkmessagebox("点名已经存在");
                        pname.Text = string.Empty;
                        pdinfo.PointName = string.Empty;
                        return;
                    }
                    if (Login.netClient.AddNewPoint(pdinfo)) {
                        MessageBox.Show("添加新点成功", "加点", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        this.DialogResult = true;
                        this.Close();
                    }
                    else {
                        checkmessagebox("点名已经存在,或服务器拒绝此操作");
                    }
                }
                else {
                    // Edit mode needs the point to still exist on the server, which guards against
                    // a point deleted after the dialog opened.
                    if (!Login.netClient.Contains(pdinfo.PointName)) {
                        checkmessagebox("修改对应点已经不存在，或已删除");
                        return;
                    }

                    if (Login.netClient.EditPoint(pdinfo)) {
                        MessageBox.Show("更新点基础信息成功", "更新", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        this.DialogResult = true;
                        this.Close();
                    }
                    else {
                        checkmessagebox("修改对应点已经不存在,或服务器拒绝此操作");
                    }
                }
            }
        }

        /// <summary>
        /// 检查输入项是否正确
        /// </summary>
        /// <returns></returns>
        private bool checkInputValue() {
            // d only receives TryParse output; the parsed values are read again on save.
            Double d = 0.0;

            if (string.IsNullOrEmpty(pname.Text.Trim())) {
                checkmessagebox("提示:点名称不能为空");
                return false;
            }

            // A true result from CheckPointName means the name is rejected.
            if ( Valvario.Common.BaseConfig.CheckPointName(pname.Text.Trim())) {
                
                checkmessagebox("提示:点名称不能包括转义字符，只能是a-z 0-9");
                pname.Focus();
                pname.SelectAll();
                return false;
            }
           
            if (!Double.TryParse(pmaxvalue.Text, out d)) {
                checkmessagebox("提示:最大有效值输入错误");
                return false;
            }

            if (!Double.TryParse(pminvalue.Text, out d)) {
                checkmessagebox("提示:最小有效值输入错误");
                return false;
            }

            if (!Double.TryParse(phialarm.Text, out d)) {
                checkmessagebox("提示:高报界限值输入错误");
                return false;
            }

            if (!Double.TryParse(pboalarm.Text, out d)) {
                checkmessagebox("提示:中报界限值输入错误");
                return false;
            }

            if (!Double.TryParse(pLealarm.Text, out d)) {
                checkmessagebox("提示:低报界限值输入错误");
                return false;
            }

            if (!Double.TryParse(pshape.Text, out d)) {
                checkmessagebox("提示:静态数据值输入错误");
                return false;
            }

            // Limits are counted in UTF-8 bytes, not characters, so each Chinese character uses
            // three bytes. For example, a limit of 32 allows at most ten of them.
            if (Encoding.UTF8.GetBytes(pdec.Text).Length > BaseConfig.PointDescribeLength) {
                checkmessagebox("提示:点'描述'长度超过设定'" + BaseConfig.PointDescribeLength + "'字符");
                return false;
            }

            if (Encoding.UTF8.GetBytes(puint.Text).Length > BaseConfig.PointUnitLength) {
                checkmessagebox("提示:点'单位'长度超过设定'" + BaseConfig.PointUnitLength + "'字符");
                return false;
            }
            // The length check runs on the full prefixed name with every dot removed, so "S1.temp"
            // counts as the six bytes of "S1temp".
            if (Encoding.UTF8.GetBytes(string.Format("{0}.{1}", this.SerDivName, pname.Text).Replace(".", string.Empty)).Length > BaseConfig.PointNameLength) {
                checkmessagebox("提示:点'名称'长度超过设定'" + BaseConfig.PointNameLength + "'字符");
                return false;
            }
            Byte bd = 0;
            // Byte.TryParse limits precision to 0–255, so "256" and "-1" both fail.
            if (!Byte.TryParse(Precision.Text, out bd)) {
                checkmessagebox("提示:点'有效精度值'不在0-255范围内");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shows every validation and server warning with the same caption and exclamation icon.
        /// </summary>
        private void checkmessagebox(string mess) {
            MessageBox.Show(mess, "检测", MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }
    }
}
