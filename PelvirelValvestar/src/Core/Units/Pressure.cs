/*
 * Pressure that can be read in gauge (_g) or absolute (_a) units, stored on the PhysicalEntity
 * base as absolute pascals. Each instance owns a PressureA holding the ambient pressure that gauge
 * readings are measured against. Every constructor ends in AssignPressure, which swaps in a fresh
 * copy of that ambient object and hooks its Changed event to this object's OnChanged. Only after
 * that does it write the value, because ConvertFrom and ConvertTo read the ambient pressure for
 * every _g unit. Operators combine Pressure with PressureA and Overpressure. WriteXml and ReadXml
 * persist the value, unit, prevent flag and ambient pressure together.
 */
using System;
using System.Xml;
using System.Globalization;
using Pelvirel.Valvestar.Core.Profiles;

namespace Pelvirel.Valvestar.Core.Units
{
  [Serializable]
  public sealed class Pressure : PhysicalEntity
  {
    #region Unit definitions
    /// <summary>
    /// Pascals per one of each unit. The gauge and absolute variants of a unit share the same
    /// factor and differ only by the ambient offset.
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

    /// <summary>
    /// Used when reading the prevent flag, so "y" and "Y" both count.
    /// </summary>
    private const StringComparison _oic = StringComparison.OrdinalIgnoreCase;

    /// <summary>
    /// Ambient pressure for gauge conversions. It is private to this instance: AssignPressure
    /// replaces it with a new copy and never stores a caller's object.
    /// </summary>
    private PressureA _environmentalPressure;
    /// <summary>
    /// Takes the ambient pressure from the current profile's configuration. AssignPressure copies
    /// it, so later edits to the profile object do not reach this instance.
    /// </summary>
    public Pressure() : this(Profile.CurrentProfile.Configuration.EnvironmentalPressure){}
    public Pressure(double value, PressureUnit unit, PressureA environmentalPressure)
    {
      AssignPressure(value, System.Enum.GetName(UnitType, unit), environmentalPressure[environmentalPressure.SelectedUnit], environmentalPressure.SelectedUnit);
    }

    public Pressure(double value, String unit, PressureA environmentalPressure)
    {
      AssignPressure(value, unit, environmentalPressure[environmentalPressure.SelectedUnit], environmentalPressure.SelectedUnit);
    }

    public Pressure(PressureA environmentalPressure)
    {
      // Starts at NaN in the unit given by SelectedUnitInfo, so the object has an ambient pressure
      // but no value yet.
      AssignPressure(Double.NaN, SelectedUnitInfo.Unit, environmentalPressure[environmentalPressure.SelectedUnit], environmentalPressure.SelectedUnit);
    }

    public Pressure(double value, PressureUnit unit)
      : this()
    {
      // Runs after the chained constructor has installed the profile's ambient pressure, so a
      // gauge unit is converted against it. For example, 1 bar_g with 101325 Pa ambient stores
      // 201325 Pa.
      this[System.Enum.GetName(UnitType, unit)] = value;
    }

    public Pressure(double value, String unit)
      : this()
    {
      this[unit] = value;
    }

    /// <summary>
    /// Copies p's reading in p's selected unit together with p's ambient pressure, so none of p's
    /// objects become shared. A null argument blanks this instance instead: both its value and its
    /// own ambient pressure become NaN, and the current units are kept.
    /// </summary>
    public void AssignPressure(Pressure p)
    {
      if (null == p)
      {
        this[SelectedUnit] = Double.NaN;
        this._environmentalPressure[this._environmentalPressure.SelectedUnit] = Double.NaN;
        return;
      }
      PressureA pa = p.GetEnvPressure();
      this.AssignPressure(p[p.SelectedUnit], p.SelectedUnit, pa[pa.SelectedUnit], pa.SelectedUnit);
    }

    /// <summary>
    /// Order matters here. The old ambient object is unhooked first, so its later changes no longer
    /// raise OnChanged on this object. The new object is then built and hooked. Only after that is
    /// the value written, because converting a _g unit reads the ambient pressure. Finally the unit
    /// becomes the selected unit.
    /// </summary>
    public void AssignPressure(double pressureValue, String pressureUnit, double envPressureValue, String envPressureUnit)
    {
      if (null != this._environmentalPressure)
        this._environmentalPressure.Changed -= new EventHandler(_environmentalPressure_Changed);
      PressureA pa = new PressureA(envPressureValue, envPressureUnit);
      this._environmentalPressure = pa;
      this._environmentalPressure.Changed += new EventHandler(_environmentalPressure_Changed);
      this[pressureUnit] = pressureValue;
      this.SelectedUnit = pressureUnit;
    }

