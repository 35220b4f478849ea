using System;
using System.Windows;

namespace Microsoft.Samples.KMoore.WPFSamples.DateControls
{
    /// <summary>The date picker the windows were written against (WPFSamplesLib, not here): .NET's own
    /// DatePicker with the few members of that one the code reads.</summary>
    public class DatePicker : System.Windows.Controls.DatePicker
    {
        public DatePicker()
        {
            SelectedDateChanged += (s, e) => ValueChanged?.Invoke(this, new RoutedPropertyChangedEventArgs<DateTime?>(
                e.RemovedItems.Count > 0 ? (DateTime?)e.RemovedItems[0] : null, SelectedDate));
        }

        public DateTime? Value { get { return SelectedDate; } set { SelectedDate = value; } }

        /// <summary>Text shown while there is no value; the windows read it back as the default date.</summary>
        public string NullValueText { get; set; }

        public bool CanEdit { get; set; }

        public event RoutedPropertyChangedEventHandler<DateTime?> ValueChanged;

        public event RoutedEventHandler DropDownClosed { add { CalendarClosed += value; } remove { CalendarClosed -= value; } }
    }
}
