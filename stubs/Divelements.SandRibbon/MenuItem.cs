// Stand-in for the commercial Divelements SandRibbon library (no registry serves it): a small
// WinForms replacement with only the types and members the TMA ribbon uses.
using System;

namespace Divelements.SandRibbon
{
    /// <summary>
    /// An item of a popup menu; choosing it raises Activate.
    /// </summary>
    public class MenuItem : WidgetBase
    {
        public event EventHandler Activate;

        public void PerformClick()
        {
            Activate?.Invoke(this, EventArgs.Empty);
        }
    }
}
