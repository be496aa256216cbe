/*
 * Models water as a medium whose derived values (saturation volumes, k, r, enthalpies, xf and xd)
 * are recomputed by Set whenever the temperature, pressure or back pressure object raises Changed.
 * The constructor, the property setters and the post-deserialization hook attach these handlers,
 * and each setter moves its subscription from the old object to the new one. Set reads saturation
 * data at the current pressure, the liquid enthalpy at the actual temperature and saturation data
 * at 1 bar_a, then combines them into xf and xd. The type declares
 * IncorrectHotWaterTemperatureStateItem as a possible state item, which StatefulObject checks
 * before accepting one.
 */
using System;
using System.Runtime.Serialization;
using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.StateManagement;


namespace Pelvirel.Valvestar.Core.Mediums
{
    [Serializable]
    [PossibleStateItem(typeof(IncorrectHotWaterTemperatureStateItem), false)]
    public sealed class HotWater : Medium
    {
        private ItemWithoutUnit _k;
        private ItemWithoutUnit _xd;
        private ItemWithoutUnit _xf;
        private SpecificVolume _v;
        private SpecificVolume _v_;
        private SpecificHeatCapacity _h;
        private SpecificHeatCapacity _h_;
        private SpecificHeatCapacity _r;
        private Temperature _temperature;
        /// <summary>
        /// Pressure and back pressure are created here, so the constructor can subscribe to them
        /// without a null check.
        /// </summary>
        private Pressure _pressure = new Pressure();
        private Pressure _backPressure = new Pressure();


        #region Constructor

        /// <summary>
        /// Both pressure objects share Pressure_Changed, because xd depends on the back pressure
        /// through GetPsi.
        /// </summary>
        public HotWater()
        {
            _temperature = new Temperature();
            _temperature.Changed += Temperature_Changed;
            _pressure.Changed += Pressure_Changed;
            _backPressure.Changed += Pressure_Changed;
        }

        #endregion Constructor

        public override string Name
        {
            get { return Utils.GetResourceString("Medium.Water"); }
        }

        public override string Formula
        {
            get { return "H2O"; }
        }

        public ItemWithoutUnit k
        {
            get { return _k; }
            set { _k = value; }
        }

        public ItemWithoutUnit xd
        {
            get { return _xd; }
            set { _xd = value; }
        }

        public ItemWithoutUnit xf
        {
            get { return _xf; }
            set { _xf = value; }
        }

        public SpecificVolume v
        {
            get { return _v; }
            set { _v = value; }
        }

        public SpecificVolume v_
        {
            get { return _v_; }
            set { _v_ = value; }
        }

        public SpecificHeatCapacity h
        {
            get { return _h; }
            set { _h = value; }
        }

        public SpecificHeatCapacity h_
        {
            get { return _h_; }
            set { _h_ = value; }
        }

        public SpecificHeatCapacity r
        {
            get { return _r; }
            set { _r = value; }
        }

        public Temperature Temperature
        {
            get { return _temperature; }
            set
            {
                // Detaching from the old object stops its later changes from rerunning Set. The
                // value must not be null, since the subscription below dereferences it. The setter
                // doesn't call Set itself, so the derived values refresh only when the new object
                // raises Changed.
                if (_temperature != null)
                    _temperature.Changed -= Temperature_Changed;

                _temperature = value;
                _temperature.Changed += Temperature_Changed;
            }
        }

        public Pressure Pressure
        {
            get { return _pressure; }
            set
            {
                if (_pressure != null)
                    _pressure.Changed -= Pressure_Changed;

                _pressure = value;
                _pressure.Changed += Pressure_Changed;
            }
        }

        public Pressure BackPressure
        {
            get { return _backPressure; }
            set
            {
                if (_backPressure != null)
                    _backPressure.Changed -= Pressure_Changed;

                _backPressure = value;
                _backPressure.Changed += Pressure_Changed;
            }
        }

        private void Set()
        {
            // When either input is missing, Set returns without touching the derived values, so
            // the previous results stay in place.
            if (Temperature == null || Pressure == null)
                return;

            Temperature Tsatt =
                ThermodynamicalPropertiesOfWater.Tsatt(Pressure);
            ThermodynamicalPropertiesOfWater thermodynamicalProperties =
                ThermodynamicalPropertiesOfWater.CalculateProperties(Tsatt, Pressure);
            v = thermodynamicalProperties.SpecificVolumeLiquid;
            v_ = thermodynamicalProperties.SpecificVolumeSteam;
            k = new ItemWithoutUnit(thermodynamicalProperties.k);
            // r is the steam enthalpy minus the liquid enthalpy, both taken at the saturation
            // temperature for the current pressure.
            r =
                thermodynamicalProperties.EnthalpySteam - thermodynamicalProperties.EnthalpyLiquid;

            // Unlike the values above, h uses the actual temperature rather than the saturation
            // temperature.
            h = ThermodynamicalPropertiesOfWater.CalculateProperties(Temperature, Pressure).EnthalpyLiquid;
            // h_ is the saturated liquid enthalpy at 1 bar_a, built with the current profile's
            // environmental pressure.
            Pressure p = new Pressure(1, PressureUnit.bar_a, Profile.CurrentProfile.Configuration.EnvironmentalPressure);
            Temperature Tsatt0 = ThermodynamicalPropertiesOfWater.Tsatt(p);
            h_ = ThermodynamicalPropertiesOfWater
                    .CalculateProperties(Tsatt0, p)
                    .EnthalpyLiquid;

            // xf = 0.6211 · √v, with v in m3/kg; for v = 0.001 this gives 0.6211 · 0.03162 ≈
            // 0.01964.
            xf =
                new ItemWithoutUnit(0.6211 * Math.Sqrt(v["m3_kg"]));
            // xd divides 0.6211 · √(p · v_) by the psi from Calculations.HotWater, which is named
            // in full because this class has the same name. For p = 10 bar_a and v_ = 0.2 m3/kg,
            // the numerator is 0.6211 · 1.4142 ≈ 0.8784.
            xd =
                new ItemWithoutUnit(0.6211 *
                                    Math.Sqrt(Pressure["bar_a"] * v_["m3_kg"]) / Pelvirel.Valvestar.Calculations.HotWater.GetPsi(Pressure, BackPressure, (double)k)
                    );
        }

        /// <summary>
        /// Every change recomputes all derived values, whichever pressure object fired.
        /// </summary>
        private void Pressure_Changed(object sender, EventArgs e)
        {
            Set();
        }

        private void Temperature_Changed(object sender, EventArgs e)
        {
            Set();
        }

        #region Xml Serialization
        /// <summary>
        /// Verknüpft die Events nach dem Deserialisieren
        /// </summary>
        /// <param name="context">The context.</param>
        [OnDeserialized]
        void OnDeserializedMethod(StreamingContext context)
        {
            // Reattaches the three handlers once deserialization finishes, so later changes rerun
            // Set again.
            _temperature.Changed += Temperature_Changed;
            _pressure.Changed += Pressure_Changed;
            _backPressure.Changed += Pressure_Changed;
        }
        #endregion Xml Serialization
    }
}
