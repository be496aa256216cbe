/*
 * Service conditions for ISO 4126 sizing, with one class per medium over a shared abstract base.
 * The base keeps the required mass flow and actual volume flow in step: when pressure,
 * temperature, overpressure, the parent sizing or either flow changes, it recomputes the other
 * flow through Calculations.ISO4126, before or after passing the event on to ServiceCondition.
 * Recomputed values are written with SetValueWithoutEvent followed by Update. Each recalculation
 * returns early when no parent sizing is attached. Medium subclasses extend OnUpdateState: they
 * create a rule, validate one value and add a state item carrying the rule's message when it
 * fails.
 */
#region Using directives
using System;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.StateManagement;
#endregion

namespace Pelvirel.Valvestar.Core.Sizings.ISO4126
{
    using Rules = Pelvirel.Valvestar.Rules;
    /// <summary>
    /// The XmlInclude attributes name every concrete subclass so that XmlSerializer can handle a
    /// member typed as this abstract base.
    /// </summary>
    [PossibleStateItem(typeof(IncorrectVariableBackPressureStateItem), false)]
    [Serializable()]
    [System.Xml.Serialization.XmlInclude(typeof(ServiceConditionGasISO4126))]
    [System.Xml.Serialization.XmlInclude(typeof(ServiceConditionSaturatedSteamISO4126))]
    [System.Xml.Serialization.XmlInclude(typeof(ServiceConditionSuperheatedSteamISO4126))]
    [System.Xml.Serialization.XmlInclude(typeof(ServiceConditionLiquidISO4126))]
    [System.Xml.Serialization.XmlInclude(typeof(ServiceConditionWettedSteamISO4126))]
    public abstract class ServiceConditionISO4126 : ServiceCondition
    {
        /// <summary>
        /// Overpressure is recalculated before the base handler runs, so the base already sees the
        /// new overpressure; the volume flow is refreshed last.
        /// </summary>
        protected override void SetPressure_Changed(object sender, EventArgs e)
        {
            RecalculateOverpressure();

            base.SetPressure_Changed(sender, e);

            RecalculateVolumeFlow();
        }

        /// <summary>
        /// Sets the default overpressure from the set pressure: up to and including 1 bar(g) it is
        /// 0.1 bar, above that 10 percent. For example, a set pressure of 0.8 bar(g) gives 0.1 bar,
        /// and 6 bar(g) gives 10 percent.
        /// </summary>
        protected override void RecalculateOverpressure()
        {
            // Runs before the early returns, so Overpressure receives the set pressure even when
            // no sizing is attached or its value is locked.
            Overpressure.SetpressureChanged(this.SetPressure);

            // The 1 bar(g) threshold below needs the environmental pressure from the sizing's
            // configuration.
            if (ParentSizing == null)
                return;

            // A locked overpressure keeps its value, and base.RecalculateOverpressure is then
            // skipped as well.
            if (Overpressure.PreventChanging)
                return;

            // The threshold is built with the configured environmental pressure, which serves as
            // the reference for its gauge value.
            if (this.SetPressure <= new Pressure(1.0, PressureUnit.bar_g, ParentSizing.Configuration.EnvironmentalPressure))
            {
                // A non-percent unit is kept, and 0.1 bar is converted into it through a temporary
                // Overpressure; under a percent unit, 0.1 is written in bar instead.
                if (Overpressure.SelectedUnit != "percent")
                    Overpressure.SetValueWithoutEvent(new Pelvirel.Valvestar.Core.Units.Overpressure(0.1, "bar")[Overpressure.SelectedUnit], Overpressure.SelectedUnit);
                else
                    Overpressure.SetValueWithoutEvent(0.1, "bar");
                Overpressure.Update();
            }
            else
            {
                //Переводим σ в бар избыточных
                double overpressureBarAbs = Overpressure["bar"];

                // An overpressure still within 0.01 of 0.1 bar is treated as the low-pressure
                // default and replaced by 10 percent through SetValueWithoutEvent; any other value
                // gets 10 percent through SetValueNotNotify. For example, 0.105 bar takes the
                // first path and 0.5 bar the second.
                if (Math.Abs(overpressureBarAbs - 0.1) < 0.01)
                    Overpressure.SetValueWithoutEvent(10.0, "percent");
                else
                    Overpressure.SetValueNotNotify(10.0, "percent");

                Overpressure.Update();
            }


            base.RecalculateOverpressure();
        }

