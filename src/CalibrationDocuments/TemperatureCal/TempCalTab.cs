/*
 * Shows a header strip above a WPF TempCalView hosted in an ElementHost. The header text comes
 * from the view model's Title, and the view model's PrintString is what the base class prints.
 * Disposing the tab disposes the view.
 */
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using CalroVex.InstrumentGeneralUI;
using CalroVex.ThermalResources.Properties;
using CalroVex.Utils;

namespace CalroVex.Mercury.TmaUI.CalibrationDocuments.TemperatureCal
{
    /// <summary>
    /// The tab of a temperature calibration document: a header and the TempCalView. It prints the
    /// view model's PrintString.
    /// </summary>
    public class TempCalTab : PrintableDocTabFromStringBase
    {
        readonly TriosHeaderControl _header = new TriosHeaderControl { Dock = DockStyle.Top, Height = 63 };
        readonly ElementHost _elementHost = new ElementHost { Dock = DockStyle.Fill };
        readonly TempCalView _view;

        public TempCalTab(IAppDoc doc, IAppViewSettings settings)
            : base(doc, settings)
        {
            Title = Resources.CalibrationResultsTabName;
            _view = new TempCalView(doc);
            _header.HeaderText = _view.ViewModel.Title;
            _elementHost.Child = _view;
            Controls.Add(_elementHost);
            // The header is added after the Fill-docked host, so it docks to the top first and the
            // host fills the space left.
            Controls.Add(_header);
        }

        protected override string PrintString => _view.ViewModel.PrintString;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _view.Dispose();
            base.Dispose(disposing);
        }
    }
}
