/*
 * Extends the AD2000A2 flow bookkeeping for gas with a standard volume flow, and validates
 * temperature, set pressure and standard volume flow. RequiredMassFlow is the hub: standard volume
 * flow is derived from it and converts back into it. Each override runs its gas-specific step
 * before the base handler adds the volume-flow steps.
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
  public sealed class ServiceConditionGasAD2000A2 : ServiceConditionAD2000A2
  {
    /// <summary>
    /// Derives RequiredStandardVolumeFlow from RequiredMassFlow, keeping the standard volume flow's
    /// selected unit.
    /// </summary>
    private void RecalculateStandardVolumeFlow()
    {
      if ( ParentSizing == null )
        return;
      RequiredStandardVolumeFlow.SetValueWithoutEvent( Pelvirel.Valvestar.Calculations.AD2000A2.CalculateStandardVolumeFlow( ParentSizing, RequiredMassFlow )[RequiredStandardVolumeFlow.SelectedUnit], RequiredStandardVolumeFlow.SelectedUnit );
      RequiredStandardVolumeFlow.Update();
    }

    private void RecalculateMassFlow2()
    {
      if ( ParentSizing == null )
        return;
      RequiredMassFlow.SetValueWithoutEvent( Pelvirel.Valvestar.Calculations.AD2000A2.CalculateMassFlow( ParentSizing, RequiredStandardVolumeFlow )[RequiredMassFlow.SelectedUnit], RequiredMassFlow.SelectedUnit );
      RequiredMassFlow.Update();
    }

    protected override void RequiredMassFlow_Changed( object sender, EventArgs e )
    {
      RecalculateStandardVolumeFlow();
      base.RequiredMassFlow_Changed( sender, e );
    } 

    /// <summary>
    /// Order matters: mass flow is derived from the new volume flow first, so the standard volume
    /// flow is then computed from the updated mass flow.
    /// </summary>
    protected override void RequiredVolumeFlow_Changed( object sender, EventArgs e )
    {
      RecalculateMassFlow();
      RecalculateStandardVolumeFlow();
      base.RequiredVolumeFlow_Changed( sender, e );
    }

    /// <summary>
    /// Trace: a new standard volume flow sets the mass flow here, then the base handler derives the
    /// volume flow from that mass flow.
    /// </summary>
    protected override void RequiredStandardVolumeFlow_Changed( object sender, EventArgs e )
    {
      RecalculateMassFlow2();
      base.RequiredStandardVolumeFlow_Changed( sender, e );
    }

    protected override void ParentSizingChanged( object sender, EventArgs e )
    {
      base.ParentSizingChanged( sender, e );
      RecalculateStandardVolumeFlow();
    }

    /// <summary>
    /// Each rule that fails adds its own state item carrying that rule's error message, and the
    /// checks are independent, so one pass can add several items.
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
      if (!setPressureVal.Validate(SetPressure))
      {
        var incorrectSetPressureStateItem = 
          new IncorrectSetPressureStateItem(this) { Message = setPressureVal.ErrorMessage };
        this.AddStateItem(incorrectSetPressureStateItem);
      }

      var standardVolumeFlowVal = new StandardVolumeFlowRule();
      if (!standardVolumeFlowVal.Validate(RequiredStandardVolumeFlow))
      {
        var incorrectStateItem = new IncorrectStandardVolumeFlowStateItem(this)
        {
          Message = standardVolumeFlowVal.ErrorMessage
        };
        this.AddStateItem(incorrectStateItem);
      }
    }
  }
}
