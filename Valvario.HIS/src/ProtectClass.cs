/*
 * Binds two native functions from InternalServer.dll and keeps licence state in static fields.
 * MaxPoint reads ProtectInfo only when IsInit is true, so ProtectInfo must be filled before IsInit
 * is set; until then callers get 0.
 */
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using Valvario.Common;
using System.Net.NetworkInformation;
using Valvario.DataContract;
namespace Valvario.HIS
{
    class ProtectClass
    {
        [DllImport("InternalServer.dll", EntryPoint = "apaceservice1", CharSet = CharSet.Auto)]
        internal static extern int apaceservice1(byte[] output);
        [DllImport("InternalServer.dll", EntryPoint = "apaceservice4", CharSet = CharSet.Auto)]
        private static extern int apaceservice4(byte[] enlicence, int len, byte[] machinecode, byte[] licence);
        private const int MAXBYTES = 20000;
        private static VALVARIO_INTERNAL_INFO ProtectInfo;
        internal static bool IsInit = false;
        /// <summary>
        /// The licensed point count; 0 without a licence.
        /// </summary>
        internal static int MaxPoint { get { return IsInit ? ProtectInfo.MaxPoint : 0; } }
    }
}
