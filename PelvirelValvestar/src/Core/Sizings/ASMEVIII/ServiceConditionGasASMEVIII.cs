/*
 * Extends the ASME VIII service condition for gases with a third flow quantity, the required
 * standard volume flow. Whichever of mass, volume or standard volume flow is changed, the other
 * two are recomputed from it, with mass flow as the hub. Volume changes go to mass and then to
 * standard volume. Standard-volume changes go to mass and then, through the base handler, to
 * volume. State updates add temperature, set-pressure and standard-volume-flow checks to the
 * inherited Kc check.
 */
using System;
using CalculationASMEVIII = Pelvirel.Valvestar.Calculations.ASMEVIII;

namespace Pelvirel.Valvestar.Core.Sizings.ASMEVIII
{
	using Rules = Pelvirel.Valvestar.Rules;
	/// <summary>
	/// Die ASME VIII Betriebsbedingungen für Gase
	/// </summary>
	[System.Serializable]
	public class ServiceConditionGasASMEVIII : ServiceConditionASMEVIII
	{
		#region Constructor

		public ServiceConditionGasASMEVIII()
		{
		}

		#endregion Constructor

		#region Methods, Properties

		/// <summary>
		/// Derives standard volume flow from mass flow in its selected unit. It does nothing
		/// without a parent sizing.
		/// </summary>
		private void RecalculateStandardVolumeFlow()
		{
			if (ParentSizing == null)
			{
				return;
			}
			RequiredStandardVolumeFlow.SetValueWithoutEvent(
				CalculationASMEVIII.CalculateStandardVolumeFlow(ParentSizing, RequiredMassFlow)[RequiredStandardVolumeFlow.SelectedUnit],
				RequiredStandardVolumeFlow.SelectedUnit);
			RequiredStandardVolumeFlow.Update();
		}

		/// <summary>
		/// Derives mass flow from standard volume flow through the calculation module. The medium
		/// must be a Mediums.Gas, or the casts here throw InvalidCastException.
		/// </summary>
		private void RecalculateMassFlow2()
		{
			if (ParentSizing == null)
				return;

            Double StandardVolumeFlow = RequiredStandardVolumeFlow["m3_h"];
            Double Ps = ParentSizing.Configuration.CurrentVolumeFlowStandard.Pressure["Pa"];
            Double Molarmass = ((Mediums.Gas)ParentSizing.Medium).Molarmass;
            Double Ts = ParentSizing.Configuration.CurrentVolumeFlowStandard.Temperature["K"];
            Double Z = ((Mediums.Gas)ParentSizing.Medium).Z;

			RequiredMassFlow.SetValueWithoutEvent(
				CalculationASMEVIII.CalculateMassFlow(ParentSizing, RequiredStandardVolumeFlow)[RequiredMassFlow.SelectedUnit],
				RequiredMassFlow.SelectedUnit);
			RequiredMassFlow.Update();
		}

		/// <summary>
		/// Standard volume flow is refreshed here, and the base handler then refreshes volume flow
		/// from the same mass flow.
		/// </summary>
		protected override void RequiredMassFlow_Changed(object sender, EventArgs e)
		{
			RecalculateStandardVolumeFlow();
			base.RequiredMassFlow_Changed(sender, e);
		}

		/// <summary>
		/// The order matters: mass flow must be recomputed from the new volume flow before standard
		/// volume flow is derived from it.
		/// </summary>
		protected override void RequiredVolumeFlow_Changed(object sender, EventArgs e)
		{
			RecalculateMassFlow();
			RecalculateStandardVolumeFlow();
			base.RequiredVolumeFlow_Changed(sender, e);
		}

		/// <summary>
		/// After mass flow is rebuilt from standard volume flow, the base handler derives volume
		/// flow from that new mass flow.
		/// </summary>
		protected override void RequiredStandardVolumeFlow_Changed(object sender, EventArgs e)
		{
			RecalculateMassFlow2();
			base.RequiredStandardVolumeFlow_Changed(sender, e);
		}

		protected override void ParentSizingChanged(object sender, EventArgs e)
		{
			base.ParentSizingChanged(sender, e);
			RecalculateStandardVolumeFlow();
		}

		#endregion Methods, Properties

		#region Overrides

		/// <summary>
		/// Each failed rule adds its own error item, so one update can add up to three items beyond
		/// the base ones.
		/// </summary>
		protected override void OnUpdateState()
		{
			base.OnUpdateState();

			// temperature
			Rules.GeneralTemperatureRule temperatureRule = new Rules.GeneralTemperatureRule();
			if (!temperatureRule.Validate(Temperature))
			{
				IncorrectTemperatureStateItem temperatureState =
					new IncorrectTemperatureStateItem(this)
					{
						Message = temperatureRule.ErrorMessage
					};
				AddStateItem(temperatureState);
			}

			// SetPressure
			Rules.SetPressureRule setPressureRule = new Rules.SetPressureRule();
			if (!setPressureRule.Validate(SetPressure))
			{
				IncorrectSetPressureStateItem setPressureState = new IncorrectSetPressureStateItem(this)
				{
					Message = setPressureRule.ErrorMessage
				};
				AddStateItem(setPressureState);
			}

			// StandardVolumeFlow
			Rules.StandardVolumeFlowRule standardVolumeFlowRule = new Rules.StandardVolumeFlowRule();
			if (!standardVolumeFlowRule.Validate(RequiredStandardVolumeFlow))
			{
				IncorrectStandardVolumeFlowStateItem standardVolumeFlowState =
					new IncorrectStandardVolumeFlowStateItem(this)
					{
						Message = standardVolumeFlowRule.ErrorMessage
					};
				AddStateItem(standardVolumeFlowState);
			}
		}

		#endregion Overrides
	}
}
