/*
 * Builds a tabbed dialog from two option panels that the TMA UI creates for the given instrument.
 * Each panel is recorded so that OK can tell every one to save its changes. A bold header is added
 * above the CTE standards page. Closing the dialog tells the CTE standards object it has closed,
 * and disposing the dialog disposes it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.Mercury.TmaUI;
using CalroVex.Mercury.TmaUI.Options;
using CalroVex.Utils;

namespace TmaHost
{
    /// <summary>
    /// The host's Options dialog with the module's two option pages. OK saves each page; Cancel
    /// saves nothing.
    /// </summary>
    class OptionsDialog : Form
    {
        /// <summary>
        /// Filled by AddPage in page order and walked by the OK handler, so a page not added
        /// through AddPage is never saved.
        /// </summary>
        readonly List<IOptionsPanel> _panels = new List<IOptionsPanel>();
        /// <summary>
        /// Kept past the constructor because both closing and disposing the dialog must reach it.
        /// </summary>
        readonly TMACteStandardOptions _cteStandards;

        public OptionsDialog(InstrumentTmaUI instrumentUI, IInstrument instrument)
        {
            Text = "Options";
            ClientSize = new Size(560, 560);
            var pages = new TabControl { Dock = DockStyle.Fill };

            var general = instrumentUI.CreateGeneralOptions(instrument);
            AddPage(pages, "General", general, general);

            _cteStandards = instrumentUI.CreateCteStandardOptions(instrument);
            Panel standardsPanel = _cteStandards.OptionForm;
            var header = new Label { Text = _cteStandards.LabelHeader, Image = _cteStandards.PictureHeader, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight, Dock = DockStyle.Top, Height = 40, Font = new Font(Font.FontFamily, 12f, FontStyle.Bold) };
            // The standards panel is passed twice, once as the control to show and once, cast, as
            // the panel to save; the cast throws if OptionForm is not an IOptionsPanel.
            TabPage standardsPage = AddPage(pages, _cteStandards.ComboListString, standardsPanel, (IOptionsPanel)standardsPanel);
            // Added after the Fill-docked panel, so WinForms docks the header to the top first and
            // the panel fills the space left.
            standardsPage.Controls.Add(header);

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            // Runs on the OK click before the dialog closes; Cancel has no handler.
            ok.Click += (s, e) => _panels.ForEach(panel => panel.SaveDataChanges(true));
            // With right-to-left flow, the first-added Cancel sits rightmost and OK is to its
            // left.
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(pages);
            // Added last, so the button strip docks to the bottom before the tabs fill the rest.
            Controls.Add(buttons);
        }

        TabPage AddPage(TabControl pages, string title, Control panel, IOptionsPanel optionsPanel)
        {
            var page = new TabPage(title);
            panel.Dock = DockStyle.Fill;
            page.Controls.Add(panel);
            pages.TabPages.Add(page);
            _panels.Add(optionsPanel);
            return page;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Runs however the dialog closes, before the base raises FormClosed.
            _cteStandards.DialogClosed();
            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            // Only on an explicit dispose, such as the using block in HostApp.
            if (disposing)
                _cteStandards.Dispose();
            base.Dispose(disposing);
        }
    }
}
