using System;
using System.IO;
using System.Windows.Forms;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.Instruments;
using CalroVex.InstrumentTriosTma;
using CalroVex.PublicInterfaces.Settings;
using CalroVex.Utils;

namespace TmaHost
{
    /// <summary>
    /// Does the host application's part for the TMA module: sets the application object, gets the
    /// instrument named on the command line (TMA450 by default) from the module's factory, and
    /// runs the module's ribbon.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            string settingsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TmaHost", "settings.txt");
            var app = new HostApp(new UserSettings(settingsFile));
            MainApp.App = app;
            var access = new INST_ACCESS { type = args.Length > 0 ? args[0] : "TMA450", offline = false, userLevel = UserLevels.No_Preference };
            app.Instrument = new InstrumentFactory().CreateInstrument(access);
            Application.Run(((TriosTmaInstrument)app.Instrument).InstrumentUI.CreateRibbonForm());
        }
    }
}
