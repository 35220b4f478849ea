/*
 * Declares the interop data for licence checks: a single-byte-packed sequential record of licence
 * and service settings, an enum of check outcomes, and a time struct whose eight 16-bit fields
 * follow the Win32 SYSTEMTIME order.
 */
using System.Runtime.InteropServices;

namespace Valvario.MCB
{
    /// <summary>
    /// 授权信息结构
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
    internal struct VALVARIO_INTERNAL_INFO
    {
        public int Version;
        public int ClientID;
        public byte[] ClientName;
        public SYSTEMTIME CreateTime;
        /// <summary>
        /// Pack = 1 adds no padding, so MachineCode follows this two-byte field directly.
        /// </summary>
        public short TrialFlag;
        public byte[] MachineCode;
        public SYSTEMTIME ExpiredTime;
        public int MaxPoint;
        public byte[] ddmRootNode;
        public int ddmBufferSize;
        public byte[] ddmHttpURL;
        public byte[] ddmTcpURL;
        public byte[] ddmCode;
        public int mcbSendHisTimeSpace;
        public int mcbSendMaxHisCount;
        public byte[] mcbCode;
        public byte[] hismsmqHispath;
        public byte[] hismsmqAchpath;
        public byte[] hisCode;
    }

    /// <summary>
    /// 授权校验结果
    /// </summary>
    internal enum OPResult
    {
        /// <summary>
        /// Zero is the only success value; every other member names a distinct failure reason.
        /// </summary>
        IS_SUCCESS = 0,
        IS_NOLICENCE = 1,
        IS_MACHINECODEUNLIKE = 2,
        IS_EXPIRED = 3,
        IS_CRCFAILED = 4,
        IS_VERSIONUNMATCHED = 5,
        IS_GREATERMAXPOINT = 6,
        IS_CLIENTUNLIKE = 7,
    }

    /// <summary>
    /// 系统时间结构
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct SYSTEMTIME
    {
        /// <summary>
        /// Sequential layout keeps these shorts in declared order, with wDayOfWeek placed between
        /// month and day as in Win32.
        /// </summary>
        public short wYear;
        public short wMonth;
        public short wDayOfWeek;
        public short wDay;
        public short wHour;
        public short wMinute;
        public short wSecond;
        public short wMilliseconds;
    }
}