        /// <summary>
        /// Computes the actual volume flow from the required mass flow for the current sizing,
        /// converts it into the volume flow item's selected unit, stores it and calls Update.
        /// </summary>
        protected void RecalculateVolumeFlow()
        {
            if (ParentSizing == null)
                return;

            RequiredVolumeFlow.SetValueWithoutEvent(Calculations.ISO4126.CalculateVolumeFlow(ParentSizing, this.RequiredMassFlow)[RequiredVolumeFlow.SelectedUnit]
                                                , RequiredVolumeFlow.SelectedUnit);
            RequiredVolumeFlow.Update();

        }

        /// <summary>
        /// Counterpart of RecalculateVolumeFlow: derives the required mass flow from the required
        /// volume flow and stores it in the mass flow item's selected unit.
        /// </summary>
        protected void RecalculateMassFlow()
        {
            if (ParentSizing == null)
                return;

            RequiredMassFlow.SetValueWithoutEvent(Calculations.ISO4126.CalculateMassFlow(ParentSizing, this.RequiredVolumeFlow)[RequiredMassFlow.SelectedUnit]
                                                , RequiredMassFlow.SelectedUnit);

            RequiredMassFlow.Update();
        }

        /// <summary>
        /// A mass flow change refreshes the volume flow, and the volume flow handler below does the
        /// reverse, so whichever flow the user edits, the other follows.
        /// </summary>
        protected override void RequiredMassFlow_Changed(object sender, EventArgs e)
        {
            RecalculateVolumeFlow();

            base.RequiredMassFlow_Changed(sender, e);
        }

        protected override void RequiredVolumeFlow_Changed(object sender, EventArgs e)
        {
            RecalculateMassFlow();

            base.RequiredVolumeFlow_Changed(sender, e);
        }

        /// <summary>
        /// Refreshes the actual volume flow from the current mass flow. In the gas subclass the
        /// mass flow is first derived from the standard flow, and its call to this base handler
        /// then brings the actual volume flow up to date.
        /// </summary>
        protected override void RequiredStandardVolumeFlow_Changed(object sender, EventArgs e)
        {
            RecalculateVolumeFlow();

            base.RequiredStandardVolumeFlow_Changed(sender, e);
        }

        /// <summary>
        /// Unlike most handlers here, the base runs first and the volume flow is refreshed
        /// afterwards.
        /// </summary>
        protected override void Overpressure_Changed(object sender, EventArgs e)
        {
            base.Overpressure_Changed(sender, e);

            RecalculateVolumeFlow();
        }

        protected override void RelievingTemperature_Changed(object sender, EventArgs e)
        {
            RecalculateVolumeFlow();

            base.RelievingTemperature_Changed(sender, e);
        }

        /// <summary>
        /// The base handler runs first, then the volume flow is recomputed for the new sizing.
        /// </summary>
        protected override void ParentSizingChanged(object sender, EventArgs e)
        {

            base.ParentSizingChanged(sender, e);
            
            RecalculateVolumeFlow();
        }

        protected override void OnUpdateState()
        {
            base.OnUpdateState();
        }
    }

    /// <summary>
    /// Класс для хранения условий предохранительного клапана, взависимости от типа среды. 
    /// </summary>
    [Serializable()]
    public sealed class ServiceConditionGasISO4126 : ServiceConditionISO4126
    {
        public ServiceConditionGasISO4126()
        {
        }


        /// <summary>
        /// Derives the standard volume flow from the required mass flow in the same way
        /// RecalculateVolumeFlow derives the actual one; this exists for gas only.
        /// </summary>
        private void RecalculateStandardVolumeFlow()
        {
            if (ParentSizing == null)
                return;

            RequiredStandardVolumeFlow.SetValueWithoutEvent(Calculations.ISO4126.CalculateStandardVolumeFlow(ParentSizing, this.RequiredMassFlow)[RequiredStandardVolumeFlow.SelectedUnit]
                                                , RequiredStandardVolumeFlow.SelectedUnit);

            RequiredStandardVolumeFlow.Update();
        }

