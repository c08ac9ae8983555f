/*
 * Builds the ribbon form inside a test app and checks that clicking ribbon items hands each item's
 * Tag to the application's command list, in click order.
 */
using System.Linq;
using CalroVex.Mercury.TmaUI;
using Divelements.SandRibbon;
using Xunit;

namespace TmaUI.Tests
{
    public class RibbonTests
    {
        [Fact]
        public void ActivatingARibbonButtonAndAStopMenuItemHandsTheirTagsToTheApplication()
        {
            using (var app = new TestApp())
            using (var form = new InstrumentTmaUI().CreateRibbonForm())
            {
                var tabs = ((Ribbon)form.Ribbon).Controls.Cast<RibbonTab>().ToList();
                Assert.Equal(new[] { "Home", "Instrument" }, tabs.Select(tab => tab.Text));
                var zero = tabs[1].Chunks[0].Items.OfType<Button>().Single(button => (string)button.Tag == "ZeroAction");
                // The Home tab's stop item is a split button: its popup holds StopAfterRun, and
                // clicking the button itself adds ControlStop, as the order below shows.
                var stopButton = (Button)tabs[0].Chunks[0].Items[1];
                var stopAfterRun = stopButton.PopupWidget.Items[0].Items.OfType<MenuItem>().Single(item => (string)item.Tag == "StopAfterRun");

                zero.PerformClick();
                stopAfterRun.PerformClick();
                stopButton.PerformClick();

                Assert.Equal(new object[] { "ZeroAction", "StopAfterRun", "ControlStop" }, app.Commands);
                Assert.Equal("Zero the probe position.", zero.ToolTip.Text);
            }
        }
    }
}
