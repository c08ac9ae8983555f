// Stand-in for the commercial Divelements SandRibbon library (no registry serves it): a small
// WinForms replacement with only the types and members the TMA ribbon uses.
using System.Drawing;

namespace Divelements.SandRibbon
{
    /// <summary>
    /// The ribbon's application menu.
    /// </summary>
    public class ApplicationMenu : WidgetBase
    {
        public Image ExitButtonImage { get; set; }
        public Image OptionsButtonImage { get; set; }
    }
}
