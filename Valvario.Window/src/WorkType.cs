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

        /// <summary>
        /// 移动到指定位置。
        /// </summary>
        MoveTo,

        /// <summary>
        /// 结束操作。
        /// </summary>
        EndWork,

        /// <summary>
        /// 开始操作。
        /// </summary>
        BeginWork,

        /// <summary>
        /// 移动控件。
        /// </summary>
        MoveControl,

        /// <summary>
        /// 整体组合操作。
        /// </summary>
        Work_All_Assembly,

        /// <summary>
        /// 折线的点。
        /// </summary>
        PolylinePoint,

        /// <summary>
        /// 图片。
        /// </summary>
        picture,

        /// <summary>
        /// 不做操作。
        /// </summary>
        Nothing,

        /// <summary>
        /// X方向旋转。
        /// </summary>
        RotateX,

        /// <summary>
        /// 改变宽度。
        /// </summary>
        ChangeWidth,

        /// <summary>
        /// X方向改变宽度。
        /// </summary>
        ChangeWidthX,

        /// <summary>
        /// 改变宽和高。
        /// </summary>
        ChangeSize_W_H,

        /// <summary>
        /// 改变大小。
        /// </summary>
        B_ChangeSize,

        /// <summary>
        /// 改变变换原点。
        /// </summary>
        ChangeRenderTransformOrigin,

        /// <summary>
        /// 改变上边距。
        /// </summary>
        ChangeMarginY,
    }
}
