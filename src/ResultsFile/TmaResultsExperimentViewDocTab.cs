/*
 * Hosts a WPF results experiment view inside a WinForms document tab, and sends the tab's print,
 * preview, page setup and can-print requests to a print helper built for the same document. The
 * constructor sets the title and icon, builds the layout, then attaches the view.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using CalroVex.Mercury.General;
using CalroVex.Utils;
using CalroVex.ThermalResources.Properties;

namespace CalroVex.Mercury.TmaUI.ResultsFile
{
    public class TmaResultsExperimentViewDocTab : DocTabBase
    {
        private readonly MercuryPrintHelper _printHelper;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Integration.ElementHost elementHost1;

        public TmaResultsExperimentViewDocTab(IAppDoc doc, IAppViewSettings settings)
            : base(doc, settings)
        {
            Title = Resources.Run;
            Image = Resources.RunView16;
            // This must run before Child is assigned, because it creates elementHost1 and sets its
            // Child to null.
            InitializeComponent();
            var view = new TmaResultsExperimentView(doc, false);
            elementHost1.Child = view;
            _printHelper = new InstrumentTriosTma.TmaPrintHelper(doc);
        }

        //public Method
        public override void Print(bool showPrintDialog)
        {
            _printHelper.PrintTest(showPrintDialog);
        }

        public override void PrintPreview()
        {
            _printHelper.PreviewTest();
        }

        /// <summary>
        /// Printing is enabled only when the helper's GetCurrentTest returns true.
        /// </summary>
        public override bool CanPrint => _printHelper.GetCurrentTest();

        public override void PageSetup()
        {
            _printHelper.TestPageSetup();
        }

        protected override void Dispose(bool disposing)
        {
            // The hosted view is disposed even when disposing is false, and the cast expects Child
            // to be a TmaResultsExperimentView.
            if (elementHost1 != null)
            {
                if (elementHost1.Child != null)
                {
                    ((TmaResultsExperimentView)elementHost1.Child).Dispose();
                }
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            SuspendLayout();
            // 
            // elementHost1
            // 
            elementHost1.AutoSize = true;
            elementHost1.BackColor = System.Drawing.SystemColors.Window;
            elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            elementHost1.Location = new System.Drawing.Point(0, 0);
            elementHost1.Name = "elementHost1";
            elementHost1.TabIndex = 2;
            elementHost1.Text = "elementHost1";
            elementHost1.Child = null;
            // 
            // TmaResultsExperimentViewDocTab
            // 
            AutoSize = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            BackColor = System.Drawing.SystemColors.Window;
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Controls.Add(elementHost1);
            Name = "MercuryDSCResultsExperimentViewDocTab";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
