using CalroVex.PublicInterfaces.Settings;

namespace CalroVex.Utils
{
    /// <summary>
    /// The application object the host hands in through MainApp.App.
    /// </summary>
    public interface IMainApp
    {
        UserSettings Prefs { get; }
        UserLevelTypes UserLevel { get; }
    }
}