    /// <summary>
    /// Returns a new PressureA with the same value and unit. Editing the result does not touch this
    /// pressure or fire its Changed event.
    /// </summary>
    public PressureA GetEnvPressure()
    {
      PressureA env = this._environmentalPressure;
      PressureA res = new PressureA(env[env.SelectedUnit], env.SelectedUnit);
      return res;
    }

    /// <summary>
    /// Keeps the reading in the selected unit and rebuilds the ambient object around it. With a
    /// gauge unit selected, the stored absolute value moves: 2 bar_g stays 2 bar_g when ambient
    /// drops from 101325 to 95000 Pa, while Value drops from 301325 to 295000 Pa. The old ambient
    /// object is replaced, not edited, so its Changed handler does not run.
    /// </summary>
    public void SetEnvPressureWithoutEvent(PressureA envPressure)
    {
      double pressureValue = this[SelectedUnit];
      String pressureUnit = SelectedUnit;
      double envPressureValue = envPressure[envPressure.SelectedUnit];
      String envPressureUnit = envPressure.SelectedUnit;
      AssignPressure(pressureValue, pressureUnit, envPressureValue, envPressureUnit);
    }

    /// <summary>
    /// Works on a copy of the right operand so the caller's object is not modified. If that copy's
    /// ambient object differs from p1's, it is rebuilt on p1's ambient pressure while keeping its
    /// reading in its own selected unit.
    /// </summary>
    public static Pressure operator +(Pressure p1, Pressure p2Arg)
    {
      Pressure p2 = new Pressure();
      p2.AssignPressure(p2Arg);
      if (p1._environmentalPressure != p2._environmentalPressure)
      {
        String unit = p2.SelectedUnit;
        p2 = new Pressure(p2[unit], unit, p1.GetEnvPressure());
      }
      // Both operands now share p1's ambient pressure, so adding in mmHg_g adds their
      // overpressures: 100 mmHg_g + 50 mmHg_g gives 150 mmHg_g. The result carries a copy of p1's
      // ambient pressure.
      return new Pressure(p1[PressureUnit.mmHg_g] + p2[PressureUnit.mmHg_g], PressureUnit.mmHg_g, p1._environmentalPressure);
    }

    public static Pressure operator +(Pressure p1, Overpressure p2)
    {
      // An Overpressure in percent scales the gauge pressure, so 200000 Pa_g plus 10 percent gives
      // 220000 Pa_g. Any other unit is read in Pa and added to the absolute pressure. The string
      // match is ordinal and case-sensitive.
      if ("percent" == p2.SelectedUnit)
        return new Pressure(p1["Pa_g"] * (1+p2["percent"]/100), "Pa_g", p1._environmentalPressure);
      else
        return new Pressure(p1["Pa_a"] + p2["Pa"], "Pa_a", p1._environmentalPressure);
    }

    public static Pressure operator +(Pressure p1, PressureA p2)
    {
      // Adds the PressureA in Pa to the absolute value and keeps p1's ambient pressure, so the
      // gauge reading rises by the same amount.
      return new Pressure(p1["Pa_a"] + p2["Pa"], "Pa_a", p1._environmentalPressure);
    }

    public static Pressure operator -(Pressure p1, PressureA p2)
    {
      // Subtracts in absolute pascals, with the result on a copy of p1's ambient pressure,
      // mirroring the addition above.
      return new Pressure(p1["Pa_a"] - p2["Pa"], "Pa_a", p1._environmentalPressure);
    }

    public override Type UnitType
    {
      get { return typeof(PressureUnit); }
    }

