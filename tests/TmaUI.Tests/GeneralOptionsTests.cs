/*
 * Checks the general options page built for a connected TMA450. Saving writes each edited control
 * to the instrument's nodes or to the user settings file, an untouched page writes nothing, and
 * the sampling interval box rejects values outside 0.1 to 1000. The Page helper also returns the
 * MercuryTmaInstrument behind the connection, so tests can read device state directly.
 */
using System.IO;
using System.Windows.Forms;
using CalroVex.InstrumentMercuryTma;
using CalroVex.InstrumentSupport;
using CalroVex.InstrumentTriosTma;
using CalroVex.Mercury.TmaUI;
using CalroVex.Mercury.TmaUI.Options;
using Xunit;

namespace TmaUI.Tests
{
    public class GeneralOptionsTests
    {
        static TMAGeneralOptionsv2 Page(TestApp app, out MercuryTmaInstrument device)
        {
            TriosTmaInstrument instrument = app.Connect("TMA450");
            device = (MercuryTmaInstrument)instrument.TheMercuryInstrument;
            return new InstrumentTmaUI().CreateGeneralOptions(instrument);
        }

        [Fact]
        public void SavingWritesEachEditedValueToTheInstrumentAndTheSettings()
        {
            using (var app = new TestApp())
            using (var page = Page(app, out MercuryTmaInstrument device))
            {
                // The page opens with the device defaults, with the Poisson ratio shown to three
                // decimals.
                Assert.Equal("1", Controls.Find<TextBox>(page, "txtSamplingInterval").Text);
                Assert.Equal("0.300", Controls.Find<TextBox>(page, "poissonsTB").Text);

                Controls.Find<TextBox>(page, "txtSamplingInterval").Text = "2.5";
                Controls.Find<TextBox>(page, "poissonsTB").Text = "0.35";
                Controls.Find<ComboBox>(page, "coolerCombo").SelectedItem = "MCA70";
                Controls.Find<ComboBox>(page, "pressureGasCombo").SelectedItem = "Balance gas 1";
                Controls.Find<ComboBox>(page, "cmbGas2").SelectedItem = "Balance gas 2";
                Controls.Find<CheckBox>(page, "chkStopWhenFlowChanged").CheckState = CheckState.Checked;
                // Offset index 2 is stored as SizeAt25C in the prefs file, which is read back
                // below with None as the fallback.
                Controls.Find<ComboBox>(page, "offsetCombo").SelectedIndex = 2;
                Assert.True(page.SaveDataChanges(true));

                Assert.Equal(2.5f, device.Cortex.SamplingInterval);
                Assert.Equal(0.35f, device.Cortex.PoissonRatio);
                Assert.Equal(MercuryTMACoolerTypeEnum.MCA70, ((CalroVex.InstrumentMercuryTma.Nodes.TMAFEPNode)device.FEP).CoolerType);
                Assert.Equal(MercurySourceTwoGasType.BalGas1, device.GDM.Gas1Type);
                Assert.Equal(MercurySourceTwoGasType.BalGas2, device.GDM.Gas2Type);
                Assert.True(device.GDM.StopOnFlowRateError);
                Assert.Equal(DimensionChangeOffsetEnum.SizeAt25C, (DimensionChangeOffsetEnum)new CalroVex.PublicInterfaces.Settings.UserSettings(app.Prefs.FilePath).GetUserSetting("DimensionChangeOffset", DimensionChangeOffsetEnum.None));
            }
        }

        [Fact]
        public void AnUneditedPageWritesNothing()
        {
            using (var app = new TestApp())
            using (var page = Page(app, out MercuryTmaInstrument device))
            {
                // The device value changes behind the page; because no control was edited, saving
                // must keep 3 rather than the page's shown 1, and no prefs file is created.
                device.Cortex.SamplingInterval = 3f;
                page.SaveDataChanges(true);
                Assert.Equal(3f, device.Cortex.SamplingInterval);
                Assert.Equal(0.3f, device.Cortex.PoissonRatio);
                Assert.False(device.GDM.StopOnFlowRateError);
                Assert.False(File.Exists(app.Prefs.FilePath));
            }
        }

        /// <summary>
        /// 0.05 is below the minimum, 1000.5 is above the maximum and "abc" is not a number, so
        /// each sets the error at once and the device keeps its starting 1; 0.1, the lower bound
        /// itself, is accepted and saved.
        /// </summary>
        [Theory]
        [InlineData("0.05", false)]
        [InlineData("1000.5", false)]
        [InlineData("abc", false)]
        [InlineData("0.1", true)]
        public void AnIntervalOutsideTheRangeShowsTheErrorAndIsNotSaved(string interval, bool saved)
        {
            using (var app = new TestApp())
            using (var page = Page(app, out MercuryTmaInstrument device))
            {
                var box = Controls.Find<TextBox>(page, "txtSamplingInterval");
                box.Text = interval;
                // The error is read right after the text changes, with no focus change or save.
                Assert.Equal(saved ? "" : "Enter a value from 0.1 to 1000.", Controls.Field<ErrorProvider>(page, "errorProvider1").GetError(box));
                page.SaveDataChanges(true);
                Assert.Equal(saved ? 0.1f : 1f, device.Cortex.SamplingInterval);
            }
        }
    }
}
