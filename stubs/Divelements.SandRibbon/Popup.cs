// Stand-in for the commercial Divelements SandRibbon library (no registry serves it): a small
// WinForms replacement with only the types and members the TMA ribbon uses.
namespace Divelements.SandRibbon
{
    /// <summary>
    /// The popup a button opens; it holds menus.
    /// </summary>
    public class Popup : WidgetBase
    {

    }
}
