/*
 * Defines validation rules for service-condition inputs such as steam pressure and temperature,
 * back pressure, viscosity and volume flow. Each rule hands a Range to the Rule base and overrides
 * Validate, which returns false on failure and sets errMessage from a resource string filled with
 * the limits in the checked value's unit. Each Validate clears errMessage on success, apart from
 * the NaN paths that return true early. Every rule throws ArgumentException when given the wrong
 * PhysicalEntity type, because the check compares GetType() exactly, and in
 * SuperimposedBackPressureRule it comes after that rule's null checks. Some rules keep a
 * ServiceCondition or Sizing reference, so their outcome depends on other inputs at the time of
 * the call.
 */
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.AD2000A2;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Rules
{
    /// <summary>
    /// Limits the steam pressure to the range 0 to 22 MPa_a. The low end is exclusive and the high
    /// end inclusive.
    /// </summary>
    public sealed class IAPWSIF97SteamFullPressureRule : Rule
    {
        /// <summary>
        /// The service condition whose Pressure is tested against the range.
        /// </summary>
        private ServiceCondition _serviceCondition;

        public IAPWSIF97SteamFullPressureRule(ServiceCondition serviceCondition)
            : base(new Range(new Pressure(0, "MPa_a"), new Pressure(22, "MPa_a")))
        {
            _serviceCondition = serviceCondition;
        }

        public override bool Validate(PhysicalEntity validatedValue)
        {
            // The exact-type test rejects any type other than Pressure.
            if (validatedValue.GetType() != typeof (Pressure))
                throw new System.ArgumentException("Incorrect type");
            var cValue = (Pressure) validatedValue;
            var lowLimit = (Pressure) Range.LowLimit;
            var highLimit = (Pressure) Range.HighLimit;
            // The environment pressure of the checked value is copied onto both range limits
            // without raising events, so limit comparisons use the same ambient reference as the
            // value.
            lowLimit.SetEnvPressureWithoutEvent(cValue.GetEnvPressure());
            highLimit.SetEnvPressureWithoutEvent(cValue.GetEnvPressure());

            // A NaN in the selected unit fails with the same message as an out-of-range value.
            if (double.IsNaN(validatedValue[validatedValue.SelectedUnit]))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectFullPressure"),
                                    Range.LowLimit.ToString(validatedValue.SelectedUnit),
                                    Range.HighLimit.ToString(validatedValue.SelectedUnit));
                return false;
            }
            // The bounds are applied to the service condition's Pressure. For example, 22 MPa_a
            // passes, while 0 MPa_a and 22.1 MPa_a fail.
            if (_serviceCondition.Pressure <= Range.LowLimit ||
                _serviceCondition.Pressure > Range.HighLimit)
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectFullPressure"),
                                    Range.LowLimit.ToString(validatedValue.SelectedUnit),
                                    Range.HighLimit.ToString(validatedValue.SelectedUnit));
                return false;
            }

            errMessage = string.Empty;
            return true;
        }
    }

    /// <summary>
    /// Accepts steam pressures from 1 to 220 bar_a, both ends inclusive.
    /// </summary>
    public sealed class ISO4126SteamPressureRule : Rule
    {
        public ISO4126SteamPressureRule()
            : base(new Range(new Pressure(1, "bar_a"), new Pressure(220, "bar_a")))
        {
        }

        public override bool Validate(PhysicalEntity validatedValue)
        {
            if (validatedValue.GetType() != typeof (Pressure))
                throw new System.ArgumentException("Incorrect type");
            // A NaN value fails instead of being skipped.
            if (double.IsNaN(validatedValue[validatedValue.SelectedUnit]))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectSteamPressure"),
                                    Range.LowLimit.ToString(validatedValue.SelectedUnit),
                                    Range.HighLimit.ToString(validatedValue.SelectedUnit));
                return false;
            }
            // The validated value itself is compared here, so exactly 1 or 220 bar_a passes.
            if (validatedValue < Range.LowLimit || validatedValue > Range.HighLimit)
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectSteamPressure"),
                                    Range.LowLimit.ToString(validatedValue.SelectedUnit),
                                    Range.HighLimit.ToString(validatedValue.SelectedUnit));
                return false;
            }

            errMessage = string.Empty;
            return true;
        }
    }

    /// <summary>
    /// Accepts temperatures strictly between 0 °C and 800 °C.
    /// </summary>
    public sealed class IAPWSIF97SaturatedSteamTemperatureRule : Rule
    {
        public IAPWSIF97SaturatedSteamTemperatureRule()
            : base(new Range(new Temperature(0, "C"), new Temperature(800, "C")))
        {
        }
        public override bool Validate(PhysicalEntity validatedValue)
        {
            if (validatedValue.GetType() != typeof (Temperature))
                throw new System.ArgumentException("Incorrect type");
            if (double.IsNaN(validatedValue[validatedValue.SelectedUnit]))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectSteamTemperature"),
                                    Range.LowLimit.ToString(validatedValue.SelectedUnit),
                                    Range.HighLimit.ToString(validatedValue.SelectedUnit));
                return false;
            }
            // Both ends are exclusive, so exactly 0 °C or 800 °C fails.
            if (validatedValue <= Range.LowLimit || validatedValue >= Range.HighLimit)
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectSteamTemperature"),
                                    Range.LowLimit.ToString(validatedValue.SelectedUnit),
                                    Range.HighLimit.ToString(validatedValue.SelectedUnit));
                return false;
            }

            errMessage = string.Empty;
            return true;
        }
    }

    /// <summary>
    /// The low limit is not fixed: it is the saturation temperature at the current service
    /// pressure, worked out on every call. The high limit is 800 °C.
    /// </summary>
    public sealed class IAPWSIF97SuperheatedSteamTemperatureRule : Rule
    {
        private ServiceCondition _serviceCondition;
        private Sizing _sizing;

        public IAPWSIF97SuperheatedSteamTemperatureRule(ServiceCondition serviceCondition, Sizing sizing)
            : base(new Range(null, new Temperature(800, "C")))
        {
            _serviceCondition = serviceCondition;
            _sizing = sizing;
        }

        public override bool Validate(PhysicalEntity validatedValue)
        {
            if (validatedValue.GetType() != typeof (Temperature))
                throw new System.ArgumentException("Incorrect type");
            // The saturation temperature is computed before the NaN check, because the failure
            // message needs it too.
            var lowLimit = SaturatedSteam.GetSaturatedTemperature(_serviceCondition.Pressure, _sizing);
            if (double.IsNaN(validatedValue[validatedValue.SelectedUnit]))
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectSteamTemperature"),
                                    lowLimit.ToString(validatedValue.SelectedUnit),
                                    Range.HighLimit.ToString(validatedValue.SelectedUnit));
                return false;
            }
            // The temperature must be strictly above saturation and at most 800 °C. Exactly 800 °C
            // passes, while a temperature equal to saturation fails.
            if (validatedValue <= lowLimit || validatedValue > Range.HighLimit)
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectSteamTemperature"),
                                    lowLimit.ToString(validatedValue.SelectedUnit),
                                    Range.HighLimit.ToString(validatedValue.SelectedUnit));
                return false;
            }

            errMessage = string.Empty;
            return true;
        }
    }

    /// <summary>
    /// Requires the superimposed back pressure to be below the service pressure.
    /// </summary>
    public sealed class SuperimposedBackPressureRule : Rule
    {
        private readonly ServiceCondition _serviceCondition;

        public SuperimposedBackPressureRule(ServiceCondition serviceCondition)
            : base(new Range(new Pressure(0, "bar_a"), null))
        {
            _serviceCondition = serviceCondition;
        }

        public override bool Validate(PhysicalEntity validatedValue)
        {
            // A missing value, a missing service condition or a missing service pressure all count
            // as valid. These checks run before the type test, so a null value never throws.
            if (null == validatedValue)
                return true;
            if (_serviceCondition == null)
                return true;
            if (null == _serviceCondition.Pressure)
                return true;
            if (validatedValue.GetType() != typeof (Pressure))
                throw new System.ArgumentException("Incorrect type");

            var cValue = (Pressure) validatedValue;
            var lowLimit = (Pressure)Range.LowLimit;
            lowLimit.SetEnvPressureWithoutEvent(cValue.GetEnvPressure());

            // A NaN back pressure or NaN service pressure also passes, because there is nothing to
            // compare.
            if (validatedValue.IsNaN)
                return true;
            if (_serviceCondition.Pressure.IsNaN)
                return true;
            // Equal pressures fail. For example, with a service pressure of 10 bar_a, 10 bar_a is
            // rejected and 9.5 bar_a is accepted.
            if (validatedValue >= _serviceCondition.Pressure)
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectSuperimposedBackPressure"), _serviceCondition.Pressure.ToString(validatedValue.SelectedUnit));
                return false;
            }

            errMessage = string.Empty;
            return true;
        }
    }

    /// <summary>
    /// Checks a PressureA value against a lower limit of 0 bar.
    /// </summary>
    public sealed class VariableBackPressureRule : Rule
    {
        private ServiceCondition _serviceCondition;

        public VariableBackPressureRule(ServiceCondition serviceCondition)
            : base(new Range(new PressureA(0, "bar"), null))
        {
            _serviceCondition = serviceCondition;
        }

        public override bool Validate(PhysicalEntity validatedValue)
        {
            // This rule accepts only PressureA, not Pressure.
            if (validatedValue.GetType() != typeof (PressureA))
                throw new System.ArgumentException("Incorrect type");
            // Only values below zero fail, so exactly 0 bar passes.
            if (validatedValue < Range.LowLimit)
            {
                errMessage = Utils.GetResourceString("IncorrectVariableBackPressure");
                return false;
            }

            errMessage = string.Empty;
            return true;
        }
    }

    /// <summary>
    /// Checks that viscosity is not negative. The stored density goes into the limit's Viscosity.
    /// </summary>
    public sealed class ViscosityRule : Rule
    {
        private Density _density;

        public ViscosityRule(Density density)
            : base(new Range(null, null))
        {
            _density = density;
        }

        public override bool Validate(PhysicalEntity validatedValue)
        {
            if (validatedValue.GetType() != typeof(Viscosity))
                throw new System.ArgumentException("Incorrect type");
            // NaN is accepted and returns before errMessage is touched.
            if (double.IsNaN(validatedValue[validatedValue.SelectedUnit]))
            {
                return true;
            }
            // The range is rebuilt on each call with a 0 cP limit that carries the rule's density.
            Range = new Range(new Viscosity(0, ViscosityUnit.cP, _density), null);
            if (validatedValue < Range.LowLimit)
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectViscosity"),
                                    Range.LowLimit.ToString(validatedValue.SelectedUnit));
                return false;
            }

            errMessage = string.Empty;
            return true;
        }
    }

    /// <summary>
    /// Requires a volume flow strictly above 0 m3/h.
    /// </summary>
    public sealed class VolumeFlowRule : Rule
    {
        public VolumeFlowRule()
            : base(new Range(new VolumeFlow(0, VolumeFlowUnit.m3_h), null))
        {
        }

        public override bool Validate(PhysicalEntity validatedValue)
        {
            if (validatedValue.GetType() != typeof (VolumeFlow))
                throw new System.ArgumentException("Incorrect type");
            if (double.IsNaN(validatedValue[validatedValue.SelectedUnit]))
            {
                return true;
            }
            // NaN values return earlier and pass. Zero fails here, as does any negative flow.
            if (validatedValue <= Range.LowLimit)
            {
                errMessage = string.Format(Utils.GetResourceString("IncorrectVolumeFlow"),
                                    Range.LowLimit.ToString(validatedValue.SelectedUnit));
                return false;
            }

            errMessage = string.Empty;
            return true;
        }
    }
}
