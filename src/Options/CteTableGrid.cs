/*
 * Shows a standard's temperature-to-CTE table in a two-column grid and writes user edits back into
 * Standard.TemperatureCteDict. Grid row i is treated as the map entry at enumeration position i,
 * so handlers find a row's key with ElementAt or with a key list taken by row index. Handlers that
 * change the map call Standard.Sort and then fill, which rebuilds all rows from the map. They then
 * call setDirty to flag the enclosing MainStandardsPanelCte. When the map is empty, fill first
 * inserts a NaN/NaN placeholder, so the grid keeps at least one editable row.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalroVex.InstrumentSupport;
using CalroVex.CommonComponents.General;

namespace CalroVex.Mercury.TmaUI.Options
{
    public class CteTableGrid : UserControl
    {
        #region Members and Accessors

        /// <summary>
        /// Current standard; it is read and replaced only through the Standard property.
        /// </summary>
        MercuryCTEStandard _standard = null;
        /// <summary>
        /// Column indices used with the grid indexer and with row cells.
        /// </summary>
        const int iTemp = 0;
        const int iCte= 1;
        private System.ComponentModel.IContainer components;
        private DataGridView standardsGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn tmBox;
        private DataGridViewTextBoxColumn hfBox;

        public MercuryCTEStandard Standard
        {
            get
            {
                return _standard;
            }
            set
            {
                // unfill runs before _standard is reassigned, so it sorts the outgoing standard,
                // not the incoming one.
                if ((_standard != value) && (_standard != null))
                {
                    // must have a previous edit so update values
                    unfill();
                }
                _standard = value;
                // Assigning null leaves the existing grid rows untouched, because fill does
                // nothing when Standard is null.
                fill();
            }
        }

        #endregion

        public CteTableGrid()
        {
            InitializeComponent();
        }

        public bool AllowEdit
        {
            get
            {
                return !standardsGrid.ReadOnly;
            }
            set
            {
                // ReadOnly blocks cell edits only; the add and delete flags set in
                // InitializeComponent stay as they are.
                standardsGrid.ReadOnly = !value;

            }
        }

        private void fill()
        {
            CheckEmpty();
            if (Standard != null)
            {
                int rowCount = Standard.TemperatureCteDict.Count();
                // Setting RowCount adds or drops grid rows to match the entry count before each
                // row is overwritten.
                standardsGrid.RowCount = rowCount;
                for (int i = 0; i < rowCount; i++)
                {
                    standardsGrid[iTemp, i].Value = formatTemp(Standard.TemperatureCteDict.ElementAt(i).Key);
                    standardsGrid[iCte, i].Value = formatCte(Standard.TemperatureCteDict.ElementAt(i).Value);
                    // Clearing error text removes any duplicate-temperature marks left by
                    // onCellEndEdit.
                    standardsGrid.Rows[i].ErrorText = "";
                    standardsGrid[iTemp, i].ErrorText = "";
                }
            }
        }

        private void setDirty()
        {
            // The dirty flag is set only when the grid sits two levels inside a
            // MainStandardsPanelCte; in any other layout the change is not reported.
            if (Parent?.Parent is MainStandardsPanelCte panel)
                panel.Dirty = true;
        }

        private void CheckEmpty()
        {
            if (Standard != null && Standard.TemperatureCteDict.Count == 0)
            {
                // With the placeholder, an empty standard still gets one row that the user can
                // edit into a real entry.
                Standard.TemperatureCteDict.Add(float.NaN, float.NaN);
            }
        }

        private void unfill()
        {
            Trace.WriteLine("unfill");
            if (Standard != null)
            {
                Standard.Sort();
                RebuildCalculator(Standard);
            }
            Trace.WriteLine("unfill done ");
        }

        public void DeleteSelectedRow()
        {
            List<float> delTemps = new List<float>();
            DataGridViewSelectedCellCollection cells = standardsGrid.SelectedCells;
            // With nothing selected, the last entry is removed; if that empties the map, fill
            // re-adds the placeholder.
            if (cells.Count == 0)
            {
                Standard.TemperatureCteDict.Remove(Standard.TemperatureCteDict.Keys.Last());
            }
            else
            {
                // All keys are collected before any removal, because removing an entry would shift
                // later positions and make ElementAt(RowIndex) return the wrong key.
                for (int i = 0; i < cells.Count; i++)
                {
                    var rowTemp = Standard.TemperatureCteDict.Keys.ElementAt(cells[i].RowIndex);

                    delTemps.Add(rowTemp);
                }

                foreach (var temp in delTemps)
                {
                    // Several selected cells in one row yield the same temperature, so this check
                    // skips temperatures that were already removed.
                    if (Standard.TemperatureCteDict.Keys.Any(x => x == temp))
                    {
                        Standard.TemperatureCteDict.Remove(temp);
                    }
                }
            }
            Standard.Sort();
            fill();
            setDirty();
        }

        private string formatTemp(double temp)
        {
            return DoubleFormatter.Format(temp, DoubleFormatter.DoubleFormat.Best, 10, 2);
        }

        private string formatCte(double cte)
        {
            return DoubleFormatter.Format(cte, DoubleFormatter.DoubleFormat.Best, 10, 4);
        }

        private void onRowAdd(object sender, DataGridViewRowEventArgs e)
        {
            Trace.WriteLine("OnRowAdd: " + e.Row + " Total: " + standardsGrid.Rows.Count);
            // The grid has more rows than the map only after a user-added row, and the placeholder
            // gives that row an entry. Any existing NaN key is removed first, so Add never meets a
            // duplicate key.
            if (standardsGrid.Rows.Count > Standard.TemperatureCteDict.Count)
            {
                if (Standard.TemperatureCteDict.ContainsKey(float.NaN))
                {
                    Standard.TemperatureCteDict.Remove(float.NaN);
                }
                Standard.TemperatureCteDict.Add(float.NaN, float.NaN);
            }
            // This assumes the new entry enumerates last, so the new row shows the placeholder
            // values.
            e.Row.Cells[iTemp].Value = formatTemp(Standard.TemperatureCteDict.Last().Key);
            e.Row.Cells[iCte].Value = formatCte(Standard.TemperatureCteDict.Last().Value);
            setDirty();
        }

        private void onRowDelete(object sender, DataGridViewRowCancelEventArgs e)
        {
            Trace.WriteLine("onRowDelete: " + e.Row.Index);
            // UserDeletingRow fires before the row is removed, so its index still matches its key.
            var rowTemp = Standard.TemperatureCteDict.Keys.ElementAt(e.Row.Index);
            // There is no fill here, because the grid removes the row itself after this event and
            // rows and entries stay aligned.
            Standard.TemperatureCteDict.Remove(rowTemp);
            setDirty();
        }

        private void onCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int cIndex = e.ColumnIndex;
            int rIndex = e.RowIndex;
            // A value that is not a string, or text that does not parse, skips the update, and the
            // later fill puts the stored number back in the cell.
            string txt = standardsGrid[cIndex, rIndex].Value as string;
            float val;
            if (txt != null && float.TryParse(txt, out val))
            {

                if (cIndex == iCte)
                {
                    // update the Cte
                    var rowTemp = Standard.TemperatureCteDict.Keys.ElementAt(e.RowIndex);
                    // The row's key is the dictionary key at its position, not its rounded text.
                    // The indexer overwrites that entry's value.
                    Standard.TemperatureCteDict[rowTemp] = val;
                }
                else if (cIndex == iTemp)
                {
                    // Example: with rows 20→1.1 and 30→1.2, typing 30 in row 0 finds key 30 owned
                    // by row 1. The row is marked and the method returns without refilling, so the
                    // typed text stays visible. Retyping a row's own temperature passes this
                    // check.
                    if (Standard.TemperatureCteDict.ContainsKey(val))
                    {
                        if (Standard.TemperatureCteDict.ToList()[rIndex].Key != val)
                        {
                            standardsGrid.Rows[e.RowIndex].ErrorText = "Cannot have duplicate temperature entry";
                            standardsGrid[iTemp, e.RowIndex].ErrorText = "Cannot have duplicate temperature entry";
                            return;
                        }
                    }
                    // Typing 25 in row 0 instead removes key 20 and adds 25 with CTE 1.1. The
                    // entry is re-keyed rather than changed in place, because a key can't be
                    // edited.
                    float temp = Standard.TemperatureCteDict.ToList()[rIndex].Key;
                    float cte = Standard.TemperatureCteDict.ToList()[rIndex].Value;
                    Standard.TemperatureCteDict.Remove(temp);
                    Standard.TemperatureCteDict.Add(val, cte);
                    standardsGrid.Rows[e.RowIndex].ErrorText = "";
                    standardsGrid[iTemp, e.RowIndex].ErrorText = "";
                }
            }
            // fill redraws every row from the map, so the typed text is replaced by the formatted
            // stored value.
            Standard.Sort();
            fill();
            setDirty();
        }

        private void onCpGridOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Trace.WriteLine("onCpGridOpening()");
        }

        private void onMenuCut(object sender, EventArgs e)
        {
            Trace.WriteLine("onMenuCut()");
        }

        private void onMenuPaste(object sender, EventArgs e)
        {

        }

        private void onMenuDeleteRows(object sender, EventArgs e)
        {
            // Keys are listed before the loop, so each selected row's index still points to its
            // original key while earlier rows are removed.
            var temps = Standard.TemperatureCteDict.Keys.ToList();
            foreach (DataGridViewRow row in standardsGrid.SelectedRows)
            {
                Trace.WriteLine("  ***** Delete row " + row.Index);
                Standard.TemperatureCteDict.Remove(temps[row.Index]);
            }
            Standard.Sort();
            fill();
            setDirty();
        }

        private void onMenuInsertRows(object sender, EventArgs e)
        {

        }

        private void RebuildCalculator(MercuryCTEStandard standardIn)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// AllowUserToAddRows and AllowUserToDeleteRows are false here, so onRowAdd and onRowDelete
        /// run only if those flags are turned on. Until then, rows are removed through
        /// DeleteSelectedRow or onMenuDeleteRows.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle tempCellStyle = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CteTableGrid));
            DataGridViewCellStyle cteCellStyle = new DataGridViewCellStyle();
            this.standardsGrid = new DataGridView();
            this.tmBox = new DataGridViewTextBoxColumn();
            this.hfBox = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.standardsGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // standardsGrid
            // 
            this.standardsGrid.AllowUserToAddRows = false;
            this.standardsGrid.AllowUserToDeleteRows = false;
            this.standardsGrid.AllowUserToResizeRows = false;
            this.standardsGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.standardsGrid.BackgroundColor = SystemColors.Window;
            this.standardsGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.standardsGrid.Columns.AddRange(new DataGridViewColumn[] {
            this.tmBox,
            this.hfBox});
            resources.ApplyResources(this.standardsGrid, "standardsGrid");
            this.standardsGrid.Name = "standardsGrid";
            this.standardsGrid.CellEndEdit += new DataGridViewCellEventHandler(this.onCellEndEdit);
            this.standardsGrid.UserAddedRow += new DataGridViewRowEventHandler(this.onRowAdd);
            this.standardsGrid.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.onRowDelete);
            // 
            // tmBox
            // 
            tempCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            tempCellStyle.ForeColor = SystemColors.WindowText;
            tempCellStyle.Format = "N2";
            tempCellStyle.NullValue = "25.0";
            this.tmBox.DefaultCellStyle = tempCellStyle;
            resources.ApplyResources(this.tmBox, "tmBox");
            this.tmBox.Name = "tmBox";
            // 
            // hfBox
            // 
            cteCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cteCellStyle.ForeColor = SystemColors.WindowText;
            cteCellStyle.Format = "N2";
            cteCellStyle.NullValue = "25";
            this.hfBox.DefaultCellStyle = cteCellStyle;
            resources.ApplyResources(this.hfBox, "hfBox");
            this.hfBox.Name = "hfBox";
            this.hfBox.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // CteTableGrid
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.standardsGrid);
            this.Name = "CteTableGrid";
            ((System.ComponentModel.ISupportInitialize)(this.standardsGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