        /// <summary>
        /// Derives the required mass flow from the required standard volume flow through
        /// Calculations.ISO4126.CalculateMassFlow, whereas the inherited RecalculateMassFlow starts
        /// from the actual volume flow.
        /// </summary>
        private void RecalculateMassFlow2()
        {
            if (ParentSizing == null)
                return;

            double MassFlow =  this.RequiredStandardVolumeFlow["m3_h"] * ParentSizing.Configuration.CurrentVolumeFlowStandard.Pressure["Pa"] * ((Gas)ParentSizing.Medium).Molarmass / (Gas.R * ParentSizing.Configuration.CurrentVolumeFlowStandard.Temperature["K"] * ((Gas)ParentSizing.Medium).Z);
            RequiredMassFlow.SetValueWithoutEvent(Calculations.ISO4126.CalculateMassFlow(ParentSizing, this.RequiredStandardVolumeFlow)[RequiredMassFlow.SelectedUnit]
                                                , RequiredMassFlow.SelectedUnit);

            RequiredMassFlow.Update();
        }

        /// <summary>
        /// For gas, a mass flow change also refreshes the standard volume flow before the base
        /// refreshes the actual volume flow.
        /// </summary>
        protected override void RequiredMassFlow_Changed(object sender, EventArgs e)
        {
            RecalculateStandardVolumeFlow();

            base.RequiredMassFlow_Changed(sender, e);
        }

        /// <summary>
        /// The mass flow is derived from the new volume flow first, because the standard volume
        /// flow is then computed from that mass flow.
        /// </summary>
        protected override void RequiredVolumeFlow_Changed(object sender, EventArgs e)
        {
            RecalculateMassFlow();
            RecalculateStandardVolumeFlow();

            base.RequiredVolumeFlow_Changed(sender, e);
        }

        protected override void RequiredStandardVolumeFlow_Changed(object sender, EventArgs e)
        {
            RecalculateMassFlow2();

            base.RequiredStandardVolumeFlow_Changed(sender, e);
        }

        /// <summary>
        /// The base, which refreshes the actual volume flow, runs first; the standard volume flow
        /// follows.
        /// </summary>
        protected override void ParentSizingChanged(object sender, EventArgs e)
        {
            base.ParentSizingChanged(sender, e);
            
            RecalculateStandardVolumeFlow();
        }

        /// <summary>
        /// After the base checks, validates temperature, set pressure and standard volume flow with
        /// separate rules. All three checks run, so one call can add up to three state items, each
        /// carrying its own rule's message.
        /// </summary>
        protected override void OnUpdateState()
        {
            base.OnUpdateState();

            Rules.GeneralTemperatureRule tempRule = new Rules.GeneralTemperatureRule();
            if (!tempRule.Validate(this.Temperature))
            {
                IncorrectTemperatureStateItem tmp_state = new IncorrectTemperatureStateItem(this);
                tmp_state.Message = tempRule.ErrorMessage;
                this.AddStateItem(tmp_state);
            }

            Rules.SetPressureRule setRule = new Rules.SetPressureRule();
            if (!setRule.Validate(this.SetPressure))
            {
                IncorrectSetPressureStateItem tmp_state = new IncorrectSetPressureStateItem(this);
                tmp_state.Message = setRule.ErrorMessage;
                this.AddStateItem(tmp_state);
            }

            Rules.StandardVolumeFlowRule rule = new Rules.StandardVolumeFlowRule();
            if (!rule.Validate(this.RequiredStandardVolumeFlow))
            {
                IncorrectStandardVolumeFlowStateItem tmp_state = new IncorrectStandardVolumeFlowStateItem(this);
                tmp_state.Message = rule.ErrorMessage;
                this.AddStateItem(tmp_state);
            }

        }
    }

    /// <summary>
    /// Класс для хранения условий предохранительного клапана, взависимости от типа среды. 
    /// </summary>
    [Serializable()]
    [PossibleStateItem(typeof(IncorrectViscosityStateItem), false)]
    public sealed class ServiceConditionLiquidISO4126 : ServiceConditionISO4126
    {
        public ServiceConditionLiquidISO4126()
        {
        }

