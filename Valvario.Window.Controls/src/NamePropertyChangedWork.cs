/*
 * Records the renaming of an element. Redo moves it from oldName to newName and undo moves it
 * back, keeping the palette's name registration in step with the Name property.
 */
using System.Windows;

namespace Valvario.Window.Controls
{
    public class NamePropertyChangedWork : IWorkManage
    {
        public string oldName { get; set; }
        public string newName { get; set; }
        public void About(A_DesignPalette Design)
        {
            FrameworkElement element = (FrameworkElement)Design.FindName(oldName);
            if (element != null)
            {
                // The old name is unregistered before the new one is registered; registering a
                // name that is already in use throws.
                Design.UnregisterName(oldName);
                element.Name = newName;
                Design.RegisterName(newName, element);
            }
        }
        public void RollBack(A_DesignPalette Design)
        {
            FrameworkElement element = (FrameworkElement)Design.FindName(newName);
            if (element != null)
            {
                Design.UnregisterName(newName);
                element.Name = oldName;
                Design.RegisterName(oldName, element);
            }
        }
    }
}
