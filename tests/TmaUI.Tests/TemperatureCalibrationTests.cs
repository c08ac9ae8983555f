/*
 * Builds a calibration document with two indium runs and one tin run, plus one zone holding a
 * synthetic dimension curve for the first run, and checks TempCalViewModel against it. The
 * summary's table maps each standard's reference temperature to the mean measured temperature of
 * its runs that have ApplyTempOffset set. The tests read that table right after flag changes, with
 * no recompute call. Other tests cover CanApply errors, pushing to the FEP node, onset editing
 * that rewrites the zone comment, culture-independent limits and the print text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CalroVex.CommonComponents.ResultsHandler;
using CalroVex.InstrumentMercuryTma.Nodes;
using CalroVex.InstrumentSupport;
using CalroVex.InstrumentTriosTma;
using CalroVex.InstrumentTriosTma.CalibrationSummaryTma;
using CalroVex.Mercury.GeneralUI.CalibrationAnalysisUI;
using CalroVex.Mercury.TMAUI.CalibrationDocuments.TemperatureCalCal;
using CalroVex.MercuryCommonCalibrationService;
using CalroVex.ThermalCommon;
using Xunit;

namespace TmaUI.Tests
{
    public class TemperatureCalibrationTests
    {
        /// <summary>
        /// Two indium runs measured at 155.6 and 156.1 °C and one tin run at 230.9 °C. The first
        /// indium run's zone is flat up to 156.6 °C and then falls 10 µm/°C.
        /// </summary>
        static TestDoc Document(TestApp app, out TmaTempCalData summary)
        {
            var indium = new MercuryStandard { UserName = "Indium", UserTemperature = 156.6f };
            var tin = new MercuryStandard { UserName = "Tin", UserTemperature = 231.9f };
            var zone = new ResultsZone { ProcedureStepId = Guid.NewGuid() };
            // 61 points from 140 to 170 °C in 0.5 steps.
            double[] temperature = Enumerable.Range(0, 61).Select(i => 140 + i * 0.5).ToArray();
            zone.Matrix.SetColumn(ThermalVariableConstants.IdFepSampleTemperatureUncal_C, temperature);
            // Flat at 0 up to 156.6 °C, then -10 per degree; at 160 °C it is -34, so the onset
            // lies at 156.6.
            zone.Matrix.SetColumn(ThermalVariableConstants.IdDimensionChange_um, temperature.Select(t => t <= 156.6 ? 0 : -10 * (t - 156.6)).ToArray());
            // The comment holds the onset limits; from 140 and 170 the view opens with limits 140,
            // 155, 155, 170, the inner two at the midpoint.
            zone.SetComment(-1, "Temperature,140,170,0");
            var file = new ResultsFileTmaCalAnalysis();
            file.Zones.Add(zone);
            // Only the first run shares the zone's procedure step id; the other runs get fresh ids
            // that match no zone.
            summary = new TmaTempCalData(new[]
            {
                new TMATempCalAnalysis(indium, zone.ProcedureStepId) { TempMeasured = 155.6f },
                new TMATempCalAnalysis(indium, Guid.NewGuid()) { TempMeasured = 156.1f },
                new TMATempCalAnalysis(tin, Guid.NewGuid()) { TempMeasured = 230.9f }
            }) { Name = "Temperature cal", Description = "Indium and tin", InstrumentSerial = "TMA-0042", HeatingRate = 5 };
            file.CalibrationSummaries.Add(summary);
            return new TestDoc(file, app.Connect("TMA450"));
        }

        [Fact]
        public void TheAverageAndHasTempCalFollowTheRunsApplyFlags()
        {
            using (var app = new TestApp())
            {
                var viewModel = new TempCalViewModel(Document(app, out TmaTempCalData summary));
                List<TMATempCalAnalysis> runs = viewModel.AllInputFilesList;
                Assert.True(viewModel.HasTempCal);
                // Indium averages (155.6 + 156.1) / 2 = 155.85 and tin keeps its single 230.9.
                // Dropping runs 1 and 3 leaves indium at 156.1 alone, and dropping all three
                // leaves an empty table and HasTempCal false.
                Assert.Equal(new Dictionary<float, float> { { 156.6f, 155.85f }, { 231.9f, 230.9f } }, summary.InstrumentResponse.TemperatureTable);

                runs[0].ApplyTempOffset = false;
                runs[2].ApplyTempOffset = false;
                Assert.Equal(new Dictionary<float, float> { { 156.6f, 156.1f } }, summary.InstrumentResponse.TemperatureTable);
                Assert.Single(viewModel.SelectedInputFilesTempAverageList);
                Assert.True(viewModel.HasTempCal);

                runs[1].ApplyTempOffset = false;
                Assert.False(viewModel.HasTempCal);
                Assert.Empty(summary.InstrumentResponse.TemperatureTable);
            }
        }

        [Fact]
        public void ApplyingNeedsAnAppliedRunWithAMeasuredOnset()
        {
            using (var app = new TestApp())
            {
                var viewModel = new TempCalViewModel(Document(app, out TmaTempCalData summary));
                // With no applied run the error is NoCalRun; an applied run whose measured onset
                // is NaN gives BadAnalysis.
                Assert.True(viewModel.CanApply(out MercuryTransformationErrors error, out string reason));
                viewModel.AllInputFilesList.ForEach(run => run.ApplyTempOffset = false);
                Assert.False(viewModel.CanApply(out error, out reason));
                Assert.Equal(MercuryTransformationErrors.NoCalRun, error);

                viewModel.AllInputFilesList[2].ApplyTempOffset = true;
                viewModel.AllInputFilesList[2].TempMeasured = float.NaN;
                Assert.False(viewModel.CanApply(out error, out reason));
                Assert.Equal(MercuryTransformationErrors.BadAnalysis, error);
            }
        }

        [Fact]
        public void PushingSendsTheTableAndDropsTheSummaryWhenNoRunIsApplied()
        {
            using (var app = new TestApp())
            {
                var viewModel = new TempCalViewModel(Document(app, out TmaTempCalData summary));
                var fep = (TMAFEPNode)((TriosTmaInstrument)app.Instrument).TheMercuryInstrument.FEP;
                viewModel.AllInputFilesList[2].ApplyTempOffset = false;
                // With tin off, the FEP receives only the indium entry; with every run off,
                // pushing drops the summary and sends nothing, leaving the single earlier
                // calibration.
                Assert.True(viewModel.PushCalibration());
                var sent = Assert.IsType<CalibrationResponse>(Assert.Single(fep.Calibrations));
                Assert.Equal(new Dictionary<float, float> { { 156.6f, 155.85f } }, sent.TemperatureTable);

                viewModel.AllInputFilesList.ForEach(run => run.ApplyTempOffset = false);
                viewModel.PushCalibration();
                Assert.Empty(viewModel.CalibrationSummaries);
                Assert.Single(fep.Calibrations);
            }
        }

        [Fact]
        public void ACompletedOnsetSetsTheMeasuredTemperatureAndRewritesTheZonesComment()
        {
            using (var app = new TestApp())
            {
                TestDoc doc = Document(app, out TmaTempCalData summary);
                var viewModel = new TempCalViewModel(doc);
                TMATempCalAnalysis run = viewModel.AllInputFilesList[0];
                viewModel.GoToCommand.Execute(run);

                var view = (FakeGraphView)doc.PhysicalViews.Single();
                Assert.Equal(new[] { 140d, 155, 155, 170 }, view.Model.LimitParameters.Select(limit => limit.Value));
                // Moving the outer limits to 141 and 169 and calculating finds the knee at 156.6,
                // stores it on the run and writes the new limits back into the zone comment.
                view.Model.LimitParameters[0].Value = 141;
                view.Model.LimitParameters[3].Value = 169;
                view.Model.Calculate();

                Assert.Equal(156.6f, run.TempMeasured, 3);
                Assert.Equal(new[] { "Temperature,141,169,0" }, doc.Results.Zones[0].GetComments());
                // Indium now averages (156.1 + 156.6) / 2; doubling it lets the test compare
                // against the plain sum.
                Assert.Equal(156.1f + 156.6f, summary.InstrumentResponse.TemperatureTable[156.6f] * 2, 3);
            }
        }

        [Fact]
        public void TheDocumentOpensOfflineWithoutATmaInstrument()
        {
            using (var app = new TestApp())
            {
                TestDoc doc = Document(app, out TmaTempCalData summary);
                // Reconnecting offline after the document is built leaves the view model with no
                // instrument service, yet all three runs still count in the average list.
                app.Connect("TMA450", offline: true);
                var viewModel = new TempCalViewModel(new TestDoc(doc.Results));
                Assert.Null(viewModel.InstrumentService);
                Assert.Equal(3, viewModel.SelectedInputFilesTempAverageList.Count);
            }
        }

        [Fact]
        public void TheOnsetLimitsAreReadWhateverTheUsersDecimalSeparator()
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            using (var app = new TestApp())
            {
                TestDoc doc = Document(app, out TmaTempCalData summary);
                // The limit is written with a point; under de-DE, whose decimal separator is a
                // comma, 140.5 must still parse, giving the midpoint (140.5 + 170) / 2 = 155.25.
                doc.Results.Zones[0].SetComment(0, "Temperature,140.5,170,0");
                var viewModel = new TempCalViewModel(doc);
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                try
                {
                    viewModel.GoToCommand.Execute(viewModel.AllInputFilesList[0]);
                }
                finally
                {
                    // CurrentCulture is set per thread and would carry into later tests if not
                    // restored.
                    CultureInfo.CurrentCulture = culture;
                }
                var view = (FakeGraphView)doc.PhysicalViews.Single();
                Assert.Equal(new[] { 140.5, 155.25, 155.25, 170 }, view.Model.LimitParameters.Select(limit => limit.Value));
            }
        }

        [Fact]
        public void ThePrintTableListsEachRunWithItsOffset()
        {
            using (var app = new TestApp())
            {
                string text = new TempCalViewModel(Document(app, out TmaTempCalData summary)).PrintString;
                // Each offset is reference minus measured: tin gives 231.9 − 230.9 = 1, and the
                // second indium run gives 156.6 − 156.1 = 0.5.
                foreach (string field in new[] { "Temperature cal", "Indium and tin", "TMA-0042", "5 °C/min", "Run 3", "Standard : Tin",
                    "Reference temperature (°C) : 231.9", "Measured temperature (°C) : 156.1", "Offset (°C) : 0.5", "Offset (°C) : 1" })
                    Assert.Contains(field, text);
            }
        }
    }
}
