using System.Runtime.InteropServices;
using VALVARIO.License;

namespace Valvario.DDM
{
    class ProtectClass
    {
        private const int MAXBYTES = 20000;

        /// <summary>
        /// Starts false and is internal, so other classes in this assembly can read whether setup
        /// ran.
        /// </summary>
        internal static bool IsInit = false;
        
        private static VALVARIO_INTERNAL_INFO ProtectInfo;

        /// <summary>
        /// Native entry point loaded from InternalServer.dll; the caller must supply an output
        /// buffer large enough.
        /// </summary>
        [DllImport("InternalServer.dll", EntryPoint = "apaceservice1", CharSet = CharSet.Auto)]
        internal static extern int apaceservice1(byte[] output);

        // 授权验证
        [DllImport("InternalServer.dll", EntryPoint = "apaceservice4", CharSet = CharSet.Auto)]
        private static extern int apaceservice4(byte[] enlicence, int len, byte[] machinecode, byte[] licence);
    }

}
