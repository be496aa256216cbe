/*
 * Handles the superheated steam condition. A change to the set pressure or overpressure updates
 * the temperature to the saturation temperature at the condition's pressure. This happens only
 * when a parent sizing exists and the temperature is not locked against changes. OnUpdateState
 * checks the temperature and the pressure against ASME VIII superheated steam rules.
 */
using System;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Sizings.API520
{
	/// <summary>
	/// Superheated steam service condition for API520.
	/// </summary>
	[Serializable]
	[PossibleStateItem(typeof(IncorrectSteamPressureStateItem), false)]
	[PossibleStateItem(typeof(IncorrectSuperheatedSteamTemperatureStateItem), false)]
	public class ServiceConditionSuperheatedSteamAPI520 : ServiceConditionSteamAPI520
	{
		public ServiceConditionSuperheatedSteamAPI520()
		{

		}

		protected override void SetPressure_Changed(object sender, EventArgs e)
		{
			base.SetPressure_Changed(sender, e);

			// The base handler runs first, so the saturation temperature is computed from the
			// pressure after the base class has reacted.
			RecalculateMinimalTemperature();
		}

		protected override void Overpressure_Changed(object sender, EventArgs e)
		{
			base.Overpressure_Changed(sender, e);

			RecalculateMinimalTemperature();
		}

		/// <summary>
		/// Пересчитывает минимальную допустимую температуру.
		/// </summary>
		private void RecalculateMinimalTemperature()
		{
			if (ParentSizing == null)
			{
				return;
			}

			// When the temperature is flagged PreventChanging, the user's value is kept and no
			// saturation temperature is written.
			if (Temperature.PreventChanging)
			{
				return;
			}

			var t_tmp = SaturatedSteam.GetSaturatedTemperature(Pressure, ParentSizing);

			// The saturation temperature is copied in the temperature's selected unit, so that
			// unit stays unchanged.
			Temperature[Temperature.SelectedUnit] = t_tmp[Temperature.SelectedUnit];
		}

		protected override void OnUpdateState()
		{
			base.OnUpdateState();

			// The base checks run even without a parent sizing; only the two steam rules below
			// need one.
			if (ParentSizing == null)
			{
				return;
			}

			// Temperature
			var rule = new ASMEVIIISuperheatedSteamTemperatureRule(this, ParentSizing);
			if (! rule.Validate(Temperature))
			{
				var stateItem = new IncorrectSuperheatedSteamTemperatureStateItem(this);
				stateItem.Message = rule.ErrorMessage;
				AddStateItem(stateItem);
			}

			// Pressure
			var rule2 = new ASMEVIIISuperheatedSteamFullPressureRule(this);
			if (! rule2.Validate(Pressure))
			{
				var stateItem = new IncorrectSteamPressureStateItem(this);
				stateItem.Message = rule2.ErrorMessage;
				AddStateItem(stateItem);
			}
		}
	}
}
