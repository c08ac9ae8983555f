/*
 * Exercises the CTE calibration view model on a document built from synthetic runs whose alpha is
 * known in closed form, so each expected number can be worked out by hand. Each test builds the
 * document inside a TestApp and creates the view model. It then changes the analysis, the applied
 * runs or the instrument state, and checks the run values, the averaged constant in the summary's
 * instrument response, and what reaches the instrument's FEP node. The averaged constant is the
 * mean of reference CTE over measured CTE, taken across the runs whose ApplyCTEConstant is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalroVex.CommonComponents.Analysis;
using CalroVex.CommonComponents.ResultsHandler;
using CalroVex.CommonComponents.Variables;
using CalroVex.InstrumentMercuryTma;
using CalroVex.InstrumentMercuryTma.Nodes;
using CalroVex.InstrumentSupport;
using CalroVex.InstrumentTriosTma;
using CalroVex.InstrumentTriosTma.CalibrationSummaryTma;
using CalroVex.InstrumentTriosTma.CalibrationTransforms;
using CalroVex.Mercury.GeneralUI.CalibrationAnalysisUI;
using CalroVex.Mercury.TMAUI.CalibrationDocuments.CTECal;
using CalroVex.MercuryCommonCalibrationService;
using CalroVex.ThermalCommon;
using Xunit;

namespace TmaUI.Tests
{
    public class CteCalibrationTests
    {
        /// <summary>
        /// Two runs whose dimension change is k(0.002 T + 0.000005 T²) %, so alpha is
        /// k(20 + 0.1 T) µm/(m·°C); the reference CTE is 25 at 50 °C and 36 at 100 °C.
        /// </summary>
        static TestDoc Document(TestApp app, out TmaCTECalData summary, params double[] scales)
        {
            var file = new ResultsFileTmaCalAnalysis();
            var runs = new List<CTECalAnalysis>();
            // One run per scale k, each with its own zone. The analysis is tied to its zone by the
            // zone's fresh ProcedureStepId.
            foreach (double k in scales)
            {
                var standard = new MercuryCTEStandard(DefaultStandardsEnum.CTE, "Reference", 200, 0,
                    new Dictionary<float, float> { { 0, 20 }, { 50, 25 }, { 100, 36 }, { 200, 40 } }, CTEAnalysisModelSelection.AlphaAtX, 150, 50, 50);
                var zone = new ResultsZone { ProcedureStepId = Guid.NewGuid() };
                // Temperatures run from 0 to 200 °C in 1 °C steps, 201 points. The dimension
                // change is written against them and scaled by k.
                double[] temperature = Enumerable.Range(0, 201).Select(t => (double)t).ToArray();
                zone.Matrix.SetColumn(VariableConstants.Temperature, temperature);
                zone.Matrix.SetColumn(ThermalVariableConstants.NormalizedDimensionChange, temperature.Select(t => k * (0.002 * t + 0.000005 * t * t)).ToArray());
                file.Zones.Add(zone);
                runs.Add(new CTECalAnalysis(standard, zone.ProcedureStepId));
            }
            summary = new TmaCTECalData(CalibrationTypes.CTE, runs) { Name = "CTE cal", Description = "Aluminium rods", InstrumentSerial = "TMA-0042", HeatingRate = 5, GasType = MercurySourceTwoGasType.PurgeGas2 };
            file.CalibrationSummaries.Add(summary);
            // The document is bound to the instrument the app connects, so CanApply and
            // PushCalibration have a device to check and to send to.
            return new TestDoc(file, app.Connect("TMA450"));
        }

        [Fact]
        public void SwitchingTheAnalysisRecomputesEachRunAndTheAverage()
        {
            using (var app = new TestApp())
            {
                var viewModel = new CTECalViewModel(Document(app, out TmaCTECalData summary, 0.5, 0.8));
                // Alpha at 50 °C is k·25, giving 12.5 and 20. The constants 25/12.5 = 2 and 25/20
                // = 1.25 average to 1.625.
                viewModel.SelectedAnalysis = CTEAnalysisModelSelection.AlphaAtOneTemperature;
                Assert.Equal(new[] { 12.5, 20 }, summary.CTEInputAnalysis.Select(run => Math.Round(run.MeasuredCTE, 6)));
                Assert.Equal(1.625, summary.InstrumentResponse.CTEConstant, 6);

                // For this quadratic, the mean slope over an interval centred on 100 °C equals
                // alpha there, k·30, giving 15 and 24. Then 36/15 = 2.4 and 36/24 = 1.5 average to
                // 1.95.
                viewModel.SelectedAnalysis = CTEAnalysisModelSelection.AlphaBetweenTemperatures;
                Assert.Equal(new[] { 15, 24d }, summary.CTEInputAnalysis.Select(run => Math.Round(run.MeasuredCTE, 6)));
                Assert.Equal(new[] { 2.4, 1.5 }, summary.CTEInputAnalysis.Select(run => Math.Round(run.CTEConstant, 6)));
                Assert.Equal(1.95, summary.InstrumentResponse.CTEConstant, 6);

                // The fitted analysis keeps the same measured values, 15 and 24.
                viewModel.SelectedAnalysis = CTEAnalysisModelSelection.LeastSquaresFitOfAlphaBetweenTemperatures;
                Assert.Equal(new[] { 15, 24d }, summary.CTEInputAnalysis.Select(run => Math.Round(run.MeasuredCTE, 6)));

                // Clearing a run's apply flag drops it from the average at once: only run 0's 2.4
                // remains, and the averaged list keeps one run.
                summary.CTEInputAnalysis[1].ApplyCTEConstant = false;
                Assert.Equal(2.4, summary.InstrumentResponse.CTEConstant, 6);
                Assert.Single(viewModel.SelectedInputFilesCTEAverageList);
            }
        }

        [Fact]
        public void ApplyingNeedsAConnectedInstrumentAnAppliedRunAndFiniteConstants()
        {
            using (var app = new TestApp())
            {
                var viewModel = new CTECalViewModel(Document(app, out TmaCTECalData summary, 0.5, 0.8));
                viewModel.SelectedAnalysis = CTEAnalysisModelSelection.AlphaAtX;
                // Both runs are applied, their constants are finite and the instrument is
                // connected, so applying is allowed.
                Assert.True(viewModel.CanApply(out MercuryTransformationErrors error, out string reason));

                // With no run applied, CanApply reports NoData with this exact reason text.
                summary.CTEInputAnalysis.ForEach(run => run.ApplyCTEConstant = false);
                Assert.False(viewModel.CanApply(out error, out reason));
                Assert.Equal(MercuryTransformationErrors.NoData, error);
                Assert.Equal("No calibration run is selected to apply.", reason);

                summary.CTEInputAnalysis[0].ApplyCTEConstant = true;
                // A measured CTE of zero, with the constant regenerated from it, leaves a constant
                // that is not finite. This reports BadAnalysis and sets HasBadValues.
                summary.CTEInputAnalysis[0].MeasuredCTE = 0;
                TMACteAnalysisHelper.GenerateCteConstant(summary.CTEInputAnalysis[0]);
                Assert.False(viewModel.CanApply(out error, out reason));
                Assert.Equal(MercuryTransformationErrors.BadAnalysis, error);
                Assert.True(viewModel.HasBadValues);

                ((MercuryTmaInstrument)((TriosTmaInstrument)app.Instrument).TheMercuryInstrument).Disconnect();
                // The run is made valid again first, so the dropped connection is the only failing
                // condition left.
                summary.CTEInputAnalysis[0].MeasuredCTE = 10;
                TMACteAnalysisHelper.GenerateCteConstant(summary.CTEInputAnalysis[0]);
                Assert.False(viewModel.CanApply(out error, out reason));
                Assert.Equal(MercuryTransformationErrors.NotConnected, error);
            }
        }

        [Fact]
        public void PushingSendsTheAverageAndDropsTheCteSummaryWhenNoRunIsApplied()
        {
            using (var app = new TestApp())
            {
                var viewModel = new CTECalViewModel(Document(app, out TmaCTECalData summary, 0.5, 0.8));
                var fep = (TMAFEPNode)((TriosTmaInstrument)app.Instrument).TheMercuryInstrument.FEP;
                viewModel.SelectedAnalysis = CTEAnalysisModelSelection.AlphaAtX;
                // AlphaAtX gives the same 1.625 average as the single-temperature analysis. The
                // FEP stub records each calibration it is sent, so one entry proves one send.
                Assert.True(viewModel.PushCalibration());
                Assert.Equal(1.625, Assert.IsType<CalibrationResponse>(Assert.Single(fep.Calibrations)).CTEConstant, 6);
                Assert.True(viewModel.AppliedPressed);

                // With no run applied, pushing removes the CTE summary from the document and sends
                // nothing more: the FEP still holds one calibration.
                summary.CTEInputAnalysis.ForEach(run => run.ApplyCTEConstant = false);
                viewModel.PushCalibration();
                Assert.Empty(viewModel.CalibrationSummaries);
                Assert.Single(fep.Calibrations);
            }
        }

        [Fact]
        public void AnAnalysisChangedOnTheGraphUpdatesTheRun()
        {
            using (var app = new TestApp())
            {
                TestDoc doc = Document(app, out TmaCTECalData summary, 0.5);
                var viewModel = new CTECalViewModel(doc);
                CTECalAnalysis run = summary.CTEInputAnalysis[0];
                // Going to a run opens a graph view on the document with the analysis-edit
                // command.
                viewModel.GoToCommand.Execute(run);

                var view = (FakeGraphView)doc.PhysicalViews.Single();
                Assert.Equal(CmdNames.AnalysisEdit, view.LastCommand);
                // Moving the limit to 100 gives alpha 0.5 × (20 + 0.1 × 100) = 15 and constant
                // 36/15 = 2.4. With one run, that is also the average.
                view.Model.LimitParameters[0].Value = 100;
                view.Model.Calculate();
                Assert.Equal(100f, run.SingleAnalysisLimit);
                Assert.Equal(15, run.MeasuredCTE, 6);
                Assert.Equal(2.4, run.CTEConstant, 6);
                Assert.Equal(2.4, summary.InstrumentResponse.CTEConstant, 6);
            }
        }

        [Fact]
        public void TheDocumentOpensWithNoRunAppliedAndOfflineWithoutATmaInstrument()
        {
            using (var app = new TestApp())
            {
                TestDoc doc = Document(app, out TmaCTECalData summary, 0.5, 0.8);
                // The view model opens with the analysis selection stored in the runs' standards.
                summary.CTEInputAnalysis.ForEach(run => { run.ApplyCTEConstant = false; run.Standard.AnalysisSelection = CTEAnalysisModelSelection.AlphaX1ToX2; });
                var viewModel = new CTECalViewModel(doc);
                Assert.Equal(CTEAnalysisModelSelection.AlphaX1ToX2, viewModel.SelectedAnalysis);
                // With no run applied, the document has no CTE calibration.
                Assert.False(viewModel.HasCTECal);
                viewModel.Dispose();

                // After an offline connection, a document created without an instrument gives a
                // view model with no instrument service. Only the re-applied run 1 is averaged.
                app.Connect("TMA450", offline: true);
                summary.CTEInputAnalysis[1].ApplyCTEConstant = true;
                viewModel = new CTECalViewModel(new TestDoc(doc.Results));
                Assert.Null(viewModel.InstrumentService);
                Assert.Same(summary.CTEInputAnalysis[1], Assert.Single(viewModel.SelectedInputFilesCTEAverageList));
            }
        }

        [Fact]
        public void ThePrintTextHoldsTheSummarysFields()
        {
            using (var app = new TestApp())
            {
                string text = new CTECalViewModel(Document(app, out TmaCTECalData summary, 0.5)).PrintString;
                // Each summary field must appear, the heating rate with its unit and the gas by
                // its display name, and no angle bracket may remain in the text.
                foreach (string field in new[] { "CTE cal", "Aluminium rods", "TMA-0042", "5 °C/min", "Purge gas 2" })
                    Assert.Contains(field, text);
                Assert.DoesNotContain("<", text);
            }
        }
    }
}
