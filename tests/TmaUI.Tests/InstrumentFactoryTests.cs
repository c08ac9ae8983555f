/*
 * Exercises InstrumentFactory.CreateInstrument across model names, device power and connection
 * roles, and checks which results file types the loader factory builds. Tests disconnect the
 * instruments they connect, because an open master connection changes the role and acceptance of
 * later connections to the same model.
 */
using System;
using CalroVex.CommonComponents.ResultsHandler;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.Instruments;
using CalroVex.InstrumentMercuryTma;
using CalroVex.InstrumentTriosTma;
using CalroVex.MercuryDeviceSupport;
using Xunit;

namespace TmaUI.Tests
{
    public class InstrumentFactoryTests
    {
        /// <summary>
        /// The user level defaults to No_Preference, which the connection-role test shows is let
        /// through as a non-master when a master already exists.
        /// </summary>
        static IInstrument Create(string model, bool offline = false, UserLevels level = UserLevels.No_Preference)
        {
            return new InstrumentFactory().CreateInstrument(new INST_ACCESS { type = model, offline = offline, userLevel = level });
        }

        /// <summary>
        /// Reaches the Mercury instrument through two casts, so it only suits instruments the
        /// factory returned as TriosTmaInstrument.
        /// </summary>
        static void Disconnect(IInstrument instrument)
        {
            ((MercuryTmaInstrument)((TriosTmaInstrument)instrument).TheMercuryInstrument).Disconnect();
        }

        /// <summary>
        /// A lower-case Q800 name and TMA450 are both accepted, and both come back connected as
        /// master with the TRIOS_TMA type.
        /// </summary>
        [Theory]
        [InlineData("q800tma")]
        [InlineData("TMA450")]
        public void EachAcceptedModelGivesAConnectedTmaInstrument(string model)
        {
            using (new TestApp())
            {
                var instrument = Assert.IsType<TriosTmaInstrument>(Create(model));
                Assert.True(instrument.TheMercuryInstrument.IsConnected);
                Assert.Equal(ConnectAs.CONNECT_AS_MASTER, instrument.TheMercuryInstrument.ConnectedAs);
                Assert.Equal(InstrumentType.TRIOS_TMA, instrument.InstrumentType);
                Disconnect(instrument);
            }
        }

        [Fact]
        public void AnUnknownModelThrowsWithItsName()
        {
            using (new TestApp())
            {
                // The model is lower case here but appears upper case in the message.
                var error = Assert.Throws<Exception>(() => Create("dsc25"));
                Assert.Contains("DSC25", error.Message);
            }
        }

        [Fact]
        public void ASwitchedOffDeviceThrowsOnlineAndGivesTheUnconnectedInstrumentOffline()
        {
            using (new TestApp())
            {
                // Device power is set per model, outside any one instrument, so the finally turns
                // it back on for later tests. Online creation fails, while offline creation
                // returns an instrument that is neither connected nor online.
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
                // Trace: the first connection is master; a second with the Operator level is
                // refused; a second with no level becomes non-master; once the master disconnects,
                // an Operator connection becomes master.
                var master = Create("TMA450");
                var error = Assert.Throws<Exception>(() => Create("TMA450", level: UserLevels.Operator));
                Assert.Equal("A MASTER CONNECTION ALREADY EXISTS!", error.Message);
                var second = (TriosTmaInstrument)Create("TMA450");
                Assert.Equal(ConnectAs.CONNECT_AS_NON_MASTER, second.TheMercuryInstrument.ConnectedAs);
                Disconnect(master);
                var third = (TriosTmaInstrument)Create("TMA450", level: UserLevels.Operator);
                Assert.Equal(ConnectAs.CONNECT_AS_MASTER, third.TheMercuryInstrument.ConnectedAs);
                Disconnect(second);
                Disconnect(third);
            }
        }

        [Fact]
        public void TheResultsFileFactoryMakesTheTwoTmaFilesOnly()
        {
            var factory = (IResultsFileFactory)new ResultsFileLoaderFactory().CreateResultsFileLoader();
            // An experiment file needs an instrument and reports Q800TMA; a calibration analysis
            // file is the other TMA type, and id 7 gives null.
            Assert.IsType<ResultsFileMercuryTMA>(factory.CreateResultsFile((short)FileObjectTypeId.QTMAExperiment, out bool needsInstrument, out InstrumentType type));
            Assert.True(needsInstrument);
            Assert.Equal(InstrumentType.Q800TMA, type);
            Assert.IsType<ResultsFileTmaCalAnalysis>(factory.CreateResultsFile((short)FileObjectTypeId.QTmaCalAnalysis, out needsInstrument, out type));
            Assert.Null(factory.CreateResultsFile(7, out needsInstrument, out type));
        }
    }
}
