// Stand-in for the commercial Divelements SandRibbon library (no registry serves it): a small
// WinForms replacement with only the types and members the TMA ribbon uses.
using System.Collections.Generic;
using System.Drawing;

namespace Divelements.SandRibbon
{
    /// <summary>
    /// An item of the ribbon: its tag, text, image, tooltip and the widgets it holds.
    /// </summary>
    public class WidgetBase
    {
        public object Tag { get; set; }
        public string Text { get; set; }
        public Image Image { get; set; }
        public bool Visible { get; set; } = true;
        public SuperToolTip ToolTip { get; set; }
        public List<WidgetBase> Items { get; } = new List<WidgetBase>();

        public virtual IEnumerable<WidgetBase> Children => Items;
    }
}
