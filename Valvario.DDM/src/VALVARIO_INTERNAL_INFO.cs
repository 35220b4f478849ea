using System.Runtime.InteropServices;

namespace Valvario.DDM
{
    /// <summary>
    /// Pack = 1 removes padding, so each offset is the plain sum of the preceding field sizes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
    internal struct VALVARIO_INTERNAL_INFO
    {
        public int Version;
        public int ClientID;

        /// <summary>
        /// Each ByValArray is an inline block of exactly SizeConst bytes; an array of another
        /// length fails to marshal.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] ClientName;
        /// <summary>
        /// Embedded inline as 16 bytes, not as a pointer.
        /// </summary>
        public SYSTEMTIME CreateTime;
        public short TrialFlag;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] MachineCode;
        public SYSTEMTIME ExpiredTime;
        public int MaxPoint;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] ddmRootNode;
        public int ddmBufferSize;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        public byte[] ddmHttpURL;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        public byte[] ddmTcpURL;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        public byte[] ddmCode;
        public int mcbSendHisTimeSpace;
        public int mcbSendMaxHisCount;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        public byte[] mcbCode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] hismsmqHispath;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] hismsmqAchpath;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        public byte[] hisCode;
    }
}
