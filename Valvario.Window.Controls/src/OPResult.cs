/*
 * Internal enum of result codes; IS_SUCCESS is 0, so a default OPResult value is IS_SUCCESS.
 */
namespace Valvario.Window.Controls
{
    /// <summary>
    /// 授权认证状态枚举类型
    /// </summary>
    internal enum OPResult
    {
        IS_SUCCESS,

        IS_NOLICENCE,

        IS_MACHINECODEUNLIKE,

        IS_EXPIRED,

        IS_CRCFAILED,

        IS_VERSIONUNMATCHED,

        IS_GREATERMAXPOINT,

        IS_CLIENTUNLIKE
    }
}
