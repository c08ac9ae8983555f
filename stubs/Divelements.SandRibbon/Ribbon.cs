// Stand-in for the commercial Divelements SandRibbon library (no registry serves it): a small
// WinForms replacement with only the types and members the TMA ribbon uses.
using System.Windows.Forms;

namespace Divelements.SandRibbon
{
    /// <summary>
    /// The ribbon: one page per RibbonTab, each built into its chunks when the ribbon is created.
    /// </summary>
    public class Ribbon : TabControl
    {
        readonly ToolTip _toolTip = new ToolTip { ShowAlways = true };

        public Ribbon()
        {
            ShowToolTips = true;
        }

        public ApplicationMenu ApplicationMenu { get; set; }
        public SuperToolTip ApplicationToolTip { get; set; }
        public int ChunkAreaSize { get; set; }
        public QuickAccessToolBar ToolBar { get; set; }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            foreach (RibbonTab tab in Controls)
                tab.Build(_toolTip);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
