// Stand-in for the commercial Divelements SandRibbon library (no registry serves it): a small
// WinForms replacement with only the types and members the TMA ribbon uses.
namespace Divelements.SandRibbon
{
    /// <summary>
    /// The ribbon's quick access toolbar.
    /// </summary>
    public class QuickAccessToolBar : WidgetBase
    {

    }
}
