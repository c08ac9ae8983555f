using System;
using System.Windows.Forms;
using CalroVex.ThermalResources;
using CalroVex.Utils;
using CalroVex.RibbonSupport;


namespace CalroVex.Mercury.TmaUI
{
    public class TmaRibbonForm : Form
    {
        private System.ComponentModel.IContainer components;
        private Divelements.SandRibbon.Ribbon ribbon1;
        private Divelements.SandRibbon.RibbonTab ribbonTabInstrument;
        private Divelements.SandRibbon.RibbonChunk ribbonChunkOptions;
        private Divelements.SandRibbon.QuickAccessToolBar quickAccessToolBar1;
        private Divelements.SandRibbon.Button button1;
        private Divelements.SandRibbon.ApplicationMenu applicationMenu1;
        private Divelements.SandRibbon.MainMenuItem mainMenuItem1;
        private Divelements.SandRibbon.RibbonTab ribbonTabHome;
        private Divelements.SandRibbon.RibbonChunk ribbonChunkExperiment;
        private Divelements.SandRibbon.Button button4;
        private Divelements.SandRibbon.Popup popup1;
        private Divelements.SandRibbon.MenuItem menuItem1;
        private Divelements.SandRibbon.MenuItem menuItem2;
        private Divelements.SandRibbon.MenuItem menuItem3;
        private Divelements.SandRibbon.ButtonGroup buttonGroup1;
        private Divelements.SandRibbon.RibbonChunk ribbonChunkTestAutoCal;
        private Divelements.SandRibbon.Button autoCalTestButton;
        private Divelements.SandRibbon.RibbonChunk instrumentControlsChunk;
        private Divelements.SandRibbon.Button button3;
        private Divelements.SandRibbon.Button zeroButton;
        private Divelements.SandRibbon.Button button5;
        private Divelements.SandRibbon.Button probeUpButton;
        private Divelements.SandRibbon.Button probeDownButton;
        private Divelements.SandRibbon.Button measureButton;

        public TmaRibbonForm()
        {
            InitializeComponent();

            // Set tooltips
            ToolTipLocalization toolTipLocalization = new ToolTipLocalization();
            toolTipLocalization.SetToolTips(this, toolTipLocalization.ConstructToolTipFullPathFileName(CalroVex.ThermalResources.Properties.Resources.ToolTipsFilenamePrefix));

            // Add event handlers
            EventHandler handler = new EventHandler(ItemActivate);
            menuItem1.Activate += handler;
            menuItem2.Activate += handler;
            menuItem3.Activate += handler;
            button4.Activate += handler;
            button1.Activate += handler;
            zeroButton.Activate += handler;
            button3.Activate += handler;
            measureButton.Activate += handler;
            probeUpButton.Activate += handler;
            probeDownButton.Activate += handler;
            button5.Activate += handler;
            autoCalTestButton.Activate += handler;
        }

