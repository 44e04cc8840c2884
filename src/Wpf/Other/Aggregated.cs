/*
 * Pairs an item with selection and check flags for list binding; the item is fixed at construction
 * while both flags stay settable. Each setter stores before notifying, so handlers read the new
 * value.
 */
using System.ComponentModel;

namespace Wpf.Other
{
    /// <summary>
    /// One item together with its list state. Setting IsSelected or IsChecked raises
    /// PropertyChanged with the property's own name.
    /// </summary>
    public class Aggregated<T> : INotifyPropertyChanged
    {
        public Aggregated(T item)
        {
            this.item = item;
        }

        public T Item
        {
            get { return item; }
        }
        private readonly T item;

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                // No equality check: assigning the current value still raises PropertyChanged.
                isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }
        private bool isSelected;

        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                OnPropertyChanged("IsChecked");
            }
        }
        private bool isChecked;

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // Reading the delegate into a local first keeps an unsubscribe between the null check
            // and the call from invoking null.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
