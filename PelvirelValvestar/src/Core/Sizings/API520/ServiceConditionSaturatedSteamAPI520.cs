/*
 * After the base checks, validates the saturated steam pressure against the ASME VIII
 * full-pressure rule and reports a failure as a steam pressure state item.
 */
using System;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.StateManagement;
using Pelvirel.Valvestar.Rules;

namespace Pelvirel.Valvestar.Core.Sizings.API520
{
	/// <summary>
	/// Saturated steams service condition for API520.
	/// </summary>
	[Serializable]
	[PossibleStateItem(typeof(IncorrectSteamPressureStateItem), false)]
	public class ServiceConditionSaturatedSteamAPI520 : ServiceConditionSteamAPI520
	{
		protected override void OnUpdateState()
		{
			base.OnUpdateState();

			// Pressure
			var rule = new ASMEVIIISaturatedSteamFullPressureRule(this);
			if (! rule.Validate(Pressure))
			{
				var stateItem = new IncorrectSteamPressureStateItem(this);
				stateItem.Message = rule.ErrorMessage;
				AddStateItem(stateItem);
			}
		}
	}
}
