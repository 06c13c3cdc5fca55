/*
 * Checks the base editor's event order through a mock raster editor. Loading data raises nothing,
 * and a typed title raises Changing while the data still holds the old title, then Changed once it
 * is written.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using LANNOLOR.MapSuite.UserControls.Symbology.MockupData;
using Xunit;

namespace LANNOLOR.MapSuite.UserControls.Symbology.Tests
{
    public class SymbologyUIControlBaseTests
    {
        [Fact]
        public void AnEditRaisesChangingBeforeAndChangedAfterAndLoadingRaisesNothing()
        {
            var data = new MzChartRasterSymbologyData { Title = "Old", ItemNo = 1 };
            var control = Ui.Host(new MzChartRasterPropControl());
            var events = new List<string>();
            // Each handler records the title at the moment it runs, so the entries show whether
            // the data had been written yet.
            control.SymbologyPropertyChanging += (sender, e) => events.Add("Changing " + e.PropertyName + " " + data.Title);
            control.SymbologyPropertyChanged += (sender, e) => events.Add("Changed " + e.PropertyName + " " + data.Title);

            control.SymbologyProperty = data;
            Assert.Empty(events);

            Ui.Find<TextBox>(control, "tbTitle").Text = "New";
            Assert.Equal(new[] { "Changing Title Old", "Changed Title New" }, events);

            // Without binding mode the host hears only of the coming change.
            events.Clear();
            control.BindingMode = false;
            Ui.Find<TextBox>(control, "tbTitle").Text = "Newer";
            Assert.Equal(new[] { "Changing Title New" }, events);
            Assert.Equal("Newer", data.Title);
        }
    }
}
