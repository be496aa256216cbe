/*
 * Length kept internally in metres, and left unsealed so that Diameter can build on it.
 * ConvertFrom multiplies a value by its unit's metre factor into Value, and ConvertTo divides
 * Value by the same factor, so mm, cm, ft, inch and yd all pass through m. The operators read both
 * operands in m and return a new Length in m. Unit strings are parsed against LengthUnit before
 * the switch.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Pelvirel.Valvestar.Core.Units
{
    /// <summary>
    /// Length unit. Basic unit is "m".
    /// </summary>
    [Serializable]
    public class Length :PhysicalEntity
    {
        /// <summary>
        /// Length constant in millimeters. 
        /// </summary>
        private const double mmToM = 0.001;
        /// <summary>
        /// Length constant in centimeters.
        /// </summary>
        private const double cmToM = 0.01;
        /// <summary>
        /// Length constant in foots.
        /// </summary>
        private const double ftToM = 0.3048;
        /// <summary>
        /// Length constant in inches.
        /// </summary>
        private const double inchToM = 0.0254;
        /// <summary>
        /// Length constant in yards
        /// </summary>
        private const double ydToM = 0.9144;

        /// <summary>
        /// Parameterless constructor.
        /// </summary>
        public Length()
            : base() { }
        public Length(double value, LengthUnit unit)
            : base(value, unit) { }
        public Length(double value, string unit)
            : base(value, unit) { }

        /// <summary>
        /// Operands are read in m before adding: 1 ft + 1 inch gives 0.3048 + 0.0254 = 0.3302 m.
        /// </summary>
        public static Length operator +(Length l1, Length l2)
        {
            return new Length(l1[LengthUnit.m] + l2[LengthUnit.m], LengthUnit.m);
        }

        public static Length operator -(Length l1, Length l2)
        {
            return new Length(l1[LengthUnit.m] - l2[LengthUnit.m], LengthUnit.m);
        }

        /// <summary>
        /// Multiplication and division also work on metre values, so 2 m * 3 m returns a Length of
        /// 6 tagged m.
        /// </summary>
        public static Length operator *(Length l1, Length l2)
        {
            return new Length(l1[LengthUnit.m] * l2[LengthUnit.m], LengthUnit.m);
        }

        public static Length operator /(Length l1, Length l2)
        {
            return new Length(l1[LengthUnit.m] / l2[LengthUnit.m], LengthUnit.m);
        }

        #region IPhysicalEntity Members

        public override Type UnitType
        {
            get { return typeof(LengthUnit); }
        }

        protected override void ConvertFrom(string lenghtUnit, double value)
        {
            // Enum.Parse rejects names outside LengthUnit with ArgumentException, and the match is
            // case-sensitive.
            Enum unit = (LengthUnit)Enum.Parse(typeof(LengthUnit), lenghtUnit);

            switch ((LengthUnit)unit)
            {
                case LengthUnit.cm:
                    Value = value * cmToM;
                    break;
                case LengthUnit.ft:
                    Value = value * ftToM;
                    break;
                case LengthUnit.inch:
                    Value = value * inchToM;
                    break;
                case LengthUnit.mm:
                    Value = value * mmToM;
                    break;
                // 1 yd is stored as 0.9144 m, three times the ft factor of 0.3048.
                case LengthUnit.yd:
                    Value = value * ydToM;
                    break;
                default:
                    // A parsed unit with no case here, m included, throws
                    // ArgumentOutOfRangeException with the localized message.
                    throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
            }
        }

        protected override double ConvertTo(string lenghtUnit)
        {
            Enum unit = (LengthUnit)Enum.Parse(typeof(LengthUnit), lenghtUnit);

            switch ((LengthUnit)unit)
            {
                case LengthUnit.cm:
                    return Value / cmToM;
                case LengthUnit.ft:
                    return Value / ftToM;
                case LengthUnit.inch:
                    return Value / inchToM;
                case LengthUnit.mm:
                    // Reading 0.025 m in mm divides by 0.001 and gives 25.
                    return Value / mmToM;
                case LengthUnit.yd:
                    return Value / ydToM;
                default:
                    throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
            }
        }

        #endregion
    }
}
