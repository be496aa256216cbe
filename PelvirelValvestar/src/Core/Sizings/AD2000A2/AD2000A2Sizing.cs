/*
 * Sets up the AD2000A2 sizing and the service-condition behaviour that its medium types share.
 * AD2000A2Sizing routes its CalculateHandler to the AD2000A2 calculation. It also builds the
 * service condition for each medium type, seeding the set pressure and back pressure and, for
 * steam, the medium's pressure and temperature. ServiceConditionAD2000A2 keeps overpressure, mass
 * flow and volume flow consistent by recomputing the dependent quantity around the inherited
 * change handler. Each recalculation returns early while ParentSizing is null.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Sizings.AD2000A2
{
  [Serializable]
  [SizingInfo(Standard.AD2000A2, false,
    MediumType.Gas | MediumType.Liquid | MediumType.SaturatedSteam | MediumType.SuperheatedSteam, false,
    "Sizing.AD2000A2.Name")]
  public class AD2000A2Sizing : Sizing
  {
    public AD2000A2Sizing()
    {
      CalculateHandler = Pelvirel.Valvestar.Calculations.AD2000A2.AddCalculation;
    }

    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
      Justification = "It's okay. This is a factory method")]
    public override ServiceCondition CreateServiceCondition(MediumType mediumType)
    {
      // Each medium type gets its own condition type with ParentSizing set to this sizing.
      // SetPressure starts as NaN and BackPressureConstant as 0, both in the sizing's pressure
      // unit and relative to the configured environmental pressure. Any other value, including a
      // combination of flags, reaches the default branch and throws.
      switch (mediumType)
      {
        case MediumType.Gas:
          return new ServiceConditionGasAD2000A2
                 {
                   ParentSizing = this,
                   SetPressure = new Pressure( Double.NaN, this.UnitsInfo[typeof (Pressure)].Unit, this.Configuration.EnvironmentalPressure ),
                   BackPressureConstant = new Pressure( 0, this.UnitsInfo[typeof( Pressure )].Unit, this.Configuration.EnvironmentalPressure )
                 };
        case MediumType.Liquid:
          return new ServiceConditionLiquidAD2000A2
                 {
                   ParentSizing = this,
                   SetPressure = new Pressure( Double.NaN, this.UnitsInfo[typeof( Pressure )].Unit, this.Configuration.EnvironmentalPressure ),
                   BackPressureConstant = new Pressure( 0, this.UnitsInfo[typeof( Pressure )].Unit, this.Configuration.EnvironmentalPressure )
                 };
        case MediumType.SaturatedSteam:
          var saturatedSteam = new ServiceConditionSaturatedSteamAD2000A2
               {                 
                 ParentSizing = this,
                 SetPressure = new Pressure( Double.NaN, this.UnitsInfo[typeof( Pressure )].Unit, this.Configuration.EnvironmentalPressure ),
                 // initialize pressure old value to current media value
               };
          // Pressure is read after SetPressure is assigned and copied into the medium, which must
          // be a Steam here; for any other medium the as-cast gives null and this assignment
          // throws.
          Pressure pressure = saturatedSteam.Pressure;
          (Medium as Steam).Pressure = pressure;
          saturatedSteam.BackPressureConstant = new Pressure( 0, this.UnitsInfo[typeof( Pressure )].Unit, this.Configuration.EnvironmentalPressure );
          // initialize temperature old value to current media value
          saturatedSteam.SetupTemperature( (Medium as Steam).Temperature );
          return saturatedSteam;
        case MediumType.SuperheatedSteam:
          var superheatedSteam = new ServiceConditionSuperheatedSteamAD2000A2
                                 {
                                   ParentSizing = this,
                                   SetPressure = new Pressure( Double.NaN, this.UnitsInfo[typeof( Pressure )].Unit, this.Configuration.EnvironmentalPressure ),
                                   // initialize pressure old value to current media value
                                 };
          Pressure pressure2 = superheatedSteam.Pressure;
          (Medium as Steam).Pressure = pressure2;
          superheatedSteam.BackPressureConstant = new Pressure( 0, this.UnitsInfo[typeof( Pressure )].Unit, this.Configuration.EnvironmentalPressure );
          // initialize temperature old value to current media value
          ( Medium as Steam ).Temperature = new Temperature();
          superheatedSteam.SetupTemperature( (Medium as Steam).Temperature );
          return superheatedSteam;
        default:
          throw new ArgumentOutOfRangeException();
      }
    }

    public override CalculationResult CreateCalculationResult()
    {
      return new AD2000A2CalculationResult {ParentSizing = this};
    }
  }

  /// <summary>
  /// The XmlInclude attributes let the XML serializer handle each of the four derived condition
  /// types wherever this base type is declared.
  /// </summary>
  [Serializable]
  [XmlInclude( typeof( ServiceConditionLiquidAD2000A2 ) )]
  [XmlInclude( typeof( ServiceConditionGasAD2000A2 ) )]
  [XmlInclude( typeof( ServiceConditionSaturatedSteamAD2000A2 ) )]
  [XmlInclude( typeof( ServiceConditionSuperheatedSteamAD2000A2 ) )]
  [PossibleStateItem( typeof( IncorrectVariableBackPressureStateItem ) )]
  public abstract class ServiceConditionAD2000A2 : ServiceCondition
  {
    #region Recalculations

    /// <summary>
    /// Order matters: overpressure is adjusted for the new set pressure before the inherited
    /// handler runs, and volume flow is recomputed last so that it sees both.
    /// </summary>
    protected override void SetPressure_Changed( object sender, EventArgs e )
    {
      RecalculateOverpressure();
      base.SetPressure_Changed( sender, e );
      RecalculateVolumeFlow();
    }

    /// <summary>
    /// At or below 1 bar gauge the overpressure becomes an absolute 0.1 bar, and above that it
    /// becomes 10 percent; for example 0.8 bar_g gives 0.1 bar and 6 bar_g gives 10 percent.
    /// SetpressureChanged always receives the new set pressure first, but no value is chosen
    /// without a ParentSizing (whose environmental pressure the 1 bar_g limit needs) or while
    /// PreventChanging is set.
    /// </summary>
    protected override void RecalculateOverpressure()
    {
      Overpressure.SetpressureChanged( this.SetPressure );
      if (this.ParentSizing == null)
        return;
      if (this.Overpressure.PreventChanging)
        return;
      if (this.SetPressure <= new Pressure(1, 
        PressureUnit.bar_g, 
        this.ParentSizing.Configuration.EnvironmentalPressure))
      {
        // A non-percent unit is kept by converting 0.1 bar into it, while a percent selection is
        // switched to 0.1 in bar.
        if (this.Overpressure.SelectedUnit != "percent")
        {
          this.Overpressure.SetValueWithoutEvent(new Overpressure(0.1, "bar")[this.Overpressure.SelectedUnit], 
            this.Overpressure.SelectedUnit);
        }
        else
        {
          this.Overpressure.SetValueWithoutEvent(0.1, "bar");
        }
        this.Overpressure.Update();
      }
      else
      {
        // A value within 0.01 of 0.1 bar is treated as the small-pressure default and replaced
        // through SetValueWithoutEvent, and any other value goes through
        // IPEControl.SetValueNotNotify. For example 0.105 bar takes the first path and 0.5 bar the
        // second, and both end at 10 percent.
        double d = Overpressure["bar"];
        if (Math.Abs(d - 0.1) < 0.01)
        {
          Overpressure.SetValueWithoutEvent(10, "percent");
        }
        else
        {
          ((IPEControl)this.Overpressure).SetValueNotNotify(10,"percent");
        }
        this.Overpressure.Update();
      }

      base.RecalculateOverpressure();
    }

    /// <summary>
    /// Derives RequiredVolumeFlow from RequiredMassFlow through the AD2000A2 calculation, reading
    /// the result in the volume flow's selected unit so that the unit is kept, then calls Update.
    /// </summary>
    protected void RecalculateVolumeFlow()
    {
      if ( ParentSizing == null )
        return;
      string unit = RequiredVolumeFlow.SelectedUnit;
      double val = Pelvirel.Valvestar.Calculations.AD2000A2.CalculateVolumeFlow( ParentSizing, RequiredMassFlow )[unit];
      RequiredVolumeFlow.SetValueWithoutEvent( val, unit );
      RequiredVolumeFlow.Update();
    }

    protected void RecalculateMassFlow()
    {
      if ( ParentSizing == null )
        return;
      RequiredMassFlow.SetValueWithoutEvent( Pelvirel.Valvestar.Calculations.AD2000A2.CalculateMassFlow( ParentSizing, RequiredVolumeFlow )[RequiredMassFlow.SelectedUnit], RequiredMassFlow.SelectedUnit );
      RequiredMassFlow.Update();
    }

    #endregion Recalculations

    #region Events

    /// <summary>
    /// Each flow handler recomputes the flow it does not own before the inherited handler runs:
    /// mass flow and standard volume flow changes drive volume flow, and a volume flow change
    /// drives mass flow.
    /// </summary>
    protected override void RequiredMassFlow_Changed( object sender, EventArgs e )
    {
      RecalculateVolumeFlow();
      base.RequiredMassFlow_Changed( sender, e );
    }

    protected override void RequiredVolumeFlow_Changed( object sender, EventArgs e )
    {
      RecalculateMassFlow();
      base.RequiredVolumeFlow_Changed( sender, e );
    }

    protected override void RequiredStandardVolumeFlow_Changed( object sender, EventArgs e )
    {
      RecalculateVolumeFlow();
      base.RequiredStandardVolumeFlow_Changed( sender, e );
    }

    protected override void Overpressure_Changed( object sender, EventArgs e )
    {
      base.Overpressure_Changed( sender, e );
      RecalculateVolumeFlow();
    }

    protected override void RelievingTemperature_Changed( object sender, EventArgs e )
    {
      RecalculateVolumeFlow();
      base.RelievingTemperature_Changed( sender, e );
    }

    protected override void ParentSizingChanged( object sender, EventArgs e )
    {
      base.ParentSizingChanged( sender, e );
      RecalculateVolumeFlow();
    }

    #endregion Events

  }
}
