using System;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.InstrumentTriosTma;
using CalroVex.PublicInterfaces.Settings;
using CalroVex.RibbonSupport;
using CalroVex.Utils;

namespace TmaHost
{
    /// <summary>
    /// The host's application object: the user's settings and level, the instrument, and the
    /// ribbon's commands. Options opens the Options dialog; any other command is written to
    /// standard output.
    /// </summary>
    class HostApp : IMainApp, ICmdConsumer, IHasInstrument
    {
        public HostApp(UserSettings prefs)
        {
            Prefs = prefs;
        }

        public UserSettings Prefs { get; }
        public UserLevelTypes UserLevel => UserLevelTypes.Admin;
        public IInstrument Instrument { get; set; }

        public void HandleCmd(MenuItemSandRibbonWrapper item)
        {
            if ((string)item.Tag == "ToolsOptions|OptionsInformation")
            {
                using (var dialog = new OptionsDialog(((TriosTmaInstrument)Instrument).InstrumentUI, Instrument))
                    dialog.ShowDialog();
                return;
            }
            Console.WriteLine(item.Tag);
        }
    }
}
