/*
 * Records the resize of one named element. Redo applies newWidth and newHeight, undo restores
 * oldWidth and oldHeight, and nothing happens if the name is not found.
 */
using System.Windows;

namespace Valvario.Window.Controls
{
    public class WidthAndHeightWork : IWorkManage
    {
        public string TargetName { get; set; }
        public double newWidth { get; set; }
        public double oldWidth { get; set; }
        public double newHeight { get; set; }
        public double oldHeight { get; set; }
        public void About(A_DesignPalette Design)
        {
            System.Windows.FrameworkElement target = (System.Windows.FrameworkElement)Design.FindName(TargetName);
            if (target != null)
            {
                // Both sizes are always written together; storing double.NaN returns that
                // dimension to WPF's automatic sizing.
                target.Width = newWidth;
                target.Height = newHeight;
            }
        }
        public void RollBack(A_DesignPalette Design)
        {
            System.Windows.FrameworkElement target = (System.Windows.FrameworkElement)Design.FindName(TargetName);
            if (target != null)
            {
                target.Width = oldWidth;
                target.Height = oldHeight;
            }
        }
    }
}
