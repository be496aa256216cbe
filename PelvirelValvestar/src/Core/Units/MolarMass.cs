/*
 * Two unit types with one named unit each: MolarMass works in kg/kmol and Noise in dB. Their
 * operators read both operands in that unit and build the result in it. In both classes
 * ConvertFrom leaves Value as it is for any unit string, and ConvertTo throws
 * ArgumentOutOfRangeException for every unit it is given.
 */
using System;
using System.Xml.Serialization;

namespace Pelvirel.Valvestar.Core.Units
{
    /// <summary>
    /// Molar mass unit. Basic unit is "kg/kmol".
    /// </summary>
    [Serializable]
    public sealed class MolarMass : PhysicalEntity
    {
        /// <summary>
        /// Parameterless constructor.
        /// </summary>
        public MolarMass() : base() { }
        /// <summary>
        /// Both overloads hand value and unit to PhysicalEntity; kg_kmol is the only MolarMassUnit
        /// member this class names.
        /// </summary>
        public MolarMass(double value, MolarMassUnit unit)
            : base(value, unit) { }
        public MolarMass(double value, string unit)
            : base(value, unit) { }

        /// <summary>
        /// Values are combined as kg/kmol numbers, so 18 and 2 give a MolarMass of 20 kg/kmol.
        /// </summary>
        public static MolarMass operator +(MolarMass m1, MolarMass m2)
        {
            return new MolarMass(m1[MolarMassUnit.kg_kmol] + m2[MolarMassUnit.kg_kmol], MolarMassUnit.kg_kmol);
        }

        public static MolarMass operator -(MolarMass m1, MolarMass m2)
        {
            return new MolarMass(m1[MolarMassUnit.kg_kmol] - m2[MolarMassUnit.kg_kmol], MolarMassUnit.kg_kmol);
        }

        public static MolarMass operator *(MolarMass m1, MolarMass m2)
        {
            return new MolarMass(m1[MolarMassUnit.kg_kmol] * m2[MolarMassUnit.kg_kmol], MolarMassUnit.kg_kmol);
        }

        /// <summary>
        /// Division also keeps the kg_kmol tag: 18 / 2 gives 9 kg/kmol.
        /// </summary>
        public static MolarMass operator /(MolarMass m1, MolarMass m2)
        {
            return new MolarMass(m1[MolarMassUnit.kg_kmol] / m2[MolarMassUnit.kg_kmol], MolarMassUnit.kg_kmol);
        }
        #region IPhysicalEntity Members

        public override Type UnitType
        {
            get { return typeof(MolarMassUnit); }
        }

        protected override void ConvertFrom(string molarMassUnit, double value)
        {
        }

        protected override double ConvertTo(string molarMassUnit)
        {
            // Every call throws with the localized resource message, whatever molarMassUnit holds.
            throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
        }

        #endregion
    }

    /// <summary>
    /// Noise unit. Basic unit is "dB".
    /// </summary>
    [Serializable]
    public sealed class Noise : PhysicalEntity
    {
        /// <summary>
        /// Parameterless constructor.
        /// </summary>
        public Noise() : base() { }
        public Noise(double value, NoiseUnit unit)
            : base(value, unit) { }
        public Noise(double value, string unit)
            : base(value, unit) { }

        /// <summary>
        /// Operands are read in dB and combined as plain numbers, so 3 dB + 4 dB returns 7 dB.
        /// </summary>
        public static Noise operator +(Noise m1, Noise m2)
        {
            return new Noise(m1[NoiseUnit.dB] + m2[NoiseUnit.dB], NoiseUnit.dB);
        }

        public static Noise operator -(Noise m1, Noise m2)
        {
            return new Noise(m1[NoiseUnit.dB] - m2[NoiseUnit.dB], NoiseUnit.dB);
        }

        public static Noise operator *(Noise m1, Noise m2)
        {
            return new Noise(m1[NoiseUnit.dB] * m2[NoiseUnit.dB], NoiseUnit.dB);
        }

        public static Noise operator /(Noise m1, Noise m2)
        {
            return new Noise(m1[NoiseUnit.dB] / m2[NoiseUnit.dB], NoiseUnit.dB);
        }
        #region IPhysicalEntity Members

        public override Type UnitType
        {
            get { return typeof(NoiseUnit); }
        }

        protected override void ConvertFrom(string noiseUnit, double value)
        {
        }

        protected override double ConvertTo(string noiseUnit)
        {
            // As in MolarMass, each call throws regardless of noiseUnit.
            throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
        }

        #endregion
    }
}
