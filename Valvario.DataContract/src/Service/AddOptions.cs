namespace Valvario.DataContract.Service
{
    /// <summary>
    /// Choose whether a missing node is created.
    /// </summary>
    public enum AddOptions
    {
        /// <summary>
        /// 节点无效则创建
        /// </summary>
        NewOrUpdate,
        /// <summary>
        /// 节点无效则不创建
        /// </summary>
        None
    }
}