        /// <summary>
        /// Returns false, with too_high false and mu_max NaN, unless a parent sizing, pressure,
        /// back pressure and mass flow are all present and the medium is a Liquid. Otherwise it
        /// passes pressures in bar(a), mass flow in kg/h, density in kg/m3, viscosity in Pa·s (NaN
        /// when none is set), d0 and kdr to Calculations.ISO4126Calc and returns its result.
        /// </summary>
        internal bool TestViscosityOutOfRange(double d0, double kdr, out bool too_high, out double mu_max)
		{
			bool result = false;
			too_high = false;
			mu_max = double.NaN;

            if (ParentSizing != null && Pressure != null && BackPressure != null && RequiredMassFlow != null)
            {
                Liquid psl = ParentSizing.Medium as Liquid;
                if (psl != null)
                {
                    result = Calculations.ISO4126Calc.TestViscosityOutOfRange(Pressure["bar_a"], BackPressure["bar_a"]
                        , RequiredMassFlow["kg_h"], psl.Density1["kg_m3"]
                        , psl.Viscosity != null ? psl.Viscosity["Pas"] : double.NaN
                        , d0, kdr
                        , out too_high, out mu_max);
                }
            }
			return result;
		}


        /// <summary>
        /// Temperature and set pressure are checked in the same way as for gas.
        /// </summary>
        protected override void OnUpdateState()
        {
            base.OnUpdateState();
            Rules.GeneralTemperatureRule tempRule = new Rules.GeneralTemperatureRule();
            if (!tempRule.Validate(this.Temperature))
            {
                IncorrectTemperatureStateItem tmp_state = new IncorrectTemperatureStateItem(this);
                tmp_state.Message = tempRule.ErrorMessage;
                this.AddStateItem(tmp_state);
            }

            Rules.SetPressureRule setRule = new Rules.SetPressureRule();
            if (!setRule.Validate(this.SetPressure))
            {
                IncorrectSetPressureStateItem tmp_state = new IncorrectSetPressureStateItem(this);
                tmp_state.Message = setRule.ErrorMessage;
                this.AddStateItem(tmp_state);
            }
            
			bool too_high;
			double mu_max;
			// The viscosity test runs only while the sizing's valve list exists and is empty, and
			// passes NaN for both d0 and kdr. An item is added only when the test reports out of
			// range and too_high is set.
			if (this.ParentSizing != null && this.ParentSizing.Valves != null
				&& this.ParentSizing.Valves.Count == 0)
			{
                if (TestViscosityOutOfRange(double.NaN, double.NaN, out too_high, out mu_max))
                    if (too_high)
                    {
                        IncorrectViscosityStateItem state = new IncorrectViscosityStateItem(this);
                        state.Message = Utils.GetResourceString("ViscosityTooHigh");
                        this.AddStateItem(state);
                    }
            }


        }
    }


    /// <summary>
    /// Shared base for saturated, superheated and wetted steam. After the general checks it
    /// validates the relieving pressure, not the set pressure, with ISO4126SteamFullPressureRule,
    /// which is given this condition.
    /// </summary>
    [PossibleStateItem(typeof(IncorrectSteamPressureStateItem), false)]
    [Serializable()]
    public abstract class ServiceConditionSteamISO4126 : ServiceConditionISO4126
    {
        protected ServiceConditionSteamISO4126()
        {
        }

        protected override void OnUpdateState()
        {
            base.OnUpdateState();

            Rules.ISO4126SteamFullPressureRule pressureRule = new Rules.ISO4126SteamFullPressureRule(this);
            if (!pressureRule.Validate(Pressure))
            {
                IncorrectSteamPressureStateItem tmp_state = new IncorrectSteamPressureStateItem(this);
                tmp_state.Message = pressureRule.ErrorMessage;
                this.AddStateItem(tmp_state);
            }

        }
    }

    /// <summary>
    /// Класс для хранения условий предохранительного клапана, взависимости от типа среды. 
    /// </summary>
    [Serializable()]
    public sealed class ServiceConditionSaturatedSteamISO4126 : ServiceConditionSteamISO4126
    {
        public ServiceConditionSaturatedSteamISO4126()
        {
        }
    }

