/*
 * Checks a licence file against this machine through two native calls: one writes the machine code
 * into a buffer and returns its length, the other decrypts the licence bytes into a second buffer.
 * Init compares the machine code stored in the decrypted licence with the local one, then reads
 * the expiry. Only after both checks pass does it store the version and expiry and set IsInit. The
 * getters return defaults until Init has succeeded.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Valvario.Window.Controls
{
    /// <summary>
    /// 设计器的授权：经本机的授权库 InternalServer.dll（此机器上是 stubs/ 中拒绝一切的替身
    /// libInternalServer.so）取机器码并解出授权文件。只有解出的授权属于本机且未过期时 IsInit 才为真。
    /// </summary>
    internal static class ProtectClass
    {
        private const int MAXBYTES = 20000;

        // 解出的授权（VALVARIO_INTERNAL_INFO，Pack=1）中用到的字段偏移：Version、MachineCode[32]、ExpiredTime(SYSTEMTIME)。
        private const int VersionOffset = 0;
        private const int MachineCodeOffset = 282;
        private const int MachineCodeSize = 32;
        private const int ExpiredTimeOffset = 314;

        internal static bool IsInit = false;

        private static int version;
        private static DateTime expiredTime = DateTime.MinValue;

        [DllImport("InternalServer.dll", EntryPoint = "apaceservice1", CharSet = CharSet.Auto)]
        private static extern int apaceservice1(byte[] output);

        [DllImport("InternalServer.dll", EntryPoint = "apaceservice4", CharSet = CharSet.Auto)]
        private static extern int apaceservice4(byte[] enlicence, int len, byte[] machinecode, byte[] licence);

        /// <summary>
        /// 读取并验证授权文件。
        /// </summary>
        internal static OPResult Init(string path)
        {
            // Cleared first, so a failed later call makes the getters return defaults even though
            // the older version and expiry stay stored.
            IsInit = false;
            // A missing or unreadable file throws here, and the exception reaches the caller.
            byte[] enlicence = File.ReadAllBytes(path);
            byte[] machinecode = new byte[MAXBYTES];
            byte[] licence = new byte[MAXBYTES];
            int codeLength = apaceservice1(machinecode);
            if (codeLength <= 0 || apaceservice4(enlicence, enlicence.Length, machinecode, licence) <= 0)
                return OPResult.IS_NOLICENCE;
            // Compares only the first min(codeLength, 32) bytes; with a 20-byte code, bytes
            // 282–301 of the licence are checked.
            for (int i = 0; i < codeLength && i < MachineCodeSize; i++)
            {
                if (licence[MachineCodeOffset + i] != machinecode[i]) return OPResult.IS_MACHINECODEUNLIKE;
            }
            int o = ExpiredTimeOffset;
            // The expiry is read as a SYSTEMTIME: year at +0, month at +2, day at +6 (the day of
            // week at +4 is skipped), then hour, minute and second. An invalid value such as month
            // 0 throws.
            DateTime expired = new DateTime(BitConverter.ToInt16(licence, o), BitConverter.ToInt16(licence, o + 2), BitConverter.ToInt16(licence, o + 6),
                BitConverter.ToInt16(licence, o + 8), BitConverter.ToInt16(licence, o + 10), BitConverter.ToInt16(licence, o + 12));
            if (expired < DateTime.Now) return OPResult.IS_EXPIRED;
            version = BitConverter.ToInt32(licence, VersionOffset);
            expiredTime = expired;
            IsInit = true;
            return OPResult.IS_SUCCESS;
        }

        /// <summary>
        /// 授权到期时间；未授权为 DateTime.MinValue。
        /// </summary>
        internal static DateTime GetExpiredTime()
        {
            return IsInit ? expiredTime : DateTime.MinValue;
        }

        /// <summary>
        /// 本机机器码（十六进制大写）；授权库不给时为空串。
        /// </summary>
        internal static string GetMachineCodeToString()
        {
            byte[] machinecode = new byte[MAXBYTES];
            int length = apaceservice1(machinecode);
            StringBuilder sb = new StringBuilder();
            // Each byte becomes two hex digits, so 0x0A gives "0A"; a length of zero or less gives
            // an empty string.
            for (int i = 0; i < length; i++) sb.Append(machinecode[i].ToString("X2"));
            return sb.ToString();
        }

        /// <summary>
        /// 授权的版本号；未授权为 0。
        /// </summary>
        internal static int GetVersion()
        {
            return IsInit ? version : 0;
        }
    }
}
