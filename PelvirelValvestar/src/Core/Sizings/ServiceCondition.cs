/*
 * The abstract base for a sizing case's service data. It stores set pressure, MAWP, overpressure,
 * pressure drop, the back-pressure parts, the relieving and operating temperatures and the
 * required flows, each as a value object whose Changed event is routed through ItemChanged.
 * ItemChanged raises this object's Changed event and reruns the rule checks in OnUpdateState. The
 * working Pressure and BackPressure are recomputed from their parts on every read. The SetPressure
 * setter creates _setPressure, _pressure and _overpressure, so it has to run before Pressure,
 * BackPressure, ReleifingPressure or Overpressure are read. While an object is being deserialized,
 * events are suppressed, and the handlers are attached again afterwards.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Sizings.AD2000A2;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.Core.Sizings.ASMEVIII;
using Pelvirel.Valvestar.Core.Sizings.Gost;
using Pelvirel.Valvestar.Core.Sizings.HotWater;
using Pelvirel.Valvestar.Core.Sizings.ISO4126;
using Pelvirel.Valvestar.Core.Sizings.VdTUV100;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Sizings
{
    // The XmlInclude attributes tell XmlSerializer which derived classes may appear where a
    // ServiceCondition is serialized.
    [Serializable]
    [XmlInclude(typeof(ServiceConditionSuperheatedSteamGost))]
    [XmlInclude(typeof(ServiceConditionLiquidASMEVIII))]
    [XmlInclude(typeof(ServiceConditionSaturatedSteamGost))]
    [PossibleStateItem(typeof(IncorrectTemperatureStateItem), false)]
    [PossibleStateItem(typeof(IncorrectSetPressureStateItem), false)]
    [PossibleStateItem(typeof(IncorrectOverpressureStateItem), false)]
    [PossibleStateItem(typeof(IncorrectBackPressureStateItem), false)]
    [PossibleStateItem(typeof(IncorrectConstantBackPressureStateItem), false)]
    [PossibleStateItem(typeof(IncorrectMassFlowStateItem), false)]
    [PossibleStateItem(typeof(IncorrectVolumeFlowStateItem), false)]
    [PossibleStateItem(typeof(IncorrectStandardVolumeFlowStateItem), false)]
    [PossibleStateItem(typeof(IncorrectMAWPStateItem), false)]
    [XmlInclude(typeof(ServiceConditionGasAD2000A2))]
    [XmlInclude(typeof(ServiceConditionLiquidAD2000A2))]
    [XmlInclude(typeof(ServiceConditionSaturatedSteamAD2000A2))]
    [XmlInclude(typeof(ServiceConditionSuperheatedSteamAD2000A2))]
    [XmlInclude(typeof(ServiceConditionGasASMEVIII))]
    [XmlInclude(typeof(ServiceConditionSaturatedSteamASMEVIII))]
    [XmlInclude(typeof(ServiceConditionSuperheatedSteamASMEVIII))]
    [XmlInclude(typeof(ServiceConditionGasAPI520))]
    [XmlInclude(typeof(ServiceConditionLiquidAPI520))]
    [XmlInclude(typeof(ServiceConditionSaturatedSteamAPI520))]
    [XmlInclude(typeof(ServiceConditionSuperheatedSteamAPI520))]
    [XmlInclude(typeof(ServiceConditionTwoPhaseFlowAPI520))]
    [XmlInclude(typeof(ServiceConditionLiquidISO4126))]
    [XmlInclude(typeof(ServiceConditionLiquidISO4126))]
    [XmlInclude(typeof(ServiceConditionSaturatedSteamISO4126))]
    [XmlInclude(typeof(ServiceConditionSuperheatedSteamISO4126))]
    [XmlInclude(typeof(ServiceConditionWettedSteamISO4126))]
    [XmlInclude(typeof(ServiceConditionHotWater))]
    [XmlInclude(typeof(ServiceConditionVdTUV100))]
    [XmlInclude(typeof(ServiceConditionGasGost))]
    [XmlInclude(typeof (ServiceConditionLiquidGost))]
    public abstract class ServiceCondition : StatefulObject
    {
        private Pressure _mawp;
        private Pressure _setPressure;
        // Working pressure; it has no setter and is overwritten from the other pressures each time
        // Pressure is read.
        private Pressure _pressure;
        private PressureA _pressureDrop;
        private Pressure _backPressureConstant;
        private Pressure _backPressureSupImpVariable;
        private PressureA _backPressureBuiltUp;
        // Cached back-pressure object; the BackPressure getter refills it from the constant,
        // built-up and superimposed variable parts.
        private Pressure _backPressure;
        private Temperature _relievingTemperature;
        private Temperature _operatingTemperature;
        private Overpressure _overpressure;
        private MassFlow _requiredMassFlow;
        private VolumeFlow _requiredVolumeFlow;
        private StandardVolumeFlow _requiredStandardVolumeFlow;
        private Sizing _parentSizing;
        // Kept out of XML output; the link to the owning sizing is set by code, not serialized.
        [XmlIgnore]
        internal virtual Sizing ParentSizing
        {
            get { return this._parentSizing; }
            set
            {
                // Detaching from the previous sizing stops it from still triggering this object
                // after a reassignment. The new value must not be null, because it is subscribed
                // to without a check.
                if (this._parentSizing != null)
                {
                    this._parentSizing.Changed -= this.ParentSizingChanged;
                }
                this._parentSizing = value;
                this._parentSizing.Changed += this.ParentSizingChanged;
            }
        }
        // Any change of the parent sizing is reported as a Pressure change. Reading Pressure first
        // recalculates it, so listeners see the recomputed value.
        protected virtual void ParentSizingChanged(object sender, EventArgs e)
        {
            this.Pressure.OnChanged();
        }
        public event EventHandler Changed
        {
            add { this._changed += value; }
            remove { this._changed -= value; }
        }

        // Always passes EventArgs.Empty to subscribers, whatever e was given.
        protected virtual void OnChanged(EventArgs e)
        {
            var handler = this._changed;
            if (handler == null)
            {
                return;
            }
            handler(this, EventArgs.Empty);
        }
        // Starts with a no-op delegate, so the null check in OnChanged is normally not hit.
        private EventHandler _changed = (sender, e) => { };
        // True only between OnDeserializingMethod and OnDeserializedMethod; while it is set,
        // ItemChanged does nothing.
        private bool _stopFiringEvents;

        protected ServiceCondition()
        {
            this.InitFields();
        }

        // Leaves _setPressure, _pressure, _overpressure and _backPressure null; the SetPressure
        // and BackPressure setters and getters create them later.
        private void InitFields()
        {
            // Goes through the MAWP setter, which also subscribes MAWP_Changed, so MAWP is missing
            // from the subscription list below.
            this.MAWP = new Pressure();
            this._requiredMassFlow = new MassFlow();
            this._requiredVolumeFlow = new VolumeFlow();
            // Starts as NaN in the unit of the current profile's volume-flow standard, so
            // Profile.CurrentProfile must be available when a condition is constructed.
            this._requiredStandardVolumeFlow = new StandardVolumeFlow(
                double.NaN,
                Profile.CurrentProfile.Configuration.CurrentVolumeFlowStandard.Unit);
            this._pressureDrop = new PressureA();
            this._backPressureBuiltUp = new PressureA();
            this._relievingTemperature = new Temperature();
            this._backPressureConstant = new Pressure();
            this._backPressureSupImpVariable = new Pressure();
            this._relievingTemperature = new Temperature();
            this._operatingTemperature = new Temperature();

            this._requiredMassFlow.Changed += this.RequiredMassFlow_Changed;
            this._requiredVolumeFlow.Changed += this.RequiredVolumeFlow_Changed;
            this._requiredStandardVolumeFlow.Changed += this.RequiredStandardVolumeFlow_Changed;
            this._backPressureBuiltUp.Changed += this.BackPressureBuiltUp_Changed;
            this._relievingTemperature.Changed += this.RelievingTemperature_Changed;
            this._operatingTemperature.Changed += this.OperatingTemperature_Changed;
            this._backPressureConstant.Changed += this.BackPressureConstant_Changed;
            this._backPressureSupImpVariable.Changed += this.BackPressureSupImpVariable_Changed;
            this._pressureDrop.Changed += this.PressureDrop_Changed;
        }

        // The setter keeps one Pressure instance and copies the value into it, so references to
        // MAWP held elsewhere stay current.
        public virtual Pressure MAWP
        {
            get { return this._mawp; }
            set
            {
                if (this._mawp != null)
                {
                    // The handler is detached while the value is copied, so the assignment itself
                    // raises no MAWP_Changed; it is attached again afterwards.
                    this._mawp.Changed -= this.MAWP_Changed;
                }
                else
                {
                    this._mawp = new Pressure();
                }
                this._mawp.AssignPressure(value);

                this._mawp.Changed += this.MAWP_Changed;
            }
        }
        // The setter copies into a single persistent instance, and on each call it also rebuilds
        // _pressure and makes sure an overpressure object exists.
        public virtual Pressure SetPressure
        {
            get { return this._setPressure; }
            set
            {
                // On the first assignment, the environmental pressure is copied from the parent
                // sizing's configuration when one is reachable, and otherwise from the default
                // configuration.
                if (this._setPressure == null)
                {
                    var envPressure = (PressureA)Configuration.DefaultConfiguration.EnvironmentalPressure.Copy();
                    if (this.ParentSizing != null && this.ParentSizing.Configuration != null && this.ParentSizing.Configuration.EnvironmentalPressure!=null)
                    {
                        envPressure = (PressureA) this.ParentSizing.Configuration.EnvironmentalPressure.Copy();
                    }
                    this._setPressure = new Pressure(envPressure);
                }

                this._setPressure.Changed -= this.SetPressure_Changed;

                this._setPressure.AssignPressure(value);
                
                // A new _pressure object is created on every set, sharing the set pressure's
                // environmental pressure. A Pressure reference taken earlier is no longer the
                // object that RecalculatePressure updates.
                this._pressure = new Pressure(this._setPressure.GetEnvPressure());

                if (this._overpressure != null)
                {
                    this._overpressure.Changed -= this.Overpressure_Changed;
                }
                else
                {
                    // Overpressure starts as NaN percent, which sends RecalculatePressure and
                    // ReleifingPressure down their no-overpressure branches.
                    this._overpressure = new Overpressure(double.NaN, "percent");
                }
                this._overpressure.Changed += this.Overpressure_Changed;
                // Handlers are attached only after the value has been copied, so setting
                // SetPressure raises no SetPressure_Changed by itself.
                this._setPressure.Changed += this.SetPressure_Changed;
            }
        }

        public virtual PressureA PressureDrop
        {
            get { return this._pressureDrop; }
            // AssignEntity copies into the existing object, which keeps the PressureDrop_Changed
            // subscription made in InitFields.
            set { this._pressureDrop.AssignEntity(value); }
        }
        // Recomputed on every read, so the returned object always reflects the current set
        // pressure, overpressure and pressure drop.
        public virtual Pressure Pressure
        {
            get
            {
                this.RecalculatePressure();
                return this._pressure;
            }
        }

        // Picks one of four formulas, depending on whether overpressure and pressure drop are NaN.
        // Example with both present and everything in one unit: set 10, overpressure 1, drop 0.5
        // gives 10 + 1 − 0.5 = 10.5. The result is stored in Pa_a.
        private void RecalculatePressure()
        {
            if (this.Overpressure.IsNaN)
            {
                if (this.PressureDrop != null && !this.PressureDrop.IsNaN)
                {
                    // SetValueWithoutEvent means reading Pressure never raises Changed. The
                    // handlers below call Pressure.OnChanged explicitly when listeners must be
                    // told.
                    this._pressure.SetValueWithoutEvent((this.SetPressure - this.PressureDrop)["Pa_a"],
                        "Pa_a");
                }
                else
                {
                    this._pressure.SetValueWithoutEvent(this.SetPressure["Pa_a"], "Pa_a");
                }
            }
            else
            {
                if (this.PressureDrop != null && !this.PressureDrop.IsNaN)
                {
                    this._pressure.SetValueWithoutEvent((this.SetPressure + this.Overpressure - this.PressureDrop)["Pa_a"],
                        "Pa_a");
                }
                else
                {
                    this._pressure.SetValueWithoutEvent((this.SetPressure + this.Overpressure)["Pa_a"], "Pa_a");
                }
            }
            // The working pressure is shown in whatever unit the set pressure currently uses.
            this._pressure.SelectedUnit = this._setPressure.SelectedUnit;
            this._pressure.Update();
        }
        // The same as Pressure but without the pressure drop. When overpressure is NaN, it returns
        // the SetPressure object itself rather than a separate value.
        public virtual Pressure ReleifingPressure
        {
            get
            {
                if (this.Overpressure.IsNaN)
                {
                    return this.SetPressure;
                }
                return this.SetPressure + this.Overpressure;
            }
        }

        // Every read reassigns _backPressure from its parts, so the result is determined by
        // BackPressureConstant, BackPressureBuiltUp and BackPressureSupImpVariable. The same
        // instance is returned each time.
        public virtual Pressure BackPressure
        {
            get
            {
                // The lazy creation reads _setPressure, so SetPressure must already be assigned.
                if (this._backPressure == null)
                {
                    this._backPressure = new Pressure(this._setPressure.GetEnvPressure());
                }
                var unit = this._backPressure.SelectedUnit;

                var p = new Pressure(this._backPressure.GetEnvPressure());
                p.SelectedUnit = unit;
                
                    
                // A constant back pressure replaces the starting value; the built-up and
                // superimposed variable parts are then added to it. Example: constant 2, built-up
                // 0.5, variable 1 gives 3.5 in the selected unit. A NaN part is skipped.
                if (!this._backPressureConstant.IsNaN)
                {
                    p[unit] = this._backPressureConstant[unit];
                }

                if (!this._backPressureBuiltUp.IsNaN)
                {
                    p[unit] = (p + this._backPressureBuiltUp)[unit];
                }
                if (!this._backPressureSupImpVariable.IsNaN)
                {
                    var pres = p + this._backPressureSupImpVariable;
                    pres.SelectedUnit = unit;
                    p[unit] = (p + this._backPressureSupImpVariable)[unit];
                }
                this._backPressure.AssignPressure(p);
                return this._backPressure;
            }
            set
            {
                // Stores into the cached instance, but the next read of BackPressure overwrites it
                // with the sum of the parts.
                if (this._backPressure == null)
                {
                    this._backPressure = new Pressure(this._setPressure.GetEnvPressure());
                }
                this._backPressure.AssignPressure(value);
            }
        }
        public virtual Pressure BackPressureSupImpVariable
        {
            get { return this._backPressureSupImpVariable; }
            set
            {
                // This branch runs only if the field is null, since InitFields already creates it.
                // A new instance takes the set pressure's environmental pressure and gets its
                // handler here.
                if (null == this._backPressureSupImpVariable)
                {
                    this._backPressureSupImpVariable = new Pressure(this._setPressure.GetEnvPressure());
                    this._backPressureSupImpVariable.Changed += this.BackPressureSupImpVariable_Changed;
                }
                this._backPressureSupImpVariable.AssignPressure(value);
            }
        }
        public virtual Pressure BackPressureConstant
        {
            get { return this._backPressureConstant; }
            set
            {
                // Same lazy pattern as BackPressureSupImpVariable. The existing instance is reused
                // so its BackPressureConstant_Changed subscription survives assignments.
                if (null == this._backPressureConstant)
                {
                    this._backPressureConstant = new Pressure(this._setPressure.GetEnvPressure());
                    this._backPressureConstant.Changed += this.BackPressureConstant_Changed;
                }
                this._backPressureConstant.AssignPressure(value);
            }
        }
        public virtual PressureA BackPressureBuiltUp
        {
            get { return this._backPressureBuiltUp; }
            set
            {
                this._backPressureBuiltUp.AssignEntity(value);
            }
        }
        // Temperature is the relieving temperature; OperatingTemperature is kept in a separate
        // object.
        public virtual Temperature Temperature
        {
            get { return this._relievingTemperature; }
            set { this._relievingTemperature.AssignEntity(value); }
        }
        public virtual Temperature OperatingTemperature
        {
            get { return this._operatingTemperature; }
            set { this._operatingTemperature.AssignEntity(value); }
        }

        // Makes the given object the relieving temperature itself, with no copy, and copies its
        // value into the operating temperature. The lambda at the end keeps copying later changes
        // of the given object into both temperatures. A null argument throws
        // ArgumentNullException.
        internal void SetupTemperature(Temperature temperature)
        {
            if (null == temperature)
            {
                throw new ArgumentNullException("temperature");
            }
            if (this._relievingTemperature != null)
            {
                this._relievingTemperature.Changed -= this.RelievingTemperature_Changed;
            }
            this._relievingTemperature = temperature;
            this._relievingTemperature.Changed += this.RelievingTemperature_Changed;
            if (this._operatingTemperature == null)
            {
                this._operatingTemperature = new Temperature();
            }
            // Detaching during the copy stops this setup from triggering ItemChanged through the
            // operating temperature.
            this._operatingTemperature.Changed -= this.OperatingTemperature_Changed;
            this._operatingTemperature.AssignEntity(temperature);
            this._operatingTemperature.Changed += this.OperatingTemperature_Changed;
            temperature.Changed += (a, b) =>
                {
                    this._relievingTemperature.AssignEntity(temperature);
                    this._operatingTemperature.AssignEntity(temperature);
                };
        }
        // Copies the value into the persistent overpressure object and then passes it the current
        // set pressure. _setPressure is null until SetPressure has been assigned.
        public virtual Overpressure Overpressure
        {
            get { return this._overpressure; }
            set
            {
                if (this._overpressure == null)
                {
                    this._overpressure = new Overpressure(double.NaN, "percent");
                }
                // The handler is detached during the copy, so assigning Overpressure raises no
                // Overpressure_Changed by itself.
                this._overpressure.Changed -= this.Overpressure_Changed;
                this._overpressure.AssignEntity(value);
                this._overpressure.SetpressureChanged(this._setPressure);
                this._overpressure.Changed += this.Overpressure_Changed;
            }
        }
        protected virtual void RecalculateOverpressure()
        {

        }
        // Copies the numeric value in the incoming object's selected unit, together with its
        // PreventChanging flag. The volume-flow setters below copy only the value.
        public virtual MassFlow RequiredMassFlow
        {
            get { return this._requiredMassFlow; }
            set
            {
                this._requiredMassFlow[value.SelectedUnit] = value[value.SelectedUnit];
                this._requiredMassFlow.PreventChanging = value.PreventChanging;
            }
        }
        public virtual VolumeFlow RequiredVolumeFlow
        {
            get { return this._requiredVolumeFlow; }
            set { this._requiredVolumeFlow[value.SelectedUnit] = value[value.SelectedUnit]; }
        }
        public virtual StandardVolumeFlow RequiredStandardVolumeFlow
        {
            get { return this._requiredStandardVolumeFlow; }
            set { this._requiredStandardVolumeFlow[value.SelectedUnit] = value[value.SelectedUnit]; }
        }
        // The common path for every value change: raise Changed, then rerun OnUpdateState via
        // UpdateState. It is skipped while deserialization is in progress.
        protected virtual void ItemChanged(object sender, EventArgs e)
        {
            if (this._stopFiringEvents)
            {
                return;
            }
            this.OnChanged(e);
            this.UpdateState();
        }
        // Besides the common notification, it tells Pressure listeners and pushes the new set
        // pressure in bar_a into each valve of ParentSizing. ParentSizing must therefore be set.
        protected virtual void SetPressure_Changed(object sender, EventArgs e)
        {
            this.ItemChanged(sender, e);
            this.Pressure.OnChanged();
            foreach (var valve in this.ParentSizing.Valves)
            {
                valve.Components.CurrentSetPressureInBarA = this.SetPressure[PressureUnit.bar_a];
            }
        }

        // The pressure drop enters RecalculatePressure, so Pressure listeners are notified as
        // well.
        protected virtual void PressureDrop_Changed(object sender, EventArgs e)
        {
            this.ItemChanged(sender, e);
            this.Pressure.OnChanged();
        }
        protected virtual void RelievingTemperature_Changed(object sender, EventArgs e)
        {
            this.ItemChanged(sender, e);
        }
        protected virtual void OperatingTemperature_Changed(object sender, EventArgs e)
        {
            this.ItemChanged(sender, e);
        }
        protected virtual void BackPressureConstant_Changed(object sender, EventArgs e)
        {
            this.ItemChanged(sender, e);
        }
        protected virtual void BackPressureSupImpVariable_Changed(object sender, EventArgs e)
        {
            this.ItemChanged(sender, e);
        }
        protected virtual void BackPressureBuiltUp_Changed(object sender, EventArgs e)
        {
            this.ItemChanged(sender, e);
        }
        protected virtual void RequiredMassFlow_Changed(object sender, EventArgs e)
        {
            this.ItemChanged(sender, e);
        }
        protected virtual void RequiredVolumeFlow_Changed(object sender, EventArgs e)
        {
            this.ItemChanged(sender, e);
        }

        protected virtual void RequiredStandardVolumeFlow_Changed(object sender, EventArgs e)
        {
            this.ItemChanged(sender, e);
        }
        private void MAWP_Changed(object sender, EventArgs e)
        {
            this.ItemChanged(sender, e);
        }

        // Recalculates the working pressure, then raises its Changed event. The Pressure getter on
        // the next line recalculates once more before notifying.
        protected virtual void Overpressure_Changed(object sender, EventArgs e)
        {
            this.ItemChanged(sender, e);
            this.RecalculatePressure();
            
            this.Pressure.OnChanged();
        }

        // Runtime-serialization callback invoked by formatters from System.Runtime.Serialization,
        // not by XmlSerializer. It mutes ItemChanged until the matching OnDeserialized callback.
        [OnDeserializing]
        private void OnDeserializingMethod(StreamingContext context)
        {
            this._stopFiringEvents = true;
        }

        // Attaches this object's handlers to the deserialized value objects again. Only
        // _pressureDrop is null-checked; every other field is dereferenced directly.
        [OnDeserialized]
        private void OnDeserializedMethod(StreamingContext context)
        {
            this._requiredMassFlow.Changed += this.RequiredMassFlow_Changed;
            this._requiredVolumeFlow.Changed += this.RequiredVolumeFlow_Changed;
            this._requiredStandardVolumeFlow.Changed += this.RequiredStandardVolumeFlow_Changed;
            this._mawp.Changed += this.MAWP_Changed;
            this._overpressure.Changed += this.Overpressure_Changed;
            this._setPressure.Changed += this.SetPressure_Changed;
            this._backPressureConstant.Changed += this.BackPressureConstant_Changed;
            this._backPressureSupImpVariable.Changed += this.BackPressureSupImpVariable_Changed;
            this._backPressureBuiltUp.Changed += this.BackPressureBuiltUp_Changed;
            this._relievingTemperature.Changed += this.RelievingTemperature_Changed;
            this._operatingTemperature.Changed += this.OperatingTemperature_Changed;
            this._overpressure.Changed += this.Overpressure_Changed;

            if (this._pressureDrop != null)
            {
                this._pressureDrop.Changed += this.PressureDrop_Changed;
            }
            // Unmutes ItemChanged only after all handlers are attached again.
            this._stopFiringEvents = false;
        }

        // Rebuilds the state list from scratch. Each failing rule adds one state item that carries
        // the rule's ErrorMessage, and MAWP can produce two items because two rules check it.
        protected override void OnUpdateState()
        {
            this.ClearState();
            {
                var rule = new MAWPRule();

                if (!rule.Validate(this.MAWP))
                {
                    var item = new IncorrectMAWPStateItem(this);
                    item.Message = rule.ErrorMessage;
                    this.AddStateItem(item);
                }

                var checkRule = new MAWPCheckRule(this);
                if (!checkRule.Validate(this.MAWP))
                {
                    var item = new IncorrectMAWPStateItem(this);
                    item.Message = checkRule.ErrorMessage;
                    this.AddStateItem(item);
                }
            }
            {
                var rule = new OverpressureRule();

                if (!rule.Validate(this.Overpressure))
                {
                    var item = new IncorrectOverpressureStateItem(this);
                    item.Message = rule.ErrorMessage;
                    this.AddStateItem(item);
                }
            }

            {
                // Reading BackPressure here recomputes it from its parts before validation.
                var rule = new SuperimposedBackPressureRule(this);

                if (!rule.Validate(this.BackPressure))
                {
                    var item = new IncorrectBackPressureStateItem(this);
                    item.Message = rule.ErrorMessage;
                    this.AddStateItem(item);
                }
            }

            {
                var rule = new ConstantBackPressureRule(this);

                if (!rule.Validate(this.BackPressureConstant))
                {
                    var item = new IncorrectConstantBackPressureStateItem(this);
                    item.Message = rule.ErrorMessage;
                    this.AddStateItem(item);
                }
            }
            {
                // The mass-flow rule is the only one here that is given the parent sizing rather
                // than this condition.
                var rule = new MassFlowRule(this.ParentSizing);

                if (!rule.Validate(this.RequiredMassFlow))
                {
                    var item = new IncorrectMassFlowStateItem(this);
                    item.Message = rule.ErrorMessage;
                    this.AddStateItem(item);
                }
            }
            {
                var rule = new VolumeFlowRule();

                if (!rule.Validate(this.RequiredVolumeFlow))
                {
                    var item = new IncorrectVolumeFlowStateItem(this);
                    item.Message = rule.ErrorMessage;
                    this.AddStateItem(item);
                }
            }
        }

        // Spreads the parent configuration's environmental pressure, without events, to this
        // condition's pressures, both sizing results, and each valve's set pressure, results and
        // approval limits. It returns early when there is no parent sizing or no valve collection.
        public void SetNewEnvPressureWithoutEvent()
        {
            if (this.ParentSizing == null)
            {
                return;
            }
            var envPressure =ParentSizing.Configuration.EnvironmentalPressure;
            // Builds a new PressureA from the configured value in its own selected unit. This
            // single instance is then passed to every receiver below.
            envPressure=new PressureA(envPressure[envPressure.SelectedUnit], envPressure.SelectedUnit);
           
           SetEnvPressure(this._backPressure, envPressure);
            SetEnvPressure(this._backPressureConstant, envPressure);
            SetEnvPressure(this._backPressureSupImpVariable, envPressure);
            SetEnvPressure(this._mawp, envPressure);
            SetEnvPressure(this._pressure, envPressure);
            SetEnvPressure(this._setPressure, envPressure);

            // Calculation results may not exist yet, so they are updated only when present.
            if (this.ParentSizing.CalculationResult != null)
            {
                SetEnvPressure(this.ParentSizing.CalculationResult.Cdtp, envPressure);
                SetEnvPressure(this.ParentSizing.CalculationResult.CdtpManual, envPressure);
            }
            var valves = this.ParentSizing.Valves;
            if (valves == null)
            {
                return;
            }


            foreach (Valve v in valves)
            {
                SetEnvPressure(v.SetPressure, envPressure);
                if (v.CalculationResult != null)
                {
                    SetEnvPressure(v.CalculationResult.Cdtp, envPressure);
                    SetEnvPressure(v.CalculationResult.CdtpManual, envPressure);
                }

                // Approvals may be null; when present, all seven approval pressure limits get the
                // new environmental pressure.
                if (v.Approvals != null)
                {
                    SetEnvPressure(v.Approvals.PMAXASME, envPressure);
                    SetEnvPressure(v.Approvals.PMINASME, envPressure);
                    SetEnvPressure(v.Approvals.PMINTUEV, envPressure);
                    SetEnvPressure(v.Approvals.PMAXTUEV, envPressure);
                    SetEnvPressure(v.Approvals.PMAXTUEVSO, envPressure);
                    SetEnvPressure(v.Approvals.PMINTUEVLOWSB, envPressure);
                    SetEnvPressure(v.Approvals.PMINTUEVSB, envPressure);
                }
            }
        }

        // Tolerates null targets, such as _backPressure before its first use, and a null
        // environmental pressure. It does nothing in either case.
        private static void SetEnvPressure(Pressure p, PressureA envPressure)
        {
            if (null == p)
            {
                return;
            }
            if (null == envPressure)
            {
                return;
            }
            p.SetEnvPressureWithoutEvent(envPressure);
        }
    }
}
