using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Valvario.DataContract.FileData
{
    /// <summary>
    /// 限制 BinaryFormatter 反序列化可用的类型：本程序集的数据类型、它们的数组与 List、可空值和基本值类型。
    /// 客户端读服务器或文件来的计算规则、报警规则和报警消息时使用。
    /// </summary>
    public sealed class DataContractBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Type.GetType gives null for an unknown type, which is rejected the same way as a
            // disallowed one.
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (type == null || !IsAllowed(type))
                throw new SerializationException("不支持的类型:" + typeName);
            return type;
        }

        private static bool IsAllowed(Type type)
        {
            // Arrays are judged by element type, recursively, so PcmData[][] passes and object[]
            // fails.
            if (type.IsArray) return IsAllowed(type.GetElementType());
            if (type.IsGenericType)
            {
                Type def = type.GetGenericTypeDefinition();
                // A generic must have an allowed definition and only allowed arguments:
                // List<PcmData> passes, Dictionary<string, PcmData> fails.
                return (def == typeof(List<>) || def == typeof(Nullable<>) || def.Assembly == typeof(DataContractBinder).Assembly) && type.GetGenericArguments().All(IsAllowed);
            }
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                || type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(Guid)
                || type.Assembly == typeof(DataContractBinder).Assembly;
        }
    }
}