    /// <summary>
    /// Sets Value in absolute pascals from a reading in the named unit. Gauge units are scaled and
    /// then have the ambient pressure in Pa added; atm and _a units are only scaled. Enum.Parse is
    /// case-sensitive and throws for names not in PressureUnit, and an enum name with no case
    /// throws ArgumentOutOfRangeException.
    /// </summary>
    protected override void ConvertFrom(string pressureUnit, double value)
    {
      PressureUnit u = (PressureUnit)Enum.Parse(typeof(PressureUnit), pressureUnit);
      switch (u)
      {
        // overpressure
        case PressureUnit.atm: Value = value * atmToPa; break;
        // Example: 2 bar_g with 101325 Pa ambient gives 2 * 100000 + 101325 = 301325 Pa.
        case PressureUnit.bar_g: Value = value * barToPa + _environmentalPressure[PressureAUnit.Pa]; break;
        case PressureUnit.psi_g: Value = value * psiToPa + _environmentalPressure[PressureAUnit.Pa]; break;
        case PressureUnit.kPa_g: Value = value * kPaToPa + _environmentalPressure[PressureAUnit.Pa]; break;
        case PressureUnit.MPa_g: Value = value * MPaToPa + _environmentalPressure[PressureAUnit.Pa]; break;
        case PressureUnit.mmHg_g: Value = value * mmHgToPa + _environmentalPressure[PressureAUnit.Pa]; break;
        case PressureUnit.inHg_g: Value = value * inHgToPa + _environmentalPressure[PressureAUnit.Pa]; break;
        case PressureUnit.mmH2O_g: Value = value * mmH2OToPa + _environmentalPressure[PressureAUnit.Pa]; break;
        case PressureUnit.inH2O_g: Value = value * inH2OToPa + _environmentalPressure[PressureAUnit.Pa]; break;
        case PressureUnit.kgsi_g: Value = value * kgsiToPa + _environmentalPressure[PressureAUnit.Pa]; break;
        // kg_sm2_g uses the same factor as kgsi_g, so the two convert identically; the same holds
        // for their _a forms below.
        case PressureUnit.kg_sm2_g: Value = value * kgsiToPa + _environmentalPressure[PressureAUnit.Pa]; break;
        // absolute pressure
        case PressureUnit.bar_a: Value = value * barToPa; break;
        case PressureUnit.psi_a: Value = value * psiToPa; break;
        case PressureUnit.Pa_g: Value = value + _environmentalPressure[PressureAUnit.Pa]; break;
        case PressureUnit.kPa_a: Value = value * kPaToPa; break;
        case PressureUnit.MPa_a: Value = value * MPaToPa; break;
        case PressureUnit.mmHg_a: Value = value * mmHgToPa; break;
        case PressureUnit.inHg_a: Value = value * inHgToPa; break;
        case PressureUnit.mmH2O_a: Value = value * mmH2OToPa; break;
        case PressureUnit.inH2O_a: Value = value * inH2OToPa; break;
        case PressureUnit.kgsi_a: Value = value * kgsiToPa; break;
        case PressureUnit.kg_sm2_a: Value = value * kgsiToPa; break;
        default:
          throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
      }
    }

    /// <summary>
    /// Inverse of ConvertFrom: gauge units subtract the ambient pressure before dividing. With
    /// 101325 Pa ambient, 301325 Pa reads back as 2 bar_g, or as 3.01325 bar_a.
    /// </summary>
    protected override double ConvertTo(string pressureUnit)
    {
      PressureUnit u = (PressureUnit)Enum.Parse(typeof(PressureUnit), pressureUnit);
      switch (u)
      {
        // overpressure
        case PressureUnit.atm: return Value / atmToPa;
        case PressureUnit.bar_g: return (Value - _environmentalPressure[PressureAUnit.Pa]) / barToPa;
        case PressureUnit.psi_g: return (Value - _environmentalPressure[PressureAUnit.Pa]) / psiToPa;
        case PressureUnit.kPa_g: return (Value - _environmentalPressure[PressureAUnit.Pa]) / kPaToPa;
        case PressureUnit.MPa_g: return (Value - _environmentalPressure[PressureAUnit.Pa]) / MPaToPa;
        case PressureUnit.mmHg_g: return (Value - _environmentalPressure[PressureAUnit.Pa]) / mmHgToPa;
        case PressureUnit.inHg_g: return (Value - _environmentalPressure[PressureAUnit.Pa]) / inHgToPa;
        case PressureUnit.mmH2O_g: return (Value - _environmentalPressure[PressureAUnit.Pa]) / mmH2OToPa;
        case PressureUnit.inH2O_g: return (Value - _environmentalPressure[PressureAUnit.Pa]) / inH2OToPa;
        case PressureUnit.kgsi_g: return (Value - _environmentalPressure[PressureAUnit.Pa]) / kgsiToPa;
        case PressureUnit.kg_sm2_g: return (Value - _environmentalPressure[PressureAUnit.Pa]) / kgsiToPa;
        // absolute pressure
        case PressureUnit.bar_a: return Value / barToPa;
        case PressureUnit.psi_a: return Value / psiToPa;
        case PressureUnit.Pa_g: return Value - _environmentalPressure[PressureAUnit.Pa];
        case PressureUnit.kPa_a: return Value / kPaToPa;
        case PressureUnit.MPa_a: return Value / MPaToPa;
        case PressureUnit.mmHg_a: return Value / mmHgToPa;
        case PressureUnit.inHg_a: return Value / inHgToPa;
        case PressureUnit.mmH2O_a: return Value / mmH2OToPa;
        case PressureUnit.inH2O_a: return Value / inH2OToPa;
        case PressureUnit.kgsi_a: return Value / kgsiToPa;
        case PressureUnit.kg_sm2_a: return Value / kgsiToPa;
        default:
          throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
      }
    }

