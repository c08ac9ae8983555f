// Stand-in for the commercial Divelements SandRibbon library (no registry serves it): a small
// WinForms replacement with only the types and members the TMA ribbon uses.
namespace Divelements.SandRibbon
{
    /// <summary>
    /// Widgets laid out together in a chunk.
    /// </summary>
    public class ButtonGroup : WidgetBase
    {
        public LayoutDirection LayoutDirection { get; set; }
    }
}
