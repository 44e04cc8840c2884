/*
 * A WPF custom control that exposes a collection of media items, a type and a view mode as
 * dependency properties, and turns change notifications from individual items into routed events
 * on itself. The static constructor registers every property and event before any instance exists.
 * Assigning ItemsSource moves the control's PropertyChanged subscription from the old collection's
 * items to the new one's. ItemPropertyChanged then maps an item's "IsSelected" change to
 * SelectionChanged and its "IsChecked" change to CheckedChanged. Subscriptions are made only when
 * the ItemsSource value is replaced, not when items are added to or removed from the same
 * collection.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Wpf.Events;
using System.Collections.ObjectModel;
using Wpf.Other;
using Parser.Media;

namespace MediaCtrl.MediaControl
{
    public class MediaCtrl : Control, ISelectionChanged, ICheckedChanged
    {
        #region Constructors
        static MediaCtrl()
        {
            TypeProperty = DependencyProperty.Register("Type", typeof(ContentManager.Configuration.GlobalTypes.eType), typeof(MediaCtrl));

            // The metadata callback makes WPF call ItemsSourceChanged each time this property's
            // value changes on any MediaCtrl instance.
            ItemsSourceProperty = DependencyProperty.Register(
                                            "ItemsSource",
                                            typeof(ObservableCollection<Aggregated<MediaFile>>),
                                            typeof(MediaCtrl),
                                            new PropertyMetadata(ItemsSourceChanged));

            ViewModeProperty = DependencyProperty.Register("ViewMode", typeof(ViewMode), typeof(MediaCtrl));

            // Direct routing means only handlers attached to this control receive the event; it
            // does not bubble to parent elements.
            CheckedChangedEvent = EventManager.RegisterRoutedEvent("CheckedChanged", RoutingStrategy.Direct,
                                                                                       typeof(RoutedEventHandler),
                                                                                       typeof(MediaCtrl));
            SelectionChangedEvent = EventManager.RegisterRoutedEvent("SelectionChanged", RoutingStrategy.Direct,
                                                                                         typeof(RoutedEventHandler),
                                                                                         typeof(MediaCtrl));

            // Uses this type as the default style key, so a theme style targeting MediaCtrl
            // replaces the inherited Control style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MediaCtrl), new FrameworkPropertyMetadata(typeof(MediaCtrl)));
        }
        #endregion

        #region Properties
        public ContentManager.Configuration.GlobalTypes.eType Type
        {
            get { return (ContentManager.Configuration.GlobalTypes.eType)GetValue(TypeProperty); }
            set { SetValue(TypeProperty, value); }
        }
        public static readonly DependencyProperty TypeProperty;

        public ObservableCollection<Aggregated<MediaFile>> ItemsSource
        {
            get { return (ObservableCollection<Aggregated<MediaFile>>)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }
        public static readonly DependencyProperty ItemsSourceProperty;

        /// <summary>
        /// Unsubscribes from the old collection before subscribing to the new one. For example,
        /// replacing collection A with B leaves handlers only on B's items. An item present in both
        /// is removed and then re-added, so it ends with one subscription.
        /// </summary>
        private static void ItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MediaCtrl root = d as MediaCtrl;

            if (root != null)
            {
                /* unbind */
                if (e.OldValue != null)
                {
                    if (e.OldValue is ObservableCollection<Aggregated<MediaFile>>)
                    {
                        foreach (var item in e.OldValue as ObservableCollection<Aggregated<MediaFile>>)
                        {
                            item.PropertyChanged -= root.ItemPropertyChanged;
                        }
                    }
                }

                /* bind */
                if (e.NewValue != null)
                {
                    if (e.NewValue is ObservableCollection<Aggregated<MediaFile>>)
                    {
                        foreach (var item in e.NewValue as ObservableCollection<Aggregated<MediaFile>>)
                        {
                            item.PropertyChanged += root.ItemPropertyChanged;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The raised events carry neither the sender nor the item, so handlers must inspect
        /// ItemsSource to learn which item changed. The two checks are independent, and any other
        /// property name raises nothing.
        /// </summary>
        private void ItemPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsSelected")
            {
                RaiseEvent(new RoutedEventArgs(SelectionChangedEvent));
            }

            if (e.PropertyName == "IsChecked")
            {
                RaiseEvent(new RoutedEventArgs(CheckedChangedEvent));

            }
        }

        public ViewMode ViewMode
        {
            get { return (ViewMode)GetValue(ViewModeProperty); }
            set { SetValue(ViewModeProperty, value); }
        }
        public static readonly DependencyProperty ViewModeProperty;
        #endregion

        #region Events
        public static RoutedEvent CheckedChangedEvent;
        /// <summary>
        /// The CLR event wrapper lets XAML attributes and C# += attach handlers to the routed
        /// event.
        /// </summary>
        public event RoutedEventHandler CheckedChanged
        {
            add { AddHandler(CheckedChangedEvent, value); }
            remove { RemoveHandler(CheckedChangedEvent, value); }
        }

        public static RoutedEvent SelectionChangedEvent;
        public event RoutedEventHandler SelectionChanged
        {
            add { AddHandler(SelectionChangedEvent, value); }
            remove { RemoveHandler(SelectionChangedEvent, value); }
        }
        #endregion
    }
}
