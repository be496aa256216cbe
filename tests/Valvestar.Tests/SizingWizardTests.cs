/*
 * Drives the sizing wizard through its host and checks the route, the sizing and the dialogs it
 * produces. NewSizing puts into the wizard data what the standard page would choose and hands over
 * to Walk. Walk goes page by page: it calls the test's enter callback, picks a covering catalogue
 * valve on the valve selection page, and presses Next through the same action check the button
 * uses, until the finish page or a chosen stop page. Tests that open modal forms run inside
 * PipeAndValveJobsTests.RunWithAnswers, whose callback answers each form. Private cells, buttons
 * and handlers are reached by reflection, X11 calls set the root window's active-window property,
 * and the thread cultures are set to en-GB and stay so for the thread.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Mediums;
using Pelvirel.Valvestar.Core.DAL.Valves;
using Pelvirel.Valvestar.Core.FireCase;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.AD2000A2;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.Core.Sizings.ASMEVIII;
using Pelvirel.Valvestar.Core.Sizings.HotWater;
using Pelvirel.Valvestar.Core.Sizings.ISO4126;
using Pelvirel.Valvestar.Core.Sizings.VdTUV100;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.UI.Wiz000Lib;
using Pelvirel.Valvestar.UI.Wizard;
using Xunit;

namespace Valvestar.Tests
{
    // PelvirelValvestarUIWiz000Lib: the sizing wizard, started as the main window starts it (Wiz000PagesList and its
    // Wiz000WizardData in a BaseWizardHost), moved on by its page handlers. The test enters on each
    // page what the user would enter there: values go into the sizing's own quantities, as the
    // page grids write them. One sizing per medium, each to another standard, plus the omega
    // method, the fire case and "Add valve".
    public class SizingWizardTests
    {
        /// <summary>
        /// Walks the wizard from the given page to the finish page, pressing Next as the Next button
        /// does; enter fills each page in. On the valve selection page the catalogue valve with the
        /// smallest capacity excess that still covers the flow is selected. Returns the pages seen.
        /// </summary>
        internal static List<Type> Walk(Wiz000PagesList pages, Wiz000WizardData data, IWizardPage start, Action<IWizardPage, Sizing> enter,
            Type until = null)
        {
            // The catalogue's texts are English (UK).
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-GB");
            // Page types in the order they were visited; the tests compare the route against it.
            var seen = new List<Type>();
            using (var host = new BaseWizardHost())
            {
                host.WizardPages = pages;
                host.WizardData = data;
                // A walk that stops at a page shows the window, so that its pages fill themselves.
                if (until != null)
                    host.Show();
                host.CurrentPage = start;
                // The loop condition is checked before enter, so the finish page is neither passed
                // to enter nor added to seen; Finish is pressed once the loop ends.
                while (!(host.CurrentPage is Wiz000FinishPage))
                {
                    // Lets queued window messages, such as BeginInvoke calls and paints, run
                    // before the page is read, as they would between user actions.
                    Application.DoEvents();
                    IWizardPage page = host.CurrentPage;
                    seen.Add(page.GetType());
                    // Guards against a page cycle: the walk fails once it reaches 20 pages,
                    // listing the route so far.
                    Assert.True(seen.Count < 20, "no end after " + string.Join(", ", seen.Select(t => t.Name)));
                    // Some callbacks check for a null sizing, so enter gets whatever data.Sizing
                    // holds at that moment.
                    enter(page, data.Sizing);
                    // Returns before Next, so the stop page stays current while the using block
                    // disposes the host; the OK-time recalculation below is skipped for such
                    // walks.
                    if (until != null && until.IsInstanceOfType(page))
                        return seen;
                    if (page is Wiz000ValveSelectionPage)
                    {
                        // Valves filtered by the wizard's product, chart and bonnet choices and
                        // its nozzle design.
                        ValveDataSet valves = Valves.GetValves(CultureInfo.CurrentCulture.LCID, data.Sizing, Profile.CurrentProfile,
                            data.ProductId, data.OperChartId, data.BonnetId, NozzleDesign.NozzlePresent == data.SelectedNozzleDesign);
                        // CapacityExceed >= 0 keeps valves at least as large as the requirement,
                        // and the smallest of these is taken: excesses of -3, 12 and 40 pick 12.
                        // First throws if no valve covers the flow.
                        ValveDataSet.ValveRow best = valves.Valve.Cast<ValveDataSet.ValveRow>()
                            .Where(row => row.CapacityExceed >= 0).OrderBy(row => row.CapacityExceed).First();
                        // The new valve is added to the sizing and also made the wizard's selected
                        // valve.
                        Valve valve = Valve.Create(best, data.Sizing);
                        data.Sizing.Valves.Add(valve);
                        data.SelectedValve = valve;
                    }
                    // Next runs only if the page's Next action allows it. A refused Next leaves
                    // the same page current, and the NotSame assert then fails.
                    if (WizardAction.ExecuteAction(BaseWizardPagesList.CommandText_Next, host.Actions, host, data))
                        host.DoCommand(BaseWizardPagesList.CommandText_Next);
                    Assert.NotSame(page, host.CurrentPage);
                }
                host.DoCommand(BaseWizardPagesList.CommandText_Finish);
            }

            // What ShowWizard does on OK.
            data.Sizing.SetDirty(true);
            // Marks the sizing changed and recalculates it, so the valves' results are current
            // when the tests assert on them.
            data.Sizing.Recalculate();
            return seen;
        }

        /// <summary>A new sizing from the standard page on, as "Add new sizing" starts it.</summary>
        internal static List<Type> NewSizing(out Wiz000WizardData data, MediumType medium, Type standard, Action<IWizardPage, Sizing> enter,
            FireCaseCalculationPresence fireCase = FireCaseCalculationPresence.None, Type until = null)
        {
            var pages = new Wiz000PagesList();
            // Passing null rather than an existing sizing starts a new one; Add valve below passes
            // a copy instead.
            data = (Wiz000WizardData)pages.GetDefaultWizardData(null);
            // With the welcome page off, the walk starts on the standard page, which is seen[0] in
            // the tests.
            data.WelcomePageAllow = false;
            data.SelectedTagNo = "PSV-101";
            data.SelectedMediumType = medium;
            data.SelectedSizingType = standard;
            // The standard's own units, as the standard page chooses them.
            data.SelectedUnitsByStandard = Pelvirel.Valvestar.UI.Utils.GetUnitsByStandard(Sizing.GetStandards(medium).Cast<StandardInfo>().First(info => info.Type == standard));
            data.SelectedFirecaseCalculationPresence = fireCase;
            // The walk starts on the pages list's first page for this data.
            return Walk(pages, data, pages.GetFirstPage(data), enter, until);
        }

        /// <summary>Set pressure, 10 % overpressure and the required mass flow, entered in place.</summary>
        internal static void EnterServiceCondition(Sizing sizing, double setPressureBarG, double temperatureC, double massFlowKgH)
        {
            ServiceCondition sc = sizing.ServiceCondition;
            // Quantities are set through their unit indexers on the sizing's own service
            // condition, as the page grids write them.
            sc.SetPressure["bar_g"] = setPressureBarG;
            // Always 10 percent, so a 10 bar g set pressure relieves at 11 bar g.
            sc.Overpressure["percent"] = 10;
            // NaN leaves a value out: for steam the temperature follows the pressure, and in the
            // fire case the flow is calculated.
            if (!double.IsNaN(temperatureC))
                sc.Temperature["C"] = temperatureC;
            if (!double.IsNaN(massFlowKgH))
                sc.RequiredMassFlow["kg_h"] = massFlowKgH;
        }

        internal static void AddGas(Sizing sizing, string name)
        {
            // Takes the first gas row whose lower-cased TEXT contains name, so name must be given
            // in lower case ('air'). The component is added at 100, the whole mixture. First
            // throws when no row matches.
            var gases = (GasesDataSet)sizing.GetMediums(CultureInfo.CurrentCulture.LCID);
            ((Gas)sizing.Medium).Components.Add(Gas.Create(gases.Gases.Cast<GasesDataSet.GasesRow>()
                .First(row => row["TEXT"].ToString().ToLowerInvariant().Contains(name)), 100));
        }

        /// <summary>The sizing holds one valve, and it covers the required flow.</summary>
        private static Valve AssertCovered(Sizing sizing)
        {
            // Fails if the walk left no valve, or more than one.
            Valve selected = Assert.Single(sizing.Valves.Cast<Valve>());
            double required = sizing.ServiceCondition.RequiredMassFlow[MassFlowUnit.kg_h];
            double certified = selected.CalculationResult.CertifiedMassFlow[MassFlowUnit.kg_h];
            // The message names both flows in kg/h when the valve falls short.
            Assert.True(certified >= required, "certified " + certified + " kg/h < required " + required + " kg/h");
            Assert.True(selected.CapacityExceed >= 0);
            return selected;
        }

        [Fact]
        public void GasSizingToApi520EndsWithAValveThatCoversTheRequiredFlow()
        {
            Wiz000WizardData data;
            List<Type> seen = NewSizing(out data, MediumType.Gas, typeof(API520Sizing), (page, sizing) =>
            {
                if (page is Wiz000MediumSelectionPage)
                    AddGas(sizing, "air");
                if (page is Wiz000ServiceConditionSelectionPage)
                    EnterServiceCondition(sizing, 10, 20, 5000);
            });

            // The full route for a new gas sizing; the finish page is never added to seen.
            Assert.Equal(new[] { typeof(Wiz000SelectSizingStandardPage), typeof(Wiz000MediumSelectionPage), typeof(Wiz000ServiceConditionSelectionPage),
                typeof(Wiz000InitialSizingSelectionPage), typeof(Wiz000ValveFilterPage), typeof(Wiz000ValveSelectionPage),
                typeof(Wiz000ValveConstructionPage), typeof(Wiz000ValveAccessoriesPage), typeof(Wiz000ValvePartListPage),
                typeof(Wiz000ValveDimensionsPage) }, seen);
            Assert.IsType<API520Sizing>(data.Sizing);
            AssertCovered(data.Sizing);
        }

        [Fact]
        public void LiquidSizingToAsmeViii()
        {
            Wiz000WizardData data;
            NewSizing(out data, MediumType.Liquid, typeof(ASMEVIIISizing), (page, sizing) =>
            {
                if (page is Wiz000MediumSelectionPage)
                {
                    // Water is picked the same way AddGas picks a gas: the first row whose TEXT
                    // contains the name.
                    var liquids = (LiquidsDataSet)sizing.GetMediums(CultureInfo.CurrentCulture.LCID);
                    ((Liquid)sizing.Medium).Components.Add(Liquid.Create(liquids.Liquids.Cast<LiquidsDataSet.LiquidsRow>()
                        .First(row => row["TEXT"].ToString().ToLowerInvariant().Contains("water")), 100));
                }
                if (page is Wiz000ServiceConditionSelectionPage)
                    EnterServiceCondition(sizing, 10, 20, 20000);
            });

            Assert.IsType<ASMEVIIISizing>(data.Sizing);
            AssertCovered(data.Sizing);
        }

        [Fact]
        public void SaturatedSteamSizingToAd2000A2SkipsTheMediumPage()
        {
            Wiz000WizardData data;
            List<Type> seen = NewSizing(out data, MediumType.SaturatedSteam, typeof(AD2000A2Sizing), (page, sizing) =>
            {
                if (page is Wiz000ServiceConditionSelectionPage)
                    EnterServiceCondition(sizing, 10, double.NaN, 5000);
            });

            // seen[0] is the standard page, so for saturated steam the service condition page
            // comes straight after it, with no medium page.
            Assert.Equal(typeof(Wiz000ServiceConditionSelectionPage), seen[1]);
            // The steam's state follows from the relieving pressure (11 bar g + 1 bar ambient, ISO 4126-7 table).
            Assert.Equal(188, ((Steam)data.Sizing.Medium).Temperature[TemperatureUnit.C], 0);
            AssertCovered(data.Sizing);
        }

        [Fact]
        public void SuperheatedSteamSizingToIso4126()
        {
            Wiz000WizardData data;
            NewSizing(out data, MediumType.SuperheatedSteam, typeof(ISO4126Sizing), (page, sizing) =>
            {
                if (page is Wiz000ServiceConditionSelectionPage)
                {
                    EnterServiceCondition(sizing, 10, double.NaN, 5000);
                    // Entered last: the steam's k and v must follow it before the valves are rated.
                    sizing.ServiceCondition.Temperature["C"] = 250;
                }
            });

            // The sizing stays an ISO 4126 one through the walk.
            Assert.IsType<ISO4126Sizing>(data.Sizing);
            AssertCovered(data.Sizing);
        }

        [Fact]
        public void LiquidServiceConditionsToIso4126AskForNoDrynessFraction()
        {
            bool? drynessShown = null;
            Wiz000WizardData data;
            NewSizing(out data, MediumType.Liquid, typeof(ISO4126Sizing), (page, sizing) =>
            {
                if (page is Wiz000MediumSelectionPage)
                    ((Liquid)sizing.Medium).Components.Add(Liquid.Create(((LiquidsDataSet)sizing.GetMediums(CultureInfo.CurrentCulture.LCID)).Liquids
                        .Cast<LiquidsDataSet.LiquidsRow>().First(row => row["TEXT"].ToString().ToLowerInvariant().Contains("water")), 100));
                // Only the service condition page is inspected. The walk stops there (until), so
                // the window is shown and the grid has filled itself.
                if (!(page is Wiz000ServiceConditionSelectionPage))
                    return;
                // The page's private properties grid, then that grid's private dryness row; the
                // row's Visible is what the user would see.
                object grid = typeof(Wiz000ServiceConditionSelectionPage).GetField("_propertiesGrid", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
                drynessShown = ((Xceed.Grid.ValueRow)typeof(CtlServCondISO4126BaseGrid).GetField("rowDryness", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(grid)).Visible;
            }, until: typeof(Wiz000ServiceConditionSelectionPage));

            // Assert.False also fails on null, so the assert also proves the page was reached.
            Assert.False(drynessShown);
        }

        [Fact]
        public void Iso4126ServiceConditionGridLeftByThePageNoLongerFollowsTheBackPressureOrDryness()
        {
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-GB");
            Sizing sizing = Sizing.Create(typeof(ISO4126Sizing), MediumType.WettedSteam, Profile.CurrentProfile, UnitsByStandard.ENISO4126);
            // The grid is populated from wizard data built on this sizing and then unbound;
            // changes to the service condition made after that must not reach its cells.
            var grid = new CtlServCondISO4126BaseGrid();
            grid.PopulateData(new Wiz000PagesList().GetDefaultWizardData(sizing));
            grid.UnBindData();

            // A back pressure of 3 bar g and a dryness fraction of 0.8 are set only after
            // unbinding.
            sizing.ServiceCondition.BackPressureSupImpVariable["bar_g"] = 3;
            ((ServiceConditionWettedSteamISO4126)sizing.ServiceCondition).x["free"] = 0.8;

            // Reads a private cell's value by its field name.
            Func<string, object> cell = name => ((Xceed.Grid.Cell)typeof(CtlServCondISO4126BaseGrid).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(grid)).Value;
            // Compared as boxed doubles: the value 3.0 must not appear in the back pressure cell,
            // nor 0.8 in the dryness cell.
            Assert.NotEqual((object)3.0, cell("cellVarSupImpBackPressure_Value"));
            Assert.NotEqual((object)0.8, cell("cellDrynessValue"));
        }

        [Fact]
        public void HotWaterSizing()
        {
            Wiz000WizardData data;
            List<Type> seen = NewSizing(out data, MediumType.TwoPhaseFlow, typeof(HotWaterSizing), (page, sizing) =>
            {
                if (page is Wiz000ServiceConditionSelectionPage)
                    EnterServiceCondition(sizing, 10, 150, 5000);
            });

            // The hot water standard takes no medium component, so the medium page never appears.
            Assert.DoesNotContain(typeof(Wiz000MediumSelectionPage), seen);
            AssertCovered(data.Sizing);
        }

        [Fact]
        public void TwoPhaseSizingToVdTuv100()
        {
            Wiz000WizardData data;
            List<Type> seen = NewSizing(out data, MediumType.TwoPhaseFlow, typeof(VdTUV100Sizing), (page, sizing) =>
            {
                if (page is Wiz000MediumSelectionPage)
                    AddGas(sizing, "air");
                if (page is Wiz000ServiceConditionSelectionPage)
                    EnterServiceCondition(sizing, 10, 20, 5000);
            });

            // Two-phase flow to VdTUV 100 does go through the medium page, unlike hot water.
            Assert.Contains(typeof(Wiz000MediumSelectionPage), seen);
            AssertCovered(data.Sizing);
        }

        [Fact]
        public void TwoPhaseSizingToApi520ByTheOmegaMethod()
        {
            Wiz000WizardData data;
            List<Type> seen = NewSizing(out data, MediumType.TwoPhaseFlow, typeof(API520Sizing), (page, sizing) =>
            {
                // The callback can run while data.Sizing is still null, and the cast below would
                // then fail.
                if (sizing == null)
                    return;
                var sc = (ServiceConditionTwoPhaseFlowAPI520)sizing.ServiceCondition;
                if (page is Wiz000API520OmegaMethodQuotePage)
                    ((CheckBox)((Control)page).Controls.Find("checkQuoteRead", true)[0]).Checked = true;
                if (page is Wiz000API520OmegaMethodSectionsPage)
                    sc.Section = Section.SectionD211;
                if (page is Wiz000API520OmegaMethodCaseD21Page)
                    sc.Case = Case.CaseD3;
                if (page is Wiz000ServiceConditionSelectionPage)
                    EnterServiceCondition(sizing, 10, 20, 5000);
                if (page is Wiz000API520OmegaMethodProcessDataPage)
                {
                    // D.12: omega = 9 (v9 / v0 - 1) = 9 (0.022 / 0.02 - 1) = 0.9
                    ((ProcessDataD21)sc.ProcessData).v0["m3_kg"] = 0.02;
                    ((ProcessDataD21)sc.ProcessData).v9["m3_kg"] = 0.022;
                }
            });

            // Only the first seven pages are compared; this omega-method route has no medium page.
            Assert.Equal(new[] { typeof(Wiz000SelectSizingStandardPage), typeof(Wiz000API520OmegaMethodQuotePage),
                typeof(Wiz000API520OmegaMethodSectionsPage), typeof(Wiz000API520OmegaMethodCaseD21Page),
                typeof(Wiz000ServiceConditionSelectionPage), typeof(Wiz000API520OmegaMethodProcessDataPage),
                typeof(Wiz000InitialSizingSelectionPage) }, seen.Take(7));
            // 0.9 follows from the v0 and v9 entered on the process data page.
            Assert.Equal(0.9, ((ServiceConditionTwoPhaseFlowAPI520)data.Sizing.ServiceCondition).ProcessData.omega["free"], 6);
            AssertCovered(data.Sizing);
        }

        [Fact]
        public void MediumCheckLetsATwoPhaseApi520SizingWithoutAMediumGoOn()
        {
            Wiz000WizardData data;
            // Stops on the quote page without entering anything, so no medium has been chosen.
            NewSizing(out data, MediumType.TwoPhaseFlow, typeof(API520Sizing), (page, sizing) => { }, until: typeof(Wiz000API520OmegaMethodQuotePage));

            Assert.Null(data.Sizing.Medium);
            // The medium page's validity check accepts Next for this two-phase API 520 sizing even
            // though its medium is null.
            Assert.True(MediumSelectionPageHandlers.IsValidHandler(null, null, BaseWizardPagesList.CommandText_Next, data));
        }

        [Fact]
        public void SteamFromAWettedVesselInFireTakesTheApi521Flow()
        {
            Wiz000WizardData data;
            List<Type> seen = NewSizing(out data, MediumType.SaturatedSteam, typeof(API520Sizing), (page, sizing) =>
            {
                if (sizing == null)
                    return;
                FireCaseAPI520 fire = sizing.FireCase;
                // Wetted is chosen on the external fire page, before the vessel page.
                if (page is Wiz000ExternalFirePage)
                    fire.CalculationType = FireCaseCalculationType.Wetted;
                if (page is Wiz000FirecasePage)
                {
                    // A horizontal-default vessel of D 2 m and L 5 m at grade with 1 m of liquid;
                    // F = 1 and latent heat 2000 kJ/kg.
                    fire.VesselDiameter["m"] = 2;
                    fire.VesselLength["m"] = 5;
                    fire.VesselElevation["m"] = 0;
                    fire.LiquidDepth["m"] = 1;
                    fire.EnvironmentFactor["free"] = 1;
                    fire.EvaporationHeat["kJ_kg"] = 2000;
                }
                // Both temperature and flow are passed as NaN: saturated steam takes its
                // temperature from the pressure, and the required flow comes from the fire case.
                if (page is Wiz000ServiceConditionSelectionPage)
                    EnterServiceCondition(sizing, 10, double.NaN, double.NaN);
            }, FireCaseCalculationPresence.Present);

            // With a fire case present, the two fire pages come between the standard page and the
            // service condition page.
            Assert.Equal(new[] { typeof(Wiz000ExternalFirePage), typeof(Wiz000FirecasePage), typeof(Wiz000ServiceConditionSelectionPage) },
                seen.Skip(1).Take(3));
            // API 521 (no drainage): W = 34500 F A^0.82 / L, A in ft2, L in Btu/lb
            FireCaseAPI520 fireCase = data.Sizing.FireCase;
            // Recomputes the flow from the sizing's own wetted surface in ft2 and the 2000 kJ/kg
            // converted to Btu/lb, with F = 1. The required flow must match it to one decimal in
            // lb/h.
            double w = 34500 * Math.Pow(fireCase.WettedSurfaceCalculated["ft2"], 0.82) / new AvailableEnergy(2000, AvailableEnergyUnit.kJ_kg)["Btu_lb"];
            Assert.Equal(w, data.Sizing.ServiceCondition.RequiredMassFlow["lb_h"], 1);
            AssertCovered(data.Sizing);
        }

        // The Selection chart button of the valve selection page.
        private static void ClickValveSelectionChart(IWizardPage page)
        {
            // Calls the page's private click handler on its valve selection control, with a null
            // sender.
            var control = typeof(Wiz000ValveSelectionPage).GetField("ctlValveSelection", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
            typeof(CtlValveSelection).GetMethod("buttonSelectionChart_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { null, EventArgs.Empty });
        }

        // The user clicks inside an area of the selection chart and presses OK; returns the article.
        private static string ChooseInSelectionChart(Form form)
        {
            var chart = (FormValveSelectionChart)form;
            // The chart is painted and the pending messages are run before its polygons are read.
            chart.Refresh();
            Application.DoEvents();
            var polygons = (List<Valvestar.UI.Components.SelectionChart.Polygon>)typeof(FormValveSelectionChart)
                .GetField("_polygons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(chart);
            // The first polygon of the chart, whichever area that is.
            Valvestar.UI.Components.SelectionChart.Polygon area = polygons[0];
            // The centre of the first polygon's bounding box; an X range from 40 to 120 gives 80.
            // The next assert checks that the point really lies inside the area.
            var inside = new System.Drawing.Point((area.points.Min(p => p.X) + area.points.Max(p => p.X)) / 2,
                (area.points.Min(p => p.Y) + area.points.Max(p => p.Y)) / 2);
            Assert.True(Valvestar.UI.Components.SelectionChart.Polygon.PointInPolygon(inside, area.points));
            // A left click at that point goes through the private mouse handler with panelChart as
            // sender, then OK closes the form.
            typeof(FormValveSelectionChart).GetMethod("panelChart_MouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(chart, new object[] { chart.Controls.Find("panelChart", true)[0], new MouseEventArgs(MouseButtons.Left, 1, inside.X, inside.Y, 0) });
            ((Button)chart.Controls.Find("buttonOk", true)[0]).PerformClick();
            // The article of the area clicked, as the chart form reports it.
            return chart.ArticleNumber;
        }

        [Fact]
        public void SelectionChartOnTheInitialSizingAndValveSelectionPagesSelectsTheValveClickedOn()
        {
            Wiz000WizardData data = null;
            var articles = new List<string>();
            // RunWithAnswers passes each form shown to this callback. Waiting dialogs get None and
            // are left open; a selection chart is clicked and answered OK.
            PipeAndValveJobsTests.RunWithAnswers(form =>
            {
                if (form is FormValveSelectionChart)
                    articles.Add(ChooseInSelectionChart(form));
                return form is WaitingDialog ? DialogResult.None : DialogResult.OK;
            }, () => NewSizing(out data, MediumType.Gas, typeof(API520Sizing), (page, sizing) =>
            {
                if (page is Wiz000MediumSelectionPage)
                    AddGas(sizing, "air");
                if (page is Wiz000ServiceConditionSelectionPage)
                    EnterServiceCondition(sizing, 10, 20, 5000);
                // The initial sizing page's chart button, invoked through its private handler.
                if (page is Wiz000InitialSizingSelectionPage)
                    typeof(Wiz000InitialSizingSelectionPage).GetMethod("buttonSelectionChart_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(page, new object[] { null, EventArgs.Empty });
                if (page is Wiz000ValveSelectionPage)
                    ClickValveSelectionChart(page);
            }, until: typeof(Wiz000ValveSelectionPage)));

            // One chart for each page: the initial page's choice becomes the single API 520 valve,
            // and the valve page's choice the single valve.
            Assert.Equal(2, articles.Count);
            API520Valve initial = Assert.Single(((API520Sizing)data.Sizing).API520Valves.Cast<API520Valve>());
            Assert.Equal(articles[0], initial.ArticleNumber);
            Assert.Equal(articles[1], Assert.Single(data.Sizing.Valves.Cast<Valve>()).ArticleNumber);
        }

        // Messages of a state list (the warning list dialog, the finish page).
        private static IEnumerable<string> Messages(Control owner)
        {
            // The text of the second column of each item, in every listStateItems list found under
            // owner.
            return owner.Controls.Find("listStateItems", true).Cast<ListView>().SelectMany(list => list.Items.Cast<ListViewItem>()).Select(item => item.SubItems[1].Text);
        }

        [Fact]
        public void MistakesAreShownAsTheWizardsWarnings()
        {
            Wiz000WizardData data = null;
            var warned = new List<string>();
            // Messages are gathered from every form shown, whatever its kind.
            PipeAndValveJobsTests.RunWithAnswers(form =>
            {
                warned.AddRange(Messages(form));
                return form is WaitingDialog ? DialogResult.None : DialogResult.OK;
            }, () => NewSizing(out data, MediumType.Gas, typeof(ISO4126Sizing), (page, sizing) =>
            {
                if (page is Wiz000MediumSelectionPage)
                {
                    // Next with no medium component: the warning list, and the page stays.
                    ((BaseWizardHost)page.WizardHoster).DoCommand(BaseWizardPagesList.CommandText_Next);
                    // The refused Next leaves the medium page current; only after that is air
                    // added.
                    Assert.Same(page, page.WizardHoster.CurrentPage);
                    AddGas(sizing, "air");
                }
                if (page is Wiz000ServiceConditionSelectionPage)
                {
                    // Next with a back pressure above the set pressure: the error list, and the page stays.
                    EnterServiceCondition(sizing, 10, 20, 5000);
                    // A constant back pressure of 12 bar g lies above the 10 bar g set pressure.
                    sizing.ServiceCondition.BackPressureConstant["bar_g"] = 12;
                    ((BaseWizardHost)page.WizardHoster).DoCommand(BaseWizardPagesList.CommandText_Next);
                    Assert.Same(page, page.WizardHoster.CurrentPage);
                    // Lowered to 2 bar g so the walk can go on.
                    sizing.ServiceCondition.BackPressureConstant["bar_g"] = 2;
                }
            }, until: typeof(Wiz000ValveSelectionPage)));
            // The expected resource text is read in the current en-GB culture.
            Assert.Contains(Pelvirel.Valvestar.Core.Utils.GetResourceString("IncorrectMediumComponentsPercentageStateItem.Message"), warned);
            Assert.Contains(warned, message => message.StartsWith("The constant back pressure"));
        }

        [Fact]
        public void AddValveSelectsAnotherValveOnACopyOfTheSizing()
        {
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-GB");
            Sizing current = Sizing.Create(typeof(ISO4126Sizing), MediumType.Gas, Profile.CurrentProfile, UnitsByStandard.ENISO4126);
            current.TagNo = "PSV-102";
            AddGas(current, "air");
            EnterServiceCondition(current, 10, 20, 5000);
            // Starts from the valve with the largest excess, so that Walk's smallest-excess choice
            // on the copy is a different row.
            ValveDataSet.ValveRow first = Valves.GetValves(CultureInfo.CurrentCulture.LCID, current, Profile.CurrentProfile, -1, -1, -1, false)
                .Valve.Cast<ValveDataSet.ValveRow>().OrderByDescending(row => row.CapacityExceed).First();
            current.Valves.Add(Valve.Create(first, current));

            // As the main window's "Add valve": the wizard works on a copy, from the valve selection page.
            var pages = new Wiz000PagesList();
            // A copy, so the wizard's changes must not reach current, as its count of 1 below
            // checks.
            var data = (Wiz000WizardData)pages.GetDefaultWizardData((Sizing)current.Copy());
            // Walk starts on the valve selection page, and the empty callback leaves the valve
            // choice to Walk.
            List<Type> seen = Walk(pages, data, pages.GetPageById(Pelvirel.Valvestar.Core.Utils.GetTypeId(typeof(Wiz000ValveSelectionPage))), (page, sizing) => { });

            Assert.Equal(typeof(Wiz000ValveSelectionPage), seen[0]);
            Assert.Equal(2, data.Sizing.Valves.Count);
            Assert.Equal(1, current.Valves.Count);
            // The valve Walk added is the second in the copy and is the selected one.
            Assert.Same(data.Sizing.Valves[1], data.SelectedValve);
        }

        [Fact]
        public void LiftSourceCannotBeChangedOnceTheSelectedValveIsCleared()
        {
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-GB");
            Sizing sizing = Sizing.Create(typeof(ISO4126Sizing), MediumType.Gas, Profile.CurrentProfile, UnitsByStandard.ENISO4126);
            AddGas(sizing, "air");
            EnterServiceCondition(sizing, 10, 20, 5000);
            sizing.Valves.Add(Valve.Create(Valves.GetValves(CultureInfo.CurrentCulture.LCID, sizing, Profile.CurrentProfile, -1, -1, -1, false).Valve[0], sizing));
            // The lift control is populated while a valve is still selected; SelectedValve is
            // cleared only afterwards.
            var data = (Wiz000WizardData)new Wiz000PagesList().GetDefaultWizardData(sizing);
            var lift = new CtlLiftRestriction();
            lift.PopulateData(data);

            data.SelectedValve = null;

            // The user picks another lift source in the prompt cell, if it still offers a list.
            var cell = (Xceed.Grid.Cell)typeof(CtlLiftRestriction).GetField("cellPrompt", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lift);
            // If the prompt cell still opens a combo box, its choice moves one step (modulo wraps
            // the last to the first) before the assert fails; the assert expects no combo at all.
            cell.EnterEdit();
            var combo = cell.CellEditor as Xceed.Grid.Editors.GridComboBox;
            if (combo != null)
                combo.SelectedIndex = (combo.SelectedIndex + 1) % combo.Items.Count;
            cell.LeaveEdit(true);
            Assert.Null(combo);
        }
    
        [Fact]
        public void MediumChosenWithTheKeyboardInTheFirstPagesListIsTaken()
        {
            Wiz000WizardData data = null;
            NewSizing(out data, MediumType.Gas, typeof(ISO4126Sizing), (page, sizing) =>
            {
                if (!(page is Wiz000SelectSizingStandardPage))
                    return;
                // The standard page's private selection grid and its Medium cell.
                object grid = typeof(Wiz000SelectSizingStandardPage).GetField("ctlSizingStandardSelectionGrid", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
                var cell = (Xceed.Grid.Cell)typeof(CtlSizingStandardSelectionGrid).GetField("cellMediumValue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(grid);
                // The Medium cell's list: Down to "Liquid", Enter.
                cell.EnterEdit();
                var combo = (Xceed.Grid.Editors.GridComboBox)cell.CellEditor;
                // The index of the item whose Value is "Liquid", or -1 if there is none.
                combo.SelectedIndex = combo.Items.Cast<EnumInfo>().ToList().FindIndex(item => "Liquid".Equals(item.Value));
                cell.LeaveEdit(true);
            }, until: typeof(Wiz000MediumSelectionPage));

            // The choice in the cell must reach both the wizard data and the sizing's medium.
            Assert.Equal(MediumType.Liquid, data.SelectedMediumType);
            Assert.IsType<Liquid>(data.Sizing.Medium);
        }

        /// <summary>
        /// Xlib calls from libX11, used only by AnnounceActiveWindow.
        /// </summary>
        [DllImport("libX11")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")] private static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11")] private static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport("libX11")] private static extern int XChangeProperty(IntPtr display, IntPtr window, IntPtr property, IntPtr type, int format, int mode, ref IntPtr data, int elements);
        [DllImport("libX11")] private static extern int XCloseDisplay(IntPtr display);

        // What a window manager announces on the root window: the given window is the active one
        // (Zero: none), which Form.ActiveForm reads.
        private static void AnnounceActiveWindow(IntPtr window)
        {
            // A null display name opens the display named by the DISPLAY variable.
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            // Format 32 with mode 0 (replace) and one element: the root window's
            // _NET_ACTIVE_WINDOW becomes window.
            XChangeProperty(display, XDefaultRootWindow(display), XInternAtom(display, "_NET_ACTIVE_WINDOW", false), (IntPtr)33 /* WINDOW */, 32, 0, ref window, 1);
            XCloseDisplay(display);
        }

        [Fact]
        public void MediumPageEndsItsWaitWhenTheFillEndsBeforeTheWaitingBoxIsActive()
        {
            bool announced = false;
            int gases = -1;
            try
            {
                // "Add new sizing". The wizard is announced as the active window, as a window
                // manager does when it is mapped (its Activated fills the first page), then Next.
                // The waiting box is never made active, as when the medium page's fill ends
                // before the box is mapped.
                PipeAndValveJobsTests.RunWithAnswers(form =>
                {
                    // Answers None to any form but the wizard host, and also while a waiting box
                    // is visible.
                    var host = form as BaseWizardHost;
                    if (host == null || Application.OpenForms.OfType<WaitingDialog>().Any(box => box.Visible))
                        return DialogResult.None;
                    // The first answer announces the host as active. The next one, on the standard
                    // page, clicks Next through BeginInvoke. Once the medium page is current, its
                    // gas list is counted and the wizard is cancelled.
                    if (!announced)
                        AnnounceActiveWindow(host.Handle);
                    else if (host.CurrentPage is Wiz000SelectSizingStandardPage)
                        host.BeginInvoke((MethodInvoker)((Button)host.Controls.Find("buttonNext", true).Single()).PerformClick);
                    else
                    {
                        gases = ((ComboBox)((Control)host.CurrentPage).Controls.Find("cmbMediums", true).Single()).Items.Count;
                        return DialogResult.Cancel;
                    }
                    announced = true;
                    return DialogResult.None;
                }, () =>
                {
                    Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-GB");
                    Pelvirel.Valvestar.UI.FormMain.StartWizard();
                }, 15000);
            }
            finally
            {
                // Clears the property even if the run fails, so later tests do not see a stale
                // active window.
                AnnounceActiveWindow(IntPtr.Zero);
            }
            // gases stays -1 if the medium page was never reached, and is 0 if its list stayed
            // empty.
            Assert.True(gases > 0);
        }

        // API 520 gas: air 10000 lb/h at 100 psig, 559.67 °R (A = 1.016 in2 by hand, orifice J); the walk stops on the given page.
        private static Wiz000WizardData AirAt100Psig(Type until, Action<IWizardPage> onPage)
        {
            Wiz000WizardData data;
            NewSizing(out data, MediumType.Gas, typeof(API520Sizing), (page, sizing) =>
            {
                if (page is Wiz000MediumSelectionPage)
                    AddGas(sizing, "air");
                if (page is Wiz000ServiceConditionSelectionPage)
                {
                    sizing.ServiceCondition.SetPressure["psi_g"] = 100;
                    sizing.ServiceCondition.Overpressure["percent"] = 10;
                    sizing.ServiceCondition.Temperature["R"] = 559.67;
                    sizing.ServiceCondition.RequiredMassFlow["lb_h"] = 10000;
                }
                // onPage runs after this page's entries, so it sees the service condition already
                // set.
                onPage(page);
            }, until: until);
            return data;
        }

        [Fact]
        public void InitialSizingPagePreselectsTheRequiredOrifice()
        {
            object shown = null;
            Wiz000WizardData data = AirAt100Psig(typeof(Wiz000InitialSizingSelectionPage), page =>
            {
                if (page is Wiz000InitialSizingSelectionPage)
                    shown = ((Xceed.Grid.ValueCell)typeof(Wiz000InitialSizingSelectionPage).GetField("cellSelOrifice_Value", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page)).Value;
            });

            InitialSizingCalculationResult initial = ((API520CalculationResult)data.Sizing.CalculationResult).InitialSizingCalculationResult;
            // 1.016 in2 to three decimals falls in orifice J, and the page's orifice cell must
            // show the same letter.
            Assert.Equal(1.016, initial.RequiredDischargeArea[AreaUnit.in2], 3);
            Assert.Equal("J", initial.RequiredOrifice);
            Assert.Equal("J", shown);
        }

        [Fact]
        public void SelectionChartOnTheValveSelectionPageChartsTheRequiredOrifice()
        {
            string charted = null;
            PipeAndValveJobsTests.RunWithAnswers(form =>
            {
                if (form is FormValveSelectionChart)
                    charted = ((Pelvirel.Valvestar.Core.Chart.Chart)typeof(FormValveSelectionChart).GetField("_chart", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Orifice.ToString();
                return form is WaitingDialog ? DialogResult.None : DialogResult.Cancel;
            }, () => AirAt100Psig(typeof(Wiz000ValveSelectionPage), page =>
            {
                // An API 526 valve chosen first: the valve selection page opens on its type.
                if (page is Wiz000InitialSizingSelectionPage)
                    typeof(Wiz000InitialSizingSelectionPage).GetMethod("buttonSelect_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(page, new object[] { null, EventArgs.Empty });
                if (page is Wiz000ValveSelectionPage)
                    ClickValveSelectionChart(page);
            }));

            // The chart opened from the valve selection page must be the one for orifice J.
            Assert.Equal("J", charted);
        }

        [Fact]
        public void MediumListOffersTheMediumsThatTheSizingsTake()
        {
            var offered = new List<string>();
            Wiz000WizardData data;
            NewSizing(out data, MediumType.Gas, typeof(API520Sizing), (page, sizing) =>
            {
                if (page is Wiz000SelectSizingStandardPage)
                {
                    object grid = typeof(Wiz000SelectSizingStandardPage).GetField("ctlSizingStandardSelectionGrid", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
                    var cell = (Xceed.Grid.ValueCell)typeof(CtlSizingStandardSelectionGrid).GetField("cellMediumValue", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(grid);
                    // The texts of the Medium cell's list, in the order offered.
                    offered.AddRange(((ComboBox)cell.CellEditor).Items.Cast<object>().Select(item => item.ToString()));
                }
            }, until: typeof(Wiz000SelectSizingStandardPage));

            // Order matters: the list must hold exactly these six, in this order.
            Assert.Equal(new[] { "Gas", "Liquid", "Saturated steam", "Superheated steam", "Wet steam", "Two-phase flow" }, offered);
        }


        [Fact]
        public void InitialSizingListsTheApi526ValvesWithTheirNpsAndClasses()
        {
            Wiz000WizardData data;
            Pelvirel.Valvestar.Core.DAL.API520.API520DataSet list = null;
            NewSizing(out data, MediumType.Gas, typeof(API520Sizing), (page, sizing) =>
            {
                if (page is Wiz000MediumSelectionPage)
                    AddGas(sizing, "air");
                if (page is Wiz000ServiceConditionSelectionPage)
                    EnterServiceCondition(sizing, 10, 20, 5000);
                if (page is Wiz000InitialSizingSelectionPage)
                {
                    // The page's private data set of listed valves, read before the first one is
                    // selected.
                    list = (Pelvirel.Valvestar.Core.DAL.API520.API520DataSet)typeof(Wiz000InitialSizingSelectionPage).GetField("apI520DataSet", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
                    typeof(Wiz000InitialSizingSelectionPage).GetMethod("buttonSelect_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { null, EventArgs.Empty });
                }
            }, until: typeof(Wiz000InitialSizingSelectionPage));

            // API 526 valves (type 28) only, one per orifice, body and lifting device.
            ValveDataSet.ValveDataTable catalogue = Valves.GetValves(CultureInfo.CurrentCulture.LCID).Valve;
            // Articles are looked up in the English catalogue by their MATERIAL key.
            var rows = list.API520.Cast<Pelvirel.Valvestar.Core.DAL.API520.API520DataSet.API520Row>().ToList();
            Assert.All(rows, row => Assert.Equal(28, catalogue.FindByMATERIAL(row.ARTICLE).TYPEID));
            // Orifice, body material and lifting device id together form a key; any duplicate
            // makes Distinct count fewer than the rows.
            Assert.Equal(rows.Count, rows.Select(row => row.ORIFICE + row.BODYMAT + "/" + row.LIFTDEVID).Distinct().Count());
            var j = rows.First(row => row.ORIFICE == "J");
            // The J row's connection text and its inlet and outlet pressure classes.
            Assert.Equal(new[] { "3\" J 4\"", "300#", "150#" }, new[] { j.Connection, j.PRINLET, j.PROUTLET });
            API520Valve selected = Assert.Single(((API520Sizing)data.Sizing).API520Valves.Cast<API520Valve>());
            Assert.Equal(28, catalogue.FindByMATERIAL(selected.ArticleNumber).TYPEID);
            // The valve selection's "DN inlet / DN outlet" column.
            Assert.Equal("DN 80 / DN 100", catalogue.FindByMATERIAL(j.ARTICLE).Connection);
        }

        [Fact]
        public void CustomAccessoryCannotBeAddedBeforeItsCodeIsTyped()
        {
            Wiz000WizardData data;
            NewSizing(out data, MediumType.Gas, typeof(ISO4126Sizing), (page, sizing) =>
            {
                if (page is Wiz000MediumSelectionPage)
                    AddGas(sizing, "air");
                if (page is Wiz000ServiceConditionSelectionPage)
                    EnterServiceCondition(sizing, 10, 20, 5000);
            });

            // The accessories page's "Edit custom accessories", with the code cell still empty.
            Wiz000WizardData wizardData = data;
            bool? addEnabled = null;
            // Reads Add's state on the custom accessories dialog, and answers Cancel to every
            // form.
            PipeAndValveJobsTests.RunWithAnswers(form =>
            {
                if (form is FormEditValveCustomAccessories)
                    addEnabled = ((Button)form.Controls.Find("buttonAdd", true)[0]).Enabled;
                return DialogResult.Cancel;
            }, () =>
            {
                // The dialog is shown with the finished wizard data.
                using (var dialog = new FormEditValveCustomAccessories())
                    dialog.ShowDialog(wizardData);
            });
            Assert.False(addEnabled);
        }
    }
}
