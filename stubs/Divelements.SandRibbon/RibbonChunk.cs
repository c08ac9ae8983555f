// Stand-in for the commercial Divelements SandRibbon library (no registry serves it): a small
// WinForms replacement with only the types and members the TMA ribbon uses.
namespace Divelements.SandRibbon
{
    /// <summary>
    /// A group of widgets on a ribbon tab, shown under its text.
    /// </summary>
    public class RibbonChunk : WidgetBase
    {
        public bool FurtherOptions { get; set; }
    }
}
