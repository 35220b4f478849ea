/*
 * Lists the outcomes of a license check: success, no license, then machine, expiry, checksum,
 * version, point-limit and client mismatches.
 */
namespace Valvario.HIS
{
    internal enum OPResult
    {
        IS_SUCCESS,
        IS_NOLICENCE,
        IS_MACHINECODEUNLIKE,
        IS_EXPIRED,
        IS_CRCFAILED,           // license和解密的license不一致
        IS_VERSIONUNMATCHED,
        IS_GREATERMAXPOINT,
        IS_CLIENTUNLIKE,        // license的客户名称和解密里的客户名称不一致
    }
}
