/*
 * Checks that Aggregated reports state changes under the exact property names, in assignment
 * order, by recording each name a PropertyChanged handler receives.
 */
using System.Collections.Generic;
using Parser.Media;
using Wpf.Other;
using Xunit;

namespace MediaCtrl.Tests
{
    public class AggregatedTests
    {
        // MediaCtrl raises SelectionChanged and CheckedChanged on exactly these names.
        [Fact]
        public void SettingStateRaisesPropertyChangedWithItsName()
        {
            var item = new Aggregated<MediaFile>(new MediaFile { FileName = "a.mp3" });
            var names = new List<string>();
            item.PropertyChanged += (sender, e) => names.Add(e.PropertyName);

            item.IsSelected = true;
            item.IsChecked = true;

            // An ordered comparison also fails on an extra or missing notification.
            Assert.Equal(new[] { "IsSelected", "IsChecked" }, names);
        }
    }
}
