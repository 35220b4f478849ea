using System;

namespace Valvario.Window.Controls
{
    /// <summary>
    /// 标记可放入工具箱的控件：显示名、创建用的类型名（"类型,程序集"）、分组，以及可选的默认宽高。
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class DesignAttribute : Attribute
    {
        public DesignAttribute(string name, string typeName, string group)
        {
            Name = name;
            TypeName = typeName;
            Group = group;
        }

        public DesignAttribute(string name, string typeName, string group, double width, double height)
            : this(name, typeName, group)
        {
            Width = width;
            Height = height;
        }

        public string Name { get; private set; }

        public string TypeName { get; private set; }

        public string Group { get; private set; }

        public double Width { get; private set; }

        public double Height { get; private set; }
    }
}
