/*
 * Wraps the WPF CteCalView in a printable Windows Forms tab. The constructor lays out the designer
 * header and element host, creates the view from the document, copies its view model's title into
 * the header and places the view in the host, where PrintString later reads it.
 */
using System;
using System.Windows.Forms;
using CalroVex.Utils;
using CalroVex.ThermalResources.Properties;
using System.Windows;

namespace CalroVex.Mercury.TmaUI.CalibrationDocuments.CTECal
{
    public partial class CteCalTab : PrintableDocTabFromStringBase
    {
        public CteCalTab(IAppDoc doc, IAppViewSettings settings)
            : base(doc, settings)
        {
            this.Title = Resources.CalibrationResultsTabName;
            InitializeComponent();
            this.VisibleChanged += new EventHandler(onVisibleChng);
            var cteView = new CteCalView(doc);
            // This replaces the designer's fixed header text, so it must run after
            // InitializeComponent has created the header.
            this.triosHeaderControl1.HeaderText = cteView.ViewModel.Title;
            this.elementHost1.Child = cteView;
        }

        protected override string PrintString
        {
            get
            {
                // Returns the empty string when the host's child is not a CteCalView, for example
                // when Child is null.
                if (this.elementHost1.Child is CteCalView cteView)
                    return cteView.ViewModel.PrintString;
                return "";
            }
        }
        private void onVisibleChng(object sender, EventArgs e)
        {
        }

        public static IAppViewSettings CreateDefaultViewSettings()
        {
            // Each call returns a new settings object.
            return new TmaCteCalSettings();
        }
        #region IDELETABLE
		
        public void SpecialDispose(bool disposing)
        {
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Disposes the container created by the designer before the base class runs its
                // own disposal.
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		#endregion

    }
}