    /// <summary>
    /// Hooked by AssignPressure to the current ambient object. Every gauge reading depends on the
    /// ambient pressure, so a change there is reported as a change of this pressure.
    /// </summary>
    private void _environmentalPressure_Changed(object sender, EventArgs e)
    {
      OnChanged();
    }

    public override void WriteXml(XmlWriter writer)
    {
      // The value is written in the selected unit with invariant formatting, so the decimal
      // separator does not depend on the machine's culture.
      writer.WriteAttributeString("value", this[this.SelectedUnit].ToString(NumberFormatInfo.InvariantInfo));
      writer.WriteAttributeString("unit", this.SelectedUnit);
      if (PreventChanging)
      {
        // The attribute appears only when PreventChanging is set; ReadXml treats a missing
        // attribute as false.
        writer.WriteAttributeString("prevent", "Y");
      }
      // The ambient pressure is saved in its own selected unit under envp- names, so gauge
      // readings reload against the same reference.
      writer.WriteAttributeString("envp-value", this._environmentalPressure[this._environmentalPressure.SelectedUnit].ToString(NumberFormatInfo.InvariantInfo));
      writer.WriteAttributeString("envp-unit", this._environmentalPressure.SelectedUnit);
    }

    /// <summary>
    /// Collects attributes by name and ignores unknown ones. Missing numeric attributes stay NaN
    /// and missing units stay null.
    /// </summary>
    public override void ReadXml(XmlReader reader)
    {
      double value = Double.NaN;
      String unit = null;
      bool prevent = false;
      double envpValue = Double.NaN;
      String envpUnit = null;
      if (reader.HasAttributes)
      {
        while (reader.MoveToNextAttribute())
        {
          switch (reader.Name)
          {
            case "value": value = Convert.ToDouble(reader.Value, NumberFormatInfo.InvariantInfo); break;
            case "unit": unit = reader.Value; break;
            case "prevent": prevent = "Y".Equals(reader.Value, _oic); break;
            case "envp-value": envpValue = Convert.ToDouble(reader.Value, NumberFormatInfo.InvariantInfo); break;
            case "envp-unit": envpUnit = reader.Value; break;
          }
        }
      }
      PreventChanging = prevent;
      // The ambient object is unlocked here so the update below can always be applied.
      this._environmentalPressure.PreventChanging = false;
      // The ambient object is rewritten only when its unit (compared ignoring case) or its value,
      // compared with Utils.IsEquals, differs. This avoids a needless write and any Changed event
      // that write raises. It is done before the pressure itself because the value may be in a
      // gauge unit.
      if (!StringComparer.OrdinalIgnoreCase.Equals(envpUnit, this._environmentalPressure.SelectedUnit) || !Utils.IsEquals(envpValue, this._environmentalPressure[envpUnit]))
      {
        this._environmentalPressure.SelectedUnit = envpUnit;
        this._environmentalPressure[envpUnit] = envpValue;
      }
      // The unit is selected before the value is written into it, once the ambient pressure is
      // final.
      this.SelectedUnit = unit;
      this[unit] = value;
    }
  }
}
