/*
 * Keeps the process's licence state in static fields. Init asks the native library for this
 * machine's code, has it decode the licence file into a VALVARIO_INTERNAL_INFO record, and then
 * checks that the record's machine code matches and that it has not expired. The other members
 * read that cached record, and each gives a default (MinValue, 0, trial, empty) until Init has
 * succeeded, so Init must run before they can report licensed values.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Valvario.DDM
{
    class ProtectClass
    {
        /// <summary>
        /// Size of both output buffers handed to the native calls.
        /// </summary>
        private const int MAXBYTES = 20000;

        /// <summary>
        /// Cleared at the start of each Init, so a failed re-check sends every getter back to its
        /// default even though ProtectInfo may still hold an older record.
        /// </summary>
        internal static bool IsInit = false;
        
        private static VALVARIO_INTERNAL_INFO ProtectInfo;

        [DllImport("InternalServer.dll", EntryPoint = "apaceservice1", CharSet = CharSet.Auto)]
        internal static extern int apaceservice1(byte[] output);

        // 授权验证
        [DllImport("InternalServer.dll", EntryPoint = "apaceservice4", CharSet = CharSet.Auto)]
        private static extern int apaceservice4(byte[] enlicence, int len, byte[] machinecode, byte[] licence);

        /// <summary>
        /// Decodes the licence file for this machine's code (native calls return the byte count,
        /// 0 = refused) and accepts it only for this machine and before its expiry.
        /// </summary>
        internal static OPResult Init(string path)
        {
            IsInit = false;
            byte[] enlicence = File.ReadAllBytes(path);
            byte[] machinecode = new byte[MAXBYTES];
            byte[] licence = new byte[MAXBYTES];
            int codeLength = apaceservice1(machinecode);
            if (codeLength <= 0 || apaceservice4(enlicence, enlicence.Length, machinecode, licence) <= 0)
                return OPResult.IS_NOLICENCE;
            // Pinned so the buffer's address stays fixed while the structure is copied out of it;
            // the finally block frees the handle even if marshalling throws.
            GCHandle handle = GCHandle.Alloc(licence, GCHandleType.Pinned);
            try
            {
                ProtectInfo = (VALVARIO_INTERNAL_INFO)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(VALVARIO_INTERNAL_INFO));
            }
            finally
            {
                handle.Free();
            }
            // Only the first codeLength bytes are compared, and never beyond the record's own
            // MachineCode array; for example, a 16-byte code checks indices 0 to 15.
            for (int i = 0; i < codeLength && i < ProtectInfo.MachineCode.Length; i++)
                if (ProtectInfo.MachineCode[i] != machinecode[i])
                    return OPResult.IS_MACHINECODEUNLIKE;
            // Compared with local time using strict less-than, so a licence that expires at this
            // very second is still accepted.
            if (ToDateTime(ProtectInfo.ExpiredTime) < DateTime.Now)
                return OPResult.IS_EXPIRED;
            IsInit = true;
            return OPResult.IS_SUCCESS;
        }

        private static DateTime ToDateTime(SYSTEMTIME time)
        {
            // Milliseconds and day of week are dropped; the DateTime constructor throws
            // ArgumentOutOfRangeException on out-of-range fields such as a zero month.
            return new DateTime(time.wYear, time.wMonth, time.wDay, time.wHour, time.wMinute, time.wSecond);
        }

        /// <summary>
        /// Licence expiry; MinValue when not registered.
        /// </summary>
        internal static DateTime GetExpiredTime()
        {
            return IsInit ? ToDateTime(ProtectInfo.ExpiredTime) : DateTime.MinValue;
        }

        /// <summary>
        /// This machine's code as hex text; empty when the native library gives none.
        /// </summary>
        internal static string GetMachineCodeToString()
        {
            byte[] machinecode = new byte[MAXBYTES];
            // Queries the native library on every call; nothing from Init is reused.
            return Hex.ToHexString(machinecode, apaceservice1(machinecode));
        }

        internal static int GetVersion()
        {
            return IsInit ? ProtectInfo.Version : 0;
        }

        internal static int GetMaxPoint()
        {
            return IsInit ? ProtectInfo.MaxPoint : 0;
        }

        internal static bool IsTrial
        {
            get { return !IsInit || ProtectInfo.TrialFlag != 0; }
        }

        internal static string GetClientName()
        {
            // ClientName is a fixed-size byte field, decoded with the system default code page,
            // with its trailing NUL padding trimmed.
            return IsInit ? Encoding.Default.GetString(ProtectInfo.ClientName).TrimEnd('\0') : string.Empty;
        }
    }

}
