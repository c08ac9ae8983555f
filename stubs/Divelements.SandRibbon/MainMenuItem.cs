// Stand-in for the commercial Divelements SandRibbon library (no registry serves it): a small
// WinForms replacement with only the types and members the TMA ribbon uses.
namespace Divelements.SandRibbon
{
    /// <summary>
    /// An item of the application menu.
    /// </summary>
    public class MainMenuItem : WidgetBase
    {

    }
}
