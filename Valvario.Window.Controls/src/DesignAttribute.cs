using System;

namespace Valvario.Window.Controls
{
    /// <summary>
    /// 标记可放入工具箱的控件：显示名与创建用的类型名（"类型,程序集"）；分组与默认宽高只随写不读。
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class DesignAttribute : Attribute
    {
        /// <summary>
        /// group is not stored. Because Inherited is false, a subclass carries a DesignAttribute
        /// only if it declares its own.
        /// </summary>
        public DesignAttribute(string name, string typeName, string group)
        {
            Name = name;
            TypeName = typeName;
        }

        public DesignAttribute(string name, string typeName, string group, double width, double height)
            : this(name, typeName, group)
        {
        }

        public string Name { get; private set; }

        public string TypeName { get; private set; }
    }
}
