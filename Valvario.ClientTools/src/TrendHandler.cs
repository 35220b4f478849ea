namespace Valvario.ClientTools
{
    using System.Collections.Generic;
    using Valvario.DataContract.FileData;
    using System.Windows.Shapes;
    using System.Windows.Media;

    /// <summary>
    /// 趋势数据
    /// </summary>
    public class TrendData
    {
        /// <summary>
        /// 点信息
        /// </summary>
        public McbData PointInfo;

        /// <summary>
        /// 点数据
        /// </summary>
        public IList<HisRowData> Data;
    }

    /// <summary>
    /// 趋势需要绘制的数据,包括电气量、环境量等
    /// 每次打开可新建一个实例用于查询
    /// </summary>
    public class DrawLineItem
    {
        /// <summary>
        /// 需要趋势描述的数据点
        /// </summary>
        public TrendData hisData;

        /// <summary>
        /// 前期查询出的最大值
        /// </summary>
        public double MaxValue;

        /// <summary>
        /// 前期查询出的最小值
        /// </summary>
        public double MinValue;

        /// <summary>
        /// 趋势线对应的点集合
        /// </summary>
        public List<Ellipse> ellipse = new List<Ellipse>();

        /// <summary>
        /// 趋势线
        /// </summary>
        public Polyline polyline = new Polyline();

        /// <summary>
        /// 没一次绘制的数据
        /// </summary>
        public List<HisRowData> DrawPoint = new List<HisRowData>();

        /// <summary>
        ///  线条颜色
        /// </summary>
        public Color blackColor;
    }
}
