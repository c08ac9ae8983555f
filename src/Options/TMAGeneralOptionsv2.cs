/*
 * Shows and edits a TMA instrument's general settings in a WinForms options panel: sampling
 * interval, Poisson ratio, the dimension-change offset preference, the two GDM gas sources,
 * stop-on-flow-error and the FEP cooler type. The constructor finds the Cortex, GDM and FEP nodes,
 * builds the controls, fills the combo boxes and loads the current values. It then attaches change
 * handlers. Each handler only raises a per-setting flag, and SaveDataChanges writes back just the
 * flagged settings to the nodes or to the user preferences. While the Cortex reports
 * InstrumentIsBusy the whole panel is disabled, through a PropertyChanged subscription that
 * Dispose removes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.InstrumentMercuryTma;
using CalroVex.InstrumentMercuryTma.Nodes;
using CalroVex.InstrumentSupport;
using CalroVex.InstrumentTriosTma;
using CalroVex.Mercury.General;
using CalroVex.MercuryCommonNotificationService;
using CalroVex.PublicInterfaces.Settings;
using CalroVex.ThermalResources.Properties;
using CalroVex.Utils;

namespace CalroVex.Mercury.TmaUI.Options
{
    /// <summary>
    /// Implements IOptionsPanel, so the options host creates it with an instrument, shows it, and
    /// calls Validate and SaveDataChanges on it.
    /// </summary>
    public sealed class TMAGeneralOptionsv2 : Panel, IOptionsPanel
    {
        /// <summary>
        /// The Mercury instrument behind the Trios wrapper; its Nodes, Cortex, GDM and FEP supply
        /// every value this panel loads and saves.
        /// </summary>
        readonly MercuryTmaInstrument _tmaInstrument;
        INotificationService _notificationService;
        readonly TriosTmaInstrument _instrument;

        /// <summary>
        /// Display text for each gas source, used to fill cmbGas2 and, on save, to turn the
        /// selected text back into its enum key.
        /// </summary>
        readonly Dictionary<MercurySourceTwoGasType, string> _gas2SourceDictionary = new Dictionary<MercurySourceTwoGasType, string>();
        /// <summary>
        /// Same five gas sources as the Gas 2 map, used the same way for pressureGasCombo and
        /// Gas1Type.
        /// </summary>
        readonly Dictionary<MercurySourceTwoGasType, string> _gasSourceDictionary = new Dictionary<MercurySourceTwoGasType, string>();
        /// <summary>
        /// Cooler display strings for coolerCombo; on save the selected text is turned back into
        /// its enum key through this map.
        /// </summary>
        readonly Dictionary<MercuryTMACoolerTypeEnum, string> coolerDictionary = new Dictionary<MercuryTMACoolerTypeEnum, string>();

        /// <summary>
        /// Each flag is raised by a control's change handler and checked in SaveDataChanges, so a
        /// setting is written only after its control changed; nothing here clears the flags after a
        /// save.
        /// </summary>
        bool _gasTwoSourceModified;
        bool _gasOneSourceModified;
        bool _stopOnFlowErrorModified;
        bool _initialModified;
        bool _dataSamplingModified;
        /// <summary>
        /// True only while the last sampling text parsed to a value from 0.1 to 1000; saving the
        /// interval requires it.
        /// </summary>
        bool _dataSamplingRateValid;
        bool _coolerTypeModified;
        bool _poissonModified;

        TMAFEPNode _fep;
        ITmaCortex _cortex;
        IMercuryGDM _gdm;

        IContainer components;
        Button btnApply;
        OptionsBorderBox optionsBorderBox2;
        TableLayoutPanel tableLayoutPanel2;
        OptionsBorderBox optionsBorderBox6;
        TableLayoutPanel tableLayoutPanel4;
        OptionsBorderBox optionsBorderBox1;
        TableLayoutPanel tableLayoutPanel1;
        Label label2;
        Label poissonsLabel;
        Label poissonsUnitLabel;
        CheckBox chkStopWhenFlowChanged;
        ComboBox cmbGas2;
        ErrorProvider errorProvider1;
        TableLayoutPanel tableLayoutPanel3;
        Label pressureGasLabel;
        ComboBox pressureGasCombo;
        TextBox poissonsTB;
        Label coolerLabel;
        ComboBox coolerCombo;
        Label label4;
        TextBox txtSamplingInterval;
        Label lbltxtSamplingInterval;
        ComboBox offsetCombo;
        Label label1;

        #region constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public TMAGeneralOptionsv2(IInstrument instrument)
        {
            SetTopLevel(false);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Dock = DockStyle.Fill;
            Visible = true;

            // The as-cast gives null for any instrument that is not a TriosTmaInstrument, which
            // the following null check allows for.
            _instrument = instrument as TriosTmaInstrument;
            _notificationService = _instrument.TheNotificationService;

            if (_instrument != null)
            {
                _tmaInstrument = _instrument.TheMercuryInstrument as MercuryTmaInstrument;
            }

            // Find returns null when no node has the role, and casting null succeeds; a node with
            // the role but of another type throws InvalidCastException here.
            _gdm = (IMercuryGDM)_tmaInstrument.Nodes.ToList().Find(n => n.Role == MercuryNodeRole.GDM);
            _cortex = (ITmaCortex)_tmaInstrument.Nodes.ToList().Find(n => n.Role == MercuryNodeRole.Cortex);

            // Only reads the Cortex busy state and sets the panel's own Enabled, so it can run
            // before the child controls exist.
            SetEnabled();

            // Must come before the Initialize methods below, because they fill and read controls
            // created here.
            InitializeComponent();
            InitializeCoolerCombo();
            InitializeGasConnection();
            InitializePane();
            InitializeRestItems();

            // Attached after InitializePane has put the current interval into the box, so loading
            // it is not counted as a user edit.
            txtSamplingInterval.TextChanged += txtSamplingInterval_TextChanged;
            _tmaInstrument.Cortex.PropertyChanged +=
                CortexOnPropertyChanged;
        }

        /// <summary>
        /// Runs on whatever thread raises the event; SetEnabled marshals to the UI thread when
        /// needed, and every other property name is ignored.
        /// </summary>
        void CortexOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            switch (propertyChangedEventArgs.PropertyName)
            {
                case "InstrumentIsBusy":
                    SetEnabled();
                    break;
            }
        }
        #endregion

        #region initialize pane
        void InitializePane()
        {
            // Written in the current culture, which matches the culture float.TryParse uses when
            // the text is read back.
            txtSamplingInterval.Text = _cortex.SamplingInterval.ToString(System.Globalization.CultureInfo.CurrentCulture);
            lbltxtSamplingInterval.Text = Resources.s_pt;

            offsetCombo.Items.Add(Resources.NoOffset);
            offsetCombo.Items.Add(Resources.ZeroOffset);
            offsetCombo.Items.Add(Resources.SizeAt25C);

            // The preference stores a combo index, 0 by default; the three items above are in enum
            // order, so the stored value is cast to the enum and then back to an index.
            DimensionChangeOffsetEnum offset = (DimensionChangeOffsetEnum)MainApp.App.Prefs.GetUserSetting("DimensionChangeOffset", 0);
            offsetCombo.SelectedIndex = (int)offset;

            offsetCombo.SelectedIndexChanged += OffsetCombo_SelectedIndexChanged;
            offsetCombo.DropDownStyle = ComboBoxStyle.DropDownList;

            // When called off the UI thread, the assignment is queued to the control's thread
            // instead of being made directly.
            if (chkStopWhenFlowChanged.InvokeRequired)
            {
                chkStopWhenFlowChanged.BeginInvoke((MethodInvoker)(() => { chkStopWhenFlowChanged.Checked = _gdm.StopOnFlowRateError; }));
            }
            else
            {
                chkStopWhenFlowChanged.Checked = _gdm.StopOnFlowRateError;
            }

            // Removing before adding keeps each handler attached once if this method runs again;
            // removing a handler that is not attached does nothing.
            chkStopWhenFlowChanged.CheckStateChanged -= ChkStopWhenFlowChangedOnCheckStateChanged;
            cmbGas2.SelectedIndexChanged -= CmbGas2OnSelectedIndexChanged;
            pressureGasCombo.SelectedIndexChanged -= pressureGasCombo_SelectedIndexChanged;
            coolerCombo.SelectedIndexChanged -= coolerComboOnSelectedValueChanged;

            chkStopWhenFlowChanged.CheckStateChanged += ChkStopWhenFlowChangedOnCheckStateChanged;
            cmbGas2.SelectedIndexChanged += CmbGas2OnSelectedIndexChanged;
            pressureGasCombo.SelectedIndexChanged += pressureGasCombo_SelectedIndexChanged;
            coolerCombo.SelectedIndexChanged += coolerComboOnSelectedValueChanged;
        }

        void OffsetCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            _initialModified = true;
        }

        /// <summary>
        /// Maps a cooler type to its display string, for example MCA70 to Resources.MCA70; any
        /// value other than None or MCA70 gives Resources.Unknown, which is not one of the
        /// coolerCombo items.
        /// </summary>
        public string CoolerTypeEnumToUserString(MercuryTMACoolerTypeEnum value)
        {
            switch (value)
            {
                case MercuryTMACoolerTypeEnum.None:
                    return Resources.None;

                case MercuryTMACoolerTypeEnum.MCA70:
                    return Resources.MCA70;

                default:
                    return Resources.Unknown;
            }
        }

        void CmbGas2OnSelectedIndexChanged(object sender, EventArgs eventArgs)
        {
            _gasTwoSourceModified = true;
        }

        void ChkStopWhenFlowChangedOnCheckStateChanged(object sender, EventArgs eventArgs)
        {
            _stopOnFlowErrorModified = true;
        }
        
        /// <summary>
        /// Both gas combos get the same five entries, select the GDM's current Gas2Type or
        /// Gas1Type, and are enabled only while the GDM is online.
        /// </summary>
        void InitializeGasConnection()
        {
            // Clearing the items and the map first matters because Dictionary.Add throws on a key
            // that is already present.
            cmbGas2.Items.Clear();
            _gas2SourceDictionary.Clear();
            _gas2SourceDictionary.Add(MercurySourceTwoGasType.PurgeGas1, _instrument.GasSourceTypeToUserString(MercurySourceTwoGasType.PurgeGas1));
            _gas2SourceDictionary.Add(MercurySourceTwoGasType.PurgeGas2, _instrument.GasSourceTypeToUserString(MercurySourceTwoGasType.PurgeGas2));
            _gas2SourceDictionary.Add(MercurySourceTwoGasType.BalGas1, _instrument.GasSourceTypeToUserString(MercurySourceTwoGasType.BalGas1));
            _gas2SourceDictionary.Add(MercurySourceTwoGasType.BalGas2, _instrument.GasSourceTypeToUserString(MercurySourceTwoGasType.BalGas2));
            _gas2SourceDictionary.Add(MercurySourceTwoGasType.UnKnown, _instrument.GasSourceTypeToUserString(MercurySourceTwoGasType.UnKnown));

            foreach (KeyValuePair<MercurySourceTwoGasType, string> kvp in _gas2SourceDictionary)
            {
                cmbGas2.Items.Add(kvp.Value);
            }

            cmbGas2.SelectedItem = _instrument.GasSourceTypeToUserString(_gdm.Gas2Type);

            cmbGas2.Enabled = _tmaInstrument.GDM.IsOnline;

            pressureGasCombo.Items.Clear();
            _gasSourceDictionary.Clear();
            _gasSourceDictionary.Add(MercurySourceTwoGasType.PurgeGas1, _instrument.GasSourceTypeToUserString(MercurySourceTwoGasType.PurgeGas1));
            _gasSourceDictionary.Add(MercurySourceTwoGasType.PurgeGas2, _instrument.GasSourceTypeToUserString(MercurySourceTwoGasType.PurgeGas2));
            _gasSourceDictionary.Add(MercurySourceTwoGasType.BalGas1, _instrument.GasSourceTypeToUserString(MercurySourceTwoGasType.BalGas1));
            _gasSourceDictionary.Add(MercurySourceTwoGasType.BalGas2, _instrument.GasSourceTypeToUserString(MercurySourceTwoGasType.BalGas2));
            _gasSourceDictionary.Add(MercurySourceTwoGasType.UnKnown, _instrument.GasSourceTypeToUserString(MercurySourceTwoGasType.UnKnown));

            foreach (KeyValuePair<MercurySourceTwoGasType, string> kvp in _gasSourceDictionary)
            {
                pressureGasCombo.Items.Add(kvp.Value);
            }

            pressureGasCombo.SelectedItem = _instrument.GasSourceTypeToUserString(_gdm.Gas1Type);

            pressureGasCombo.Enabled = _tmaInstrument.GDM.IsOnline;
        }

        /// <summary>
        /// Initialize the Cooler combo box.
        /// </summary>
        void InitializeCoolerCombo()
        {
            // Cleared first for the same reason as the gas maps: a second Add of the same key
            // would throw.
            coolerCombo.Items.Clear();

            coolerDictionary.Clear();

            coolerDictionary.Add(MercuryTMACoolerTypeEnum.None, CoolerTypeEnumToUserString(MercuryTMACoolerTypeEnum.None));
            coolerDictionary.Add(MercuryTMACoolerTypeEnum.MCA70, CoolerTypeEnumToUserString(MercuryTMACoolerTypeEnum.MCA70));

            foreach (KeyValuePair<MercuryTMACoolerTypeEnum, string> kvp in coolerDictionary)
            {
                coolerCombo.Items.Add(kvp.Value);
            }
        }

        void coolerComboOnSelectedValueChanged(object sender, EventArgs eventArgs)
        {
            _coolerTypeModified = true;
        }
        #endregion

        #region methods
        /// <summary>
        /// Called both from the constructor and from Cortex events that may arrive on another
        /// thread; BeginInvoke queues the update to the UI thread and returns at once.
        /// </summary>
        void SetEnabled()
        {
            if(InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => { Enabled = !_tmaInstrument.Cortex.InstrumentIsBusy; }));
                return;
            }

            Enabled = !_tmaInstrument.Cortex.InstrumentIsBusy;
        }

        /// <summary>
        /// Marks the field edited even when the text is invalid. Example: "0.5" clears the error
        /// and sets valid, while "0.05" or "abc" shows the range error and clears it; "0.1" passes
        /// because 0.1f is slightly above the double 0.1.
        /// </summary>
        void txtSamplingInterval_TextChanged(object sender, EventArgs e)
        {
            _dataSamplingModified = true;
            float result;
            if (float.TryParse((sender as TextBox).Text, out result) && (result >= 0.1 && result <= 1000))
            {
                errorProvider1.Clear();
                _dataSamplingRateValid = true;
            }
            else
            {
                errorProvider1.SetError(sender as TextBox, String.Format(Resources.RangeError, 0.1, 1000));
                _dataSamplingRateValid = false;
            }
        }

        #region IOptionsPanel Members

        /// <summary>
        /// Always returns true; the sampling range is enforced by the text handler and by the
        /// checks in SaveDataChanges.
        /// </summary>
        public bool Validate()
        {
            return true;
        }

        #endregion

        #endregion

        void InitializeRestItems()
        {
            // The as-cast gives null when the FEP node is not a TMAFEPNode.
            _fep = _tmaInstrument.FEP as TMAFEPNode;

            if (coolerCombo.InvokeRequired)
            {
                coolerCombo.BeginInvoke((MethodInvoker) (() =>
                {
                    coolerCombo.SelectedItem = CoolerTypeEnumToUserString(_fep.CoolerType);
                }));
            }
            else
            {
                coolerCombo.SelectedItem = CoolerTypeEnumToUserString(_fep.CoolerType);
            }
            
            // This is in addition to the SelectedIndexChanged handler attached in InitializePane;
            // both raise the same cooler flag.
            coolerCombo.SelectedValueChanged += coolerComboOnSelectedValueChanged;
            
            // Formats with three decimals in the current culture, so 0.3 shows as "0.300".
            // poissonsTB_TextChanged is already attached in InitializeComponent, so this
            // assignment sets _poissonModified; it is cleared, so loading is no edit.
            poissonsTB.Text = _cortex.PoissonRatio.ToString("n3");
            _poissonModified = false;
        }

        #region IOptionPanel interface

        /// <summary>
        /// This function saves the data changes to Instrument in Trios
        /// </summary>
        /// <param name="allPanelsBeforeSucceeded"></param> transaction successful
        public bool SaveDataChanges(bool allPanelsBeforeSucceeded)
        {
            // save length data sampling interval
            float samplingInterval;

            // Writes only when the text was edited, passed the range check, parses, and differs
            // from the Cortex value. Example: current 1.0, text "2.5" gives a write and a log
            // line, while text "1" changes nothing.
            if (_dataSamplingModified && _dataSamplingRateValid && float.TryParse(txtSamplingInterval.Text, out samplingInterval) && _cortex.SamplingInterval != samplingInterval)
            {
                _notificationService.LogDebugMessage("Options Changed: Set sampling rate to: " + samplingInterval, false);
                _cortex.SamplingInterval = samplingInterval;
            }

            // No range check applies to the Poisson ratio; text that does not parse as a float is
            // skipped without any message.
            if (_poissonModified)
            {
                float poissonRatio;
                if (float.TryParse(poissonsTB.Text, out poissonRatio))
                {
                    _cortex.PoissonRatio = poissonRatio;
                    _notificationService.LogDebugMessage("Options Changed: PoissonRatio to: " + _cortex.PoissonRatio, false);
                }
            }

            if (_coolerTypeModified)
            {
                // Turns the shown text back into its key; if no entry matches, FirstOrDefault
                // returns a default pair whose Key is the enum's zero value.
                _fep.CoolerType = coolerDictionary.FirstOrDefault(x => x.Value == coolerCombo.Text).Key;
                _notificationService.LogDebugMessage("Options Changed: FEP Cooler type to: " + _fep.CoolerType, false);
            }

            if (_gasTwoSourceModified)
            {
                // Same reverse lookup by display text as for the cooler; text that matches no
                // entry yields the enum's zero value.
                _gdm.Gas2Type = _gas2SourceDictionary.FirstOrDefault(x => x.Value == cmbGas2.Text).Key;
                _notificationService.LogDebugMessage("Options Changed: GDM Gas 2 type to: " + _gdm.Gas2Type, false);
            }
            
            if (_gasOneSourceModified)
            {
                // Same reverse lookup as Gas 2, reading the pressure gas combo.
                _gdm.Gas1Type = _gasSourceDictionary.FirstOrDefault(x => x.Value == pressureGasCombo.Text).Key;
                _notificationService.LogDebugMessage("Options Changed: GDM Gas 1 type to: " + _gdm.Gas1Type, false);
            }

            if (_stopOnFlowErrorModified)
            {
                _gdm.StopOnFlowRateError = chkStopWhenFlowChanged.Checked;
                _notificationService.LogDebugMessage("Options Changed: GDM stop on flow error to: " + _gdm.StopOnFlowRateError, false);
            }

            if (_initialModified)
            {
                // Stores the index, which InitializePane casts back to the offset enum the next
                // time the panel is built.
                MainApp.App.Prefs.SetUserSetting("DimensionChangeOffset", offsetCombo.SelectedIndex);
                _notificationService.LogDebugMessage("Options Changed: Set initial length offset to: " + offsetCombo.SelectedItem, false);
            }

            return true;
        }

        public Control ParentControl { get; set; }
        public bool AsEnabled { get; set; }

        /// <summary>
        /// Reads the public static field, so assigning panelName changes the name reported by every
        /// instance.
        /// </summary>
        public string PanelName { get { return panelName; } }

        /// <summary>
        /// This contains the panel name.
        /// </summary>
        [Localizable(false)]
        public static string panelName = "OptionsGlobal";

        #endregion

        void pressureGasCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            _gasOneSourceModified = true;
        }

        void poissonsTB_TextChanged(object sender, EventArgs e)
        {
            _poissonModified = true;
        }

        /// <summary>
        /// Detaching from the Cortex matters because the instrument outlives this panel; otherwise
        /// its busy events would keep this panel reachable and keep calling SetEnabled on a
        /// disposed control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                _tmaInstrument.Cortex.PropertyChanged -=
                    CortexOnPropertyChanged;

                coolerCombo.SelectedValueChanged -= coolerComboOnSelectedValueChanged;
                chkStopWhenFlowChanged.CheckStateChanged -= ChkStopWhenFlowChangedOnCheckStateChanged;
                cmbGas2.SelectedIndexChanged -= CmbGas2OnSelectedIndexChanged;
                pressureGasCombo.SelectedIndexChanged -= pressureGasCombo_SelectedIndexChanged;
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the control tree with layout suspended, applying sizes and text from resources.
        /// tableLayoutPanel3 stacks the border-box headers with grids: tableLayoutPanel1 holds
        /// Poisson, sampling and offset, tableLayoutPanel2 holds flow and gases, and
        /// tableLayoutPanel4 holds the cooler.
        /// </summary>
        void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TMAGeneralOptionsv2));
            btnApply = new Button();
            optionsBorderBox2 = new OptionsBorderBox();
            optionsBorderBox6 = new OptionsBorderBox();
            optionsBorderBox1 = new OptionsBorderBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            offsetCombo = new ComboBox();
            label1 = new Label();
            poissonsLabel = new Label();
            poissonsUnitLabel = new Label();
            label4 = new Label();
            txtSamplingInterval = new TextBox();
            poissonsTB = new TextBox();
            lbltxtSamplingInterval = new Label();
            pressureGasLabel = new Label();
            cmbGas2 = new ComboBox();
            tableLayoutPanel2 = new TableLayoutPanel();
            label2 = new Label();
            chkStopWhenFlowChanged = new CheckBox();
            pressureGasCombo = new ComboBox();
            coolerCombo = new ComboBox();
            coolerLabel = new Label();
            errorProvider1 = new ErrorProvider(components);
            tableLayoutPanel3 = new TableLayoutPanel();
            tableLayoutPanel4 = new TableLayoutPanel();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((ISupportInitialize)errorProvider1).BeginInit();
            tableLayoutPanel3.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            SuspendLayout();
            //
            // btnApply
            //
            resources.ApplyResources(btnApply, "btnApply");
            btnApply.Name = "btnApply";
            btnApply.UseVisualStyleBackColor = true;
            //
            // optionsBorderBox2
            //
            resources.ApplyResources(optionsBorderBox2, "optionsBorderBox2");
            optionsBorderBox2.BackColor = SystemColors.Window;
            optionsBorderBox2.Name = "optionsBorderBox2";
            optionsBorderBox2.TabStop = false;
            //
            // optionsBorderBox6
            //
            resources.ApplyResources(optionsBorderBox6, "optionsBorderBox6");
            optionsBorderBox6.BackColor = SystemColors.Window;
            optionsBorderBox6.Name = "optionsBorderBox6";
            optionsBorderBox6.TabStop = false;
            //
            // optionsBorderBox1
            //
            resources.ApplyResources(optionsBorderBox1, "optionsBorderBox1");
            optionsBorderBox1.BackColor = SystemColors.Window;
            optionsBorderBox1.Name = "optionsBorderBox1";
            optionsBorderBox1.TabStop = false;
            //
            // tableLayoutPanel1
            //
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(offsetCombo, 2, 3);
            tableLayoutPanel1.Controls.Add(label1, 1, 3);
            tableLayoutPanel1.Controls.Add(poissonsLabel, 1, 0);
            tableLayoutPanel1.Controls.Add(poissonsUnitLabel, 3, 0);
            tableLayoutPanel1.Controls.Add(label4, 1, 1);
            tableLayoutPanel1.Controls.Add(txtSamplingInterval, 2, 1);
            tableLayoutPanel1.Controls.Add(poissonsTB, 2, 0);
            tableLayoutPanel1.Controls.Add(lbltxtSamplingInterval, 4, 1);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            //
            // offsetCombo
            //
            tableLayoutPanel1.SetColumnSpan(offsetCombo, 3);
            offsetCombo.FormattingEnabled = true;
            resources.ApplyResources(offsetCombo, "offsetCombo");
            offsetCombo.Name = "offsetCombo";
            //
            // label1
            //
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            //
            // poissonsLabel
            //
            resources.ApplyResources(poissonsLabel, "poissonsLabel");
            poissonsLabel.Name = "poissonsLabel";
            //
            // poissonsUnitLabel
            //
            resources.ApplyResources(poissonsUnitLabel, "poissonsUnitLabel");
            poissonsUnitLabel.Name = "poissonsUnitLabel";
            //
            // label4
            //
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            //
            // txtSamplingInterval
            //
            resources.ApplyResources(txtSamplingInterval, "txtSamplingInterval");
            txtSamplingInterval.Name = "txtSamplingInterval";
            //
            // poissonsTB
            //
            tableLayoutPanel1.SetColumnSpan(poissonsTB, 2);
            resources.ApplyResources(poissonsTB, "poissonsTB");
            poissonsTB.Name = "poissonsTB";
            poissonsTB.TextChanged += poissonsTB_TextChanged;
            //
            // lbltxtSamplingInterval
            //
            resources.ApplyResources(lbltxtSamplingInterval, "lbltxtSamplingInterval");
            lbltxtSamplingInterval.Name = "lbltxtSamplingInterval";
            //
            // pressureGasLabel
            //
            resources.ApplyResources(pressureGasLabel, "pressureGasLabel");
            pressureGasLabel.Name = "pressureGasLabel";
            //
            // cmbGas2
            //
            cmbGas2.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbGas2.FormattingEnabled = true;
            resources.ApplyResources(cmbGas2, "cmbGas2");
            cmbGas2.Name = "cmbGas2";
            //
            // tableLayoutPanel2
            //
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel2.Controls.Add(pressureGasLabel, 0, 1);
            tableLayoutPanel2.Controls.Add(label2, 0, 2);
            tableLayoutPanel2.Controls.Add(chkStopWhenFlowChanged, 1, 0);
            tableLayoutPanel2.Controls.Add(pressureGasCombo, 1, 1);
            tableLayoutPanel2.Controls.Add(cmbGas2, 1, 2);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            //
            // label2
            //
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            //
            // chkStopWhenFlowChanged
            //
            resources.ApplyResources(chkStopWhenFlowChanged, "chkStopWhenFlowChanged");
            chkStopWhenFlowChanged.Name = "chkStopWhenFlowChanged";
            chkStopWhenFlowChanged.UseVisualStyleBackColor = true;
            //
            // pressureGasCombo
            //
            pressureGasCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            pressureGasCombo.FormattingEnabled = true;
            resources.ApplyResources(pressureGasCombo, "pressureGasCombo");
            pressureGasCombo.Name = "pressureGasCombo";
            //
            // coolerCombo
            //
            resources.ApplyResources(coolerCombo, "coolerCombo");
            coolerCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            coolerCombo.FormattingEnabled = true;
            coolerCombo.Name = "coolerCombo";
            //
            // coolerLabel
            //
            resources.ApplyResources(coolerLabel, "coolerLabel");
            coolerLabel.Name = "coolerLabel";
            //
            // tableLayoutPanel3
            //
            tableLayoutPanel3.Controls.Add(optionsBorderBox1, 0, 0);
            tableLayoutPanel3.Controls.Add(optionsBorderBox2, 0, 2);
            tableLayoutPanel3.Controls.Add(tableLayoutPanel2, 0, 3);
            tableLayoutPanel3.Controls.Add(optionsBorderBox6, 0, 4);
            tableLayoutPanel3.Controls.Add(tableLayoutPanel4, 0, 5);
            tableLayoutPanel3.Controls.Add(tableLayoutPanel1, 0, 1);
            resources.ApplyResources(tableLayoutPanel3, "tableLayoutPanel3");
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            //
            // tableLayoutPanel4
            //
            tableLayoutPanel4.Controls.Add(coolerLabel, 0, 1);
            tableLayoutPanel4.Controls.Add(coolerCombo, 1, 1);
            resources.ApplyResources(tableLayoutPanel4, "tableLayoutPanel4");
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            //
            // TMAGeneralOptionsv2
            //
            BackColor = SystemColors.Window;
            resources.ApplyResources(this, "$this");
            Controls.Add(tableLayoutPanel3);
            Controls.Add(btnApply);
            Name = "TMAGeneralOptionsv2";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ((ISupportInitialize)errorProvider1).EndInit();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            tableLayoutPanel4.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
