/*
 * Adds steam-specific validation and temperature handling to AD2000A2 service conditions. Both
 * steam conditions check pressure against the IAPWS-IF97 pressure rule, and the saturated one adds
 * nothing more. The superheated one also keeps its temperatures just above saturation whenever set
 * pressure or overpressure changes, and checks a minimal temperature rule.
 */
using System;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.StateManagement;
using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Core.Sizings.AD2000A2
{
  [Serializable]
  [PossibleStateItem( typeof( IncorrectSteamPressureStateItem ) )]
  public abstract class ServiceConditionSteamAD2000A2 : ServiceConditionAD2000A2
  {
    protected ServiceConditionSteamAD2000A2() { }

    protected override void OnUpdateState()
    {
      base.OnUpdateState();

      var pressureRule = new IAPWSIF97SteamFullPressureRule( this );
      if (!pressureRule.Validate(Pressure))
      {
        var stateItem = new IncorrectSteamPressureStateItem( this ) { Message = pressureRule.ErrorMessage };
        this.AddStateItem( stateItem );
      }
    }
  }

  [Serializable]
  public sealed class ServiceConditionSaturatedSteamAD2000A2 : ServiceConditionSteamAD2000A2
  {}

  [Serializable]
  [PossibleStateItem( typeof( IncorrectSuperheatedSteamTemperatureStateItem ) )]
  public class ServiceConditionSuperheatedSteamAD2000A2 : ServiceConditionSteamAD2000A2
  {
    /// <summary>
    /// The base handler runs first, so the overpressure has already been recalculated before the
    /// minimal temperature is derived from Pressure.
    /// </summary>
    protected override void SetPressure_Changed(object sender, EventArgs e)
    {
      base.SetPressure_Changed(sender, e);
      RecalculateMinimalTemperature();
    }

    protected override void Overpressure_Changed(object sender, EventArgs e)
    {
      base.Overpressure_Changed(sender, e);
      RecalculateMinimalTemperature();
    }

    /// <summary>
    /// Sets Temperature and OperatingTemperature to the saturation temperature at Pressure plus
    /// PhysicalEntity.Epsilon, writing each in its own selected unit. It is skipped without a
    /// parent sizing or while Temperature.PreventChanging is set.
    /// </summary>
    private void RecalculateMinimalTemperature()
    {
      if (this.ParentSizing == null)
        return;
      if (this.Temperature.PreventChanging)
        return;
      Temperature t = SaturatedSteam.GetSaturatedTemperature(this.Pressure, this.ParentSizing);
      t[t.SelectedUnit] += PhysicalEntity.Epsilon;
      string saveSelectedUnit = this.Temperature.SelectedUnit;
      this.Temperature[saveSelectedUnit] = t[saveSelectedUnit];
      saveSelectedUnit = this.OperatingTemperature.SelectedUnit;
      this.OperatingTemperature[saveSelectedUnit] = t[saveSelectedUnit];
    }

    /// <summary>
    /// The minimal temperature rule needs the parent sizing, so without one only the inherited
    /// checks run.
    /// </summary>
    protected override void OnUpdateState()
    {
      base.OnUpdateState();
      if (this.ParentSizing == null)
        return;

      var minimalTemperatureRule = new IAPWSIF97SuperheatedSteamTemperatureRule( this, this.ParentSizing );
      if (!minimalTemperatureRule.Validate(Temperature))
      {
        var stateItem = new IncorrectSuperheatedSteamTemperatureStateItem( this ) { Message = minimalTemperatureRule.ErrorMessage };
        this.AddStateItem( stateItem );
      }
    }
  }
}
