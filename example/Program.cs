using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using ContentManager.Configuration;
using Parser.Media;
using Wpf.Other;

namespace MediaCtrl.Example
{
    public static class Program
    {
        /// <summary>
        /// Shows the files of a folder (first argument, the current folder when none is given) in a
        /// MediaCtrl laid out as the second argument says (List or Tiles, List when none is given).
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : Directory.GetCurrentDirectory();
            ViewMode viewMode = args.Length > 1 ? (ViewMode)Enum.Parse(typeof(ViewMode), args[1]) : ViewMode.List;

            // Filled before it is assigned: MediaCtrl hooks the items present at assignment.
            var items = new ObservableCollection<Aggregated<MediaFile>>();
            foreach (string path in Directory.GetFiles(folder))
            {
                items.Add(new Aggregated<MediaFile>(new MediaFile { FileName = Path.GetFileName(path) }));
            }

            var control = new MediaControl.MediaCtrl
            {
                ItemsSource = items,
                Type = GlobalTypes.eType.Video,
                ViewMode = viewMode
            };
            var window = new Window { Title = "MediaCtrl", Content = control };

            // The events carry no item, so the counts come from the collection.
            RoutedEventHandler showCounts = (sender, e) =>
            {
                window.Title = string.Format("{0}: {1} selected, {2} checked", control.Type,
                                             items.Count(item => item.IsSelected),
                                             items.Count(item => item.IsChecked));
            };
            control.SelectionChanged += showCounts;
            control.CheckedChanged += showCounts;

            new Application().Run(window);
        }
    }
}
