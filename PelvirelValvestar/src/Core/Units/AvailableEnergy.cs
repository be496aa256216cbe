using System;
using System.Linq;

namespace Pelvirel.Valvestar.Core.Units
{
    /// <summary>
    /// Represent an available energy unit. The default unit is Joule/kg [J/kg].
    /// </summary>
    [Serializable]
    public sealed class AvailableEnergy : PhysicalEntity
    {
        #region Private Constants

        //http://converter.org/data/Ne-A/Energie_-_spezifische_Energie__kJ%2Fkg_-_BTU%2Flb_/
        //[Jkg]= [BTU_lb] / 0.000429923065034
        //http://converter.org/data/Ne-A/Energie_-_spezifische_Energie__Btu_th%2Flb%F6m_-_kJ%2Fkg_/
        //http://www.econext.de/angebot/umrechnen_einheiten/spezif_Enthalpie.htm 
        //[kJ/kg] = [Btu_th/lb] × 2,326 
        //0.0004299322018041 == 1/2326
        private const double Btu_lbToJ_kg = 2326d;

        //http://www.econext.de/angebot/umrechnen_einheiten/spezif_Enthalpie.htm 
        //[kJ / kg] = [kcal / kg] * (4,18)
        private const double cal_gToJ_kg = 4186.8d;

        //http://converter.org/data/Ne-A/Energie_-_spezifische_Energie__kJ%2Fkg_-_BTU%2Flb_/
        //http://www.econext.de/angebot/umrechnen_einheiten/spezif_Enthalpie.htm 
        // 1 kJ/kg = 1.0E+3 m²/s²
        private const double kJ_kgToJ_kg = 1.0E+3d;

        #endregion

        #region Constructors

        public AvailableEnergy()
        {
        }

        public AvailableEnergy(double value, AvailableEnergyUnit unit)
            : base(value, unit as Enum)
        {
        }

        public AvailableEnergy(double value, string unit)
            : base(value, unit)
        {
        }

        /// <summary>
        /// Arithmetic is done in J/kg, and the result is created in J/kg.
        /// </summary>
        public static AvailableEnergy operator +(AvailableEnergy u1, AvailableEnergy u2)
        {
            return new AvailableEnergy(u1[AvailableEnergyUnit.J_kg] + u2[AvailableEnergyUnit.J_kg], AvailableEnergyUnit.J_kg);
        }

        public static AvailableEnergy operator -(AvailableEnergy u1, AvailableEnergy u2)
        {
            return new AvailableEnergy(u1[AvailableEnergyUnit.J_kg] - u2[AvailableEnergyUnit.J_kg], AvailableEnergyUnit.J_kg);
        }

        public static AvailableEnergy operator *(AvailableEnergy u1, AvailableEnergy u2)
        {
            return new AvailableEnergy(u1[AvailableEnergyUnit.J_kg] * u2[AvailableEnergyUnit.J_kg], AvailableEnergyUnit.J_kg);
        }

        public static AvailableEnergy operator /(AvailableEnergy u1, AvailableEnergy u2)
        {
            return new AvailableEnergy(u1[AvailableEnergyUnit.J_kg] / u2[AvailableEnergyUnit.J_kg], AvailableEnergyUnit.J_kg);
        }

        #endregion

        /// <summary>
        /// Gets the type of the unit.
        /// </summary>
        /// <value>The type of the unit.</value>
        public override Type UnitType
        {
            get { return typeof(AvailableEnergyUnit); }
        }

        #region ConvertFrom

        /// <summary>
        /// Converts a value in the specified unit to the default unit and saves this value.
        /// </summary>
        /// <param name="availableEnergyUnit">The specified unit.</param>
        /// <param name="value">The value in the specified unit.</param>
        protected override void ConvertFrom(string availableEnergyUnit, double value)
        {
            // Case-sensitive parse. The default unit J_kg is handled by the indexer and falls to
            // the default branch here.
            AvailableEnergyUnit unit = (AvailableEnergyUnit)Enum.Parse(typeof(AvailableEnergyUnit), availableEnergyUnit);
            switch (unit)
            {
                case AvailableEnergyUnit.Btu_lb:
                    this.Value = value * Btu_lbToJ_kg;
                    break;
                case AvailableEnergyUnit.cal_g:
                    this.Value = value * cal_gToJ_kg;
                    break;
                case AvailableEnergyUnit.kJ_kg:
                    this.Value = value * kJ_kgToJ_kg;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
            }
        }

        #endregion

        #region ConvertTo

        /// <summary>
        /// Converts the from the default unit to the specified unit.
        /// </summary>
        /// <param name="availableEnergyUnit">The specified unit.</param>
        /// <returns>The value in the specified unit.</returns>
        protected override double ConvertTo(string availableEnergyUnit)
        {
            // Divides by the ConvertFrom factors, so 23260 J/kg reads as 10 Btu/lb.
            AvailableEnergyUnit unit = (AvailableEnergyUnit)Enum.Parse(typeof(AvailableEnergyUnit), availableEnergyUnit);
            switch (unit)
            {
                case AvailableEnergyUnit.Btu_lb:
                    return this.Value / Btu_lbToJ_kg;
                case AvailableEnergyUnit.cal_g:
                    return this.Value / cal_gToJ_kg;
                case AvailableEnergyUnit.kJ_kg:
                    return this.Value / (kJ_kgToJ_kg);
                default:
                    throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
            }
        }

        #endregion
    }
}
