/*
 * Keeps a gas service condition's required mass flow and required standard volume flow consistent
 * with each other. When either value changes, the other is recomputed from it through the API 520
 * calculations, using the parent sizing. The new value is written without raising its change
 * event, so the two handlers do not trigger each other in a loop. OnUpdateState then checks
 * temperature, set pressure and standard volume flow, and adds a state item for each rule that
 * fails.
 */
using System;
using Pelvirel.Valvestar.Core.Collections;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Sizings.API520
{
	[Serializable]
	public class ServiceConditionGasAPI520 : ServiceConditionAPI520
	{
		public ServiceConditionGasAPI520()
		{
		}

		/// <summary>
		/// Пересчёт нормального объёмного расхода
		/// </summary>
		private void RecalculateStandardVolumeFlow()
		{
			// Without a parent sizing there is no data for the conversion, so the stored value
			// stays as it is.
			if (ParentSizing == null)
			{
				return;
			}

			// The result is read in the target's currently selected unit, so the user's chosen
			// unit is kept. The value is written without an event, so
			// RequiredStandardVolumeFlow_Changed does not run again and recompute the mass flow;
			// Update is then called explicitly.
			RequiredStandardVolumeFlow.SetValueWithoutEvent(
				Calculations.API520.CalculateStandardVolumeFlow(
					ParentSizing,
					RequiredMassFlow)[RequiredStandardVolumeFlow.SelectedUnit],
				RequiredStandardVolumeFlow.SelectedUnit);
			RequiredStandardVolumeFlow.Update();
		}

		/// <summary>
		/// Пересчёт массового расхода
		/// </summary>
		private void RecalculateMassFlow2()
		{
			if (ParentSizing == null)
			{
				return;
			}

            RequiredMassFlow.SetValueWithoutEvent(
				Calculations.API520.CalculateMassFlow(
					ParentSizing,
					RequiredStandardVolumeFlow)[RequiredMassFlow.SelectedUnit],
				RequiredMassFlow.SelectedUnit);
			RequiredMassFlow.Update();
		}

		protected override void RequiredMassFlow_Changed(object sender, System.EventArgs e)
		{
            // Пересчитываем нормальный объёмный расход
			RecalculateStandardVolumeFlow();

			base.RequiredMassFlow_Changed(sender, e);
		}

		protected override void RequiredVolumeFlow_Changed(object sender, System.EventArgs e)
		{
			// Order matters: the mass flow is first derived from the volume flow, and the standard
			// volume flow is then derived from that new mass flow.
			RecalculateMassFlow();

            // Пересчитываем нормальный объёмный расход
			RecalculateStandardVolumeFlow();

            base.RequiredVolumeFlow_Changed(sender, e);
		}


		protected override void RequiredStandardVolumeFlow_Changed(object sender, System.EventArgs e)
		{
            // Пересчитываем массовый расход
			RecalculateMassFlow2();

            base.RequiredStandardVolumeFlow_Changed(sender, e);
		}

		/// <summary>
		/// The base handler runs first. The standard volume flow is then recomputed, because its
		/// conversion takes the sizing as input.
		/// </summary>
		protected override void ParentSizingChanged(object sender, System.EventArgs e)
		{
			base.ParentSizingChanged(sender, e);

            // Пересчитываем нормальный объёмный расход
			RecalculateStandardVolumeFlow();
		}

		/// <summary>
		/// Записываем состояния этого объекта
		/// </summary>
		protected override void OnUpdateState()
		{
			// Each rule is checked on its own, so a single call can add up to three state items on
			// top of those added by the base class.
			base.OnUpdateState();

            // Temperature
			var rule = new GeneralTemperatureRule();
			if (! rule.Validate(Temperature))
			{
				var stateItem = new IncorrectTemperatureStateItem(this);
				stateItem.Message = rule.ErrorMessage;
				AddStateItem(stateItem);
			}

			//Лимит на установочное давление
			var setPressRule = new SetPressureRule();
			if (! setPressRule.Validate(SetPressure))
			{
				var stateItem = new IncorrectSetPressureStateItem(this);
				stateItem.Message = setPressRule.ErrorMessage;
				AddStateItem(stateItem);
			}

            // Volume standard flow
			var rule3 = new StandardVolumeFlowRule();
			if (! rule3.Validate(RequiredStandardVolumeFlow))
			{
				var stateItem = new IncorrectStandardVolumeFlowStateItem(this);
				stateItem.Message = rule3.ErrorMessage;
				AddStateItem(stateItem);
			}
		}
	}
}
