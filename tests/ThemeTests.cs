/*
 * Verifies the library assembly embeds a compiled generic theme by reading its WPF resource table
 * and looking for the theme's BAML entry.
 */
using System.Collections;
using System.Linq;
using System.Resources;
using Wpf.Other;
using Xunit;

namespace MediaCtrl.Tests
{
    public class ThemeTests
    {
        // Without the compiled generic theme MediaCtrl gets no template and draws nothing.
        [Fact]
        public void LibraryHoldsTheGenericTheme()
        {
            // ViewMode only locates the assembly; any type defined there would do.
            var assembly = typeof(ViewMode).Assembly;
            using (var reader = new ResourceReader(assembly.GetManifestResourceStream("MediaCtrl.g.resources")))
            {
                var keys = reader.Cast<DictionaryEntry>().Select(entry => (string)entry.Key);
                Assert.Contains("themes/generic.baml", keys);
            }
        }
    }
}
