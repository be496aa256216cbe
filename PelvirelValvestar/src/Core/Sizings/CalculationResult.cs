/*
 * Holds the values produced when a valve sizing is calculated under one of several standards, as
 * the shared base for each standard's result type. Each quantity is created once in the
 * constructor and kept in a readonly field. Its setter copies the incoming number into that
 * existing instance, so the object never gets replaced. The parent links find the owning sizing
 * either directly or through the parent valve. CalculateCdtp reads the valve's data and components
 * and the sizing's service condition, passes them to ValveCalc.GetCdtp, and stores the result in
 * the cdtp pressure in gauge bar. The XmlInclude list lets the XML serializer read and write the
 * listed derived result types through this base type.
 */
using System;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.Core.Sizings.ASMEVIII;
using Pelvirel.Valvestar.Core.Sizings.Gost;
using Pelvirel.Valvestar.Core.Sizings.HotWater;
using Pelvirel.Valvestar.Core.Sizings.ISO4126;
using Pelvirel.Valvestar.StateManagement;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Valves;

namespace Pelvirel.Valvestar.Core.Sizings
{
    /// <summary>
    ///   base class for all calculation results
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(VdTUV100.VdTUV100CalculationResult))]
    [XmlInclude(typeof(API520CalculationResult))]
    [XmlInclude(typeof(AD2000A2.AD2000A2CalculationResult))]
    [XmlInclude(typeof(ASMEVIIICalculationResult))]
    [XmlInclude(typeof(GostCalculationResult))]
    [XmlInclude(typeof(ISO4126CalculationResult))]
    [XmlInclude(typeof(HotWaterCalculationResult))]
    public abstract class CalculationResult : StatefulObject
    {
        #region member variables

        /// <summary>
        /// The direct sizing link may be null; the ParentSizing getter then falls back to the
        /// parent valve's sizing.
        /// </summary>
        Sizing               _parentSizing;
        Valve                _parentValve;
        /// <summary>
        /// These quantity fields are readonly, so only the constructor assigns them; the setters
        /// below write numbers into these instances instead of swapping them, and references that
        /// callers already hold keep seeing later values.
        /// </summary>
        readonly MassFlow    _certifiedMassFlow;
        readonly VolumeFlow  _certifiedVolumeFlow;
        readonly StandardVolumeFlow _certifiedStandardVolumeFlow;
        readonly MassFlow    _maximumMassFlow;
        readonly VolumeFlow  _maximumVolumeFlow;
        readonly StandardVolumeFlow _maximumStandardVolumeFlow;
        readonly Percentage  _capacityExceed;
        readonly Area        _requiredDischrgeArea;
        readonly Diameter    _requiredDischargeDiameter;
        readonly Noise       _noiseAD2000A2;
        readonly Force       _reactionForceAD2000A2;
        readonly Noise       _noiseAPI520;
        readonly Force       _reactionForceAPI520;
        readonly Noise       _noiseISO4126;
        readonly Force       _reactionForceISO4126;
        readonly ItemWithoutUnit _Re;
        readonly ItemWithoutUnit _Kv;
        /// <summary>
        /// KshField is readonly but protected, so derived result types can write into it without
        /// replacing it.
        /// </summary>
        protected readonly ItemWithoutUnit KshField;
        /// <summary>
        /// Unlike KshField, KbField is not readonly, so a derived type may assign a different
        /// instance to it.
        /// </summary>
        protected ItemWithoutUnit KbField;
        /// <summary>
        /// _cdtp is filled by CalculateCdtp, while _cdtpManual changes only through its property
        /// setter.
        /// </summary>
        readonly Pressure _cdtp;
        readonly Pressure _cdtpManual;
        /// <summary>
        /// KtpfField is protected and not readonly, so derived types can replace it as well as
        /// write into it.
        /// </summary>
        protected ItemWithoutUnit KtpfField;


        #endregion

        /// <summary>
        /// the 'standard' class constructor which sets the default values
        /// </summary>
        protected CalculationResult()
        {
            // The mass, volume, percentage, area, diameter, noise, force, unitless and pressure
            // quantities all start from their default constructors.
            _certifiedMassFlow   = new MassFlow();
            _certifiedVolumeFlow = new VolumeFlow();
            // The standard volume flows start as NaN in the unit of the current profile's
            // volume-flow standard, so Profile.CurrentProfile and its configuration must already
            // be set when any result is constructed.
            _certifiedStandardVolumeFlow = new StandardVolumeFlow(Double.NaN, Profile.CurrentProfile.Configuration.CurrentVolumeFlowStandard.Unit);

            _maximumMassFlow     = new MassFlow();
            _maximumVolumeFlow   = new VolumeFlow();
            _maximumStandardVolumeFlow = new StandardVolumeFlow(Double.NaN, Profile.CurrentProfile.Configuration.CurrentVolumeFlowStandard.Unit);

            _capacityExceed      = new Percentage();

            _requiredDischrgeArea       = new Area();
            _requiredDischargeDiameter  = new Diameter();

            _noiseAD2000A2         = new Noise();
            _reactionForceAD2000A2 = new Force();

            _noiseAPI520         = new Noise();
            _reactionForceAPI520 = new Force();

            _noiseISO4126         = new Noise();
            _reactionForceISO4126 = new Force();

            // Re and Kv are unitless items, but their setters still go through SelectedUnit like
            // the other quantities.
            _Re = new ItemWithoutUnit();
            _Kv = new ItemWithoutUnit();
            KshField = new ItemWithoutUnit();
            KbField = new ItemWithoutUnit();

            _cdtp = new Pressure();
            _cdtpManual = new Pressure();
            KtpfField = new ItemWithoutUnit();
        }

        #region public properties

        /// <summary>
        /// the parent <see cref="Sizing"/>
        /// </summary>
        [XmlIgnore]
        public virtual Sizing ParentSizing
        {
            get 
            {
                // If no sizing was assigned directly but a valve was, the valve's sizing is
                // returned; for example, a result attached only to a valve reports that valve's
                // sizing, while an explicitly assigned sizing takes precedence.
                if (_parentSizing == null && _parentValve != null)
                {
                    return ParentValve.ParentSizing;
                }

                return _parentSizing; 
            }
            // Assigning null here makes the getter fall back to the parent valve again.
            set { _parentSizing = value; }
        }

        /// <summary>
        /// the parent <see cref="Valve"/>
        /// </summary>
        [XmlIgnore]
        public virtual Valve ParentValve
        {
            // ParentValve is a plain stored reference with no fallback; CalculateCdtp depends on
            // it being set.
            get { return _parentValve; }
            set { _parentValve = value; }
        }


        /// <summary>
        /// the certified mass flow
        /// </summary>
        public virtual MassFlow CertifiedMassFlow
        {
            get { return _certifiedMassFlow; }
            set
            {
                // A null value is ignored and the current value is kept, so setting null cannot
                // clear a result.
                if (value != null)
                {
                    // The number is read from the incoming quantity in its selected unit and
                    // written into the held instance under that same unit; for example, an
                    // incoming 500 in kg/h is stored as 500 under kg/h.
                    _certifiedMassFlow[value.SelectedUnit] = value[value.SelectedUnit];
                }
            }
        }


        /// <summary>
        /// the certified actual volume flow
        /// </summary>
        public virtual VolumeFlow CertifiedVolumeFlow
        {
            // The volume-flow, standard-volume-flow, capacity, area, diameter, noise and force
            // properties below repeat the same null-ignoring copy into their readonly instances.
            get { return _certifiedVolumeFlow; }
            set
            {
                if (value != null)
                {
                    _certifiedVolumeFlow[value.SelectedUnit] = value[value.SelectedUnit];
                }
            }
        }

        /// <summary>
        /// the certified standard volume flow
        /// </summary>
        public virtual StandardVolumeFlow CertifiedStandardVolumeFlow
        {
            get { return _certifiedStandardVolumeFlow; }
            set
            {
                if (value != null)
                {
                    _certifiedStandardVolumeFlow[value.SelectedUnit] = value[value.SelectedUnit];
                }
            }
        }


        /// <summary>
        /// the maximum mass flow
        /// </summary>
        public virtual MassFlow MaximumMassFlow
        {
            get { return _maximumMassFlow; }
            set
            {
                if (value != null)
                {
                    _maximumMassFlow[value.SelectedUnit] = value[value.SelectedUnit];
                }
            }
        }

        /// <summary>
        /// the maximum actual volume flow
        /// </summary>
        public virtual VolumeFlow MaximumVolumeFlow
        {
            get { return _maximumVolumeFlow; }
            set
            {
                if (value != null)
                {
                    _maximumVolumeFlow[value.SelectedUnit] = value[value.SelectedUnit];
                }
            }
        }

        /// <summary>
        /// the maximum standard volume flow
        /// </summary>
        public virtual  StandardVolumeFlow MaximumStandardVolumeFlow
        {
            get { return _maximumStandardVolumeFlow; }
            set
            {
                if (value != null)
                {
                    _maximumStandardVolumeFlow[value.SelectedUnit] = value[value.SelectedUnit];
                }
            }
        }


        /// <summary>
        /// the capacity exceed
        /// </summary>
        public virtual Percentage CapacityExceed
        {
            get { return _capacityExceed; }
            set
            {
                if (value != null)
                {
                    // The percentage is copied in the incoming unit like the flow values, so no
                    // conversion happens here.
                    _capacityExceed[value.SelectedUnit] = value[value.SelectedUnit];
                }
            }
        }


        /// <summary>
        /// the required discharge area
        /// </summary>
        public virtual Area RequiredDischargeArea
        {
            get { return _requiredDischrgeArea; }
            set
            {
                if (value != null)
                {
                    _requiredDischrgeArea[value.SelectedUnit] = value[value.SelectedUnit];
                }
            }
        }

        /// <summary>
        /// the required discharge diameter
        /// </summary>
        public virtual  Diameter RequiredDischargeDiameter
        {
            get { return _requiredDischargeDiameter; }
            set
            {
                if (value != null)
                {
                    _requiredDischargeDiameter[value.SelectedUnit] = value[value.SelectedUnit];
                }
            }
        }


        /// <summary>
        /// the noise according to AD2000 A2
        /// </summary>
        public virtual  Noise NoiseAD2000A2
        {
            get { return _noiseAD2000A2; }
            set
            {
                if (value != null)
                {
                    // Each standard has its own noise and reaction-force pair, so values from
                    // AD2000 A2, API 520 and ISO 4126 can coexist on one result.
                    _noiseAD2000A2[value.SelectedUnit] = value[value.SelectedUnit];
                }
            }
        }

        /// <summary>
        /// the reaction force according to AD2000 A2
        /// </summary>
        public virtual  Force ReactionForceAD2000A2
        {
            get { return _reactionForceAD2000A2; }
            set
            {
                if (value != null)
                {
                    _reactionForceAD2000A2[value.SelectedUnit] = value[value.SelectedUnit];
                }
            }
        }


        /// <summary>
        /// the noise according to API 520
        /// </summary>
        public virtual  Noise NoiseAPI520
        {
            get { return _noiseAPI520; }
            set
            {
                if (value != null)
                {
                    _noiseAPI520[value.SelectedUnit] = value[value.SelectedUnit];
                }
            }
        }

        /// <summary>
        /// the reaction force according to API 520
        /// </summary>
        public virtual  Force ReactionForceAPI520
        {
            get { return _reactionForceAPI520; }
            set
            {
                if (value != null)
                {
                    _reactionForceAPI520[value.SelectedUnit] = value[value.SelectedUnit];
                }
            }
        }


        /// <summary>
        /// the noise according to ISO 4126
        /// </summary>
        public virtual  Noise NoiseISO4126
        {
            get { return _noiseISO4126; }
            set
            {
                if (value != null)
                {
                    _noiseISO4126[value.SelectedUnit] = value[value.SelectedUnit];
                }
            }
        }

        /// <summary>
        /// the reaction force according to ISO 4126
        /// </summary>
        public virtual  Force ReactionForceISO4126
        {
            get { return _reactionForceISO4126; }
            set
            {
                if (value != null)
                {
                    _reactionForceISO4126[value.SelectedUnit] = value[value.SelectedUnit];
                }
            }
        }


        /// <summary>
        /// the Reynolds number
        /// </summary>
        public virtual ItemWithoutUnit Re
        {
            get { return _Re; }
            set
            {
                if (value != null)
                {
                    // Re and Kv are copied through the same unit-indexed path even though they
                    // carry no physical unit.
                    _Re[value.SelectedUnit] = value[value.SelectedUnit];
                }
            }
        }


        /// <summary>
        /// the flow coefficient (volume flow)
        /// </summary>
        public virtual ItemWithoutUnit Kv
        {
            get { return _Kv; }
            set
            {
                if (value != null)
                {
                    _Kv[value.SelectedUnit] = value[value.SelectedUnit];
                }
            }
        }

        /// <summary>
        /// the correction factor for the superheated steam
        /// </summary>
        [XmlIgnore]
        public virtual ItemWithoutUnit Ksh
        {
            // Ksh has no setter and is excluded from XML, so it is not restored from a saved file.
            get
            {
                // When the field holds a number, Reset is called on it before it is returned.
                if (!KshField.IsNaN)
                {
                    KshField.Reset();
                }
                return KshField;
            }
        }

        /// <summary>
        /// the correction factor for back pressure
        /// </summary>
        [XmlIgnore]
        public virtual ItemWithoutUnit Kb
        {
            // Kb follows the same getter pattern as Ksh: no setter, excluded from XML, and Reset
            // is called when the field is not NaN.
            get
            {
                if (!KbField.IsNaN)
                {
                    KbField.Reset();
                }
                return KbField;
            }
        }

        /// <summary>
        /// the correction factor for the pressure correction
        /// </summary>
        [XmlIgnore]
        public ItemWithoutUnit Ktpf
        {
            // Ktpf is excluded from XML, so after loading, it keeps the value set by the
            // constructor rather than a stored one.
            get { return KtpfField; }
            set
            {
                if (value != null)
                {
                    KtpfField[value.SelectedUnit] = value[value.SelectedUnit];
                }
            }
        }

        /// <summary>
        /// the cdtp 
        /// </summary>
        [XmlElement("cdtp")]
        public Pressure Cdtp
        {
            // Cdtp is serialized under the element name cdtp, and reading it back goes through the
            // setter.
            get { return _cdtp; }
            // AssignPressure writes into the existing _cdtp instance rather than replacing it,
            // which keeps the field's readonly instance in use.
            set { _cdtp.AssignPressure(value); }
        }

        /// <summary>
        /// the cdtp manual
        /// </summary>
        [XmlElement("cdtpManual")]
        public Pressure CdtpManual
        {
            // CdtpManual is stored separately from the calculated cdtp, so CalculateCdtp never
            // overwrites it.
            get { return _cdtpManual; }
            set { _cdtpManual.AssignPressure(value); }
        }

        #endregion

        #region methods

        /// <summary>
        /// calculates the Cdtp
        /// </summary>
        internal void CalculateCdtp()
        {
            // This stays NaN when the valve or its sizing is missing, and in that case _cdtp is
            // set to NaN in bar_g.
            double cdtpCopy = double.NaN;

            if (ParentValve != null && ParentValve.ParentSizing != null)
            {
                // The valve's data is fetched once and handed straight to the calculation.
                ValveData data = ParentValve.GetData();

                bool hasSteelBellows = false;
                bool hasX08Spring = false;
                if (ParentValve != null)
                {
                    // Bellows and spring flags come from the valve's components and default to
                    // false.
                    hasSteelBellows = ParentValve.Components.HasSteelBellows;
                    hasX08Spring = ParentValve.Components.HasX08Spring;
                }

                // The four service values start as NaN, so a sizing without a service condition
                // still calls GetCdtp, passing NaN inputs.
                double opPressure = double.NaN;
                double backPressureConstant = double.NaN;
                double backPressure = double.NaN;
                double operatingTemperature = double.NaN;
                // The service condition is read from the valve's sizing, not from this result's
                // own ParentSizing link.
                ServiceCondition sc = ParentValve.ParentSizing.ServiceCondition;
                if (sc != null)
                {
                    // Pressures are read in gauge bar and temperature in degrees Celsius, whatever
                    // units the user selected.
                    opPressure = sc.SetPressure["bar_g"];
                    backPressureConstant = sc.BackPressureConstant["bar_g"];
                    backPressure = sc.BackPressure["bar_g"];
                    operatingTemperature = sc.OperatingTemperature["C"];
                }

                // The bonnet state is passed as well, so ParentValve.Bonnet must be set before
                // this runs; the returned value is then stored in _cdtp in gauge bar.
                cdtpCopy = ValveCalc.GetCdtp(data, opPressure, backPressureConstant, backPressure, operatingTemperature, hasSteelBellows, hasX08Spring, ParentValve.Bonnet.IsOpen);
            }

            ((IPEControl)_cdtp).SetValue(cdtpCopy, "bar_g");
        }


        /// <summary>
        /// recalculates the value
        /// </summary>
        public virtual void Recalculate()
        {
        }

        #endregion

        /// <summary>
        /// Any state update on this result simply clears its state.
        /// </summary>
        protected override void OnUpdateState()
        {
            ClearState();
        }
    }
}