        public object Ribbon
        { 
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification="Doing gymnastics to move away from sealed SandRibbonRibbon so that this class can be testable")]
            get { return ribbon1; }
        }

        private static void ItemActivate(object sender, EventArgs e)
        {
            Divelements.SandRibbon.WidgetBase sandRibbonwidget = sender as Divelements.SandRibbon.WidgetBase;
            if (sandRibbonwidget != null && sandRibbonwidget.Tag != null && MainApp.App is ICmdConsumer)
            {
                // Wrap it and send it event to main app to handle
                (MainApp.App as ICmdConsumer).HandleCmd(new MenuItemSandRibbonWrapper(sandRibbonwidget));
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TmaRibbonForm));
            this.menuItem1 = new Divelements.SandRibbon.MenuItem();
            this.menuItem2 = new Divelements.SandRibbon.MenuItem();
            this.menuItem3 = new Divelements.SandRibbon.MenuItem();
            this.ribbon1 = new Divelements.SandRibbon.Ribbon();
            this.applicationMenu1 = new Divelements.SandRibbon.ApplicationMenu();
            this.mainMenuItem1 = new Divelements.SandRibbon.MainMenuItem();
            this.ribbonTabHome = new Divelements.SandRibbon.RibbonTab();
            this.ribbonChunkExperiment = new Divelements.SandRibbon.RibbonChunk();
            this.buttonGroup1 = new Divelements.SandRibbon.ButtonGroup();
            this.button4 = new Divelements.SandRibbon.Button();
            this.popup1 = new Divelements.SandRibbon.Popup();
            this.ribbonTabInstrument = new Divelements.SandRibbon.RibbonTab();
            this.instrumentControlsChunk = new Divelements.SandRibbon.RibbonChunk();
            this.button5 = new Divelements.SandRibbon.Button();
            this.probeUpButton = new Divelements.SandRibbon.Button();
            this.probeDownButton = new Divelements.SandRibbon.Button();
            this.measureButton = new Divelements.SandRibbon.Button();
            this.zeroButton = new Divelements.SandRibbon.Button();
            this.button3 = new Divelements.SandRibbon.Button();
            this.ribbonChunkOptions = new Divelements.SandRibbon.RibbonChunk();
            this.button1 = new Divelements.SandRibbon.Button();
            this.ribbonChunkTestAutoCal = new Divelements.SandRibbon.RibbonChunk();
            this.autoCalTestButton = new Divelements.SandRibbon.Button();
            this.quickAccessToolBar1 = new Divelements.SandRibbon.QuickAccessToolBar();
            Divelements.SandRibbon.Menu menu1 = new Divelements.SandRibbon.Menu();
            this.ribbon1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menu1
            // 
            menu1.Items.AddRange(new Divelements.SandRibbon.WidgetBase[] {
            this.menuItem1,
            this.menuItem2,
            this.menuItem3});
            // 
            // menuItem1
            // 
            this.menuItem1.Image = ((System.Drawing.Image)(resources.GetObject("menuItem1.Image")));
            this.menuItem1.Tag = "ControlStop";
            resources.ApplyResources(this.menuItem1, "menuItem1");
            // 
            // menuItem2
            // 
            this.menuItem2.Image = ((System.Drawing.Image)(resources.GetObject("menuItem2.Image")));
            this.menuItem2.Tag = "StopAfterRun";
            resources.ApplyResources(this.menuItem2, "menuItem2");
            // 
            // menuItem3
            // 
            this.menuItem3.Image = ((System.Drawing.Image)(resources.GetObject("menuItem3.Image")));
            this.menuItem3.Tag = "StopAndContinueNext";
            resources.ApplyResources(this.menuItem3, "menuItem3");
            // 
            // ribbon1
            // 
            this.ribbon1.ApplicationMenu = this.applicationMenu1;
            this.ribbon1.ApplicationToolTip = new Divelements.SandRibbon.SuperToolTip("File", "Click here to see everything you can do with your document.", null, true);
            this.ribbon1.ChunkAreaSize = 90;
            this.ribbon1.Controls.Add(this.ribbonTabHome);
            this.ribbon1.Controls.Add(this.ribbonTabInstrument);
            resources.ApplyResources(this.ribbon1, "ribbon1");
            this.ribbon1.Name = "ribbon1";
            this.ribbon1.ToolBar = this.quickAccessToolBar1;
            // 
            // applicationMenu1
            // 
            this.applicationMenu1.ExitButtonImage = ((System.Drawing.Image)(resources.GetObject("applicationMenu1.ExitButtonImage")));
            this.applicationMenu1.Items.AddRange(new Divelements.SandRibbon.WidgetBase[] {
            this.mainMenuItem1});
            this.applicationMenu1.OptionsButtonImage = ((System.Drawing.Image)(resources.GetObject("applicationMenu1.OptionsButtonImage")));
            // 
            // mainMenuItem1
            // 
            resources.ApplyResources(this.mainMenuItem1, "mainMenuItem1");
            // 
            // ribbonTabHome
            // 
            this.ribbonTabHome.Chunks.AddRange(new Divelements.SandRibbon.WidgetBase[] {
            this.ribbonChunkExperiment});
            resources.ApplyResources(this.ribbonTabHome, "ribbonTabHome");
            this.ribbonTabHome.Name = "ribbonTabHome";
            this.ribbonTabHome.Tag = "HomeTab";
            // 
            // ribbonChunkExperiment
            // 
            this.ribbonChunkExperiment.FurtherOptions = false;
            this.ribbonChunkExperiment.Items.AddRange(new Divelements.SandRibbon.WidgetBase[] {
            this.buttonGroup1,
            this.button4});
            this.ribbonChunkExperiment.Tag = "HomeTabExperimentChunk";
            resources.ApplyResources(this.ribbonChunkExperiment, "ribbonChunkExperiment");
            this.ribbonChunkExperiment.Visible = false;
            // 
            // buttonGroup1
            // 
            this.buttonGroup1.LayoutDirection = Divelements.SandRibbon.LayoutDirection.Vertical;
            // 
            // button4
            // 
            this.button4.DropDownStyle = Divelements.SandRibbon.DropDownStyle.ButtonPopup;
            this.button4.Image = ((System.Drawing.Image)(resources.GetObject("button4.Image")));
            this.button4.PopupWidget = this.popup1;
            this.button4.Tag = "ControlStop";
            resources.ApplyResources(this.button4, "button4");
            this.button4.TextContentRelation = Divelements.SandRibbon.TextContentRelation.Underneath;
            // 
            // popup1
            // 
            this.popup1.Items.AddRange(new Divelements.SandRibbon.WidgetBase[] {
            menu1});
            // 
            // ribbonTabInstrument
            // 
            this.ribbonTabInstrument.Chunks.AddRange(new Divelements.SandRibbon.WidgetBase[] {
            this.instrumentControlsChunk,
            this.ribbonChunkOptions,
            this.ribbonChunkTestAutoCal});
            resources.ApplyResources(this.ribbonTabInstrument, "ribbonTabInstrument");
            this.ribbonTabInstrument.Name = "ribbonTabInstrument";
            this.ribbonTabInstrument.Tag = "InstrumentTab";
            // 
            // instrumentControlsChunk
            // 
            this.instrumentControlsChunk.FurtherOptions = false;
            this.instrumentControlsChunk.Items.AddRange(new Divelements.SandRibbon.WidgetBase[] {
            this.button5,
            this.probeUpButton,
            this.probeDownButton,
            this.measureButton,
            this.zeroButton,
            this.button3});
            this.instrumentControlsChunk.Tag = "InstrumentControlChunk";
            resources.ApplyResources(this.instrumentControlsChunk, "instrumentControlsChunk");
            // 
            // button5
            // 
            this.button5.Image = ((System.Drawing.Image)(resources.GetObject("button5.Image")));
            this.button5.Tag = "FurnaceAction";
            resources.ApplyResources(this.button5, "button5");
            this.button5.TextContentRelation = Divelements.SandRibbon.TextContentRelation.Underneath;
            // 
            // probeUpButton
            // 
            this.probeUpButton.Image = ((System.Drawing.Image)(resources.GetObject("probeUpButton.Image")));
            this.probeUpButton.Tag = "ProbeUpAction";
            resources.ApplyResources(this.probeUpButton, "probeUpButton");
            this.probeUpButton.TextContentRelation = Divelements.SandRibbon.TextContentRelation.Underneath;
            // 
            // probeDownButton
            // 
            this.probeDownButton.Image = ((System.Drawing.Image)(resources.GetObject("probeDownButton.Image")));
            this.probeDownButton.Tag = "ProbeDownAction";
            resources.ApplyResources(this.probeDownButton, "probeDownButton");
            this.probeDownButton.TextContentRelation = Divelements.SandRibbon.TextContentRelation.Underneath;
            // 
            // measureButton
            // 
            this.measureButton.Image = ((System.Drawing.Image)(resources.GetObject("measureButton.Image")));
            this.measureButton.Tag = "MeasureAction";
            resources.ApplyResources(this.measureButton, "measureButton");
            this.measureButton.TextContentRelation = Divelements.SandRibbon.TextContentRelation.Underneath;
            // 
            // zeroButton
            // 
            this.zeroButton.Image = ((System.Drawing.Image)(resources.GetObject("zeroButton.Image")));
            this.zeroButton.Tag = "ZeroAction";
            resources.ApplyResources(this.zeroButton, "zeroButton");
            this.zeroButton.TextContentRelation = Divelements.SandRibbon.TextContentRelation.Underneath;
            // 
            // button3
            // 
            this.button3.Image = ((System.Drawing.Image)(resources.GetObject("button3.Image")));
            this.button3.Tag = "InstrumentShutdown";
            resources.ApplyResources(this.button3, "button3");
            this.button3.TextContentRelation = Divelements.SandRibbon.TextContentRelation.Underneath;
            // 
            // ribbonChunkOptions
            // 
            this.ribbonChunkOptions.FurtherOptions = false;
            this.ribbonChunkOptions.Items.AddRange(new Divelements.SandRibbon.WidgetBase[] {
            this.button1});
            resources.ApplyResources(this.ribbonChunkOptions, "ribbonChunkOptions");
            // 
            // button1
            // 
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.Tag = "ToolsOptions|OptionsInformation";
            this.button1.TextContentRelation = Divelements.SandRibbon.TextContentRelation.Underneath;
            resources.ApplyResources(this.button1, "button1");
            // 
            // ribbonChunkTestAutoCal
            // 
            this.ribbonChunkTestAutoCal.FurtherOptions = false;
            this.ribbonChunkTestAutoCal.Items.AddRange(new Divelements.SandRibbon.WidgetBase[] {
            this.autoCalTestButton});
            this.ribbonChunkTestAutoCal.Tag = "AutoCalTestButton";
            resources.ApplyResources(this.ribbonChunkTestAutoCal, "ribbonChunkTestAutoCal");
            // 
            // autoCalTestButton
            // 
            this.autoCalTestButton.Image = ((System.Drawing.Image)(resources.GetObject("autoCalTestButton.Image")));
            this.autoCalTestButton.Padding = new Divelements.SandRibbon.WidgetEdges(30, 2, 4, 2);
            this.autoCalTestButton.Tag = "AutoCalTestButton";
            this.autoCalTestButton.TextSpace = 32;
            // 
            // TmaRibbonForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ribbon1);
            this.Name = "TmaRibbonForm";
            this.Tag = "HomeTab";
            this.ribbon1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
