/*
 * Declares a CheckedChanged event typed with the routed-event handler signature.
 */
using System.Windows;

namespace Wpf.Events
{
    public interface ICheckedChanged
    {
        event RoutedEventHandler CheckedChanged;
    }
}
