using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using Valvario.Window.Controls.CustomType;

namespace Valvario.Window.Controls
{
    /// <summary>
    /// 列表框：设计时可放入的 ListBox。
    /// </summary>
    [Design("列表框", "Valvario.Window.Controls.A_ListBox,Valvario.Window.Controls", "基本")]
    public class A_ListBox : ListBox, IValvarioControl
    {
        private A_WorkSelect workSelect = null;
        private PointItemCollection _DataPoints = new PointItemCollection();
        private TextValueCollection _PropertyBindData = new TextValueCollection();
        private TextValueCollection _ScriptEvents = new TextValueCollection();

        public A_ListBox()
        {
            VerticalAlignment = VerticalAlignment.Top;
            HorizontalAlignment = HorizontalAlignment.Left;
        }

        public static ListBox IcoShow
        {
            get { return new ListBox() { Width = 50, Height = 30, IsEnabled = false }; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PointItemCollection DataPoints
        {
            get { return _DataPoints; }
            set { _DataPoints = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TextValueCollection PropertyBindData
        {
            get { return _PropertyBindData; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TextValueCollection ScriptEvents
        {
            get { return _ScriptEvents; }
        }

        public string WcfServiceAddres { get; set; }

        public virtual object[] contextMenuList
        {
            get { return new object[0]; }
        }

        public Thickness GetThickness
        {
            get { return new Thickness(Margin.Left, Margin.Top, Width, Height); }
        }

        public virtual void CorrectionOffset(double left, double top)
        {
            Margin = new Thickness(Margin.Left + left, Margin.Top + top, 0, 0);
        }

        public virtual bool CheckIsAppointArea(double left, double right, double top, double bottom)
        {
            Thickness th = Margin;
            return th.Left >= left && th.Top >= top && th.Left + Width <= right && th.Top + Height <= bottom;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UIElement SetworkSelect
        {
            set { workSelect = (A_WorkSelect)value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UIElement GetworkSelect
        {
            get { return workSelect; }
        }

        public virtual System.Reflection.EventInfo[] GetEvents
        {
            get { return typeof(ListBox).GetEvents(System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance); }
        }

        public virtual UIElement CopyThis()
        {
            return (UIElement)XamlReader.Parse(XamlWriter.Save(this));
        }

        public void Work(double x, double y, double nx, double ny)
        {
            workSelect.Work(x, y, nx, ny);
        }

        public void ShowWrok()
        {
            workSelect.ShowWrok();
        }

        public virtual void ShowWrok(WorkType workType)
        {
            workSelect.ShowWrok(workType);
        }

        public WorkType GetWorkType()
        {
            return workSelect != null ? workSelect.workType : WorkType.None;
        }

        public void HideWrok()
        {
            workSelect.HideWrok();
        }

        public event EventHandler DataChange;
    }
}
