using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Valvario.Window.Controls.CustomType
{
    /// <summary>
    /// 绘图对象绑定的数据点名集合。
    /// </summary>
    public class PointItemCollection : List<string>
    {
        /// <summary>
        /// 把各点名中的 pointName 文本（同 FindPointName 不分大小写）替换为 replacePointName；替换窗口的查找框为空时不替换。
        /// </summary>
        public void ReplacePointName(string pointName, string replacePointName)
        {
            if (string.IsNullOrEmpty(pointName)) return;
            for (int i = 0; i < Count; i++)
            {
                this[i] = Regex.Replace(this[i], Regex.Escape(pointName), m => replacePointName, RegexOptions.IgnoreCase);
            }
        }

        /// <summary>
        /// 按映射表（原点名→新点名）替换点名，表中没有的点名不变。
        /// </summary>
        public void MapingPointName(Dictionary<string, string> pointMaping)
        {
            for (int i = 0; i < Count; i++)
            {
                string name;
                if (pointMaping.TryGetValue(this[i], out name)) this[i] = name;
            }
        }

        /// <summary>
        /// 是否有点名包含 pointName（不分大小写）。
        /// </summary>
        public bool FindPointName(string pointName)
        {
            foreach (string item in this)
            {
                if (item.ToUpper().IndexOf(pointName.ToUpper()) != -1) return true;
            }
            return false;
        }
    }
}
