using System;

namespace Valvario.Common.ConfigWork
{
    /// <summary>
    /// 配置项类型
    /// </summary>
    public enum ItemType
    {
        /// <summary>
        /// 属性
        /// </summary>
        Attribute,
        /// <summary>
        /// 元素
        /// </summary>
        Element,
        /// <summary>
        /// 元素数组
        /// </summary>
        ElementArray,
        /// <summary>
        /// 元素项
        /// </summary>
        ElementItems
    }
}
