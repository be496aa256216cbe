/*
 * Drives the jobs of the program's Medium and Valve menus through their real forms. Each test runs
 * its body on a fresh STA thread with English culture, reaches into the forms' private fields and
 * handlers by reflection, and plays the user's clicks by calling those handlers directly. It then
 * checks what the handlers left behind: the medium databases as a new sizing reads them, the grids
 * and their painted verdicts, the CSV that the capacity table writes, or the valve's nameplate
 * fields and state. One test instead lets a timer click OK inside the modal dialog that FormMain
 * opens.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Connections;
using Pelvirel.Valvestar.Core.DAL.Mediums;
using Pelvirel.Valvestar.Core.DAL.Valves;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.AD2000A2;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.UI;
using Pelvirel.Valvestar.UI.Forms.DialogForms;
using Xunit;

namespace Valvestar.Tests
{
    /// <summary>
    /// Jobs of the Medium and Valve menus through the program's own forms: user gases,
    /// water properties, valve finder and its capacity table, flange guide, serial numbers.
    /// </summary>
    public class MediumAndValveJobsTests
    {
        /// <summary>
        /// An exception on a secondary thread that nobody catches ends the whole process, so the
        /// body's exception is caught on the worker and rethrown here, wrapped with the original as
        /// inner exception, after Join.
        /// </summary>
        private static void RunOnUiThread(ThreadStart body)
        {
            // Written only by the worker and read only after Join, which orders the write before
            // the read.
            Exception failure = null;
            var thread = new Thread(() =>
            {
                // A new thread does not take over the test thread's culture; English is set here
                // so the LCID used for the medium queries and the decimal point in the CSV checks,
                // such as "0.2;", stay fixed.
                Thread.CurrentThread.CurrentCulture = new CultureInfo((int)Language.English);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((int)Language.English);
                try { body(); }
                catch (Exception e) { failure = e; }
            });
            // The apartment must be chosen before Start; WinForms windows and their message loops
            // need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            // The test thread waits for the job to end, so every assertion inside the body counts
            // for this test.
            if (failure != null)
                throw new Exception("job failed", failure);
        }

        /// <summary>
        /// Reads a private instance field by its exact name; if the form has no such field,
        /// GetField returns null and the failure shows up as a NullReferenceException here.
        /// </summary>
        private static object Field(object form, string name)
        {
            return form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Invokes a private instance method, usually a click handler, so tests pass the form as
        /// sender and EventArgs.Empty; the handler's own exceptions arrive wrapped in
        /// TargetInvocationException.
        /// </summary>
        private static void Call(object form, string name, params object[] args)
        {
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>
        /// A new gas row with molar mass -5 must be refused by Apply, then accepted once the grid
        /// cell holds 30.5, and afterwards appear among the gases a new gas sizing offers.
        /// </summary>
        [Fact]
        public void UserGasIsRefusedWithANegativeMolarMassThenSavedAndOfferedToTheWizard()
        {
            RunOnUiThread(() =>
            {
                // The same LCID serves both the direct database read and the sizing's medium list,
                // so both look at the same language's names.
                int lcid = CultureInfo.CurrentCulture.LCID;
                using (var form = new FormEditGases())
                {
                    // Show runs the form's loading, and DoEvents lets the queued window messages
                    // through before the handlers are called directly.
                    form.Show();
                    Application.DoEvents();
                    Call(form, "buttonAddNew_Click", form, EventArgs.Empty);
                    var gases = (GasesDataSet)Field(form, "gasesDataSet1");
                    // buttonAddNew_Click appends the new row, so it is the last one in the table.
                    GasesDataSet.GasesRow row = gases.Gases[gases.Gases.Count - 1];
                    row.M = -5;
                    row.TEXT = "Offered gas";
                    row.NeutralName = "Offered gas";
                    row.FORMULA = "Xy";

                    // The molar mass rule stops Apply: nothing written, the dialog stays open.
                    Call(form, "btnApply_Click", form, EventArgs.Empty);
                    // canClose stays false while Apply refuses the rows; it is the flag the test
                    // reads instead of the window's visibility.
                    Assert.False((bool)Field(form, "canClose"));
                    Assert.DoesNotContain(Pelvirel.Valvestar.Core.DAL.Mediums.Medium.GetGases(lcid).Gases.Cast<GasesDataSet.GasesRow>(), g => g.TEXT == "Offered gas");

                    // Apply put the molar mass cell into edit; the user types a valid value there.
                    var grid = (Xceed.Grid.GridControl)Field(form, "grid");
                    // The mended value goes in through the grid cell that Apply left in edit, not
                    // through the data row as above, so the second Apply sees what a user would
                    // type.
                    Xceed.Grid.Cell molarMass = grid.CurrentCell;
                    molarMass.LeaveEdit(false);
                    molarMass.Value = 30.5;
                    Call(form, "btnApply_Click", form, EventArgs.Empty);
                    Assert.True((bool)Field(form, "canClose"));
                    form.Close();
                }

                // The wizard's gas page reads the sizing's mediums: the new gas is among them.
                Sizing sizing = Sizing.Create(typeof(AD2000A2Sizing), MediumType.Gas, Profile.CurrentProfile, UnitsByStandard.AD2000A2);
                // For a gas sizing GetMediums hands back a GasesDataSet, hence the cast.
                GasesDataSet offered = (GasesDataSet)sizing.GetMediums(lcid);
                GasesDataSet.GasesRow saved = offered.Gases.Cast<GasesDataSet.GasesRow>().Single(g => g.TEXT == "Offered gas");
                Assert.Equal(30.5, saved.M, 3);
                // A gas saved by the user gets a text id of at least 100000, which the test uses
                // to tell it from the shipped ones.
                Assert.True(saved.TEXTID >= 100000);
            });
        }

        /// <summary>
        /// The same round trip for liquids: an empty new row is refused, then named and given a
        /// density of 850 it is saved and offered to a new liquid sizing.
        /// </summary>
        [Fact]
        public void UserLiquidWithoutANameOrDensityIsRefusedThenSavedAndOfferedToTheWizard()
        {
            RunOnUiThread(() =>
            {
                int lcid = CultureInfo.CurrentCulture.LCID;
                using (var form = new FormEditLiquids())
                {
                    form.Show();
                    Application.DoEvents();
                    Call(form, "buttonAddNew_Click", form, EventArgs.Empty);

                    // The new row has no names and no density: Apply reports it and writes nothing.
                    Call(form, "btnApply_Click", form, EventArgs.Empty);
                    // The new row has no name and no density yet, so Apply refuses and writes
                    // nothing.
                    Assert.False((bool)Field(form, "canClose"));

                    var liquids = (LiquidsDataSet)Field(form, "liquidsDataSet1");
                    var grid = (Xceed.Grid.GridControl)Field(form, "grid");
                    // Apply left a cell in edit; ending it first keeps the open editor from
                    // writing over the values set on the row below.
                    grid.CurrentCell.LeaveEdit(false);
                    LiquidsDataSet.LiquidsRow row = liquids.Liquids[liquids.Liquids.Count - 1];
                    row.TEXT = "Offered liquid";
                    row.NeutralName = "Offered liquid";
                    row.RHO = 850;
                    Call(form, "btnApply_Click", form, EventArgs.Empty);
                    Assert.True((bool)Field(form, "canClose"));
                    form.Close();
                }

                Sizing sizing = Sizing.Create(typeof(AD2000A2Sizing), MediumType.Liquid, Profile.CurrentProfile, UnitsByStandard.AD2000A2);
                LiquidsDataSet offered = (LiquidsDataSet)sizing.GetMediums(lcid);
                // The density is compared to three decimals, the offered row found by its text.
                Assert.Equal(850, offered.Liquids.Cast<LiquidsDataSet.LiquidsRow>().Single(l => l.TEXT == "Offered liquid").RHO, 3);
            });
        }

        /// <summary>
        /// Checks the thermodynamic properties the form computes for water against IAPWS-IF97
        /// reference values, after an invalid pressure is turned away.
        /// </summary>
        [Fact]
        public void WaterPropertiesMatchTheIapwsVerificationValues()
        {
            RunOnUiThread(() =>
            {
                using (var form = new FormThermoProperties())
                {
                    form.Show();
                    Application.DoEvents();
                    // These are the form's own Pressure and Temperature objects; setting a value
                    // through a unit indexer changes what buttonCalculate_Click reads.
                    var pressure = (Pressure)Field(form, "pressure");
                    var temperature = (Temperature)Field(form, "temperature");
                    var properties = (Pelvirel.Valvestar.Calculations.ThermodynamicalPropertiesOfWater)Field(form, "properties");

                    // A negative pressure is refused by the pressure rule: no values, no exception.
                    pressure[PressureUnit.bar_g] = -5;
                    Call(form, "buttonCalculate_Click", form, EventArgs.Empty);
                    // A refused input leaves the results as NaN rather than throwing.
                    Assert.True(properties.EnthalpyLiquid.IsNaN);

                    // IAPWS-IF97 table 5, region 1 at T = 300 K, p = 3 MPa.
                    pressure[PressureUnit.MPa_a] = 3;
                    temperature[TemperatureUnit.K] = 300;
                    Call(form, "buttonCalculate_Click", form, EventArgs.Empty);
                    // The last argument is the number of decimal places compared, chosen per
                    // quantity to match the reference table's digits.
                    Assert.Equal(0.100215168e-2, properties.SpecificVolumeLiquid[SpecificVolumeUnit.m3_kg], 9);
                    Assert.Equal(115.331273, properties.EnthalpyLiquid[SpecificHeatCapacityUnit.kJ_kg_K], 4);
                    Assert.Equal(0.392294792, properties.EntropyLiquid[SpecificHeatCapacityUnit.kJ_kg_K], 6);
                    Assert.Equal(4.17301218, properties.CpLiquid[SpecificHeatCapacityUnit.kJ_kg_K], 5);
                    Assert.Equal(1507.73921, properties.NoiseVelocityLiquid[VelocityUnit.m_s], 3);
                    // No steam 207 K below the saturation temperature (507.0 K at 3 MPa).
                    Assert.True(properties.DensitySteam.IsNaN);
                    form.Close();
                }
            });
        }

        /// <summary>
        /// Searches the valve finder by article number: input with a quote and a wildcard must give
        /// an empty view without an exception, and spaces around a number must not stop the match.
        /// </summary>
        [Fact]
        public void ValveFinderFiltersByArticleNumberAndSurvivesQuotes()
        {
            RunOnUiThread(() =>
            {
                using (var form = new FormValveFinder())
                {
                    form.Show();
                    Application.DoEvents();
                    var article = (Xceed.Grid.ValueCell)Field(form, "cellArticleNo_Value");
                    var view = (DataView)Field(form, "valveDataView");

                    // With a single quote and an asterisk in it, the article number must still
                    // lead to an empty result and no exception.
                    article.Value = "4503'*";
                    Call(form, "buttonSearch_Click", form, EventArgs.Empty);
                    Assert.Equal(0, view.Count);

                    // Spaces on both sides of the number are allowed: the search still finds
                    // valves.
                    article.Value = " 4503 ";
                    Call(form, "buttonSearch_Click", form, EventArgs.Empty);
                    Assert.True(view.Count > 0);
                    // Every row left in the view has "4503" somewhere in its material number, so
                    // the filter matches a part of the number, not only the whole of it.
                    foreach (DataRowView row in view)
                        Assert.Contains("4503", ((ValveDataSet.ValveRow)row.Row).MATERIAL);
                    form.Close();
                }
            });
        }

        /// <summary>
        /// Writes the capacity table of valve 4411.4503 into a temporary CSV and counts one row per
        /// set pressure across the three default ranges.
        /// </summary>
        [Fact]
        public void CapacityTableWritesOneCsvRowPerSetPressure()
        {
            RunOnUiThread(() =>
            {
                // A unique file name per run keeps tests from sharing or overwriting each other's
                // output.
                string path = Path.Combine(Path.GetTempPath(), "valvestar-capacity-" + Guid.NewGuid().ToString("N") + ".csv");
                try
                {
                    ValveDataSet.ValveRow valve = Valves.GetValves((int)Language.English).Valve.FindByMATERIAL("4411.4503");
                    using (var form = new FormValveCapacityTable(valve))
                    {
                        // Calculation writes to the private _fileName; pointing it at the
                        // temporary path puts the output where the test reads it.
                        form.GetType().GetField("_fileName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, path);
                        // Calling Calculation directly runs it on this thread, so the file is
                        // complete when the call returns.
                        Call(form, "Calculation", new SimpleThreadReport(), null);
                    }
                    string[] lines = File.ReadAllLines(path);
                    Assert.Contains(lines, l => l.Contains("4411.4503"));
                    // Default ranges 0.2-1 (0.1), 1-10 (1), 10-100 (10) bar g; a shared limit is one row: 9 + 9 + 9.
                    int first = Array.FindIndex(lines, l => l.StartsWith("p;I;II;III"));
                    Assert.True(first > 0, "no table header");
                    // 0.2 to 1 by 0.1 gives 9 values, 1 to 10 by 1 gives 10 but 1 is already
                    // there, 10 to 100 by 10 likewise gives 9 new ones: 27.
                    Assert.Equal(27, lines.Skip(first + 1).Count(l => l.Length > 0));
                    // The first data row starts at the lowest limit, 0.2, written with a decimal
                    // point under English culture.
                    Assert.StartsWith("0.2;", lines[first + 1]);
                }
                finally
                {
                    // The file is removed even when an assertion fails.
                    File.Delete(path);
                }
            });
        }

        /// <summary>
        /// Checks the flange guide's verdict per flange by the colour its verdict cell paints: both
        /// flanges pass at 12 bar g and 120 C, and at 30 bar g only PN40 passes.
        /// </summary>
        [Fact]
        public void FlangeGuideMarksTheFlangesRatedForThePressureAndTemperature()
        {
            RunOnUiThread(() =>
            {
                using (var form = new FormFlangeGuide())
                {
                    form.Show();
                    Application.DoEvents();
                    ((ComboBox)Field(form, "comboBoxPipeStandard")).SelectedValue = 1;
                    ((ComboBox)Field(form, "comboBoxBodyMaterials")).SelectedValue = 20;
                    ((ComboBox)Field(form, "comboBoxDN_NPS")).SelectedValue = "DN 15";
                    var pressure = (Pressure)Field(form, "serviceConditionPressure");
                    var temperature = (Temperature)Field(form, "serviceConditionTemperature");
                    var grid = (Xceed.Grid.GridControl)Field(form, "gridControlServiceConditions");
                    // What the verdict cell paints: the centre of its image on a white cell.
                    Func<string, System.Drawing.Color> shown = pn =>
                    {
                        // Picks the one data row whose PN cell matches and takes its verdict cell,
                        // column17.
                        Xceed.Grid.Cell cell = grid.DataRows.Cast<Xceed.Grid.DataRow>()
                            .Single(r => (string)r.Cells["PN"].Value == pn).Cells["column17"];
                        // The same 40 by 20 rectangle serves as the painted area and as the clip,
                        // and (20, 10) is its centre.
                        var area = new System.Drawing.Rectangle(0, 0, 40, 20);
                        using (var bitmap = new System.Drawing.Bitmap(area.Width, area.Height))
                        using (var graphics = System.Drawing.Graphics.FromImage(bitmap))
                        {
                            graphics.Clear(System.Drawing.Color.White);
                            cell.CellViewer.PaintCellValue(new Xceed.Grid.GridPaintEventArgs(graphics, area, area), cell);
                            return bitmap.GetPixel(20, 10);
                        }
                    };
                    // Green above red counts as permitted, red above green as refused; each check
                    // paints the cell twice, once per colour read.
                    Func<string, bool> permitted = pn => shown(pn).G > shown(pn).R;
                    Func<string, bool> refused = pn => shown(pn).R > shown(pn).G;

                    // EN 1092-1, body 1.0619, DN 15 comes as PN16 and PN40. At 120 °C PN16 holds
                    // 17.2 - 0.024 x 120 = 14.3 bar.
                    temperature[TemperatureUnit.C] = 120;
                    // 12 bar g is below PN16's 14.3 bar at 120 C, so both flanges must pass.
                    pressure[PressureUnit.bar_g] = 12;
                    // The first Check binds all the flanges before its filter leaves two; the grid,
                    // repainted only after the Check, shows no scroll bar for them meanwhile.
                    int barsShown = 0;
                    // Only scroll bars that turn visible are counted, so a bar that flashes up
                    // while all flanges are bound is caught even if it is hidden again.
                    foreach (ScrollBar bar in grid.Controls.OfType<ScrollBar>())
                        bar.VisibleChanged += delegate { if (bar.Visible) barsShown++; };
                    // button2_Click is the Check button.
                    Call(form, "button2_Click", form, EventArgs.Empty);
                    Assert.Equal(0, barsShown);
                    Assert.Equal(2, grid.DataRows.Count);
                    Assert.True(permitted("PN16"));
                    Assert.True(permitted("PN40"));

                    // 30 bar g is above PN16's 14.3 bar at 120 C, so PN16 must now be refused
                    // while PN40 still passes.
                    pressure[PressureUnit.bar_g] = 30;
                    Call(form, "button2_Click", form, EventArgs.Empty);
                    Assert.True(refused("PN16"));
                    Assert.True(permitted("PN40"));
                    form.Close();
                }
            });
        }

        /// <summary>
        /// A valve ordered twice gets one grid row per unit; OK must store each row's serial
        /// number, and the date set on the second row, in the valve's nameplate fields.
        /// </summary>
        [Fact]
        public void SerialSetupWritesEachUnitsSerialNumberIntoTheNameplateFields()
        {
            RunOnUiThread(() =>
            {
                Sizing sizing = Sizing.Create(typeof(AD2000A2Sizing), MediumType.Gas, Profile.CurrentProfile, UnitsByStandard.AD2000A2);
                sizing.TagNo = "PSV-29";
                Project project = new Project(true);
                project.Sizings.Add(sizing);
                // The first catalogue valve will do; only its quantity matters here.
                Valve valve = Valve.Create(Valves.GetValves((int)Language.English).Valve[0], sizing);
                sizing.Valves.Add(valve);
                // Two units give two grid rows, numbered "1" and "2" in the valveNo column.
                valve.QuantityOfValves = 2;

                using (var form = new FormValveSerialSetup(project))
                {
                    var grid = (Xceed.Grid.GridControl)Field(form, "gridSerialSetup");
                    Assert.Equal("2", grid.DataRows[1].Cells["valveNo"].Value);
                    grid.DataRows[0].Cells["serialNo"].Value = "SN-1";
                    grid.DataRows[1].Cells["serialNo"].Value = "SN-2";
                    grid.DataRows[1].Cells["date"].Value = new DateTime(2026, 12, 13);
                    // OK copies the grid into valve.AdditFieldsForNameplate, one entry per unit,
                    // in row order.
                    Call(form, "btnOk_Click", form, EventArgs.Empty);
                }

                Assert.Equal(2, valve.AdditFieldsForNameplate.Count);
                Assert.Equal("SN-1", valve.AdditFieldsForNameplate[0].SerialNumberForNameplate);
                Assert.Equal("SN-2", valve.AdditFieldsForNameplate[1].SerialNumberForNameplate);
                // The stored date is read back through Convert.ToDateTime, so any value that
                // converts to the same date passes.
                Assert.Equal(new DateTime(2026, 12, 13), Convert.ToDateTime(valve.AdditFieldsForNameplate[1].DateForNameplate));
            });
        }

        /// <summary>
        /// The date chosen is the first day of the twelfth month: read with day and month swapped,
        /// it would give the twelfth day of the first month, a valid but different date, so only a
        /// correct round trip passes.
        /// </summary>
        [Fact]
        public void SerialSetupReadsBackADateWithADayUpToTwelveAsTheSameDate()
        {
            RunOnUiThread(() =>
            {
                Sizing sizing = Sizing.Create(typeof(AD2000A2Sizing), MediumType.Gas, Profile.CurrentProfile, UnitsByStandard.AD2000A2);
                Project project = new Project(true);
                project.Sizings.Add(sizing);
                sizing.Valves.Add(Valve.Create(Valves.GetValves((int)Language.English).Valve[0], sizing));

                using (var form = new FormValveSerialSetup(project))
                {
                    ((Xceed.Grid.GridControl)Field(form, "gridSerialSetup")).DataRows[0].Cells["date"].Value = new DateTime(2026, 12, 1);
                    // OK saves into the project's valve; the second form below is built fresh and
                    // reads the date back from it.
                    Call(form, "btnOk_Click", form, EventArgs.Empty);
                }
                using (var form = new FormValveSerialSetup(project))
                    Assert.Equal(new DateTime(2026, 12, 1), ((Xceed.Grid.GridControl)Field(form, "gridSerialSetup")).DataRows[0].Cells["date"].Value);
            });
        }

        /// <summary>
        /// A valve built from the catalogue row of 4411.4501 carries the catalogue's dimensions A,
        /// B and H, read here in millimetres through the "mm" indexer.
        /// </summary>
        [Fact]
        public void FlangedValvesDimensionsAreTheCataloguesWithItsFlanges()
        {
            RunOnUiThread(() =>
            {
                Sizing sizing = Sizing.Create(typeof(AD2000A2Sizing), MediumType.Gas, Profile.CurrentProfile, UnitsByStandard.AD2000A2);
                Valve valve = Valve.Create(Valves.GetValves((int)Language.English).Valve.Cast<ValveDataSet.ValveRow>().Single(row => row.MATERIAL == "4411.4501"), sizing);
                Assert.Equal(new[] { 98.0, 111.0, 388.0 }, new[] { valve.Dimensions.A["mm"], valve.Dimensions.B["mm"], valve.Dimensions.H["mm"] });
            });
        }

        /// <summary>
        /// Plays a user inside the modal Edit gases dialog: the first OK on a gas with isentropic
        /// exponent 0 is refused and saves nothing, the second after the exponent is mended to 1.3
        /// saves and closes.
        /// </summary>
        [Fact]
        public void OkOnARefusedGasKeepsEditGasesOpenThenOkOnTheMendedRowSavesAndCloses()
        {
            RunOnUiThread(() =>
            {
                int lcid = CultureInfo.CurrentCulture.LCID;
                Func<bool> saved = () => Pelvirel.Valvestar.Core.DAL.Mediums.Medium.GetGases(lcid).Gases.Cast<GasesDataSet.GasesRow>().Any(g => g.TEXT == "Mended gas");
                // Counts OK clicks: 0 before the first tick, 2 after the mended OK closes the
                // dialog.
                int presses = 0;
                // Starts true, so a run in which the refusal is never checked fails the assertion
                // below.
                bool savedWhenRefused = true;
                // A WinForms timer ticks on this thread's message loop, which the modal dialog
                // keeps running while EditGases blocks.
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += delegate
                    {
                        // Null before the dialog shows and after it closes; later ticks then do
                        // nothing.
                        FormEditGases form = Application.OpenForms.OfType<FormEditGases>().FirstOrDefault(f => f.Visible);
                        if (form == null)
                            return;
                        // PerformClick goes through the button as a user's click would, unlike
                        // Call on a handler.
                        Button ok = ((OkCancelApplyPanel)Field(form, "okCancelApplyPanel1")).btnOk;
                        if (presses == 0)
                        {
                            Call(form, "buttonAddNew_Click", form, EventArgs.Empty);
                            var gases = (GasesDataSet)Field(form, "gasesDataSet1");
                            GasesDataSet.GasesRow row = gases.Gases[gases.Gases.Count - 1];
                            row.TEXT = row.NeutralName = "Mended gas";
                            row.FORMULA = "Xz";
                            row.M = 28;
                            // An isentropic exponent of 0 is the value OK must refuse.
                            row.K = 0;
                        }
                        else if (presses == 1)
                        {
                            // Still open after OK: nothing written; OK put the isentropic exponent's
                            // cell into edit, and the user types a valid one there.
                            savedWhenRefused = saved();
                            Xceed.Grid.Cell k = ((Xceed.Grid.GridControl)Field(form, "grid")).CurrentCell;
                            k.LeaveEdit(false);
                            k.Value = 1.3;
                        }
                        else
                            form.Dispose();
                        presses++;
                        ok.PerformClick();
                    };
                    // Started before EditGases, since that call does not return until the dialog
                    // is gone.
                    timer.Start();
                    // As Medium > Edit gases opens it.
                    typeof(FormMain).GetMethod("EditGases", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                }
                // Exactly two clicks: one refused, one that saved and closed.
                Assert.Equal(2, presses);
                Assert.False(savedWhenRefused);
                Assert.True(saved());
            });
        }

        /// <summary>
        /// With step 0.3 the first range ends at 0.8, short of its limit 1; the table must keep 0.8
        /// and go on with the next range from 1.
        /// </summary>
        [Fact]
        public void CapacityTableKeepsTheLastPointOfARangeWhoseStepMissesTheSharedLimit()
        {
            RunOnUiThread(() =>
            {
                string path = Path.Combine(Path.GetTempPath(), "valvestar-capacity-" + Guid.NewGuid().ToString("N") + ".csv");
                try
                {
                    ValveDataSet.ValveRow valve = Valves.GetValves((int)Language.English).Valve.FindByMATERIAL("4411.4503");
                    using (var form = new FormValveCapacityTable(valve))
                    {
                        form.GetType().GetField("_fileName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, path);
                        // The first default range 0.2-1 bar g with step 0.3: 0.2, 0.5, 0.8, then 1-10 goes on.
                        var ranges = (Xceed.Grid.GridControl)Field(form, "gridRanges");
                        // The step is set on the first range row through the index of the form's
                        // columnStep column.
                        ranges.DataRows[0].Cells[((Xceed.Grid.Column)Field(form, "columnStep")).Index].Value = 0.3;
                        Call(form, "Calculation", new SimpleThreadReport(), null);
                    }
                    string[] lines = File.ReadAllLines(path);
                    int first = Array.FindIndex(lines, l => l.StartsWith("p;I;II;III"));
                    Assert.True(first > 0, "no table header");
                    Assert.Equal(new[] { "0.2", "0.5", "0.8" }, lines.Skip(first + 1).Take(3).Select(l => l.Split(';')[0]));
                    // Traced: 0.2, 0.5, 0.8 give 3 rows, 1 to 10 by 1 gives 10 with 1 no longer
                    // shared, 20 to 100 by 10 gives 9: 22 rows.
                    Assert.Equal(3 + 9 + 10, lines.Skip(first + 1).Count(l => l.Length > 0));
                }
                finally
                {
                    File.Delete(path);
                }
            });
        }

        /// <summary>
        /// A set pressure above the valve's normal maximum but below its special-spring maximum
        /// must ask for the special spring, not report a wrong pressure range.
        /// </summary>
        [Fact]
        public void ValveWithoutSpecialSpringAboveItsNormalMaximumAsksForTheSpecialSpring()
        {
            RunOnUiThread(() =>
            {
                Sizing sizing = ReportTests.CreateGasSizing();
                Valve valve = sizing.Valves[0];
                // If PMAXTUEV were 16 bar g, the special-spring maximum becomes 36 and the set
                // pressure below 26, between the two limits.
                valve.Approvals.PMAXTUEVSO = new Pressure(valve.Approvals.PMAXTUEV[PressureUnit.bar_g] + 20, PressureUnit.bar_g);
                sizing.ServiceCondition.SetPressure = new Pressure(valve.Approvals.PMAXTUEV[PressureUnit.bar_g] + 10, PressureUnit.bar_g);
                // The state items are worked out again only here, after approvals and service
                // condition have been changed.
                valve.UpdateState();
                Assert.Contains(valve.ShallowState, item => item is NeedSpecialSpringStateItem);
                // Within the special-spring maximum the pressure is not out of range.
                Assert.DoesNotContain(valve.ShallowState, item => item is IncorrectPressureRangeStateItem);
            });
        }
    }
}
