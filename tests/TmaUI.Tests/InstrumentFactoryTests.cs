using System;
using System.Linq;
using CalroVex.CommonComponents.ResultsHandler;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.Instruments;
using CalroVex.InstrumentMercuryTma;
using CalroVex.InstrumentSupport;
using CalroVex.InstrumentTriosTma;
using CalroVex.MercuryDeviceSupport;
using Xunit;

namespace TmaUI.Tests
{
    public class InstrumentFactoryTests
    {
        static IInstrument Create(string model, bool offline = false, UserLevels level = UserLevels.No_Preference)
        {
            return new InstrumentFactory().CreateInstrument(new INST_ACCESS { type = model, offline = offline, userLevel = level });
        }

        static void Disconnect(IInstrument instrument)
        {
            ((MercuryTmaInstrument)((TriosTmaInstrument)instrument).TheMercuryInstrument).Disconnect();
        }

        [Theory]
        [InlineData("Q2000TMA", InstrumentType.Q2000TMA)]
        [InlineData("q800tma", InstrumentType.Q800TMA)]
        [InlineData("Q400TMA", InstrumentType.Q400TMA)]
        [InlineData("Q350TMA", InstrumentType.Q350TMA)]
        [InlineData("Mercury TMA", InstrumentType.TRIOS_TMA)]
        [InlineData("TMA450", InstrumentType.TRIOS_TMA)]
        [InlineData("tma450em", InstrumentType.TRIOS_TMA)]
        [InlineData("TMA4500", InstrumentType.TRIOS_TMA)]
        public void EachAcceptedModelGivesAConnectedTmaInstrument(string model, InstrumentType expected)
        {
            using (new TestApp())
            {
                var instrument = Assert.IsType<TriosTmaInstrument>(Create(model));
                Assert.True(instrument.TheMercuryInstrument.IsConnected);
                Assert.Equal(ConnectAs.CONNECT_AS_MASTER, instrument.TheMercuryInstrument.ConnectedAs);
                Assert.Equal(expected, instrument.InstrumentType);
                Disconnect(instrument);
            }
        }

        [Fact]
        public void AnUnknownModelThrowsWithItsName()
        {
            using (new TestApp())
            {
                var error = Assert.Throws<Exception>(() => Create("dsc25"));
                Assert.Contains("DSC25", error.Message);
            }
        }

        [Fact]
        public void ASwitchedOffDeviceThrowsOnlineAndGivesTheUnconnectedInstrumentOffline()
        {
            using (new TestApp())
            {
                MercuryTmaInstrument.SetDevicePower("TMA450", false);
                try
                {
                    var error = Assert.Throws<Exception>(() => Create("TMA450"));
                    Assert.Equal("Could not connect to the instrument.", error.Message);
                    var offline = (TriosTmaInstrument)Create("TMA450", offline: true);
                    Assert.False(offline.TheMercuryInstrument.IsConnected);
                    Assert.False(offline.IsOnline);
                }
                finally
                {
                    MercuryTmaInstrument.SetDevicePower("TMA450", true);
                }
            }
        }

        [Fact]
        public void ASecondConnectionWithAUserLevelIsRefusedButWithoutOneIsNonMaster()
        {
            using (new TestApp())
            {
                var master = Create("TMA450");
                var error = Assert.Throws<Exception>(() => Create("TMA450", level: UserLevels.Operator));
                Assert.Equal("A MASTER CONNECTION ALREADY EXISTS!", error.Message);
                var second = (TriosTmaInstrument)Create("TMA450");
                Assert.Equal(ConnectAs.CONNECT_AS_NON_MASTER, second.TheMercuryInstrument.ConnectedAs);
                Disconnect(master);
                Assert.Equal(ConnectAs.CONNECT_AS_MASTER, ((TriosTmaInstrument)Create("TMA450", level: UserLevels.Operator)).TheMercuryInstrument.ConnectedAs);
                Disconnect(second);
            }
        }

        [Fact]
        public void TheResultsFileFactoryMakesTheTwoTmaFilesOnly()
        {
            var factory = (IResultsFileFactory)new ResultsFileLoaderFactory().CreateResultsFileLoader();
            Assert.IsType<ResultsFileMercuryTMA>(factory.CreateResultsFile((short)FileObjectTypeId.QTMAExperiment, out bool needsInstrument, out InstrumentType type));
            Assert.True(needsInstrument);
            Assert.Equal(InstrumentType.Q800TMA, type);
            Assert.IsType<ResultsFileTmaCalAnalysis>(factory.CreateResultsFile((short)FileObjectTypeId.QTmaCalAnalysis, out needsInstrument, out type));
            Assert.Null(factory.CreateResultsFile(7, out needsInstrument, out type));
        }

        [Fact]
        public void TheStandardsSavedByOneInstrumentAreReadBackByTheNext()
        {
            using (var app = new TestApp())
            {
                var first = app.Connect("TMA450");
                var shipped = Assert.Single(first.CTEStandardList);
                Assert.True(shipped.ReadOnly);
                Assert.Equal(24.1f, shipped.TemperatureCteDict[100]);

                var standards = first.CTEStandardList;
                standards[0].TemperatureCteDict[100] = 99f;
                standards.Add(new MercuryCTEStandard(DefaultStandardsEnum.CTE, "Mine", 120.5f, -10f, new System.Collections.Generic.Dictionary<float, float> { { 20, 5.5f } },
                    CTEAnalysisModelSelection.AlphaFitX1ToX2, 90, 30, 60));
                Assert.Equal(24.1f, first.CTEStandardList[0].TemperatureCteDict[100]);
                first.CTEStandardList = standards;
                first.SaveCTEStandardTableToFile();
                Disconnect(first);

                var next = app.Connect("TMA450").CTEStandardList;
                Assert.Equal(new[] { "Aluminum", "Mine" }, next.Select(standard => standard.UserName));
                Assert.Equal(99f, next[0].TemperatureCteDict[100]);
                var mine = next[1];
                Assert.False(mine.ReadOnly);
                Assert.Equal(new[] { 120.5f, -10f, 90f, 30f, 60f }, new[] { mine.HighTempLimit, mine.LowTempLimit, mine.UpperAnalysisLimit, mine.LowerAnalysisLimit, mine.SingleAnalysisPoint });
                Assert.Equal(CTEAnalysisModelSelection.LeastSquaresFitOfAlphaBetweenTemperatures, mine.AnalysisSelection);
                Assert.Equal(5.5f, mine.TemperatureCteDict[20]);
            }
        }
    }
}
