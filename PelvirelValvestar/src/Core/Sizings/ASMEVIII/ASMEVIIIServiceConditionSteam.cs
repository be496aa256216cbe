/*
 * Adds the steam-specific checks and temperature behaviour to ASME VIII service conditions. The
 * saturated-steam condition only adds a full-pressure check to the inherited state update. The
 * superheated-steam condition also resets its temperature to the saturation temperature whenever
 * set pressure or overpressure changes, unless the temperature is locked. Each state-update
 * override runs the base checks first and then adds its own state items when a rule rejects a
 * value.
 */
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Units;
using System;

namespace Pelvirel.Valvestar.Core.Sizings.ASMEVIII
{
	using Rules = Pelvirel.Valvestar.Rules;
	/// <summary>
	/// The base class for steam based ASME VIII Service Conditions 
	/// </summary>
	[Serializable]
	public abstract class ServiceConditionSteamASMEVIII : ServiceConditionASMEVIII
	{
		#region Constructor
		
		protected ServiceConditionSteamASMEVIII()
		{
		}

		#endregion Constructor
	}

	/// <summary>
	/// A service condition for saturated steam.
	/// </summary>
	[Serializable]
	[StateManagement.PossibleStateItem(typeof (Mediums.IncorrectSteamPressureStateItem), false)]
	public class ServiceConditionSaturatedSteamASMEVIII : ServiceConditionSteamASMEVIII
	{
		#region Overrides

		/// <summary>
		/// Runs the base checks first, so the Kc item and any inherited items are already present
		/// before the steam pressure item is added.
		/// </summary>
		protected override void OnUpdateState()
		{
			base.OnUpdateState();

			// Pressure
			Rules.ASMEVIIISaturatedSteamFullPressureRule steamFullPressureNumberRule =
				new Rules.ASMEVIIISaturatedSteamFullPressureRule(this);
			// This validates Pressure, not SetPressure, and runs even when ParentSizing is null.
			if (!steamFullPressureNumberRule.Validate(Pressure))
			{	
				IncorrectSteamPressureStateItem steamPressureState = new IncorrectSteamPressureStateItem(this)
				{
					Message = steamFullPressureNumberRule.ErrorMessage
				};
				AddStateItem(steamPressureState);
			}
		}

		#endregion Overrides
	}

	/// <summary>
	/// A service condition for superheated steam.
	/// </summary>
	[Serializable]
	[StateManagement.PossibleStateItem(typeof(Mediums.IncorrectSuperheatedSteamTemperatureStateItem), false)]
	[StateManagement.PossibleStateItem(typeof(Mediums.IncorrectSteamPressureStateItem), false)]
	public class ServiceConditionSuperheatedSteamASMEVIII : ServiceConditionSteamASMEVIII
	{

		#region Constructor

		public ServiceConditionSuperheatedSteamASMEVIII()
		{
		}

		#endregion Constructor

		#region Methods

		/// <summary>
		/// The base handler runs first, so Pressure already reflects the new set pressure when the
		/// temperature is derived from it.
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
		/// Sets Temperature to the saturation temperature at the current Pressure, which is the
		/// lowest value superheated steam can have. It returns without change when there is no
		/// parent sizing, which the saturation lookup needs, or when the user has locked the
		/// temperature with PreventChanging.
		/// </summary>
		private void RecalculateMinimalTemperature()
		{
			if (ParentSizing == null)
			{
				return;
			}
			if (Temperature.PreventChanging)
			{
				return;
			}
			Temperature temperature = SaturatedSteam.GetSaturatedTemperature(Pressure, ParentSizing);
			// Reads and writes through the currently selected unit, so the field keeps the unit
			// the user chose. For example, a saturation result is stored in °F if °F is selected.
			Temperature[Temperature.SelectedUnit] = temperature[Temperature.SelectedUnit];
		}

		#endregion Methods

		#region Overrides

		/// <summary>
		/// Both superheated checks need ParentSizing. Without it, neither the temperature item nor
		/// the pressure item can be added, unlike the saturated case.
		/// </summary>
		protected override void OnUpdateState()
		{
			base.OnUpdateState();

			// Temperatur
			if (ParentSizing != null)
			{
				Rules.ASMEVIIISuperheatedSteamTemperatureRule superheatedSteamTemperatureRule =
					new Rules.ASMEVIIISuperheatedSteamTemperatureRule(this, ParentSizing);
				if (!superheatedSteamTemperatureRule.Validate(Temperature))
				{
					IncorrectSuperheatedSteamTemperatureStateItem superheatedSteamTemperatureState =
						new IncorrectSuperheatedSteamTemperatureStateItem(this)
						{
							Message = superheatedSteamTemperatureRule.ErrorMessage
						};
					AddStateItem(superheatedSteamTemperatureState);
				}

				Rules.ASMEVIIISuperheatedSteamFullPressureRule steamFullPressureNumberRule =
					new Rules.ASMEVIIISuperheatedSteamFullPressureRule(this);
				if (!steamFullPressureNumberRule.Validate(Pressure))
				{
					IncorrectSteamPressureStateItem steamPressureState = new IncorrectSteamPressureStateItem(this)
					{
						Message = steamFullPressureNumberRule.ErrorMessage
					};
					AddStateItem(steamPressureState);
				}
			}
		}

		#endregion Overrides
	}
}
