/*
 * Power value on the PhysicalEntity base, kept internally in watts. ConvertFrom parses the unit
 * name into PowerUnit and multiplies by that unit's watts factor, and ConvertTo divides by the
 * same factor. Each operator reads both operands in W and returns a new object in W.
 */
using System;

namespace Pelvirel.Valvestar.Core.Units
{
  [Serializable]
  public sealed class Power : PhysicalEntity {

    #region Unit definitions
    // http://math.nist.gov/diskimages/HTML/hb44_2005.html#2005
    private const double ft_lbf_hToW = 0.0003766161;
    /// <summary>
    /// Watts per one of the named unit. ConvertFrom multiplies by these factors and ConvertTo
    /// divides by them, so both directions stay consistent.
    /// </summary>
    private const double ft_lbf_minToW = 0.02259697;
    private const double ft_lbf_sToW = 1.355818;
    private const double kWToW = 1000;
    #endregion    

    public Power() : base() { }

    public Power(double value, PowerUnit unit)
      : base(value, unit) {
    }

    public Power(double value, String unit)
      : base(value, unit) {
    }

    /// <summary>
    /// Operands are left unchanged, and the result is always expressed in W: 1 kW + 500 W gives
    /// 1500 W.
    /// </summary>
    public static Power operator +(Power u1, Power u2) {
      return new Power(u1[PowerUnit.W] + u2[PowerUnit.W], PowerUnit.W);
    }

    public static Power operator -(Power u1, Power u2) {
      return new Power(u1[PowerUnit.W] - u2[PowerUnit.W], PowerUnit.W);
    }

    public static Power operator *(Power u1, Power u2) {
      return new Power(u1[PowerUnit.W] * u2[PowerUnit.W], PowerUnit.W);
    }

    public static Power operator /(Power u1, Power u2) {
      return new Power(u1[PowerUnit.W] / u2[PowerUnit.W], PowerUnit.W);
    }

    public override Type UnitType {
      get { return typeof(PowerUnit); }
    }

    /// <summary>
    /// Example: 2 kW gives 2000 W, and 60 ft_lbf_min gives 60 * 0.02259697 ≈ 1.356 W. Enum.Parse is
    /// case-sensitive and throws for a name that is not in PowerUnit. An enum name with no case
    /// here throws ArgumentOutOfRangeException.
    /// </summary>
    protected override void ConvertFrom(string power, double value) {

      PowerUnit u = (PowerUnit)Enum.Parse(typeof(PowerUnit), power);
      switch (u) {
        case PowerUnit.ft_lbf_h:
          Value = value * ft_lbf_hToW;
          break;
        case PowerUnit.ft_lbf_min:
          Value = value * ft_lbf_minToW;
          break;
        case PowerUnit.ft_lbf_s:
          Value = value * ft_lbf_sToW;
          break;
        case PowerUnit.kW:
          Value = value * kWToW;
          break;
        default:
          throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
      }
    }
    /// <summary>
    /// Inverse of ConvertFrom: 1.355818 W reads as 1 ft_lbf_s, about 60 ft_lbf_min, or 0.001355818
    /// kW.
    /// </summary>
    protected override double ConvertTo(string powerUnit) {
      PowerUnit u = (PowerUnit)Enum.Parse(typeof(PowerUnit), powerUnit);
      switch (u) {
        case PowerUnit.ft_lbf_h:
          return Value / ft_lbf_hToW;
        case PowerUnit.ft_lbf_min:
          return Value / ft_lbf_minToW;
        case PowerUnit.ft_lbf_s:
          return Value / ft_lbf_sToW;
        case PowerUnit.kW:
          return Value / kWToW;
        default:
          throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
      }
    }
  }
}
