/*
 * Specific heat capacity on the PhysicalEntity base, kept internally in J_kg_K. ConvertFrom
 * multiplies a reading by the unit's factor to reach J_kg_K, and ConvertTo divides by the same
 * factor. The operators read both operands in J_kg_K and return a new object in that unit.
 */
using System;

namespace Pelvirel.Valvestar.Core.Units
{
  [Serializable]
  public sealed class SpecificHeatCapacity : PhysicalEntity
  {
    #region Unit definitions
    /// <summary>
    /// The four Btu and cal units share one factor. A Fahrenheit degree and a Rankine degree are
    /// the same size, as are a Celsius degree and a kelvin, and 1 Btu/(lb·°F) equals 1 cal/(g·°C).
    /// So values in these four units are numerically equal.
    /// </summary>
    private const double Btu_lb_FToJ_kg_K = 4186.8;
    private const double Btu_lb_RToJ_kg_K = 4186.8;
    private const double cal_g_CToJ_kg_K = 4186.8;
    private const double cal_g_KToJ_kg_K = 4186.8;
    private const double kJ_kg_KToJ_kg_K = 1000;
    #endregion

    public SpecificHeatCapacity() : base() { }

    public SpecificHeatCapacity(double value, SpecificHeatCapacityUnit unit)
      : base(value, unit) {
    }

    public SpecificHeatCapacity(double value, String unit)
      : base(value, unit) {
    }

    public static SpecificHeatCapacity operator +(SpecificHeatCapacity u1, SpecificHeatCapacity u2)
    {
      // Neither operand changes: 1 kJ_kg_K + 0.5 Btu_lb_F gives 1000 + 2093.4 = 3093.4 J_kg_K.
      return new SpecificHeatCapacity(u1[SpecificHeatCapacityUnit.J_kg_K] + u2[SpecificHeatCapacityUnit.J_kg_K], SpecificHeatCapacityUnit.J_kg_K);
    }

    public static SpecificHeatCapacity operator -(SpecificHeatCapacity u1, SpecificHeatCapacity u2)
    {
      return new SpecificHeatCapacity(u1[SpecificHeatCapacityUnit.J_kg_K] - u2[SpecificHeatCapacityUnit.J_kg_K], SpecificHeatCapacityUnit.J_kg_K);
    }

    public static SpecificHeatCapacity operator *(SpecificHeatCapacity u1, SpecificHeatCapacity u2)
    {
      return new SpecificHeatCapacity(u1[SpecificHeatCapacityUnit.J_kg_K] * u2[SpecificHeatCapacityUnit.J_kg_K], SpecificHeatCapacityUnit.J_kg_K);
    }

    public static SpecificHeatCapacity operator /(SpecificHeatCapacity u1, SpecificHeatCapacity u2)
    {
      return new SpecificHeatCapacity(u1[SpecificHeatCapacityUnit.J_kg_K] / u2[SpecificHeatCapacityUnit.J_kg_K], SpecificHeatCapacityUnit.J_kg_K);
    }

    public override Type UnitType
    {
      get { return typeof(SpecificHeatCapacityUnit); }
    }

    /// <summary>
    /// Enum.Parse is case-sensitive and throws for names not in SpecificHeatCapacityUnit. An enum
    /// name with no case below throws ArgumentOutOfRangeException.
    /// </summary>
    protected override void ConvertFrom(string specificHeatCapacityUnit, double value)
    {
      SpecificHeatCapacityUnit u = (SpecificHeatCapacityUnit)Enum.Parse(typeof(SpecificHeatCapacityUnit), specificHeatCapacityUnit);
      switch (u)
      {
        case SpecificHeatCapacityUnit.Btu_lb_F: Value = value * Btu_lb_FToJ_kg_K; break;
        case SpecificHeatCapacityUnit.Btu_lb_R: Value = value * Btu_lb_RToJ_kg_K; break;
        case SpecificHeatCapacityUnit.cal_g_C: Value = value * cal_g_CToJ_kg_K; break;
        case SpecificHeatCapacityUnit.cal_g_K: Value = value * cal_g_KToJ_kg_K; break;
        // Example: 2.5 kJ_kg_K gives 2500 J_kg_K, and 0.5 cal_g_C gives 2093.4 J_kg_K.
        case SpecificHeatCapacityUnit.kJ_kg_K: Value = value * kJ_kg_KToJ_kg_K; break;
        default:
          throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
      }
    }

    /// <summary>
    /// Inverse of ConvertFrom: 2093.4 J_kg_K reads as 0.5 in any of the Btu or cal units, or as
    /// 2.0934 kJ_kg_K.
    /// </summary>
    protected override double ConvertTo(string specificHeatCapacityUnit)
    {
      SpecificHeatCapacityUnit u = (SpecificHeatCapacityUnit)Enum.Parse(typeof(SpecificHeatCapacityUnit), specificHeatCapacityUnit);
      switch (u)
      {
        case SpecificHeatCapacityUnit.Btu_lb_F: return Value / Btu_lb_FToJ_kg_K;
        case SpecificHeatCapacityUnit.Btu_lb_R: return Value / Btu_lb_RToJ_kg_K;
        case SpecificHeatCapacityUnit.cal_g_C: return Value / cal_g_CToJ_kg_K;
        case SpecificHeatCapacityUnit.cal_g_K: return Value / cal_g_KToJ_kg_K;
        case SpecificHeatCapacityUnit.kJ_kg_K: return Value / kJ_kg_KToJ_kg_K;
        default:
          throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
      }
    }
  }
}
