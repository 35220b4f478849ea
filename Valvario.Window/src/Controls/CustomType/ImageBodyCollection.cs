using System.Collections.Generic;

namespace Valvario.Window.Controls.CustomType
{
    /// <summary>
    /// 图片名→图片内容（文本形式）。
    /// </summary>
    public class ImageBodyCollection : Dictionary<string, string>
    {
    }
}
