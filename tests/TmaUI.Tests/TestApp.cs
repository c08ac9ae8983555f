/*
 * Stands in for the host application in the tests. The constructor registers the instance as the
 * global MainApp.App, which is why parallel test runs are turned off for the assembly. Connect
 * builds the instrument through the factory, and Dispose disconnects it, clears the global and
 * removes the instance's temp folder, so each instance should be disposed before the next one is
 * created.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CalroVex.AppCommonContainer;
using CalroVex.CommonComponents.ResultsHandler;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.CommonComponents.Variables;
using CalroVex.Instruments;
using CalroVex.InstrumentMercuryTma;
using CalroVex.InstrumentTriosTma;
using CalroVex.PublicInterfaces.Settings;
using CalroVex.RibbonSupport;
using CalroVex.Utils;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TmaUI.Tests
{
    /// <summary>
    /// The host's part for the tests: settings in a fresh folder, an admin user, the instrument,
    /// the commands it received, and graph views added to documents.
    /// </summary>
    public sealed class TestApp : IMainApp, ICmdConsumer, IHasInstrument, IDocViewApp, IDisposable
    {
        public TestApp()
        {
            // The "N" format gives 32 hex digits with no hyphens, so each instance gets its own
            // folder and settings never carry over between tests; the constructor itself does not
            // create the folder.
            Folder = Path.Combine(Path.GetTempPath(), "TmaUITests", Guid.NewGuid().ToString("N"));
            Prefs = new UserSettings(Path.Combine(Folder, "settings.txt"));
            MainApp.App = this;
        }

        public string Folder { get; }
        public UserSettings Prefs { get; }
        public UserLevelTypes UserLevel => UserLevelTypes.Admin;
        public IInstrument Instrument { get; set; }
        public List<object> Commands { get; } = new List<object>();

        /// <summary>Gets the instrument from the factory, as the host does, in place of the last one.</summary>
        public TriosTmaInstrument Connect(string model, bool offline = false)
        {
            ((Instrument as TriosTmaInstrument)?.TheMercuryInstrument as MercuryTmaInstrument)?.Disconnect();
            // The cast throws InvalidCastException if the factory returns any other instrument
            // type for the model; user level is left at No_Preference.
            var instrument = (TriosTmaInstrument)new InstrumentFactory().CreateInstrument(new INST_ACCESS { type = model, offline = offline, userLevel = UserLevels.No_Preference });
            Instrument = instrument;
            return instrument;
        }

        public void HandleCmd(MenuItemSandRibbonWrapper item)
        {
            // Only the Tag is kept, so tests check the commands received by comparing Tags in
            // arrival order.
            Commands.Add(item.Tag);
        }

        /// <summary>
        /// Casts doc to TestDoc, so any other document type throws; zone ids and axis defaults are
        /// ignored, and each call adds one new FakeGraphView.
        /// </summary>
        public void AddGraphView(IAppDoc doc, List<Guid> zoneIds, GraphAxisDefaultsCollection axisDefaults)
        {
            ((TestDoc)doc).PhysicalViews.Add(new FakeGraphView());
        }

        public void Dispose()
        {
            ((Instrument as TriosTmaInstrument)?.TheMercuryInstrument as MercuryTmaInstrument)?.Disconnect();
            // Cleared so a later test cannot reach this disposed instance through the global.
            MainApp.App = null;
            // Directory.Delete throws DirectoryNotFoundException when the folder was never
            // created, hence the check; the true flag also removes settings.txt and anything else
            // inside.
            if (Directory.Exists(Folder))
                Directory.Delete(Folder, true);
        }
    }
}
