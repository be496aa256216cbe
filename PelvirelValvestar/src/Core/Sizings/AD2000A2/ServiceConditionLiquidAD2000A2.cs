/*
 * Validates an AD2000A2 liquid service condition. The temperature and set pressure rules run on
 * every update, and a viscosity check runs only while the valve list is empty.
 * TestViscosityOutOfRange gathers pressure, back pressure, mass flow, density and viscosity in
 * fixed units and hands them to AD2000A2Calc.
 */
using System;
using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Sizings.AD2000A2
{
  [Serializable]
  [PossibleStateItem( typeof( IncorrectViscosityStateItem ) )]
  public sealed class ServiceConditionLiquidAD2000A2 : ServiceConditionAD2000A2
  {
    #region Viscosity

    /// <summary>
    /// Returns false, with too_high false and mu_max NaN, when an input is null or the medium is
    /// not a Liquid; a missing viscosity is passed as NaN instead of ending the test. Values are
    /// converted to bar_a, kg_h, kg_m3 and Pas for the calculation.
    /// </summary>
    internal bool TestViscosityOutOfRange(double d0, double kdr, out bool too_high, out double mu_max)
    {
      too_high = false;
      mu_max = Double.NaN;
      if (ParentSizing == null || Pressure == null || BackPressure == null || RequiredMassFlow == null)
        return false;
      var liquid = ParentSizing.Medium as Liquid;
      if (liquid == null)
        return false;
      bool r = AD2000A2Calc.TestViscosityOutOfRange(Pressure["bar_a"],  
        BackPressure["bar_a"],
        RequiredMassFlow["kg_h"],
        liquid.Density1["kg_m3"],
        liquid.Viscosity != null ? liquid.Viscosity["Pas"] : Double.NaN,
        d0,
        kdr, 
        out too_high,
        out mu_max);
      return r;
    }

    #endregion Viscosity

    /// <summary>
    /// Raised within the update state process to generate a list of state representables.
    /// </summary>
    protected override void OnUpdateState()
    {
      base.OnUpdateState();
      var generalTempVal = new GeneralTemperatureRule();
      if (!generalTempVal.Validate(Temperature))
      {
        var incorrectStateItem =
          new IncorrectTemperatureStateItem(this) { Message = generalTempVal.ErrorMessage };
        this.AddStateItem(incorrectStateItem);
      }
      
      var setPressureVal = new SetPressureRule();
      if (!setPressureVal.Validate(this.SetPressure))
      {
        var incorrectSetPressureStateItem = new IncorrectSetPressureStateItem(this) { Message = setPressureVal.ErrorMessage };
        this.AddStateItem(incorrectSetPressureStateItem);
      }

      // The viscosity check needs an existing, empty valve list, so the method ends here when
      // there is no parent, the list is null or any valve is present.
      if (ParentSizing == null || ParentSizing.Valves == null || ParentSizing.Valves.Count != 0)
        return;
      bool too_high;
      double mu_max;
      // d0 and kdr are passed as NaN, and an item is added only when the test returns true and
      // reports too high.
      if (TestViscosityOutOfRange(Double.NaN, Double.NaN, out too_high, out mu_max))
      {
        if (too_high)
        {
          var incorrectStateItem =
            new IncorrectViscosityStateItem(this)
            {Message = Utils.GetResourceString("ViscosityTooHigh")};
          this.AddStateItem(incorrectStateItem);
        }
      }
    }
  }
}
