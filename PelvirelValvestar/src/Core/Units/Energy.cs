/*
 * Energy kept internally in joules. ConvertFrom multiplies an incoming value by its unit's joule
 * factor and stores the product in Value, and ConvertTo divides Value by the same factor, so every
 * listed unit round-trips through J. The arithmetic operators read both operands in J and return a
 * new Energy in J. Unit names arrive as strings and are parsed against EnergyUnit before the
 * switch picks a factor.
 */
using System;
using System.Xml.Serialization;

namespace Pelvirel.Valvestar.Core.Units
{
    /// <summary>
    /// Energy unit. Basic unit is "J".
    /// </summary>
    [Serializable]
    public sealed class Energy : PhysicalEntity
    {
        /// <summary>
        /// Energy constant in BTUs.
        /// </summary>
        private const double BtuToJ = 1055.056;
        /// <summary>
        /// Energy constant in cals.
        /// </summary>
        private const double calToJ = 4.1868;
        /// <summary>
        /// Energy constant in ft · lbfs.
        /// </summary>
        private const double ft_lbfToJ = 1.355818;
        /// <summary>
        /// Energy constant in kW · hs.
        /// </summary>
        private const double kW_hToJ = 3600000;
        /// <summary>
        /// Energy constant in W · hs.
        /// </summary>
        private const double W_hToJ = 3600;

        /// <summary>
        /// Parameterless constructor.
        /// </summary>
        public Energy() : base() { }
        public Energy(double value, EnergyUnit unit)
            : base(value, unit) { }
        public Energy(double value, string unit)
            : base(value, unit) { }

        /// <summary>
        /// Both sides are converted to J first, so 1 kW_h + 1 W_h gives 3603600 J whatever units
        /// the operands were entered in.
        /// </summary>
        public static Energy operator +(Energy u1, Energy u2)
        {
            return new Energy(u1[EnergyUnit.J] + u2[EnergyUnit.J], EnergyUnit.J);
        }

        public static Energy operator -(Energy u1, Energy u2)
        {
            return new Energy(u1[EnergyUnit.J] - u2[EnergyUnit.J], EnergyUnit.J);
        }

        public static Energy operator *(Energy u1, Energy u2)
        {
            return new Energy(u1[EnergyUnit.J] * u2[EnergyUnit.J], EnergyUnit.J);
        }

        public static Energy operator /(Energy u1, Energy u2)
        {
            return new Energy(u1[EnergyUnit.J] / u2[EnergyUnit.J], EnergyUnit.J);
        }

        #region IPhysicalEntity Members

        public override Type UnitType
        {
            get { return typeof(EnergyUnit); }
        }

        protected override void ConvertFrom(string energyUnit, double value)
        {
            // Enum.Parse with this overload is case-sensitive and throws ArgumentException for a
            // name that is not in EnergyUnit, so only parsed names reach the switch.
            Enum unit = (EnergyUnit)Enum.Parse(typeof(EnergyUnit), energyUnit);

            switch ((EnergyUnit)unit)
            {
                case EnergyUnit.Btu:
                    Value = value * BtuToJ;
                    break;
                case EnergyUnit.cal:
                    Value = value * calToJ;
                    break;
                case EnergyUnit.ft_lbf:
                    Value = value * ft_lbfToJ;
                    break;
                // The kW_h factor of 3600000 is 1000 times the W_h factor of 3600.
                case EnergyUnit.kW_h:
                    Value = value * kW_hToJ;
                    break;
                case EnergyUnit.W_h:
                    Value = value * W_hToJ;
                    break;
                // Any parsed unit without a case here, J among them, throws
                // ArgumentOutOfRangeException carrying the localized resource message.
                default:
                    throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
            };
        }

        protected override double ConvertTo(string energyUnit)
        {
            Enum unit = (EnergyUnit)Enum.Parse(typeof(EnergyUnit), energyUnit);

            switch ((EnergyUnit)unit)
            {
                case EnergyUnit.Btu:
                    // Each return divides by the factor that ConvertFrom multiplied by: 2110.112 J
                    // read in Btu gives 2110.112 / 1055.056 = 2.
                    return Value / BtuToJ;
                case EnergyUnit.cal:
                    return Value / calToJ;
                case EnergyUnit.ft_lbf:
                    return Value / ft_lbfToJ;
                case EnergyUnit.kW_h:
                    return Value / kW_hToJ;
                case EnergyUnit.W_h:
                    return Value / W_hToJ;
                default:
                    // Mirrors ConvertFrom: a unit with no case of its own throws rather than
                    // returning a value.
                    throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
            };
        }

        #endregion
    }
}
