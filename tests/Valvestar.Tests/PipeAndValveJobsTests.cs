/*
 * Drives the main window's inlet-pipe, outlet-pipe, valve-construction, valve-info and inspection
 * jobs end to end, on gas sizings built through the wizard helpers in SizingWizardTests and
 * ReportTests. Most tests copy a sizing, take default wizard data for the copy from a
 * Wiz000PagesList, and walk from a chosen start page while a callback acts on the pages. The
 * others call FormMain's private static menu methods by reflection. Jobs that open modal dialogs
 * run inside RunWithAnswers, which runs the job on its own STA thread and answers the dialogs from
 * a timer there. The test thread only waits, then asserts on what the job recorded.
 * ProjectController.Instance and SizingController.Instance carry the project, the sizing and the
 * selected valve from setup to the menu methods.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.Pipes;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.ISO4126;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.UI;
using Pelvirel.Valvestar.UI.Pipeline;
using Pelvirel.Valvestar.UI.Wiz000Lib;
using Xunit;

namespace Valvestar.Tests
{
    // PelvirelValvestarUI, Sizing and Valve menus: inlet pipe, outlet pipe, inspections and
    // certificates, on a gas sizing made by the wizard as "Add new sizing" makes it.
    // Windows, so under Xvfb; the modal dialogs are answered by a timer on the window thread.
    public class PipeAndValveJobsTests
    {
        /// <summary>
        /// Static and Instance are combined so that one constant reaches both FormMain's private
        /// static menu methods and the pages' private instance fields and handlers.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;

        // As the main window stands when a valve is picked in the tree: a project holding the sizing.
        private static FormMain MainWindowWithTheValveSelected(Sizing sizing, Valve valve, string projectName)
        {
            // UpdatePresetProfiles is private and static, so it is invoked with a null target and
            // no arguments, and this happens before the window is constructed.
            typeof(FormMain).GetMethod("UpdatePresetProfiles", Private).Invoke(null, null);
            var main = new FormMain();
            main.Show();
            // Pumps the messages queued by Show, so the window has handled them before the project
            // is added.
            Application.DoEvents();
            var project = new Pelvirel.Valvestar.Core.Projects.Project(true) { Name = projectName };
            ProjectController.Instance.Projects.Add(project);
            // The sizing is added to the project through SizingController before the valve is set
            // as the selected item.
            SizingController.Instance.AddSizing(sizing, project);
            ProjectController.Instance.SelectedItem = valve;
            return main;
        }

        /// <summary>
        /// The wizard callback runs once per page it visits and acts only on two of them. It adds
        /// air on the medium page and passes 10, 20 and 5000 on the service condition page.
        /// </summary>
        private static Sizing NewGasSizing()
        {
            Wiz000WizardData data;
            SizingWizardTests.NewSizing(out data, MediumType.Gas, typeof(ISO4126Sizing), (page, sizing) =>
            {
                if (page is Wiz000MediumSelectionPage)
                    SizingWizardTests.AddGas(sizing, "air");
                if (page is Wiz000ServiceConditionSelectionPage)
                    SizingWizardTests.EnterServiceCondition(sizing, 10, 20, 5000);
            });
            // Returns the sizing that the wizard data holds after the walk.
            return data.Sizing;
        }

        // Runs body on an STA thread whose timer answers each modal form with answer(form). Past
        // the limit every modal form is answered Cancel, so that the body ends, and the run fails.
        internal static void RunWithAnswers(Func<Form, DialogResult> answer, ThreadStart body, int limitMilliseconds = Timeout.Infinite)
        {
            // Records an exception from body so that it can be rethrown on the test thread after
            // the join, instead of escaping on the worker thread.
            Exception failure = null;
            // Set by the test thread when the limit passes. From the next tick on, every modal
            // form gets Cancel, and answer is no longer called.
            bool late = false;
            var thread = new Thread(() =>
            {
                // A Windows Forms timer ticks on the thread that created it, through that thread's
                // message loop. It therefore fires only while body pumps messages, for example
                // inside a ShowDialog loop or DoEvents, and checks every 100 ms.
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += delegate
                    {
                        // The list is a snapshot, because setting DialogResult on a modal form
                        // closes it and changes OpenForms. An answer of DialogResult.None leaves
                        // the form open, so the form is asked again on the next tick.
                        foreach (Form form in Application.OpenForms.OfType<Form>().Where(f => f.Modal && f.Visible).ToList())
                            form.DialogResult = late ? DialogResult.Cancel : answer(form);
                    };
                    timer.Start();
                    // Assertions inside body also run on this thread. They are caught here and end
                    // up as the wrapped "job failed" exception.
                    try { body(); }
                    catch (Exception e) { failure = e; }
                }
            });
            // Windows Forms needs a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // With the default Timeout.Infinite, Join returns true only once the body ends, so
            // late stays false. With 60000, late becomes true after 60 s.
            late = !thread.Join(limitMilliseconds);
            // Waits without a limit for the body to unwind under the Cancel answers, so the thread
            // has ended before the test reports.
            thread.Join();
            // The timeout is checked first, so it is reported even if the cancelled body also
            // threw.
            Assert.False(late, "no end within " + limitMilliseconds + " ms");
            if (failure != null)
                throw new Exception("job failed", failure);
        }

        /// <summary>
        /// The two standards each get a fresh copy of the same sizing, so the first pass cannot
        /// affect the second.
        /// </summary>
        [Fact]
        public void InletPipeAddedPerAd2000A2AndIsoThenEditedShowsItsPressureLoss()
        {
            Sizing sizing = NewGasSizing();
            foreach (Standard standard in new[] { Standard.AD2000A2, Standard.ENISO4126 })
            {
                // As "Add inlet pipe": a new line on a copy, the wizard from the inlet components page.
                Sizing copy = (Sizing)sizing.Copy();
                copy.InletLine = InletLine.Create(standard, copy.SelectedUnits);
                var pages = new Wiz000PagesList();
                var data = (Wiz000WizardData)pages.GetDefaultWizardData(copy);
                var start = pages.GetPageById(Pelvirel.Valvestar.Core.Utils.GetTypeId(typeof(Wiz000SetInletComponentsPage)));
                // Walk returns the page types it visited. The first entry must be the start page,
                // and on that page the pipe is set to 1 m long with a 25 mm bore.
                Assert.Equal(typeof(Wiz000SetInletComponentsPage), SizingWizardTests.Walk(pages, data, start, (page, s) =>
                {
                    if (page is Wiz000SetInletComponentsPage)
                    {
                        s.InletLine.Length[LengthUnit.m] = 1;
                        s.InletLine.InnerDiameter["mm"] = 25;
                    }
                })[0]);
                // The job works on a copy, so the original sizing must still have no inlet line.
                Assert.Null(sizing.InletLine);
                InletLine line = data.Sizing.InletLine;
                Assert.Equal(standard, line.Standard);
                double loss = line.PressureLossPercentage[PercentageUnit.percent];
                // A positive loss is needed for the later "greater than" comparison to mean
                // anything.
                Assert.True(loss > 0, standard + ": pressure loss " + loss);

                // "Edit inlet pipe": a longer pipe loses more.
                Sizing edited = (Sizing)data.Sizing.Copy();
                // The edit starts from a copy of the wizard's result, with new default data, and
                // reuses the same pages list and start page.
                data = (Wiz000WizardData)pages.GetDefaultWizardData(edited);
                SizingWizardTests.Walk(pages, data, start, (page, s) =>
                {
                    if (page is Wiz000SetInletComponentsPage)
                        s.InletLine.Length[LengthUnit.m] = 3;
                });
                // Only the length changes, from 1 m to 3 m, while the 25 mm bore carries over in
                // the copy. The loss must rise above the first value.
                Assert.True(data.Sizing.InletLine.PressureLossPercentage[PercentageUnit.percent] > loss);
            }
        }

        /// <summary>
        /// The component is the first ComponentsWithZeta row of the pipe catalogue, which is read
        /// for the current UI culture's LCID.
        /// </summary>
        [Fact]
        public void InletPipeWithAComponentOpensForEditingWithItsRow()
        {
            Sizing sizing = NewGasSizing();
            sizing.InletLine = InletLine.Create(Standard.AD2000A2, sizing.SelectedUnits);
            var catalogue = Pelvirel.Valvestar.Core.DAL.Pipes.Pipes.GetPipeComponents(System.Globalization.CultureInfo.CurrentUICulture.LCID);
            PipeComponentOld component = ComponentWithZeta.Create(catalogue.ComponentsWithZeta.Cast<Pelvirel.Valvestar.Core.DAL.Pipes.PipesDataSet.ComponentsWithZetaRow>().First());
            sizing.InletLine.PipeComponents.Add(component);

            // "Edit inlet pipe": a copy, the wizard from the inlet components page.
            var pages = new Wiz000PagesList();
            var data = (Wiz000WizardData)pages.GetDefaultWizardData((Sizing)sizing.Copy());
            Xceed.Grid.DataRow shown = null;
            // The until argument ends the walk at the inlet components page, where the grid of
            // selected components is read.
            SizingWizardTests.Walk(pages, data, pages.GetPageById(Pelvirel.Valvestar.Core.Utils.GetTypeId(typeof(Wiz000SetInletComponentsPage))), (page, s) =>
            {
                // Assert.Single also checks that the grid holds exactly one data row.
                if (page is Wiz000SetInletComponentsPage)
                    shown = Assert.Single(((Xceed.Grid.GridControl)((Control)page).Controls.Find("gridSelectedPipeComponents", true)[0]).DataRows.Cast<Xceed.Grid.DataRow>());
            }, until: typeof(Wiz000SetInletComponentsPage));
            Assert.Equal(component.Name, shown.Cells["Name"].Value);
        }

        /// <summary>
        /// The dialog is driven through the timer answer, which edits pipeControl0 and then closes
        /// the form with OK.
        /// </summary>
        [Fact]
        public void OutletPipeEditedInItsDialogIsWrittenBackOnOk()
        {
            Sizing sizing = NewGasSizing();
            sizing.OutletLine = OutletLine.Create(Standard.AD2000A2, sizing.SelectedUnits);
            // Controls.Find searches nested controls, and the [0] index expects the dialog to
            // contain pipeControl0.
            RunWithAnswers(form =>
            {
                // The user switches the first pipe on: DN 50, 2 m long.
                var pipe = (PipeControl)form.Controls.Find("pipeControl0", true)[0];
                pipe.PipeEnabled = true;
                pipe.DnSelected = "DN 50";
                pipe.Length[LengthUnit.m] = 2.0;
                // The parameter-type array selects the EditOutletPipe overload that takes a
                // Sizing.
                return DialogResult.OK;
            }, () => typeof(FormMain).GetMethod("EditOutletPipe", Private, null, new[] { typeof(Sizing) }, null).Invoke(null, new object[] { sizing }));

            // The asserts read the original sizing passed to EditOutletPipe, so the OK answer must
            // have written the pipe back to it.
            OutletLine.Pipe first = sizing.OutletLine.Pipes[0];
            Assert.True(first.Enabled);
            Assert.Equal("DN 50", first.DN);
            // The test recalculates before reading the built-up back pressure, which must then be
            // positive for the 2 m DN 50 pipe.
            sizing.OutletLine.Recalculate();
            Assert.True(sizing.OutletLine.BuiltupBackPressure["bar"] > 0);
        }
        /// <summary>
        /// Modal forms other than FormInspection are answered OK. The inspection form gets a tick
        /// in its first row, then button2 and a Cancel answer.
        /// </summary>
        [Fact]
        public void InspectionTickedAndCancelledLeavesTheValvesSelection()
        {
            Sizing sizing = NewGasSizing();
            Valve valve = (Valve)sizing.Valves[0];
            var inspection = (Components.Inspection)valve.Components.Inspections[0];
            bool before = inspection.Selected;
            bool ticked = before;
            RunWithAnswers(form =>
            {
                if (!(form is FormInspection))
                    return DialogResult.OK;
                // A tick in the grid's first row writes through to the valve's list; then Cancel.
                var grid = (Xceed.Grid.GridControl)form.Controls.Find("gridInspections", true)[0];
                // The row is made current before its check box editor is changed.
                grid.CurrentRow = grid.DataRows[0];
                ((Xceed.Grid.Editors.GridCheckBox)grid.DataRows[0].Cells["Selected"].CellEditor).Checked = !before;
                // Records the inspection's state right after the tick, to show that the tick
                // reached the valve's own list.
                ticked = inspection.Selected;
                ((Button)form.Controls.Find("button2", true)[0]).PerformClick();
                return DialogResult.Cancel;
            }, () =>
            {
                // The using disposes the main window once the Inspection job returns.
                using (MainWindowWithTheValveSelected(sizing, valve, "Inspections"))
                {
                    typeof(FormMain).GetMethod("Inspection", Private).Invoke(null, null);
                }
            });

            // The tick must have changed the inspection while the dialog was open, and Cancel must
            // have restored its earlier state.
            Assert.NotEqual(before, ticked);
            Assert.Equal(before, inspection.Selected);
        }
        /// <summary>
        /// The ticked value is the opposite of the inspection's current state, so the assert can
        /// only pass if the change came through.
        /// </summary>
        [Fact]
        public void InspectionTickedAndConfirmedShowsInValveInfosInspections()
        {
            Sizing sizing = NewGasSizing();
            Valve valve = (Valve)sizing.Valves[0];
            bool ticked = !((Components.Inspection)valve.Components.Inspections[0]).Selected;
            object shown = null;
            RunWithAnswers(form =>
            {
                if (!(form is FormInspection))
                    return DialogResult.OK;
                // A tick in the first row, then OK.
                var grid = (Xceed.Grid.GridControl)form.Controls.Find("gridInspections", true)[0];
                grid.CurrentRow = grid.DataRows[0];
                ((Xceed.Grid.Editors.GridCheckBox)grid.DataRows[0].Cells["Selected"].CellEditor).Checked = ticked;
                ((Button)form.Controls.Find("button1", true)[0]).PerformClick();
                return DialogResult.OK;
            }, () =>
            {
                using (MainWindowWithTheValveSelected(sizing, valve, "Inspections"))
                {
                    // The valve info window is opened first so that
                    // ProjectController.Instance.ValveInfoForm exists when the inspection dialog
                    // closes.
                    typeof(FormMain).GetMethod("ValveInfo", Private).Invoke(null, null);
                    Application.DoEvents();
                    typeof(FormMain).GetMethod("Inspection", Private).Invoke(null, null);
                    // The value is read inside the body, on the window thread, after Inspection
                    // has returned. It is compared on the test thread afterwards.
                    var panel = (UserControlInspections)((FormValveInfo)ProjectController.Instance.ValveInfoForm).panelInspections.Controls[0];
                    shown = panel.gridInspections.DataRows[0].Cells["Selected"].Value;
                }
            });

            Assert.Equal(ticked, shown);
        }

        [Fact]
        public void ValveInfoShowsTheSelectedValvesDataSheet()
        {
            Sizing sizing = NewGasSizing();
            Valve valve = (Valve)sizing.Valves[0];
            // Every modal form is answered OK. The asserts run inside the body, and RunWithAnswers
            // rethrows any failure.
            RunWithAnswers(form => DialogResult.OK, () =>
            {
                using (MainWindowWithTheValveSelected(sizing, valve, "Valve info"))
                {
                    typeof(FormMain).GetMethod("ValveInfo", Private).Invoke(null, null);
                    Application.DoEvents();

                    var info = (FormValveInfo)ProjectController.Instance.ValveInfoForm;
                    Assert.True(info.Visible);
                    // The window is cast to IValveView to reach its Valve, which must be the very
                    // object selected in the tree.
                    Assert.Same(valve, ((Pelvirel.Valvestar.Core.Views.IValveView)info).Valve);
                    Assert.IsType<UserControlInspections>(info.panelInspections.Controls[0]);
                    Assert.IsType<UserControlPartList>(info.panelPartList.Controls[0]);
                }
            });
        }

        [Fact]
        public void ValveConstructionReconfiguresTheValveOnACopy()
        {
            Sizing sizing = NewGasSizing();
            // As "Valve construction": a copy whose valves own their components, the wizard from
            // the construction page with the selected valve.
            Sizing copy = (Sizing)sizing.Copy();
            // Each valve in the copy is given itself as the parent of its components before the
            // wizard starts.
            foreach (Valve valve in copy.Valves)
                valve.Components.UpdateParentValve(valve);
            var pages = new Wiz000PagesList();
            var data = (Wiz000WizardData)pages.GetDefaultWizardData(copy);
            data.SelectedValve = (Valve)sizing.Valves[0];
            // The empty callback walks the pages with their defaults. The returned list must start
            // with the construction page and include the part list page.
            var seen = SizingWizardTests.Walk(pages, data, pages.GetPageById(Pelvirel.Valvestar.Core.Utils.GetTypeId(typeof(Wiz000ValveConstructionPage))), (page, s) => { });

            Assert.Equal(typeof(Wiz000ValveConstructionPage), seen[0]);
            Assert.Contains(typeof(Wiz000ValvePartListPage), seen);
            // The wizard must work on the copy, and the copy keeps the original's single valve.
            Assert.NotSame(sizing, data.Sizing);
            Assert.Equal(1, data.Sizing.Valves.Count);
        }

        [Fact]
        public void ValveConstructionPageWithoutAValveShowsEmptyConnections()
        {
            Sizing copy = (Sizing)NewGasSizing().Copy();
            copy.Valves.Clear();
            var pages = new Wiz000PagesList();
            var data = (Wiz000WizardData)pages.GetDefaultWizardData(copy);
            bool shown = false, failed = false;
            // Modal forms other than FormErrorHandler are answered None and so stay open. An error
            // dialog sets failed and is closed with OK. The 60 s limit turns a stuck walk into a
            // failure.
            RunWithAnswers(form => { if (!(form is FormErrorHandler)) return DialogResult.None; failed = true; return DialogResult.OK; }, () =>
                SizingWizardTests.Walk(pages, data, pages.GetPageById(Pelvirel.Valvestar.Core.Utils.GetTypeId(typeof(Wiz000ValveConstructionPage))), (page, s) =>
                    shown = ((Control)typeof(Wiz000ValveConstructionPage).GetField("panelConnections", Private).GetValue(page)).Visible,
                    typeof(Wiz000ValveConstructionPage)), 60000);
            Assert.False(failed);
            Assert.True(shown);
        }

        [Fact]
        public void InletPipeSelectedFromTheListTakesItsBoreInMillimetresAndItsMaximumLengthInMetres()
        {
            Sizing copy = (Sizing)NewGasSizing().Copy();
            copy.InletLine = InletLine.Create(Standard.AD2000A2, copy.SelectedUnits);
            var pages = new Wiz000PagesList();
            var data = (Wiz000WizardData)pages.GetDefaultWizardData(copy);
            Pelvirel.Valvestar.Core.DAL.Pipes.InletPipeDataSet.InletPipesRow row = null;
            // The pipe is set to 1 m on the components page before the walk moves on to the pipe
            // selection page.
            SizingWizardTests.Walk(pages, data, pages.GetPageById(Pelvirel.Valvestar.Core.Utils.GetTypeId(typeof(Wiz000SetInletComponentsPage))), (page, s) =>
            {
                if (page is Wiz000SetInletComponentsPage)
                    s.InletLine.Length[LengthUnit.m] = 1;
                if (page is Wiz000SelectInletPipePage)
                {
                    // Select on the list's first (current) row.
                    object grid = typeof(Wiz000SelectInletPipePage).GetField("ctlSelectInletPipeGrid", Private).GetValue(page);
                    // Keeps the first row of the grid's private data set so that its values can be
                    // compared after the selection.
                    row = ((Pelvirel.Valvestar.Core.DAL.Pipes.InletPipeDataSet)typeof(CtlSelectInletPipeGrid).GetField("_inletPipeDataSet", Private).GetValue(grid)).InletPipes[0];
                    // The private click handler is invoked directly with a null sender.
                    typeof(CtlSelectInletPipeGrid).GetMethod("buttonSelect_Click", Private).Invoke(grid, new object[] { null, EventArgs.Empty });
                }
            }, typeof(Wiz000SelectInletPipePage));
            // The third argument is the number of decimal places used in the comparison.
            Assert.Equal(row.DIAMETER, data.Sizing.InletLine.InnerDiameter[LengthUnit.mm], 6);
            Assert.Equal(row.Lmax, data.Sizing.InletLine.Length[LengthUnit.m], 6);
        }

        [Fact]
        public void EveryCatalogueComponentOnTheInletComponentsPageCanBeSelectedAndABendHasItsZeta()
        {
            Sizing copy = (Sizing)NewGasSizing().Copy();
            copy.InletLine = InletLine.Create(Standard.AD2000A2, copy.SelectedUnits);
            var pages = new Wiz000PagesList();
            var data = (Wiz000WizardData)pages.GetDefaultWizardData(copy);
            var refused = new System.Collections.Generic.List<string>();
            int bends = 0;
            // For each catalogue entry, the entry is selected, and the state of the Select button
            // and of the parameters control is then checked.
            SizingWizardTests.Walk(pages, data, pages.GetPageById(Pelvirel.Valvestar.Core.Utils.GetTypeId(typeof(Wiz000SetInletComponentsPage))), (page, s) =>
            {
                var control = (CtlSelectExistingPipeComponent)page.GetType().GetField("ctlSelectExistingPipeComponent", Private).GetValue(page);
                var combo = (ComboBox)typeof(CtlSelectExistingPipeComponent).GetField("comboPipeComponents", Private).GetValue(control);
                var select = (Button)control.Controls.Find("buttonSelect", true)[0];
                var parameters = (CtlPipeComponentParameters)typeof(CtlSelectExistingPipeComponent).GetField("ctlPipeComponentParameters", Private).GetValue(control);
                for (int i = 0; i < combo.Items.Count; i++)
                {
                    combo.SelectedIndex = i;
                    // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so
                    // the handler is invoked by reflection as a user choice would raise it.
                    typeof(CtlSelectExistingPipeComponent).GetMethod("comboPipeComponents_SelectionChangeCommitted", Private).Invoke(control, new object[] { combo, EventArgs.Empty });
                    // A disabled Select button records the entry's text as refused. Enabled
                    // entries that are bends must have a Zeta that is not NaN.
                    if (!select.Enabled)
                        refused.Add(combo.Text);
                    else if (parameters.PipeComponent is BendOld)
                    {
                        bends++;
                        Assert.False(double.IsNaN(parameters.PipeComponent.Zeta[ItemWithoutUnitUnit.free]), combo.Text);
                    }
                }
                // The catalogue is expected to offer 28 entries, of which 6 are bends and none are
                // refused.
                Assert.Equal(28, combo.Items.Count);
            }, typeof(Wiz000SetInletComponentsPage));
            Assert.Empty(refused);
            Assert.Equal(6, bends);
        }

        [Fact]
        public void InletPipeEditedShowsItsOwnPressureDropAndDeletedLeavesNone()
        {
            Wiz000WizardData data;
            SizingWizardTests.NewSizing(out data, MediumType.Gas, typeof(Pelvirel.Valvestar.Core.Sizings.AD2000A2.AD2000A2Sizing), (page, s) =>
            {
                if (page is Wiz000MediumSelectionPage)
                    SizingWizardTests.AddGas(s, "air");
                if (page is Wiz000ServiceConditionSelectionPage)
                    SizingWizardTests.EnterServiceCondition(s, 10, 20, 2000);
            });
            Sizing sizing = data.Sizing;
            // Keeps the required volume flow from before any inlet line exists, to compare with
            // after the line is deleted.
            double withoutLine = sizing.ServiceCondition.RequiredVolumeFlow["m3_h"];
            sizing.InletLine = InletLine.Create(Standard.AD2000A2, sizing.SelectedUnits);
            sizing.InletLine.InnerDiameter["mm"] = 50;
            sizing.InletLine.Length[LengthUnit.m] = 1;

            // "Edit inlet pipe": a longer pipe on a copy, OK.
            var pages = new Wiz000PagesList();
            // The edit runs on a copy. Afterwards, sizing refers to the wizard's result.
            data = (Wiz000WizardData)pages.GetDefaultWizardData((Sizing)sizing.Copy());
            SizingWizardTests.Walk(pages, data, pages.GetPageById(Pelvirel.Valvestar.Core.Utils.GetTypeId(typeof(Wiz000SetInletComponentsPage))), (page, s) =>
            {
                if (page is Wiz000SetInletComponentsPage)
                    s.InletLine.Length[LengthUnit.m] = 3;
            });
            sizing = data.Sizing;
            // The same ServiceCondition object is kept, so the later checks show that deleting the
            // line updates this object.
            ServiceCondition sc = sizing.ServiceCondition;
            // The service condition's pressure drop must equal the line's pressure loss exactly,
            // and its volume flow must match AD2000A2.CalculateVolumeFlow to 6 decimal places.
            Assert.Equal(sizing.InletLine.PressureLoss["bar"], sc.PressureDrop["bar"]);
            Assert.Equal(Pelvirel.Valvestar.Calculations.AD2000A2.CalculateVolumeFlow(sizing, sc.RequiredMassFlow)["m3_h"], sc.RequiredVolumeFlow["m3_h"], 6);

            // "Delete inlet pipe".
            sizing.InletLine = null;
            // After the line is deleted, the pressure drop is NaN and the volume flow is back to
            // the value it had without a line.
            Assert.True(sc.PressureDrop.IsNaN);
            Assert.Equal(withoutLine, sc.RequiredVolumeFlow["m3_h"], 6);
        }

        [Fact]
        public void CustomInspectionsOfALoadedSizingAreKeptWhenAnotherIsAdded()
        {
            Sizing sizing = ReportTests.CreateGasSizing();
            sizing.Valves[0].Components.CustomInspections.Add("Z01", "Own inspection");
            sizing.Valves[0].Components.CustomInspections.Commit();
            // The sizing goes through an XML round trip with Utils' serializer. The stream is
            // rewound to 0 between writing and reading.
            Sizing loaded;
            using (var ms = new System.IO.MemoryStream())
            {
                Pelvirel.Valvestar.Core.Utils.GetXmlSerializer(typeof(Sizing)).Serialize(ms, sizing);
                ms.Position = 0;
                loaded = (Sizing)Pelvirel.Valvestar.Core.Utils.GetXmlSerializer(typeof(Sizing)).Deserialize(ms);
            }

            Components components = loaded.Valves[0].Components;
            components.CustomInspections.Add("Z02", "Another own inspection");
            components.CustomInspections.Commit();

            // The codes are collected by index over Inspections, and both the loaded custom
            // inspection and the new one must appear among them.
            var codes = Enumerable.Range(0, components.Inspections.Count).Select(i => components.Inspections[i].Code).ToList();
            Assert.Contains("Z01", codes);
            Assert.Contains("Z02", codes);
        }
    }
}
