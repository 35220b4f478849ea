namespace Valvario.Client
{
    /// <summary>
    /// 通讯类别
    /// </summary>
    public enum NetType
    {
        /// <summary>
        /// TCP 通讯方式
        /// </summary>
        NetTcp,
        /// <summary>
        /// HTTP 通讯方式
        /// </summary>
        Http
    }

}
