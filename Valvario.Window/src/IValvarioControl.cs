using System;
using System.Windows.Controls;
using System.Windows;
using Valvario.Window.Controls.CustomType;

namespace Valvario.Window
{
    /// <summary>
    /// 显示窗口接口类。
    /// </summary>
    public interface IValvarioControl
    {
        /// <summary>
        /// 获取当前绘图对象的右键菜单集合。
        /// </summary>
        object[] contextMenuList { get; }

        /// <summary>
        /// 获取当前绘图对象中的点集合。
        /// </summary>
        PointItemCollection DataPoints { get; }

        /// <summary>
        /// 获取当前绘图对象中的事件集合。
        /// </summary>
        TextValueCollection ScriptEvents { get; }

        /// <summary>
        /// 四角尖距离。
        /// </summary>
        Thickness GetThickness { get; }

        /// <summary>
        /// 按left，top值修正Left，Top的值。
        /// </summary>
        void CorrectionOffset(double left, double top);

        /// <summary>
        /// 当前绘图对象的Wcf服务地址。
        /// </summary>
        string WcfServiceAddres { get; set; }

        /// <summary>
        /// 检查绘图对象是否在当值设计面板的矩形范围内。
        /// </summary>
        bool CheckIsAppointArea(double left, double right, double top, double bottom);

        /// <summary>
        /// 获取当前绘图对象绑定的数据。
        /// </summary>
        TextValueCollection PropertyBindData { get; }

        /// <summary>
        /// 为当前绘图对象设置工作环境。
        /// </summary>
        UIElement SetworkSelect { set; }

        /// <summary>
        /// 获取当前绘图对象的工作环境。
        /// </summary>
        UIElement GetworkSelect { get; }

        /// <summary>
        /// 获取当前绘图对象，在系统属性页中可绑定事件的属性及界面-->编辑代码页面中的命令。
        /// </summary>
        System.Reflection.EventInfo[] GetEvents { get; }

        /// <summary>
        /// 复制当前绘图对象。
        /// </summary>

        UIElement CopyThis();

        /// <summary>
        /// 执行当前绘图的编辑操作。
        /// </summary>
        /// <param name="x">窗口x位置</param>
        /// <param name="y">窗口y位置</param>
        /// <param name="nx">屏幕x位置</param>
        /// <param name="ny">屏幕y位置</param>
        void Work(double x, double y,double nx,double ny);

        /// <summary>
        /// 显示相应的工作环境。
        /// </summary>
        void ShowWrok();

        /// <summary>
        /// 显示相应的工作环境。
        /// </summary>
        void ShowWrok(WorkType workType);

        /// <summary>
        /// 获取相应的工作方式。
        /// </summary>
        WorkType GetWorkType();

        /// <summary>
        /// 隐藏相应的工作环境。
        /// </summary>
        void HideWrok();

        /// <summary>
        /// 抛出对象有更改事件。
        /// </summary>
        event EventHandler DataChange;
    }
}
