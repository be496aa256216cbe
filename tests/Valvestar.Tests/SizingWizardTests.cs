using System.Globalization;
using System.Linq;
using System.Threading;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Mediums;
using Pelvirel.Valvestar.Core.DAL.Valves;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.UI.Wiz000Lib;
using Pelvirel.Valvestar.UI.Wizard;
using Xunit;

namespace Valvestar.Tests
{
    // Part 001: the sizing wizard, started as the main window starts it (Wiz000PagesList and its
    // Wiz000WizardData in a BaseWizardHost), moved on by its page handlers. The test enters on each
    // page what the user would enter there.
    public class SizingWizardTests
    {
        private static void Next(BaseWizardHost host)
        {
            host.DoCommand(BaseWizardPagesList.CommandText_Next);
        }

        [Fact]
        public void GasSizingToApi520EndsWithAValveThatCoversTheRequiredFlow()
        {
            // The catalogue's texts are English (UK).
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-GB");
            var pages = new Wiz000PagesList();
            var data = (Wiz000WizardData)pages.GetDefaultWizardData(null);
            data.WelcomePageAllow = false;
            data.SelectedTagNo = "PSV-101";
            data.SelectedMediumType = MediumType.Gas;
            data.SelectedSizingType = typeof(API520Sizing);
            data.SelectedUnitsByStandard = UnitsByStandard.API520;

            using (var host = new BaseWizardHost())
            {
                host.WizardPages = pages;
                host.WizardData = data;
                host.CurrentPage = pages.GetFirstPage(data);
                Assert.IsType<Wiz000SelectSizingStandardPage>(host.CurrentPage);

                Next(host);
                Assert.IsType<Wiz000MediumSelectionPage>(host.CurrentPage);
                Sizing sizing = data.Sizing;
                Assert.IsType<API520Sizing>(sizing);

                // Medium page: 100 % air from the database's gases.
                var gases = (GasesDataSet)sizing.GetMediums(CultureInfo.CurrentCulture.LCID);
                GasesDataSet.GasesRow air = gases.Gases.Cast<GasesDataSet.GasesRow>()
                    .First(row => row["TEXT"].ToString().ToLowerInvariant().Contains("air"));
                ((Gas)sizing.Medium).Components.Add(Gas.Create(air, 100));

                Next(host);
                Assert.IsType<Wiz000ServiceConditionSelectionPage>(host.CurrentPage);

                // Service condition page: 10 bar g set pressure, 10 % overpressure, 20 °C, 5000 kg/h.
                ServiceCondition sc = sizing.ServiceCondition;
                sc.SetPressure = new Pressure(10, PressureUnit.bar_g);
                sc.Overpressure["percent"] = 10;
                sc.Temperature = new Temperature(20, TemperatureUnit.C);
                sc.RequiredMassFlow = new MassFlow(5000, MassFlowUnit.kg_h);

                Next(host);
                Assert.IsType<Wiz000InitialSizingSelectionPage>(host.CurrentPage);
                Next(host);
                Assert.IsType<Wiz000ValveFilterPage>(host.CurrentPage);
                Next(host);
                Assert.IsType<Wiz000ValveSelectionPage>(host.CurrentPage);

                // Valve selection page: the catalogue valves rated for this sizing; the one with the
                // smallest capacity excess that still covers the flow is selected.
                ValveDataSet valves = Valves.GetValves(CultureInfo.CurrentCulture.LCID, sizing, Profile.CurrentProfile,
                    data.ProductId, data.OperChartId, data.BonnetId, NozzleDesign.NozzlePresent == data.SelectedNozzleDesign);
                ValveDataSet.ValveRow best = valves.Valve.Cast<ValveDataSet.ValveRow>()
                    .Where(row => row.CapacityExceed >= 0).OrderBy(row => row.CapacityExceed).First();
                Valve valve = Valve.Create(best, sizing);
                sizing.Valves.Add(valve);
                data.SelectedValve = valve;

                Next(host);
                Assert.IsType<Wiz000ValveConstructionPage>(host.CurrentPage);
                Next(host);
                Next(host);
                Next(host);
                Next(host);
                Assert.IsType<Wiz000FinishPage>(host.CurrentPage);
                host.DoCommand(BaseWizardPagesList.CommandText_Finish);
            }

            // What ShowWizard does on OK.
            data.Sizing.SetDirty(true);
            data.Sizing.Recalculate();

            Valve selected = Assert.Single(data.Sizing.Valves.Cast<Valve>());
            double required = data.Sizing.ServiceCondition.RequiredMassFlow[MassFlowUnit.kg_h];
            Assert.True(selected.CalculationResult.CertifiedMassFlow[MassFlowUnit.kg_h] >= required,
                "certified " + selected.CalculationResult.CertifiedMassFlow[MassFlowUnit.kg_h] + " kg/h < required " + required + " kg/h");
            Assert.True(selected.CapacityExceed >= 0);
        }
    }
}
