namespace Valvario.Window.Controls
{
    /// <summary>
    /// 报表控件（A_TableGrid）的标记接口。
    /// </summary>
    public interface ITableGrid
    {
    }
}
