/*
 * Declares a SelectionChanged event with the same handler shape as CheckedChanged.
 */
using System.Windows;

namespace Wpf.Events
{
    public interface ISelectionChanged
    {
        event RoutedEventHandler SelectionChanged;
    }
}
