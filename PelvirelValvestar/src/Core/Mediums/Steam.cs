/*
 * Models water steam as a medium whose isentropic exponent k, specific volume v and, for saturated
 * steam, temperature are computed from pressure and temperature. The property source comes from
 * the parent sizing's KTableSource: IAPWS-IF97 routines, ISO 4126 tables, or "Manual", which picks
 * a source by the concrete sizing type. Update is the single entry point that recomputes k and v.
 * It runs only once a ParentSizing is attached. In Manual mode it leaves any value whose
 * PreventChanging lock is set. SaturatedSteam ties temperature to pressure, so a pressure change
 * first moves the temperature and then recomputes k and v.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.Core.DAL.Steams;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.AD2000A2;
using Pelvirel.Valvestar.Core.Sizings.ISO4126;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Mediums
{
    /// <summary>
    /// Represents the state of a steam: saturated or superheated
    /// </summary>
    [Serializable]
    [PossibleStateItem(typeof(IncorrectSpecificVolumeStateItem), false)]
    [XmlInclude(typeof(SaturatedSteam))]
    [XmlInclude(typeof(SuperheatedSteam))]
    [PossibleStateItem(typeof(IncorrectIsentropicExponentStateItem), false)]
    public abstract class Steam : Medium
    {
        /// <summary>
        /// Isentropic exponent of steam
        /// </summary>
        private ItemWithoutUnit _k;

        /// <summary>
        /// Specific volume of steam (with pressure and temperature)
        /// </summary>
        private SpecificVolume _v;


        /// <summary>
        /// Temperature of steam (with pressure) 
        /// </summary>
        private Temperature _temperature;


        /// <summary>
        /// Implemented by each concrete steam type.
        /// </summary>
        public abstract double C { get; }
        /// <summary>
        /// Writes the computed exponent into k; Update calls it with the current pressure and
        /// temperature.
        /// </summary>
        protected abstract void Setk(Pressure pressure, Temperature temperature);

        /// <summary>
        /// Writes the computed specific volume into v; Update calls it right after Setk.
        /// </summary>
        protected abstract void Setv(Pressure pressure, Temperature temperature);

        /// <summary>
        /// Pressure is the only component that can be swapped for another instance (see the
        /// Pressure setter), so it is not readonly like the others.
        /// </summary>
        private Pressure _pressure = new Pressure();

        /// <summary>
        /// ISO-4126 standrard constants (min temperature for k and v calculcations)
        /// </summary>
        public static readonly Temperature ISO4126SuperheatedSteamMinTemperature = new Temperature(100.0, "C");

        /// <summary>
        /// ISO-4126 standrard constants (max temperature for k and v calculcations)
        /// </summary>
        public static readonly Temperature ISO4126SuperheatedSteamMaxTemperature = new Temperature(600.0, "C");

        /// <summary>
        /// The Changed subscriptions made here connect edits of k and v to ItemChanged, and edits
        /// of temperature and pressure to the overridable handlers that drive recalculation.
        /// </summary>
        protected Steam()
        {
            _k = new ItemWithoutUnit();
            _v = new SpecificVolume();
            _temperature = new Temperature();
            _temperature.Changed += Temperature_Changed;
            _k.Changed += ItemChanged;
            _v.Changed += ItemChanged;
            _pressure.Changed += Pressure_Changed;
        }
        /// <summary>
        /// The display name comes from a resource key built from the runtime type, e.g.
        /// "MediumType.SaturatedSteam". WettedSteam therefore gets its own key. The setter stores
        /// into the base, but this getter never reads it back.
        /// </summary>
        public sealed override string Name
        {
            get { return Utils.GetResourceString("MediumType." + GetType().Name); }
            set { base.Name = value; }
        }

        public sealed override string Formula
        {
            get { return "H2O"; }
            set { base.Formula = value; }
        }

        /// <summary>
        /// The setter copies the incoming value and lock into the existing _k rather than replacing
        /// it, so the ItemChanged subscription stays attached.
        /// </summary>
        public virtual ItemWithoutUnit k
        {
            get { return _k; }
            set
            {
                _k[value.SelectedUnit] = value[value.SelectedUnit];
                _k.PreventChanging = value.PreventChanging;
            }
        }

        /// <summary>
        /// Like k, this copies the value and lock into the existing _v so its Changed subscription
        /// is kept.
        /// </summary>
        public virtual SpecificVolume v
        {
            get { return _v; }
            set
            {
                _v[value.SelectedUnit] = value[value.SelectedUnit];
                _v.PreventChanging = value.PreventChanging;
            }
        }

        /// <summary>
        /// This copies into the existing _temperature instance so Temperature_Changed keeps firing.
        /// </summary>
        public virtual Temperature Temperature
        {
            get { return _temperature; }
            set
            {
                _temperature[value.SelectedUnit] = value[value.SelectedUnit];
                _temperature.PreventChanging = value.PreventChanging;
            }
        }

        /// <summary>
        /// Medium pressure
        /// </summary>
        public virtual Pressure Pressure
        {
            get { return _pressure; }
            // The pressure object itself is replaced, so the handler is moved from the old
            // instance to the new one. A null value leaves no subscription.
            set
            {
                if (_pressure != null)
                {
                    _pressure.Changed -= Pressure_Changed;
                }

                _pressure = value;
                if (_pressure != null)
                {
                    _pressure.Changed += Pressure_Changed;
                }
            }
        }

        /// <summary>
        /// Runs the base checks, then adds one state item for each of k and v that fails its rule,
        /// carrying that rule's message.
        /// </summary>
        protected override void OnUpdateState()
        {
            base.OnUpdateState();

            IsentropicExponentRule rule = new IsentropicExponentRule();
            if (!rule.Validate(k))
            {
                IncorrectIsentropicExponentStateItem stateItem = new IncorrectIsentropicExponentStateItem(this);
                stateItem.Message = rule.ErrorMessage;
                AddStateItem(stateItem);
            }

            SpecificVolumeGeneralRule rule2 = new SpecificVolumeGeneralRule();
            if (!rule2.Validate(v))
            {
                IncorrectSpecificVolumeStateItem stateItem = new IncorrectSpecificVolumeStateItem(this);
                stateItem.Message = rule2.ErrorMessage;
                AddStateItem(stateItem);
            }
        }

        protected virtual void Pressure_Changed(object sender, EventArgs e)
        {
        }

        protected virtual void Temperature_Changed(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// The call does nothing while stopFiringEvents is set or before the medium belongs to a
        /// sizing, because the property source is read from ParentSizing.Configuration.
        /// </summary>
        public void Update()
        {
            if (stopFiringEvents)
                return;

            if (ParentSizing == null)
                return;


            // A table or equation source always overwrites k. In Manual mode k is recomputed only
            // while it is not locked. For example, with KTableSource Manual and k.PreventChanging
            // true, a user-entered k survives every pressure change.
            if (ParentSizing.Configuration.KTableSource != KTable.Manual)
                Setk(Pressure, Temperature);
            else if (!k.PreventChanging)
            {
                Setk(Pressure, Temperature);
            }

            // Same rule for v, checked independently, so k can be locked while v is still
            // recomputed.
            if (ParentSizing.Configuration.KTableSource != KTable.Manual)
                Setv(Pressure, Temperature);
            else if (!v.PreventChanging)
            {
                Setv(Pressure, Temperature);
            }
        }

        /// <summary>
        /// Formatter deserialization does not run the constructor, so the same four handlers are
        /// attached again here.
        /// </summary>
        [OnDeserialized]
        private void OnDeserializedMethod(StreamingContext context)
        {
            _temperature.Changed += Temperature_Changed;
            _k.Changed += ItemChanged;
            _v.Changed += ItemChanged;

            _pressure.Changed += Pressure_Changed;
        }
    }

    /// <summary>
    /// Saturated steam derives its temperature from pressure instead of storing an independent
    /// value.
    /// </summary>
    [Serializable]
    public class SaturatedSteam : Steam
    {
        public SaturatedSteam()
        {
        }


        public override ItemWithoutUnit k
        {
            get { return base.k; }
            set { base.k = value; }
        }

        public override SpecificVolume v
        {
            get { return base.v; }
            set { base.v = value; }
        }

        /// <summary>
        /// Every read recomputes the saturation temperature from the current pressure. When it
        /// differs, the stored value is set in its selected unit without an event and then Update
        /// is raised once. Reading this therefore needs a ParentSizing.
        /// </summary>
        public override Temperature Temperature
        {
            get
            {
                Temperature temp = GetSaturatedTemperature(Pressure, ParentSizing);
                if (base.Temperature != temp)
                {
                    base.Temperature.SetValueWithoutEvent(temp[base.Temperature.SelectedUnit], base.Temperature.SelectedUnit);
                    base.Temperature.Update();
                }

                return base.Temperature;
            }
        }

        /// <summary>
        /// Chooses the saturation-temperature source. In Manual mode only a sizing whose exact type
        /// is ISO4126Sizing uses the ISO table, because GetType() equality does not match
        /// subclasses. Every other sizing uses IAPWS-IF97. Any KTable value not listed throws. The
        /// sizing must be non-null.
        /// </summary>
        public static Temperature GetSaturatedTemperature(Pressure pressure, Sizing sizing)
        {
            switch (sizing.Configuration.KTableSource)
            {
                case KTable.IAPWS_IF97:
                    return ThermodynamicalPropertiesOfWater.Tsatt(pressure);
                case KTable.Manual:
                    return sizing.GetType() == typeof(ISO4126Sizing)
                        ? SteamSourceISO4126.GetSaturatedTemperature(pressure)
                        : ThermodynamicalPropertiesOfWater.Tsatt(pressure);
                case KTable.ISO4126:
                    return SteamSourceISO4126.GetSaturatedTemperature(pressure);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Each branch writes k unit-free without an event and then calls Update once, so listeners
        /// see a single change.
        /// </summary>
        protected override void Setk(Pressure pressure, Temperature temperature)
        {
            if (ParentSizing == null)
                return;

            switch (ParentSizing.Configuration.KTableSource)
            {
                case KTable.IAPWS_IF97:
                    {
                        ThermodynamicalPropertiesOfWater twater = ThermodynamicalPropertiesOfWater.CalculateProperties(temperature, pressure);
                        base.k.SetValueWithoutEvent(twater.k, "free");
                        base.k.Update();
                        break;
                    }
                // The Manual source splits by exact sizing type. ISO4126Sizing uses the ISO
                // saturated table. AD2000A2Sizing gets the fixed value 1.13 regardless of
                // pressure. Any other sizing falls back to IAPWS-IF97.
                case KTable.Manual:
                    if (ParentSizing.GetType() == typeof(ISO4126Sizing))
                    {
                        base.k.SetValueWithoutEvent(SteamSourceISO4126.GetSaturatedk(pressure), "free");
                        base.k.Update();
                    }
                    else
                        if (ParentSizing.GetType() == typeof(AD2000A2Sizing))
                        {
                            base.k.SetValueWithoutEvent(1.13, "free");
                            base.k.Update();
                        }
                        else
                        {
                            ThermodynamicalPropertiesOfWater twater = ThermodynamicalPropertiesOfWater.CalculateProperties(temperature, pressure);
                            base.k.SetValueWithoutEvent(twater.k, "free");
                            base.k.Update();
                        }
                    break;
                case KTable.ISO4126:
                    base.k.SetValueWithoutEvent(SteamSourceISO4126.GetSaturatedk(pressure), "free");
                    base.k.Update();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }


        }

        /// <summary>
        /// Results are read in v's currently selected unit and written back in that unit, so the
        /// user's unit choice is preserved. Unlike Setk, Manual mode has no AD2000A2 branch here.
        /// </summary>
        protected override void Setv(Pressure pressure, Temperature temperature)
        {
            if (ParentSizing == null)
                return;

            switch (ParentSizing.Configuration.KTableSource)
            {
                case KTable.IAPWS_IF97:
                    {
                        ThermodynamicalPropertiesOfWater twater = ThermodynamicalPropertiesOfWater.CalculateProperties(temperature, pressure);
                        base.v.SetValueWithoutEvent(twater.SpecificVolumeSteam[base.v.SelectedUnit], base.v.SelectedUnit);
                        base.v.Update();
                        break;
                    }
                case KTable.Manual:
                    if (ParentSizing.GetType() == typeof(ISO4126Sizing))
                    {
                        base.v.SetValueWithoutEvent(SteamSourceISO4126.GetSaturatedv(pressure)[base.v.SelectedUnit], base.v.SelectedUnit);
                        base.v.Update();
                    }
                    else
                    {
                        ThermodynamicalPropertiesOfWater twater = ThermodynamicalPropertiesOfWater.CalculateProperties(temperature, pressure);
                        base.v.SetValueWithoutEvent(twater.SpecificVolumeSteam[base.v.SelectedUnit], base.v.SelectedUnit);
                        base.v.Update();
                    }
                    break;
                case KTable.ISO4126:
                    base.v.SetValueWithoutEvent(SteamSourceISO4126.GetSaturatedv(pressure)[base.v.SelectedUnit], base.v.SelectedUnit);
                    base.v.Update();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The order matters: the saturation temperature is assigned first, and Update then
        /// computes k and v from the new pressure and that temperature. The temperature is
        /// converted into its currently selected unit before it is assigned.
        /// </summary>
        protected override void Pressure_Changed(object sender, EventArgs e)
        {
            if (ParentSizing == null)
                return;

            string sel = base.Temperature.SelectedUnit;
            double temp = GetSaturatedTemperature(Pressure, ParentSizing)[sel];
            Temperature orig = base.Temperature;
            orig.AssignEntity(new Temperature(temp, sel));
            orig.Update();


            Update();

            base.Pressure_Changed(sender, e);
        }


        public override double C
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

    }

    /// <summary>
    /// Behaves exactly like SaturatedSteam. Only the runtime type name, and thus the resource-based
    /// Name, differs.
    /// </summary>
    [Serializable]
    public sealed class WettedSteam : SaturatedSteam
    {
        public WettedSteam()
        {
        }
    }


}
