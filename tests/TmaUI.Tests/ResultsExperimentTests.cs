/*
 * Checks TmaResultsExperimentViewModel and TmaPrintHelper against an in-memory results file built
 * from sample fields, get records and one scalar. The view model reads probe type, sample sizes,
 * CTE constant and shuttle calibration from those records. It tracks whether the sample scalars
 * still match the file and sends the calibration to the connected FEP node after a confirmation.
 * TAMessageBox.Presenter is static, so tests that replace it with a recorder restore
 * MessageBox.Show in a finally.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CalroVex.InstrumentMercuryTma.Nodes;
using CalroVex.InstrumentMercuryTypesTma;
using CalroVex.InstrumentMercuryTypesTma.Actions.Commands.FEP.StageMotorCal;
using CalroVex.InstrumentSupport;
using CalroVex.InstrumentTriosTma;
using CalroVex.Mercury.TmaUI.ResultsFile;
using CalroVex.ThermalCommon;
using CalroVex.Utils;
using Xunit;

namespace TmaUI.Tests
{
    public class ResultsExperimentTests
    {
        /// <summary>
        /// Per the assertions, the three floats become sample sizes 5, 4 and 3, the int becomes the
        /// probe type, the cteConstant double becomes the CTE scalar, and the last pair becomes the
        /// shuttle calibration slope 0.25 and offset -3.
        /// </summary>
        static ResultsFileMercuryTMA File(double cteConstant)
        {
            var file = new ResultsFileMercuryTMA { Name = "/data/run1.tri" };
            file.Sample.Name = "Glass rod";
            file.Sample.Operator = "Ann";
            file.Sample.Project = "Seals";
            file.Sample.Notes = "Second heat";
            file.Records.Add(Records.Get(100663297u, w => { w.Write(5f); w.Write(4f); w.Write(3f); }));
            file.Records.Add(Records.Get(100671501u, w => w.Write((int)ProbeTypeEnum.Penetration)));
            file.Records.Add(Records.Get(100671508u, w => w.Write(5000d)));
            file.Records.Add(Records.Get(100671517u, w => w.Write(cteConstant)));
            file.Records.Add(Records.Get(100671510u, w => { w.Write(0.25d); w.Write(-3d); }));
            // The initial length is stored in meters; 0.005 shows as 5 in the view model.
            file.ScalarPool.MainBucket[ThermalScalarIds.UserInitialLengthMeters].SetValue(0.005);
            return file;
        }

        [Fact]
        public void TheFilesRecordsGiveTheSampleValuesAndAnEditIsOriginalAgainAfterReset()
        {
            using (new TestApp())
            {
                var viewModel = new TmaResultsExperimentViewModel(new TestDoc(File(1.05)));
                Assert.True(viewModel.ScalarsAreOriginal);
                Assert.Equal(ProbeTypeEnum.Penetration, viewModel.ProbeType);
                Assert.Equal(new[] { 5d, 4d, 3d }, new[] { viewModel.UserSize1.DoubleValue, viewModel.UserSize2.DoubleValue, viewModel.UserSize3.DoubleValue });
                Assert.Equal(5, viewModel.UserInitialLengthScalar, 9);
                Assert.Equal(1.05, viewModel.UserCteScalar);

                // Editing size 2 marks the scalars changed. -1 is then refused, keeping 4.5 and
                // setting Error, and reset restores the file's 4 and 1.05 even after the CTE and
                // offset were also edited.
                viewModel.UserSize2.Value = "4.5";
                Assert.False(viewModel.ScalarsAreOriginal);
                viewModel.UserSize2.Value = "-1";
                Assert.Equal(4.5, viewModel.UserSize2.DoubleValue);
                Assert.NotNull(viewModel.UserSize2.Error);
                viewModel.UserCteScalar = 1.2;
                viewModel.SelectedDimensionChangeOffset = DimensionChangeOffsetEnum.Zero;
                viewModel.ResetSampleCommand.Execute(null);
                Assert.True(viewModel.ScalarsAreOriginal);
                Assert.Equal(4, viewModel.UserSize2.DoubleValue);
                Assert.Equal(1.05, viewModel.UserCteScalar);
                viewModel.Dispose();
            }
        }

        [Fact]
        public void AStoredConstantOfZeroReadsAsOne()
        {
            using (new TestApp())
            {
                // A stored constant of 0 is shown as 1 and still counts as original, so the
                // substitution does not register as an edit.
                var viewModel = new TmaResultsExperimentViewModel(new TestDoc(File(0)));
                Assert.True(viewModel.ScalarsAreOriginal);
                Assert.Equal(1, viewModel.UserCteScalar);
            }
        }

        [Fact]
        public void TheOffsetComesFromTheUserSettingOnlyWhenTheFileHasNone()
        {
            using (var app = new TestApp())
            {
                // Setting 2 maps to SizeAt25C only while the file has no offset; once both offset
                // scalars hold 1, the file's Zero wins.
                app.Prefs.SetUserSetting("DimensionChangeOffset", 2);
                Assert.Equal(DimensionChangeOffsetEnum.SizeAt25C, new TmaResultsExperimentViewModel(new TestDoc(File(1))).SelectedDimensionChangeOffset);
                var file = File(1);
                file.ScalarPool.MainBucket[ThermalScalarIds.DimensionChangeOffset].SetValue(1);
                file.ScalarPool.MainBucket[ThermalScalarIds.UserDimensionChangeOffset].SetValue(1);
                Assert.Equal(DimensionChangeOffsetEnum.Zero, new TmaResultsExperimentViewModel(new TestDoc(file)).SelectedDimensionChangeOffset);
            }
        }

        [Fact]
        public void TheFilesShuttleCalibrationIsSentToTheInstrumentOnceConfirmed()
        {
            using (var app = new TestApp())
            {
                var fep = (TMAFEPNode)app.Connect("TMA450").TheMercuryInstrument.FEP;
                var messages = new List<string>();
                var answer = DialogResult.No;
                // The lambda reads answer when called, so changing it between the two Executes
                // changes the reply: No sends nothing, Yes sends one calibration.
                TAMessageBox.Presenter = (text, caption, buttons, icon) => { messages.Add(text); return answer; };
                try
                {
                    var viewModel = new TmaResultsExperimentViewModel(new TestDoc(File(1)));
                    viewModel.ExtractAndSendShuttleCal.Execute(null);
                    Assert.Empty(fep.Calibrations);
                    answer = DialogResult.Yes;
                    viewModel.ExtractAndSendShuttleCal.Execute(null);
                    var calibration = Assert.IsType<TmaCmdGetStageMotorCalResponse>(Assert.Single(fep.Calibrations));
                    Assert.Equal(0.25, calibration.Slope);
                    Assert.Equal(-3, calibration.Offset);
                    Assert.Equal("Successfully applied shuttle motor calibration", messages[messages.Count - 1]);
                }
                finally
                {
                    TAMessageBox.Presenter = MessageBox.Show;
                }
            }
        }

        [Fact]
        public void AFileWithoutTheProcedureRecordOrStoredSizesOpens()
        {
            using (new TestApp())
            {
                var file = File(1);
                // Without the record that carries the sizes, the probe type still comes from its
                // own record and each size reads NaN.
                file.Records.RemoveAll(record => ((CalroVex.InstrumentMercury.MercuryGetRecord)record).Substatus == 100663297u);
                var viewModel = new TmaResultsExperimentViewModel(new TestDoc(file));
                Assert.Equal(ProbeTypeEnum.Penetration, viewModel.ProbeType);
                Assert.True(double.IsNaN(viewModel.UserSize1.DoubleValue));
            }
        }

        [Fact]
        public void ExtractingTheShuttleCalibrationWithAnotherInstrumentShowsTheError()
        {
            using (var app = new TestApp())
            {
                // An online instrument of another type, Q2000TMA, makes the command show exactly
                // one error message and nothing else.
                app.Instrument = new OtherInstrument();
                var messages = new List<string>();
                TAMessageBox.Presenter = (text, caption, buttons, icon) => { messages.Add(text); return DialogResult.OK; };
                try
                {
                    new TmaResultsExperimentViewModel(new TestDoc(File(1))).ExtractAndSendShuttleCal.Execute(null);
                }
                finally
                {
                    TAMessageBox.Presenter = MessageBox.Show;
                }
                Assert.Equal(new[] { "Cannot apply shuttle cal from data file since not connected to a TMA instrument" }, messages);
            }
        }

        [Fact]
        public void TheSampleTextHoldsTheSamplesFields()
        {
            var helper = new TmaPrintHelper(new TestDoc(File(1)));
            Assert.True(helper.GetCurrentTest());
            // Each field is a "name : value" line; Replace makes the expected text use the
            // platform newline the helper writes.
            Assert.Equal("Operator : Ann\r\nProject : Seals\r\nNotes : Second heat\r\nFile path : /data/run1.tri\r\n".Replace("\r\n", System.Environment.NewLine), helper.GetSampleText());
            // A document with no results makes GetCurrentTest return false.
            Assert.False(new TmaPrintHelper(new TestDocWithoutResults()).GetCurrentTest());
        }

        class TestDocWithoutResults : IAppDoc
        {
        }

        /// <summary>
        /// It is online but typed Q2000TMA, so it is not the TMA instrument the shuttle command
        /// needs.
        /// </summary>
        class OtherInstrument : CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral.IInstrument
        {
            public bool IsOnline => true;
            public CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral.InstrumentType InstrumentType => CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral.InstrumentType.Q2000TMA;
        }
    }
}
