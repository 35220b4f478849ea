/*
 * Mirrors the Win32 SYSTEMTIME layout: eight sequential 16-bit fields, 16 bytes in all, so it can
 * sit inside marshalled native structures.
 */
using System.Runtime.InteropServices;

namespace Valvario.HIS
{
#pragma warning disable 649
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct SYSTEMTIME
    {
        public short wYear;
        public short wMonth;
        public short wDayOfWeek;
        public short wDay;
        public short wHour;
        public short wMinute;
        public short wSecond;
        public short wMilliseconds;
    }
#pragma warning restore 649
}
