// Stand-in for the commercial Divelements SandRibbon library (no registry serves it): a small
// WinForms replacement with only the types and members the TMA ribbon uses.
using System;
using System.Collections.Generic;

namespace Divelements.SandRibbon
{
    /// <summary>
    /// A ribbon button. A click raises Activate, or opens the popup of a ButtonPopup button.
    /// </summary>
    public class Button : WidgetBase
    {
        public event EventHandler Activate;

        public DropDownStyle DropDownStyle { get; set; }
        public WidgetBase PopupWidget { get; set; }
        public TextContentRelation TextContentRelation { get; set; }
        public WidgetEdges Padding { get; set; }
        public int TextSpace { get; set; }

        public override IEnumerable<WidgetBase> Children => PopupWidget == null ? Items : new List<WidgetBase> { PopupWidget };

        public void PerformClick()
        {
            Activate?.Invoke(this, EventArgs.Empty);
        }
    }
}