    /// <summary>
    /// Класс для хранения условий предохранительного клапана, взависимости от типа среды. 
    /// </summary>
    [Serializable()]
    [PossibleStateItem(typeof(IncorrectSuperheatedSteamTemperatureStateItem), false)]
    public class ServiceConditionSuperheatedSteamISO4126 : ServiceConditionSteamISO4126
    {
        public ServiceConditionSuperheatedSteamISO4126()
        {
        }

        /// <summary>
        /// The base handling includes the new overpressure; after it, the temperature is reset to
        /// the saturation temperature at the current pressure.
        /// </summary>
        protected override void SetPressure_Changed(object sender, EventArgs e)
        {
            base.SetPressure_Changed(sender, e);
            RecalculateMinimalTemperature();
        }

        protected override void Overpressure_Changed(object sender, EventArgs e)
        {
            base.Overpressure_Changed(sender, e);
            RecalculateMinimalTemperature();
        }

        /// <summary>
        /// Writes the saturation temperature at Pressure into Temperature in its selected unit
        /// through the indexer. It is skipped without a sizing or when the temperature is locked.
        /// </summary>
        void RecalculateMinimalTemperature()
        {
            if (ParentSizing == null)
                return;

            if (Temperature.PreventChanging)
                return;

            Temperature wst_calculated_min = Mediums.SaturatedSteam.GetSaturatedTemperature(this.Pressure, ParentSizing);
            Temperature[Temperature.SelectedUnit] = wst_calculated_min[Temperature.SelectedUnit];
        }


        /// <summary>
        /// Returns before the superheat check when no sizing is attached, because the rule is built
        /// with the sizing.
        /// </summary>
        protected override void OnUpdateState()
        {
            base.OnUpdateState();
            if (ParentSizing == null)
                return;
            Rules.ISO4126SuperheatedSteamTemperatureRule tempRule = new Rules.ISO4126SuperheatedSteamTemperatureRule(this, ParentSizing);
            if (!tempRule.Validate(Temperature))
            {
                IncorrectSuperheatedSteamTemperatureStateItem tmp_state = new IncorrectSuperheatedSteamTemperatureStateItem(this);
                tmp_state.Message = tempRule.ErrorMessage;
                this.AddStateItem(tmp_state);
            }
        }
    }

    /// <summary>
    /// Класс для хранения условий предохранительного клапана, взависимости от типа среды. 
    /// </summary>
    [Serializable()]
    [PossibleStateItem(typeof(IncorrectxStateItem), false)]
    public class ServiceConditionWettedSteamISO4126 : ServiceConditionSteamISO4126
    {
        /// <summary>
        /// Backing field for x; ItemChanged must be attached on every assignment and again after
        /// deserialization.
        /// </summary>
        private ItemWithoutUnit _x;

        /// <summary>
        /// x starts at 0.9 and is assigned through the property so that ItemChanged gets attached.
        /// </summary>
        public ServiceConditionWettedSteamISO4126()
        {
            x = new ItemWithoutUnit(0.9);
        }

        public ItemWithoutUnit x
        {
            get
            {
                return _x;
            }

            // The setter only attaches ItemChanged to the incoming item; a null value throws when
            // the handler is attached.
            set
            {
                _x = value;
                _x.Changed += new EventHandler(ItemChanged);
            }
        }

        /// <summary>
        /// Runs after formatter deserialization, which fills _x directly instead of through the
        /// setter, so ItemChanged is attached here.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized]
        private void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
        {
            _x.Changed += new EventHandler(ItemChanged);
        }

        /// <summary>
        /// After the base steam pressure check, adds an IncorrectxStateItem with XRule's message
        /// when x fails validation.
        /// </summary>
        protected override void OnUpdateState()
        {
            base.OnUpdateState();
            Rules.XRule xRule = new Rules.XRule();
            if (!xRule.Validate(x))
            {
                IncorrectxStateItem tmp_state = new IncorrectxStateItem(this);
                tmp_state.Message = xRule.ErrorMessage;
                this.AddStateItem(tmp_state);
            }
        }
    }
}
