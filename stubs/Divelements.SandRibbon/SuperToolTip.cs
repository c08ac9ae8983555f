// Stand-in for the commercial Divelements SandRibbon library (no registry serves it): a small
// WinForms replacement with only the types and members the TMA ribbon uses.
using System.Drawing;

namespace Divelements.SandRibbon
{
    /// <summary>
    /// A tooltip with a title and a text.
    /// </summary>
    public class SuperToolTip
    {
        public SuperToolTip(string title, string text, Image image, bool showHelp)
        {
            Title = title;
            Text = text;
        }

        public string Title { get; }
        public string Text { get; }
    }
}
