/*
 * Absolute pressure with no ambient reference, built on the PhysicalEntity base and used both on
 * its own and as the ambient pressure inside Pressure. Value is kept in pascals: ConvertFrom
 * multiplies a reading by the unit's factor and ConvertTo divides by it. Each operator converts
 * both operands to Pa and returns a new object in Pa.
 */
using System;

namespace Pelvirel.Valvestar.Core.Units
{
  [Serializable]
  public sealed class PressureA : PhysicalEntity
  {
    #region Unit definitions
    /// <summary>
    /// Pascals per one of each unit. These are the same factors Pressure uses, so both types agree
    /// on a value such as 1 bar = 100000 Pa.
    /// </summary>
    private const double atmToPa = 101325; 
    private const double barToPa = 100000; 
    private const double psiToPa = 6894.757;
    private const double kPaToPa = 1000;
    private const double MPaToPa = 1000000;
    private const double mmHgToPa = 133.3224;
    private const double inHgToPa = 3386.389;
    private const double mmH2OToPa = 9.80665;
    private const double inH2OToPa = 249.0889;
    private const double kgsiToPa = 98066.5;
    #endregion

    public PressureA() : base() { }

    public PressureA(double value, PressureAUnit unit)
      : base(value, unit) {
    }

    public PressureA(double value, String unit)
      : base(value, unit) {
    }

    public static PressureA operator +(PressureA p1, PressureA p2)
    {
      // Neither operand changes: 1 bar + 1 atm gives 100000 + 101325 = 201325 Pa.
      return new PressureA(p1[PressureAUnit.Pa] + p2[PressureAUnit.Pa], PressureAUnit.Pa);
    }

    public static PressureA operator -(PressureA p1, PressureA p2)
    {
      return new PressureA(p1[PressureAUnit.Pa] - p2[PressureAUnit.Pa], PressureAUnit.Pa);
    }

    public static PressureA operator *(PressureA p1, PressureA p2)
    {
      return new PressureA(p1[PressureAUnit.Pa] * p2[PressureAUnit.Pa], PressureAUnit.Pa);
    }

    public static PressureA operator /(PressureA p1, PressureA p2)
    {
      return new PressureA(p1[PressureAUnit.Pa] / p2[PressureAUnit.Pa], PressureAUnit.Pa);
    }

    public override Type UnitType
    {
      get { return typeof(PressureAUnit); }
    }

    /// <summary>
    /// Example: 760 mmHg gives 760 * 133.3224 ≈ 101325.02 Pa. Parsing is case-sensitive, and a name
    /// not in PressureAUnit throws from Enum.Parse.
    /// </summary>
    protected override void ConvertFrom(string pressureUnit, double value)
    {
      PressureAUnit u = (PressureAUnit)Enum.Parse(typeof(PressureAUnit), pressureUnit);
      switch (u)
      {
        case PressureAUnit.atm: Value = value * atmToPa; break;
        case PressureAUnit.bar: Value = value * barToPa; break;
        case PressureAUnit.psi: Value = value * psiToPa; break;
        case PressureAUnit.kPa: Value = value * kPaToPa; break;
        case PressureAUnit.MPa: Value = value * MPaToPa; break;
        case PressureAUnit.mmHg: Value = value * mmHgToPa; break;
        case PressureAUnit.inHg: Value = value * inHgToPa; break;
        case PressureAUnit.mmH2O: Value = value * mmH2OToPa; break;
        case PressureAUnit.inH2O: Value = value * inH2OToPa; break;
        case PressureAUnit.kgsi: Value = value * kgsiToPa; break;
        // kg_sm2 shares the kgsi factor, so the two units convert identically.
        case PressureAUnit.kg_sm2: Value = value * kgsiToPa; break;
        default:
          // Unlike the other throws in these files, this one also passes the parsed unit as the
          // actual value.
          throw new ArgumentOutOfRangeException("unit", u, Utils.GetResourceString("Unit.ArgumentOutOfRange"));
      }
    }

    /// <summary>
    /// Divides the stored pascals by the unit's factor: 101325 Pa reads as 1 atm or 1.01325 bar. An
    /// enum name with no case throws ArgumentOutOfRangeException.
    /// </summary>
    protected override double ConvertTo(string pressureUnit)
    {
      PressureAUnit u = (PressureAUnit)Enum.Parse(typeof(PressureAUnit), pressureUnit);
      switch (u)
      {
        case PressureAUnit.atm: return Value / atmToPa;
        case PressureAUnit.bar: return Value / barToPa;
        case PressureAUnit.psi: return Value / psiToPa;
        case PressureAUnit.kPa: return Value / kPaToPa;
        case PressureAUnit.MPa: return Value / MPaToPa;
        case PressureAUnit.mmHg: return Value / mmHgToPa;
        case PressureAUnit.inHg: return Value / inHgToPa;
        case PressureAUnit.mmH2O: return Value / mmH2OToPa;
        case PressureAUnit.inH2O: return Value / inH2OToPa;
        case PressureAUnit.kgsi: return Value / kgsiToPa;
        case PressureAUnit.kg_sm2: return Value / kgsiToPa;
        default:
          throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
      }
    }
  }
}
