/*
 * Gets the cursor's screen position with the Win32 `GetCursorPos` call and converts it to
 * coordinates relative to a given WPF visual.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media;

namespace Valvario.Window.Controls
{
    public class MouseUtilities
    {
        [DllImport("user32.dll")]
        private static extern bool GetCursorPos(ref Win32Point pt);

        [DllImport("user32.dll")]
        private static extern bool ScreenToClient(IntPtr hwnd, ref Win32Point pt);

        /// <summary>
        /// Sequential layout of two 32-bit ints matches the native `POINT` structure that
        /// `GetCursorPos` fills.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct Win32Point
        {
            public Int32 X;
            public Int32 Y;
        };

        /// <summary>
        /// 返回鼠标相对于指定绘图对象的坐标位置
        /// </summary>
        public static Point GetMousePosition(Visual relativeTo)
        {
            var w32Mouse = new Win32Point();
            GetCursorPos(ref w32Mouse);
            // `PointFromScreen` throws if `relativeTo` is not connected to a presentation source,
            // such as a shown window.
            return relativeTo.PointFromScreen(new Point(w32Mouse.X, w32Mouse.Y));
        }
    }
}
