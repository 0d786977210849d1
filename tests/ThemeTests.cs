/*
 * Checks that the library assembly embeds its compiled Themes/Generic.xaml, which holds the dialog
 * controls' default styles.
 */
using System.Collections;
using System.Linq;
using System.Resources;
using Lormelor.Wpf;
using Xunit;

public class ThemeTests
{
    [Fact]
    public void LibraryShipsTheDefaultStylesOfTheDialogControls()
    {
        var stream = typeof(SortData).Assembly.GetManifestResourceStream("Lormelor.Wpf.g.resources");
        Assert.NotNull(stream);

        using (var reader = new ResourceReader(stream))
        {
            var keys = reader.Cast<DictionaryEntry>().Select(e => (string)e.Key);
            // WPF stores these keys lowercased, with .baml in place of .xaml.
            Assert.Contains("themes/generic.baml", keys);
        }
    }
}
