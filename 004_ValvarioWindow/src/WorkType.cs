namespace Valvario.Window
{
    /// <summary>
    /// 工作方式枚举值。
    /// </summary>
    public enum WorkType
    {

        /// <summary>
        /// 什么也不做。
        /// </summary>
        None,
        
        /// <summary>
        /// 移动。
        /// </summary>
        Move,

        /// <summary>
        /// 整体缩放。
        /// </summary>
        Size,

        /// <summary>
        /// 左边框缩放。
        /// </summary>
        SizeLeft,

        /// <summary>
        /// 右边框缩放。
        /// </summary>
        SizeRight,

        /// <summary>
        /// 上边框缩放。
        /// </summary>
        SizeTop,

        /// <summary>
        /// 下边框缩放。
        /// </summary>
        SizeBottom,

        /// <summary>
        /// 整体缩放。
        /// </summary>
        Zoom,

        /// <summary>
        /// X方向缩放。
        /// </summary>
        ZoomX,

        /// <summary>
        /// Y方向缩放。
        /// </summary>
        ZoomY,

        /// <summary>
        /// ‘扭曲’动作。
        /// </summary>
        Eddy,

        /// <summary>
        /// 整体Skew。
        /// </summary>
        Skew,

        /// <summary>
        /// X方向Skew。
        /// </summary>
        SkewX,

        /// <summary>
        /// Y方向Skew。
        /// </summary>
        SkewY,
        /// <summary>
        /// 当前操作对象的起始点。
        /// </summary>
        StartPoint,

        /// <summary>
        /// 当前操作对象的结束点。
        /// </summary>
        EndPoint,

        /// <summary>
        /// 当前操作对象的弯曲点。
        /// </summary>
        BosomPoint,

        /// <summary>
        /// 当前操作对象的添点操作。
        /// </summary>
        AddPoint,

        /// <summary>
        /// 当前操作对象的删点操作。
        /// </summary>
        DelPoint,

        /// <summary>
        /// 移动中心点。
        /// </summary>
        MoveCenterPoint,
    }
}
