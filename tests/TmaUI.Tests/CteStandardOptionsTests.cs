/*
 * Drives the CTE standards options page the way a user would: its panel sits on a shown form, grid
 * cells are edited through the editing control, buttons are clicked, and the result is saved
 * through IOptionsPanel. Saved standards are then checked by building a fresh offline TMA450
 * instrument and reading its standard list, so the assertions see what was persisted rather than
 * the page's own objects. Tests that need a user standard write TmaCteStandards.xml into the app
 * folder before the page is created, since the rows shown come from that file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalroVex.CommonComponents.ResultsHandler.InstrumentGeneral;
using CalroVex.InstrumentTriosTma;
using CalroVex.Mercury.TmaUI;
using CalroVex.Mercury.TmaUI.Options;
using CalroVex.Utils;
using Xunit;

namespace TmaUI.Tests
{
    public class CteStandardOptionsTests
    {
        /// <summary>
        /// Owns the form and the page for one test. The form is shown so the controls get handles
        /// and are visible, which Button.PerformClick needs before it raises Click.
        /// </summary>
        sealed class ShownPage : IDisposable
        {
            readonly Form _form = new Form();

            public ShownPage(TestApp app)
            {
                Page = new InstrumentTmaUI().CreateCteStandardOptions(app.Connect("TMA450"));
                Panel = Page.OptionForm;
                _form.Controls.Add(Panel);
                _form.Show();
            }

            public TMACteStandardOptions Page { get; }
            public Panel Panel { get; }
            public DataGridView Grid => Controls.Find<DataGridView>(Panel, "standardsGrid");

            public void Click(string button)
            {
                Controls.Find<Button>(Panel, button).PerformClick();
            }

            /// <summary>
            /// Column 0 holds the temperature and column 1 the CTE. The text goes in through the
            /// editing control and EndEdit, so the grid commits it through its own edit path, as it
            /// would typed input.
            /// </summary>
            public void EditCell(int column, int row, string text)
            {
                Grid.CurrentCell = Grid[column, row];
                Grid.BeginEdit(false);
                Grid.EditingControl.Text = text;
                Grid.EndEdit();
            }

            /// <summary>
            /// Each row reads as the displayed temperature, a colon, then the CTE, e.g. "20:7"; a
            /// stored 20.125 reads "20.13:7".
            /// </summary>
            public string[] Rows => Grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[0].Value + ":" + row.Cells[1].Value).ToArray();

            public void Dispose()
            {
                _form.Dispose();
                Page.Dispose();
            }
        }

        static List<CalroVex.InstrumentSupport.MercuryCTEStandard> ReadBack()
        {
            // A new offline instrument loads the standards again, so a value only reaches it if it
            // was saved.
            return new TriosTmaInstrument(new InstrumentTmaUI(), new INST_ACCESS { type = "TMA450", offline = true }).CTEStandardList;
        }

        /// <summary>Writes the user's standards file: "Mine", with CTE 1 at the given temperature and 2 at 120.</summary>
        static void WriteUserStandard(TestApp app, string firstTemperature)
        {
            Directory.CreateDirectory(app.Folder);
            File.WriteAllText(Path.Combine(app.Folder, "TmaCteStandards.xml"), "<CteStandards><Standard Name=\"Mine\" Type=\"CTE\" ReadOnly=\"false\" LowTempLimit=\"0\" HighTempLimit=\"200\" Analysis=\"1\" " +
                "LowerAnalysisLimit=\"50\" UpperAnalysisLimit=\"150\" SingleAnalysisPoint=\"100\"><Point Temperature=\"" + firstTemperature + "\" Cte=\"1\" /><Point Temperature=\"120\" Cte=\"2\" /></Standard></CteStandards>");
        }

        [Fact]
        public void ACellEditAloneOfAHeldStandardIsSaved()
        {
            using (var app = new TestApp())
            {
                WriteUserStandard(app, "20");
                using (var page = new ShownPage(app))
                {
                    // Only row 0's CTE changes, to 7; the read-back after the page is disposed
                    // must map 20 to 7.
                    page.EditCell(1, 0, "7");
                    Assert.Equal(new[] { "20:7", "120:2" }, page.Rows);
                    Assert.True(((IOptionsPanel)page.Panel).SaveDataChanges(true));
                }
                Assert.Equal(7f, ReadBack()[0].TemperatureCteDict[20]);
            }
        }

        [Fact]
        public void ARowWhoseTemperatureShowsRoundedIsEditedAndRemovedByItsOwnKey()
        {
            using (var app = new TestApp())
            {
                // The stored 20.125 is shown rounded to 20.13, yet editing and removing row 0 must
                // act on the stored entry.
                WriteUserStandard(app, "20.125");
                using (var page = new ShownPage(app))
                {
                    page.EditCell(1, 0, "7");
                    Assert.Equal(new[] { "20.13:7", "120:2" }, page.Rows);
                    // Only row 0 is left selected, so removeButton drops that row alone.
                    page.Grid.ClearSelection();
                    page.Grid[0, 0].Selected = true;
                    page.Click("removeButton");
                    Assert.Equal(new[] { "120:2" }, page.Rows);
                }
            }
        }

        [Fact]
        public void ACsvThatRepeatsATemperatureLeavesTheTableAsItWas()
        {
            using (var app = new TestApp())
            using (var page = new ShownPage(app))
            {
                page.Click("addStdBtn");
                string csv = Path.Combine(app.Folder, "table.csv");
                Directory.CreateDirectory(app.Folder);
                // Temperature 20 appears twice, so the whole load is rejected and the default
                // table from addStdBtn stays.
                File.WriteAllText(csv, "Temperature,CTE\n20,10.5\n60,11\n20,12\n");
                // The dialog is never shown: its file name is set and the FileOk handler is called
                // directly, as if the user had confirmed the file.
                Controls.Field<OpenFileDialog>(page.Page, "loadFileDlg").FileName = csv;
                Controls.Call(page.Page, "openFileDialog1_FileOk", null, new CancelEventArgs());
                Assert.Equal(new[] { "0:1", "50:1", "100:1", "150:1", "200:1" }, page.Rows);
            }
        }

        [Fact]
        public void EditedStandardsAreSavedWhereTheInstrumentReadsThemBack()
        {
            using (var app = new TestApp())
            using (var page = new ShownPage(app))
            {
                page.Click("addStdBtn");
                // addStdBtn starts a standard with five points from 0 to 200 in steps of 50, each
                // with CTE 1.
                Assert.Equal(new[] { "0:1", "50:1", "100:1", "150:1", "200:1" }, page.Rows);
                page.EditCell(1, 1, "2.5");
                page.EditCell(0, 4, "175");
                page.Click("addRowButton");
                // Row 4's temperature went from 200 to 175, and addRowButton appended 225, 50
                // above the last row, with CTE 1.
                Assert.Equal(new[] { "0:1", "50:2.5", "100:1", "150:1", "175:1", "225:1" }, page.Rows);
                page.Grid.ClearSelection();
                page.Grid[0, 2].Selected = true;
                page.Click("removeButton");
                Assert.Equal(new[] { "0:1", "50:2.5", "150:1", "175:1", "225:1" }, page.Rows);

                // Setting row 1's temperature to 0 duplicates row 0, so the row gets the error
                // text and keeps 50, as the next row check shows.
                page.EditCell(0, 1, "0");
                Assert.Equal("Cannot have duplicate temperature entry", page.Grid.Rows[1].ErrorText);
                page.EditCell(1, 0, "1.5");
                Assert.Equal(new[] { "0:1.5", "50:2.5", "150:1", "175:1", "225:1" }, page.Rows);

                var combo = Controls.Find<ComboBox>(page.Panel, "cpStdCombo");
                // The Leave handlers are called directly because focus never moves in the test;
                // they rename the standard to "Mine" and set its high limit to 180.
                combo.Text = "Mine";
                Controls.Call(page.Page, "onLeave", combo, EventArgs.Empty);
                Controls.Find<TextBox>(page.Panel, "tempHighBox").Text = "180";
                Controls.Call(page.Page, "OnLeaveHigh", null, EventArgs.Empty);

                page.Click("button2");
                page.Click("addStdBtn");
                page.Click("button3");
                Assert.Equal(new[] { "0:1.5", "50:2.5", "150:1", "175:1", "225:1" }, page.Rows);
                string csv = Path.Combine(app.Folder, "table.csv");
                Directory.CreateDirectory(app.Folder);
                File.WriteAllText(csv, "Temperature,CTE\n20,10.5\n60,11\n");
                Controls.Field<OpenFileDialog>(page.Page, "loadFileDlg").FileName = csv;
                Controls.Call(page.Page, "openFileDialog1_FileOk", null, new CancelEventArgs());
                // The read-back below shows this CSV table stored under the third standard, "CTE
                // Std", while "Mine" keeps its edited points.
                Assert.Equal(new[] { "20:10.5", "60:11" }, page.Rows);

                Assert.True(((IOptionsPanel)page.Panel).SaveDataChanges(true));
                var standards = ReadBack();
                // The shipped Aluminum standard comes first, then the user standards in the order
                // they were added.
                Assert.Equal(new[] { "Aluminum", "Mine", "CTE Std" }, standards.Select(standard => standard.UserName));
                Assert.Equal(new Dictionary<float, float> { { 0, 1.5f }, { 50, 2.5f }, { 150, 1 }, { 175, 1 }, { 225, 1 } }, standards[1].TemperatureCteDict);
                Assert.Equal(180f, standards[1].HighTempLimit);
                Assert.Equal(new Dictionary<float, float> { { 20, 10.5f }, { 60, 11 } }, standards[2].TemperatureCteDict);
            }
        }

        [Fact]
        public void TheShippedStandardCannotBeEditedOrRemoved()
        {
            using (var app = new TestApp())
            using (var page = new ShownPage(app))
            {
                // With only the shipped standard, its grid, limits and row buttons are locked, and
                // saving succeeds without writing a standards file.
                Assert.Equal("Aluminum", Controls.Find<ComboBox>(page.Panel, "cpStdCombo").SelectedItem);
                Assert.False(Controls.Find<Button>(page.Panel, "removeStdBtn").Enabled);
                Assert.False(Controls.Find<Button>(page.Panel, "addRowButton").Enabled);
                Assert.False(Controls.Find<CteTableGrid>(page.Panel, "cpGrid").AllowEdit);
                Assert.True(Controls.Find<TextBox>(page.Panel, "tempLoBox").ReadOnly);
                page.Click("button2");
                Assert.False(Controls.Find<Button>(page.Panel, "button3").Enabled);

                Assert.True(((IOptionsPanel)page.Panel).SaveDataChanges(true));
                Assert.False(File.Exists(Path.Combine(app.Folder, "TmaCteStandards.xml")));
            }
        }
    }
}
