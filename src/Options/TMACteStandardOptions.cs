/*
 * Edits the CTE calibration standards of a TMA instrument inside an options dialog. The
 * constructor hands the instrument's CTEStandardList to mainPanel, which holds it as
 * ModifiedStandardList together with the Dirty flag that the edit handlers set; OptionForm refills
 * the standard combo and returns mainPanel rather than this control. Picking a name in cpStdCombo
 * runs setActiveStandard, which loads that standard's limits, analysis mode and temperature-to-CTE
 * table into the boxes and grid, and locks them when the standard is read-only. Leave and Click
 * handlers then write changes straight into activeStandard, and copiedTable lets one table be
 * copied and pasted into other standards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalroVex.CommonComponents.Analysis;
using CalroVex.CommonComponents.General;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.InstrumentSupport;
using CalroVex.InstrumentTriosTma;
using CalroVex.ThermalResources.Properties;
using CalroVex.Utils;
using CalroVex.Mercury.General;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.Mercury.TmaUI.Options
{
	/// <summary>
	/// Summary description for Cte standards.
	/// </summary>
	public class TMACteStandardOptions : System.Windows.Forms.UserControl, IOptionSubForm
    {

        private TriosTmaInstrument _tma;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        private OptionsBorderBox optionsBorderBox2;
        private Panel topPanel;
        private Panel fillPanel;
        /// <summary>
        /// Panel handed to the dialog; it carries the list being edited and the Dirty flag shared
        /// by the handlers here.
        /// </summary>
        private MainStandardsPanelCte mainPanel;
        private Button addStdBtn;
        private Label label1;
        private ComboBox cpStdCombo;
        private Label label3;
        private TextBox tempLoBox;
        private Label label4;
        private TextBox tempHighBox;
        private Label label6;
        private Label label5;
        private Button removeStdBtn;
        private CteTableGrid cpGrid;
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Maps each analysis mode to its display text; bound to defaultAnalysisCombo, whose items
        /// are therefore KeyValuePair entries of this map.
        /// </summary>
        private  Dictionary <CTEAnalysisModelSelection, string> analysisTypes = new Dictionary <CTEAnalysisModelSelection, string>();
	    /// <summary>
	    /// Clipboard for Button2 and Button3: a snapshot of one standard's temperature-to-CTE
	    /// table, empty until the first copy, which keeps button3 disabled.
	    /// </summary>
	    private  Dictionary <float, float> copiedTable = new Dictionary <float, float>();
        private ComboBox defaultAnalysisCombo;
        private Label label2;
        private FlowLayoutPanel flowLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel6;
        private TextBox x2TextBox;
        private Label label10;
        private FlowLayoutPanel flowLayoutPanel5;
        private TextBox x1TextBox;
        private Label label8;
        private FlowLayoutPanel flowLayoutPanel3;
        private Label label7;
        private Label label9;
        private FlowLayoutPanel flowLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel7;
        private Button addRowButton;
        private Button removeButton;
        private Button button1;
        private OpenFileDialog loadFileDlg;
        private FlowLayoutPanel flowLayoutPanel8;
        private Button button2;
        private Button button3;

	    /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="instrument">the instrument whose standards are edited</param>
		public TMACteStandardOptions( IInstrument instrument )
		{
		    // Precondition: instrument must be a TriosTmaInstrument; any other type leaves _tma
		    // null and the CTEStandardList read below throws.
		    _tma = instrument as TriosTmaInstrument;
            InitializeComponent();
	        // The analysis-mode and X1/X2 area starts hidden, and nothing in this control shows it
	        // again.
	        tableLayoutPanel2.Visible = false;
            mainPanel.TriosMercuryTMA = _tma;

            // Standards are later looked up in this list by name and edited through those
            // references.
            mainPanel.ModifiedStandardList =_tma.CTEStandardList;

            analysisTypes.Add(CTEAnalysisModelSelection.AlphaAtX, Resources.AlphaAtX);
            analysisTypes.Add(CTEAnalysisModelSelection.AlphaX1ToX2, Resources.AlphaX1ToX2);
            analysisTypes.Add(CTEAnalysisModelSelection.AlphaFitX1ToX2, Resources.AlphaFitX1ToX2);
	        // A BindingSource over the dictionary makes each item a KeyValuePair, shown by its
	        // Value text and carrying the enum Key.
	        defaultAnalysisCombo.DataSource = new BindingSource(analysisTypes, null);
	        defaultAnalysisCombo.DisplayMember = "Value";
	        defaultAnalysisCombo.ValueMember = "Key";

            this.button3.Enabled = false;
		    // Binding the combo can raise defaultAnalysisCombo_SelectedIndexChanged, which sets
		    // Dirty; clearing it here means a freshly opened page counts as unedited.
		    mainPanel.Dirty = false;
		}

        

		#region properties
        /// <summary>
        /// Note: There are a bunch of strings that have to be set for each option category
        /// defined in the OptionsDialog combobox.
        /// Since these strings are maintained in a .resx file they can not be constants but
        /// rather properties. Though the names have been assigned to have prefixes to associate them
        /// to the OptionsDialog, since they are in a resource file this prefix idea is completely dependent 
        /// upon maintaining that file.
        /// </summary>
        public string ComboListString
        {
            get
            {

                return Resources.CTECalibrationStandards;
            }
        }
        public Image PictureHeader
        {
            get
            {
                return Resources.Computer;
            }
        }
        public string LabelHeader
        {
            get
            {
                return Resources.CTECalibrationStandards;
            }
        }
		public Panel OptionForm
		{
			get 
			{
			    // Each read rebuilds the combo from the list and selects the first standard, so
			    // the page opens on the first standard.
			    FillStandards(null);
                return mainPanel;
			}
		}

        /// <summary>
        /// This is a method that is called when the Options Dialog is terminated using the OK or Cancel buttons.
        /// It can be used to save and/or discard data.
        /// </summary>
        public void DialogClosed()
        {
        }
		#endregion

        /// <summary>
        /// Rebuilds cpStdCombo from the list, skipping null entries, then selects activeStd by name
        /// or, when it is null, the first item; selecting raises OnStandardChange. With an empty
        /// list nothing is selected and the boxes keep their last values.
        /// </summary>
        private void FillStandards(string activeStd)
        {
	        // Loading a standard is not an edit, so the Dirty flag from before the refill is put
	        // back at the end.
	        var oldDirty = mainPanel.Dirty;
            cpStdCombo.Items.Clear();
            foreach (var v in mainPanel.ModifiedStandardList)
            {
                if (v != null)
                {
                    cpStdCombo.Items.Add(v.UserName);
                }
            }
			if ( cpStdCombo.Items.Count > 0 )
            {
                if (activeStd == null)
                    cpStdCombo.SelectedIndex = 0;
                else
                    setActiveStandard(activeStd);
            }
	        mainPanel.Dirty = oldDirty;
        }

        /// <summary>
        /// Case-insensitive lookup returning the first standard whose name matches, or null; for
        /// example "cte std" finds a standard named "CTE Std".
        /// </summary>
        private MercuryCTEStandard standardFromSampleName(string sampleName)
		{
            string temp = sampleName.ToLower();
			foreach(MercuryCTEStandard item in mainPanel.ModifiedStandardList)
			{
				if ( item.UserName.ToLower() == temp )
				{
					return item;
				}
			}
			return null;
		}

		private void setActiveStandard( string sampleName )
		{
			MercuryCTEStandard item = standardFromSampleName(sampleName);
			setActiveStandard(item);
			
		}

        /// <summary>
        /// Limits go to the temperature boxes and the table to cpGrid, and every edit control is
        /// locked when ReadOnly is set; a read-only standard gets a DropDownList combo, so its name
        /// cannot be typed over and renamed by onLeave.
        /// </summary>
        private void setActiveStandard(MercuryCTEStandard standard)
		{
            if (standard != null)
            {
                tempLoBox.Text = formatTemp(standard.LowTempLimit);
                tempHighBox.Text = formatTemp(standard.HighTempLimit);
                cpGrid.Standard = standard;
                cpStdCombo.DropDownStyle = standard.ReadOnly ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
                removeStdBtn.Enabled = !standard.ReadOnly ;
                activeStandard = standard;
                removeButton.Enabled = !standard.ReadOnly;
                addRowButton.Enabled = !standard.ReadOnly;
                tempLoBox.ReadOnly = standard.ReadOnly;
                tempHighBox.ReadOnly = standard.ReadOnly;
                cpGrid.AllowEdit = !standard.ReadOnly;
                flowLayoutPanel7.Visible = !standard.ReadOnly;
                if (activeStandard != null)
                {
                    if (!standard.ReadOnly)
                    {
                        // At least one table row must stay, so Remove row is off for a one-row
                        // table; a five-row default table leaves it on.
                        removeButton.Enabled = activeStandard.TemperatureCteDict.Count > 1;
                    }
                    // X1 shows the single point for AlphaAtX and the lower limit for the range
                    // modes, the same field OnLeaveX1 writes back.
                    if (activeStandard.AnalysisSelection == CTEAnalysisModelSelection.AlphaAtX)
                    {
                        x1TextBox.Text = formatTemp(standard.SingleAnalysisPoint);
                    }
                    else
                    {
                         x1TextBox.Text = formatTemp(standard.LowerAnalysisLimit);
                    }
                    x2TextBox.Text = formatTemp(standard.UpperAnalysisLimit);
                    HideShowAnalysisTextBoxes(activeStandard.AnalysisSelection);
                }
                // This assignment raises defaultAnalysisCombo_SelectedIndexChanged, which writes
                // the same selection back to the standard and sets Dirty; the flag is put back, so
                // viewing a standard is no edit.
                var oldDirty = mainPanel.Dirty;
                defaultAnalysisCombo.SelectedItem = analysisTypes.FirstOrDefault(x => x.Key == standard.AnalysisSelection); 
                mainPanel.Dirty = oldDirty;
            }
            else
            {
                tempLoBox.Text = tempHighBox.Text = "";
            }
	        // Paste is on only for an editable standard once something has been copied; an
	        // editable standard with an empty clipboard leaves the button as it was.
	        if (!activeStandard.ReadOnly)
	        {
				if (copiedTable.Count > 0)
				{
					button3.Enabled = true;
				}
	        }
	        else
	        {
		        button3.Enabled = false;
	        }
		}
        /// <summary>
        /// The standard shown, a reference taken from the list, so the handlers' writes land in the
        /// list itself; set only by setActiveStandard.
        /// </summary>
        private MercuryCTEStandard activeStandard { get; set; }
        private void OnAddStandard(object sender, EventArgs e)
        {
            var newItem = CreateNew();
            mainPanel.ModifiedStandardList.Add(newItem);
            var index=cpStdCombo.Items.Add(newItem.UserName);
            // Selecting the new index runs OnStandardChange and shows the new standard; Dirty is
            // set afterwards because showing a standard restores the old flag.
            cpStdCombo.SelectedIndex = index;
            mainPanel.Dirty = true;
        }

	    private MercuryCTEStandard CreateNew()
		{
			// A name already in use gets a number appended, see uniqueSampleName.
			var name = uniqueSampleName(Resources.CTEStd);

		    // Default table: five rows from 0 to 200 in steps of 50, each with a CTE of 1.
		    var temp = new Dictionary<float, float>()
		    {
		        {0, 1},
		        {50, 1},
		        {100, 1},
		        {150, 1},
                {200,1}
            };
		    // The new standard starts in AlphaAtX mode.
		    var mcs = new MercuryCTEStandard(DefaultStandardsEnum.CTE, name, 100, 0, temp, CTEAnalysisModelSelection.AlphaAtX, 100, 0, 50);
		    mainPanel.Dirty = true;
			return mcs;
		}
		/// <summary>
		/// Writes X1 to the field chosen by the current mode: SingleAnalysisPoint for AlphaAtX,
		/// LowerAnalysisLimit otherwise.
		/// </summary>
		private void OnLeaveX1(object sender, EventArgs e)
        {
            mainPanel.Dirty = true;
            if (activeStandard != null)
            {
                if (activeStandard.AnalysisSelection == CTEAnalysisModelSelection.AlphaAtX)
                    activeStandard.SingleAnalysisPoint = (float)onLeaveTempBox(x1TextBox);
                else
                {
                    activeStandard.LowerAnalysisLimit = (float)onLeaveTempBox(x1TextBox);
                }
            }
        }

	    /// <summary>
	    /// X2 always feeds UpperAnalysisLimit, although its row is hidden in AlphaAtX mode.
	    /// </summary>
	    private void OnLeaveX2(object sender, EventArgs e)
	    {
		    mainPanel.Dirty = true;
            if (activeStandard != null)
            {
                activeStandard.UpperAnalysisLimit = (float)onLeaveTempBox(x2TextBox);
            }    
	    }

		/// <summary>
		/// Case-insensitive: returns baseName if free, else appends 1, 2, ... until a name is
		/// unused; with "CTE Std" and "cte std1" taken, the result is "CTE Std2".
		/// </summary>
		private string uniqueSampleName([Localizable(false)]string baseName)
		{
			if ( mainPanel.ModifiedStandardList.Any(x => x.UserName.ToLower().Equals(baseName.ToLower())) )
			{
				string uniqueName;
				int num = 1;
				do
				{
					uniqueName = baseName + num++;
				}
                while (mainPanel.ModifiedStandardList.Any(x => x.UserName.ToLower().Equals(uniqueName.ToLower())));
				return uniqueName;
			}
			return baseName;
		}

        private void OnStandardChange(object sender, EventArgs e)
        {
            // -1 occurs while the combo is being cleared or has no selection, so there is no
            // standard to show.
            if ( cpStdCombo.SelectedIndex == -1 )
            {
                return;
            }
            // Combo items are the standards' names, so the name is looked up again in the list.
            var sampleName = (string)cpStdCombo.SelectedItem;
            setActiveStandard(sampleName);
        }

        /// <summary>
        /// Renames when cpStdCombo loses focus; the comparison is case-sensitive, so changing only
        /// letter case counts as a rename, and FillStandards then reselects the standard under its
        /// new name.
        /// </summary>
        private void onLeave(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            if ( cb != null )
            {
                if ( activeStandard != null )
                {
                    // Here, we know that active is a reference into the list of standards, so we can change its' name and not have to change the reference
                    //  in the list. The only other change needed is the comboBox
                    if ( !activeStandard.UserName.Equals(cb.Text) && !activeStandard.ReadOnly)
                    {
                        activeStandard.UserName = cb.Text;
                        FillStandards(activeStandard.UserName);
                    }
                }
            }
        }

        private void OnRemoveStandard(object sender, EventArgs e)
        {
            if ( activeStandard != null )
            {
                // removeStdBtn is disabled for read-only standards, so from the UI only editable
                // ones are removed; FillStandards(null) then shows the first remaining standard.
                mainPanel.ModifiedStandardList.Remove(activeStandard);
                mainPanel.Dirty = true;

                FillStandards(null);
            }
        }

        private void pasteBtn_Click(object sender, EventArgs e)
        {
            var matrixFromFile = new MatrixFromFile(2);
            if (matrixFromFile.IsValid)
            {
                fromMatrix(activeStandard, matrixFromFile.Matrix);
            }
        }
        private bool fromMatrix(MercuryCTEStandard standard, TAMatrix m)
        {
            // Returns false and leaves the table untouched for read-only standards, for a matrix
            // without exactly two columns, or for one that repeats a temperature.
            if (!standard.ReadOnly && m.ColumnCount == 2 && Enumerable.Range(0, m.RowCount).Select(i => (float)m[i, 0]).Distinct().Count() == m.RowCount)
            {
                // Temperatures are compared after the cast to float because they become dictionary
                // keys and Add throws on a repeated key; rows at 20 and 20 give one distinct value
                // for two rows, so the matrix is rejected.
                standard.TemperatureCteDict.Clear();
                var rowCount = m.RowCount;
                for (int i = 0; i < rowCount; i++)
                {
                    standard.TemperatureCteDict.Add((float)m[i,0], (float)m[i,1]);
                }
                cpGrid.Standard = standard;
                mainPanel.Dirty = true;
                return true;
            }
            return false;
        }

        private void OnClearAll(object sender, EventArgs e)
        {
            if ( activeStandard != null && !activeStandard.ReadOnly )
            {
                activeStandard.TemperatureCteDict.Clear();
                activeStandard.TemperatureCteDict.Add(float.NaN, float.NaN);
                cpGrid.Standard = activeStandard;
                mainPanel.Dirty = true;
            }
        }
		
	    /// <summary>
	    /// Parses a box with the current culture and rewrites it in the shared format; text that
	    /// does not parse yields 0, so "abc" is stored and shown as 0. A null box also yields 0,
	    /// and Dirty is set even when the value is unchanged.
	    /// </summary>
	    private double onLeaveTempBox(TextBox tb)
	    {
		    mainPanel.Dirty = true;
            double tempD = 0;
            if (tb != null)
            {
                Double.TryParse(tb.Text, out tempD);
                tb.Text = formatTemp(tempD);
            }
		    return tempD;
	    }

	    private void OnLeaveLow(object sender, EventArgs e)
	    {
		    mainPanel.Dirty = true;
            if (activeStandard != null)
            {
                // The parsed double is narrowed to float when stored.
                activeStandard.LowTempLimit =  (float)onLeaveTempBox(tempLoBox);
            }    
	    }

	    private void OnLeaveHigh(object sender, EventArgs e)
	    {
		    mainPanel.Dirty = true;
            if (activeStandard != null)
            {
                activeStandard.HighTempLimit = (float)onLeaveTempBox(tempHighBox);
            }    
	    }
        
	    /// <summary>
	    /// Every temperature box goes through this formatter, both when a standard is shown and
	    /// after an entry is parsed, so they keep one format.
	    /// </summary>
	    private string formatTemp(double temp)
        {
            return DoubleFormatter.Format(temp, DoubleFormatter.DoubleFormat.Fixed, 10, 2, false);
        }

	    /// <summary>
	    /// Writes the chosen mode into the standard and reloads X1 from the field of that mode;
	    /// switching modes does not carry the X1 text across, so the box shows the other stored
	    /// value. Dirty is set even when no standard is active.
	    /// </summary>
	    private void defaultAnalysisCombo_SelectedIndexChanged(object sender, EventArgs e)
	    {
		    mainPanel.Dirty = true;
            if (defaultAnalysisCombo.SelectedItem == null || activeStandard == null)
                return;
            // Items are KeyValuePair entries of analysisTypes through the BindingSource.
            var defaultAnalysis= (KeyValuePair<CTEAnalysisModelSelection, string>)defaultAnalysisCombo.SelectedItem;
            activeStandard.AnalysisSelection = defaultAnalysis.Key;
            if (defaultAnalysis.Key  == CTEAnalysisModelSelection.AlphaAtX)
            {
                x1TextBox.Text = formatTemp(activeStandard.SingleAnalysisPoint);
            }
            else 
            {
                x1TextBox.Text = formatTemp(activeStandard.LowerAnalysisLimit);
            }
            HideShowAnalysisTextBoxes(defaultAnalysis.Key);
            x2TextBox.Text = formatTemp(activeStandard.UpperAnalysisLimit);
        }
	    /// <summary>
	    /// The X2 row (flowLayoutPanel6 holding x2TextBox, with its label9 caption) is shown only
	    /// for the range modes, since AlphaAtX uses just X1.
	    /// </summary>
	    private void HideShowAnalysisTextBoxes(CTEAnalysisModelSelection analysis)
	    {
            if (analysis == CTEAnalysisModelSelection.AlphaAtX)
            {
                flowLayoutPanel6.Visible = false;
                label9.Visible = false;
            }
            else
            {
                flowLayoutPanel6.Visible = true;
                label9.Visible = true;
            }
	    }
	    private void addRowButton_Click(object sender, EventArgs e)
	    {
		    // The new row lies 50 above the highest temperature with a CTE of 1; for keys 0 to 200
		    // it adds 250. Keys.Max needs at least one row.
		    activeStandard.TemperatureCteDict.Add(activeStandard.TemperatureCteDict.Keys.Max() + 50, 1);
            cpGrid.Standard = activeStandard;
		    if (activeStandard.TemperatureCteDict.Count > 1)
		    {
			    removeButton.Enabled = true;
		    }
	    }

	    private void removeButton_Click(object sender, EventArgs e)
	    {
		    // Deletion goes through the grid's selected row; the count is read again afterwards so
		    // the button turns off once one row is left, keeping the one-row minimum.
		    if (activeStandard.TemperatureCteDict.Count > 1)
		    {
			    cpGrid.DeleteSelectedRow();
		    }
		    if (activeStandard.TemperatureCteDict.Count == 1)
		    {
			    removeButton.Enabled = false;
		    }
	    }

	    private void Button1_Click(object sender, EventArgs e)
	    {
		    loadFileDlg.Filter = "CSV files (*.csv)|*.csv";

		    // The dialog's result is not used here; loading happens in openFileDialog1_FileOk,
		    // which the dialog raises only when a file is confirmed.
		    loadFileDlg.ShowDialog();
	    }

	    private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
	    {
		    // Reads two columns, temperature then CTE, and hands them to fromMatrix, which leaves
		    // the table as it was if the data are rejected.
		    var m = new MatrixFromFile(loadFileDlg.FileName, 2).Matrix;
		    fromMatrix(activeStandard, m);
	    }

	    private void Button2_Click(object sender, EventArgs e)
	    {
		    // A copy, not the standard's own dictionary, so later edits to that standard do not
		    // change what will be pasted.
		    copiedTable = new Dictionary<float, float>(activeStandard.TemperatureCteDict);
		    button3.Enabled = !activeStandard.ReadOnly;
	    }

	    private void Button3_Click(object sender, EventArgs e)
	    {
		    // A fresh copy per paste, so standards pasted from one clipboard never share a
		    // dictionary.
		    activeStandard.TemperatureCteDict = new Dictionary<float, float>(copiedTable);
		    cpGrid.Standard = activeStandard;
		    // Same one-row minimum as in setActiveStandard and removeButton_Click.
		    removeButton.Enabled = (activeStandard.TemperatureCteDict.Count > 1);
		    mainPanel.Dirty = true;
	    }

	    /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer's components are released only on explicit disposal; the base call runs
			// in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TMACteStandardOptions));
	        this.mainPanel = new MainStandardsPanelCte();
	        this.fillPanel = new System.Windows.Forms.Panel();
	        this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
	        this.addRowButton = new System.Windows.Forms.Button();
	        this.removeButton = new System.Windows.Forms.Button();
	        this.button1 = new System.Windows.Forms.Button();
	        this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
	        this.label2 = new System.Windows.Forms.Label();
	        this.defaultAnalysisCombo = new System.Windows.Forms.ComboBox();
	        this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
	        this.x2TextBox = new System.Windows.Forms.TextBox();
	        this.label10 = new System.Windows.Forms.Label();
	        this.label7 = new System.Windows.Forms.Label();
	        this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
	        this.x1TextBox = new System.Windows.Forms.TextBox();
	        this.label8 = new System.Windows.Forms.Label();
	        this.label9 = new System.Windows.Forms.Label();
	        this.cpGrid = new CalroVex.Mercury.TmaUI.Options.CteTableGrid();
	        this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
	        this.button2 = new System.Windows.Forms.Button();
	        this.button3 = new System.Windows.Forms.Button();
	        this.topPanel = new System.Windows.Forms.Panel();
	        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
	        this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
	        this.tempLoBox = new System.Windows.Forms.TextBox();
	        this.label5 = new System.Windows.Forms.Label();
	        this.label3 = new System.Windows.Forms.Label();
	        this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
	        this.addStdBtn = new System.Windows.Forms.Button();
	        this.removeStdBtn = new System.Windows.Forms.Button();
	        this.label1 = new System.Windows.Forms.Label();
	        this.cpStdCombo = new System.Windows.Forms.ComboBox();
	        this.label4 = new System.Windows.Forms.Label();
	        this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
	        this.tempHighBox = new System.Windows.Forms.TextBox();
	        this.label6 = new System.Windows.Forms.Label();
	        this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
	        this.optionsBorderBox2 = new CalroVex.Utils.OptionsBorderBox();
	        this.loadFileDlg = new System.Windows.Forms.OpenFileDialog();
	        this.mainPanel.SuspendLayout();
	        this.fillPanel.SuspendLayout();
	        this.flowLayoutPanel7.SuspendLayout();
	        this.tableLayoutPanel2.SuspendLayout();
	        this.flowLayoutPanel6.SuspendLayout();
	        this.flowLayoutPanel5.SuspendLayout();
	        this.flowLayoutPanel8.SuspendLayout();
	        this.topPanel.SuspendLayout();
	        this.tableLayoutPanel1.SuspendLayout();
	        this.flowLayoutPanel1.SuspendLayout();
	        this.flowLayoutPanel3.SuspendLayout();
	        this.flowLayoutPanel2.SuspendLayout();
	        this.SuspendLayout();
	        // 
	        // mainPanel
	        // 
	        this.mainPanel.Controls.Add(this.fillPanel);
	        this.mainPanel.Controls.Add(this.topPanel);
	        resources.ApplyResources(this.mainPanel, "mainPanel");
	        this.mainPanel.Name = "mainPanel";
	        this.mainPanel.TriosMercuryTMA = null;
	        // 
	        // fillPanel
	        // 
	        resources.ApplyResources(this.fillPanel, "fillPanel");
	        this.fillPanel.Controls.Add(this.flowLayoutPanel7);
	        this.fillPanel.Controls.Add(this.tableLayoutPanel2);
	        this.fillPanel.Controls.Add(this.cpGrid);
	        this.fillPanel.Controls.Add(this.flowLayoutPanel8);
	        this.fillPanel.Name = "fillPanel";
	        // 
	        // flowLayoutPanel7
	        // 
	        resources.ApplyResources(this.flowLayoutPanel7, "flowLayoutPanel7");
	        this.flowLayoutPanel7.Controls.Add(this.addRowButton);
	        this.flowLayoutPanel7.Controls.Add(this.removeButton);
	        this.flowLayoutPanel7.Controls.Add(this.button1);
	        this.flowLayoutPanel7.Name = "flowLayoutPanel7";
	        // 
	        // addRowButton
	        // 
	        resources.ApplyResources(this.addRowButton, "addRowButton");
	        this.addRowButton.Name = "addRowButton";
	        this.addRowButton.UseVisualStyleBackColor = true;
	        this.addRowButton.Click += new System.EventHandler(this.addRowButton_Click);
	        // 
	        // removeButton
	        // 
	        resources.ApplyResources(this.removeButton, "removeButton");
	        this.removeButton.Name = "removeButton";
	        this.removeButton.UseVisualStyleBackColor = true;
	        this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
	        // 
	        // button1
	        // 
	        resources.ApplyResources(this.button1, "button1");
	        this.button1.Name = "button1";
	        this.button1.UseVisualStyleBackColor = true;
	        this.button1.Click += new System.EventHandler(this.Button1_Click);
	        // 
	        // tableLayoutPanel2
	        // 
	        resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
	        this.tableLayoutPanel2.Controls.Add(this.label2, 0, 0);
	        this.tableLayoutPanel2.Controls.Add(this.defaultAnalysisCombo, 1, 0);
	        this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel6, 1, 2);
	        this.tableLayoutPanel2.Controls.Add(this.label7, 0, 1);
	        this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel5, 1, 1);
	        this.tableLayoutPanel2.Controls.Add(this.label9, 0, 2);
	        this.tableLayoutPanel2.Name = "tableLayoutPanel2";
	        // 
	        // label2
	        // 
	        resources.ApplyResources(this.label2, "label2");
	        this.label2.Name = "label2";
	        // 
	        // defaultAnalysisCombo
	        // 
	        resources.ApplyResources(this.defaultAnalysisCombo, "defaultAnalysisCombo");
	        this.defaultAnalysisCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
	        this.defaultAnalysisCombo.FormattingEnabled = true;
	        this.defaultAnalysisCombo.Items.AddRange(new object[] {
            resources.GetString("defaultAnalysisCombo.Items"),
            resources.GetString("defaultAnalysisCombo.Items1")});
	        this.defaultAnalysisCombo.Name = "defaultAnalysisCombo";
	        this.defaultAnalysisCombo.SelectedIndexChanged += new System.EventHandler(this.defaultAnalysisCombo_SelectedIndexChanged);
	        // 
	        // flowLayoutPanel6
	        // 
	        resources.ApplyResources(this.flowLayoutPanel6, "flowLayoutPanel6");
	        this.flowLayoutPanel6.Controls.Add(this.x2TextBox);
	        this.flowLayoutPanel6.Controls.Add(this.label10);
	        this.flowLayoutPanel6.Name = "flowLayoutPanel6";
	        // 
	        // x2TextBox
	        // 
	        resources.ApplyResources(this.x2TextBox, "x2TextBox");
	        this.x2TextBox.Name = "x2TextBox";
	        this.x2TextBox.Leave += new System.EventHandler(this.OnLeaveX2);
	        // 
	        // label10
	        // 
	        resources.ApplyResources(this.label10, "label10");
	        this.label10.Name = "label10";
	        // 
	        // label7
	        // 
	        resources.ApplyResources(this.label7, "label7");
	        this.label7.Name = "label7";
	        // 
	        // flowLayoutPanel5
	        // 
	        resources.ApplyResources(this.flowLayoutPanel5, "flowLayoutPanel5");
	        this.flowLayoutPanel5.Controls.Add(this.x1TextBox);
	        this.flowLayoutPanel5.Controls.Add(this.label8);
	        this.flowLayoutPanel5.Name = "flowLayoutPanel5";
	        // 
	        // x1TextBox
	        // 
	        resources.ApplyResources(this.x1TextBox, "x1TextBox");
	        this.x1TextBox.Name = "x1TextBox";
	        this.x1TextBox.Leave += new System.EventHandler(this.OnLeaveX1);
	        // 
	        // label8
	        // 
	        resources.ApplyResources(this.label8, "label8");
	        this.label8.Name = "label8";
	        // 
	        // label9
	        // 
	        resources.ApplyResources(this.label9, "label9");
	        this.label9.Name = "label9";
	        // 
	        // cpGrid
	        // 
	        this.cpGrid.AllowEdit = true;
	        resources.ApplyResources(this.cpGrid, "cpGrid");
	        this.cpGrid.Name = "cpGrid";
	        this.cpGrid.Standard = null;
	        // 
	        // flowLayoutPanel8
	        // 
	        resources.ApplyResources(this.flowLayoutPanel8, "flowLayoutPanel8");
	        this.flowLayoutPanel8.Controls.Add(this.button2);
	        this.flowLayoutPanel8.Controls.Add(this.button3);
	        this.flowLayoutPanel8.Name = "flowLayoutPanel8";
	        // 
	        // button2
	        // 
	        resources.ApplyResources(this.button2, "button2");
	        this.button2.Name = "button2";
	        this.button2.UseVisualStyleBackColor = true;
	        this.button2.Click += new System.EventHandler(this.Button2_Click);
	        // 
	        // button3
	        // 
	        resources.ApplyResources(this.button3, "button3");
	        this.button3.Name = "button3";
	        this.button3.UseVisualStyleBackColor = true;
	        this.button3.Click += new System.EventHandler(this.Button3_Click);
	        // 
	        // topPanel
	        // 
	        this.topPanel.Controls.Add(this.tableLayoutPanel1);
	        this.topPanel.Controls.Add(this.flowLayoutPanel4);
	        this.topPanel.Controls.Add(this.optionsBorderBox2);
	        resources.ApplyResources(this.topPanel, "topPanel");
	        this.topPanel.Name = "topPanel";
	        // 
	        // tableLayoutPanel1
	        // 
	        resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
	        this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 1);
	        this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
	        this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel3, 2, 0);
	        this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
	        this.tableLayoutPanel1.Controls.Add(this.cpStdCombo, 1, 0);
	        this.tableLayoutPanel1.Controls.Add(this.label4, 0, 4);
	        this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 1, 4);
	        this.tableLayoutPanel1.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
	        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
	        // 
	        // flowLayoutPanel1
	        // 
	        resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
	        this.flowLayoutPanel1.Controls.Add(this.tempLoBox);
	        this.flowLayoutPanel1.Controls.Add(this.label5);
	        this.flowLayoutPanel1.Name = "flowLayoutPanel1";
	        // 
	        // tempLoBox
	        // 
	        resources.ApplyResources(this.tempLoBox, "tempLoBox");
	        this.tempLoBox.Name = "tempLoBox";
	        this.tempLoBox.Leave += new System.EventHandler(this.OnLeaveLow);
	        // 
	        // label5
	        // 
	        resources.ApplyResources(this.label5, "label5");
	        this.label5.Name = "label5";
	        // 
	        // label3
	        // 
	        resources.ApplyResources(this.label3, "label3");
	        this.label3.Name = "label3";
	        // 
	        // flowLayoutPanel3
	        // 
	        resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
	        this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel3, 2);
	        this.flowLayoutPanel3.Controls.Add(this.addStdBtn);
	        this.flowLayoutPanel3.Controls.Add(this.removeStdBtn);
	        this.flowLayoutPanel3.Name = "flowLayoutPanel3";
	        // 
	        // addStdBtn
	        // 
	        resources.ApplyResources(this.addStdBtn, "addStdBtn");
	        this.addStdBtn.Name = "addStdBtn";
	        this.addStdBtn.UseVisualStyleBackColor = true;
	        this.addStdBtn.Click += new System.EventHandler(this.OnAddStandard);
	        // 
	        // removeStdBtn
	        // 
	        resources.ApplyResources(this.removeStdBtn, "removeStdBtn");
	        this.removeStdBtn.Name = "removeStdBtn";
	        this.removeStdBtn.UseVisualStyleBackColor = true;
	        this.removeStdBtn.Click += new System.EventHandler(this.OnRemoveStandard);
	        // 
	        // label1
	        // 
	        resources.ApplyResources(this.label1, "label1");
	        this.label1.Name = "label1";
	        // 
	        // cpStdCombo
	        // 
	        resources.ApplyResources(this.cpStdCombo, "cpStdCombo");
	        this.cpStdCombo.FormattingEnabled = true;
	        this.cpStdCombo.Items.AddRange(new object[] {
            resources.GetString("cpStdCombo.Items"),
            resources.GetString("cpStdCombo.Items1")});
	        this.cpStdCombo.Name = "cpStdCombo";
	        this.cpStdCombo.SelectedIndexChanged += new System.EventHandler(this.OnStandardChange);
	        this.cpStdCombo.Leave += new System.EventHandler(this.onLeave);
	        // 
	        // label4
	        // 
	        resources.ApplyResources(this.label4, "label4");
	        this.label4.Name = "label4";
	        // 
	        // flowLayoutPanel2
	        // 
	        resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
	        this.flowLayoutPanel2.Controls.Add(this.tempHighBox);
	        this.flowLayoutPanel2.Controls.Add(this.label6);
	        this.flowLayoutPanel2.Name = "flowLayoutPanel2";
	        // 
	        // tempHighBox
	        // 
	        resources.ApplyResources(this.tempHighBox, "tempHighBox");
	        this.tempHighBox.Name = "tempHighBox";
	        this.tempHighBox.Leave += new System.EventHandler(this.OnLeaveHigh);
	        // 
	        // label6
	        // 
	        resources.ApplyResources(this.label6, "label6");
	        this.label6.Name = "label6";
	        // 
	        // flowLayoutPanel4
	        // 
	        resources.ApplyResources(this.flowLayoutPanel4, "flowLayoutPanel4");
	        this.flowLayoutPanel4.Name = "flowLayoutPanel4";
	        // 
	        // optionsBorderBox2
	        // 
	        resources.ApplyResources(this.optionsBorderBox2, "optionsBorderBox2");
	        this.optionsBorderBox2.BackColor = System.Drawing.SystemColors.Window;
	        this.optionsBorderBox2.Name = "optionsBorderBox2";
	        this.optionsBorderBox2.TabStop = false;
	        // 
	        // loadFileDlg
	        // 
	        this.loadFileDlg.AddExtension = false;
	        this.loadFileDlg.FileName = "HeatCapFile";
	        resources.ApplyResources(this.loadFileDlg, "loadFileDlg");
	        this.loadFileDlg.RestoreDirectory = true;
	        this.loadFileDlg.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
	        // 
	        // TMACteStandardOptions
	        // 
	        resources.ApplyResources(this, "$this");
	        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	        this.BackColor = System.Drawing.SystemColors.Window;
	        this.Controls.Add(this.mainPanel);
	        this.Name = "TMACteStandardOptions";
	        this.mainPanel.ResumeLayout(false);
	        this.mainPanel.PerformLayout();
	        this.fillPanel.ResumeLayout(false);
	        this.fillPanel.PerformLayout();
	        this.flowLayoutPanel7.ResumeLayout(false);
	        this.flowLayoutPanel7.PerformLayout();
	        this.tableLayoutPanel2.ResumeLayout(false);
	        this.tableLayoutPanel2.PerformLayout();
	        this.flowLayoutPanel6.ResumeLayout(false);
	        this.flowLayoutPanel6.PerformLayout();
	        this.flowLayoutPanel5.ResumeLayout(false);
	        this.flowLayoutPanel5.PerformLayout();
	        this.flowLayoutPanel8.ResumeLayout(false);
	        this.flowLayoutPanel8.PerformLayout();
	        this.topPanel.ResumeLayout(false);
	        this.topPanel.PerformLayout();
	        this.tableLayoutPanel1.ResumeLayout(false);
	        this.tableLayoutPanel1.PerformLayout();
	        this.flowLayoutPanel1.ResumeLayout(false);
	        this.flowLayoutPanel1.PerformLayout();
	        this.flowLayoutPanel3.ResumeLayout(false);
	        this.flowLayoutPanel2.ResumeLayout(false);
	        this.flowLayoutPanel2.PerformLayout();
	        this.ResumeLayout(false);

        }
		#endregion
	}
}
