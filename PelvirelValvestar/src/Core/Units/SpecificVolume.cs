/*
 * Specific volume on the PhysicalEntity base, kept internally in m3_kg. ConvertFrom multiplies a
 * reading by the unit's factor and ConvertTo divides by it. The operators read both operands in
 * m3_kg and return a new object in that unit.
 */
using System;

namespace Pelvirel.Valvestar.Core.Units
{
  [Serializable]
  public sealed class SpecificVolume : PhysicalEntity
  {
    #region Unit definitions
    /// <summary>
    /// Cubic metres per kilogram for one of each named unit. The same factor is used in both
    /// conversion directions, so a round trip returns the original reading up to rounding.
    /// </summary>
    private const double cm3_gTom3_kg = 0.001;
    private const double gal_grTom3_kg = 58.417834731272116;
    private const double in3_ozTom3_kg = 0.0005780366868324399;
    private const double ft3_lbTom3_kg = 0.06242797372531442;
    private const double in3_lbTom3_kg = 3.612729814775342e-05;
    #endregion

    public SpecificVolume() : base()
    {
    }

    public SpecificVolume(double value, SpecificVolumeUnit unit)
      : base(value, unit)
    {
    }

    public SpecificVolume(double value, String unit)
      : base(value, unit)
    {
    }

    public static SpecificVolume operator +(SpecificVolume d1, SpecificVolume d2)
    {
      // Neither operand changes: 2 cm3_g + 0.001 m3_kg gives 0.002 + 0.001 = 0.003 m3_kg.
      return new SpecificVolume(d1[SpecificVolumeUnit.m3_kg] + d2[SpecificVolumeUnit.m3_kg], SpecificVolumeUnit.m3_kg);
    }

    public static SpecificVolume operator -(SpecificVolume d1, SpecificVolume d2)
    {
      return new SpecificVolume(d1[SpecificVolumeUnit.m3_kg] - d2[SpecificVolumeUnit.m3_kg], SpecificVolumeUnit.m3_kg);
    }

    public static SpecificVolume operator *(SpecificVolume d1, SpecificVolume d2)
    {
      return new SpecificVolume(d1[SpecificVolumeUnit.m3_kg] * d2[SpecificVolumeUnit.m3_kg], SpecificVolumeUnit.m3_kg);
    }

    public static SpecificVolume operator /(SpecificVolume d1, SpecificVolume d2)
    {
      return new SpecificVolume(d1[SpecificVolumeUnit.m3_kg] / d2[SpecificVolumeUnit.m3_kg], SpecificVolumeUnit.m3_kg);
    }

    public override Type UnitType
    {
      get { return typeof(SpecificVolumeUnit); }
    }

    /// <summary>
    /// Example: 2 cm3_g gives 0.002 m3_kg, and 1 ft3_lb gives about 0.0624 m3_kg. Enum.Parse is
    /// case-sensitive and throws for unknown names; an enum name with no case throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    protected override void ConvertFrom(string specificVolumeUnit, double value)
    {
      SpecificVolumeUnit u = (SpecificVolumeUnit)Enum.Parse(typeof(SpecificVolumeUnit), specificVolumeUnit);
      switch (u)
      {
        case SpecificVolumeUnit.cm3_g: Value = value * cm3_gTom3_kg; break;
        case SpecificVolumeUnit.gal_gr: Value = value * gal_grTom3_kg; break;
        case SpecificVolumeUnit.in3_oz: Value = value * in3_ozTom3_kg; break;
        case SpecificVolumeUnit.ft3_lb: Value = value * ft3_lbTom3_kg; break;
        case SpecificVolumeUnit.in3_lb: Value = value * in3_lbTom3_kg; break;
        default:
          throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
      }
    }

    /// <summary>
    /// Inverse of ConvertFrom: 0.002 m3_kg reads as 2 cm3_g, or as 0.002 / 0.06243 ≈ 0.032 ft3_lb.
    /// </summary>
    protected override double ConvertTo(string specificVolumeUnit)
    {
      SpecificVolumeUnit u = (SpecificVolumeUnit)Enum.Parse(typeof(SpecificVolumeUnit), specificVolumeUnit);
      switch (u)
      {
        case SpecificVolumeUnit.cm3_g: return Value / cm3_gTom3_kg;
        case SpecificVolumeUnit.gal_gr: return Value / gal_grTom3_kg;
        case SpecificVolumeUnit.in3_oz: return Value / in3_ozTom3_kg;
        case SpecificVolumeUnit.ft3_lb: return Value / ft3_lbTom3_kg;
        case SpecificVolumeUnit.in3_lb: return Value / in3_lbTom3_kg;
        default:
          throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
      }
    }
  }
}
