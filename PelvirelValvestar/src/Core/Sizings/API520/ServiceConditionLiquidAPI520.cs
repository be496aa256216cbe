/*
 * Adds liquid-specific checks to the API 520 service condition, most notably a viscosity range
 * test. The test converts the required mass flow into a volume flow in US gallons per minute and
 * the pressures into psig. It then hands these to the ASME VIII viscosity check, along with the
 * liquid's specific gravity and viscosity and the API 520 backpressure factor. OnUpdateState runs
 * this test only while the sizing has no valves, and it reports only the too-viscous case.
 */
using System;
using Pelvirel.Valvestar.Core.Collections;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Sizings.API520
{
	[Serializable]
	[PossibleStateItem(typeof(IncorrectViscosityStateItem), false)]
	public class ServiceConditionLiquidAPI520 : ServiceConditionAPI520
	{
		/// <summary>
		/// Тестирует вязкость на выход за допустимые пределы
		/// </summary>
		/// <param name="d0">Первоначальный проходной диаметр</param>
		/// <param name="Kd">Коэффициент расчётного сброса</param>
		/// <param name="too_high">Очень вязкое</param>
		/// <param name="mu_max">Максимальная допустимая вязкость</param>
		/// <param name="isBalancedBellowPresent">Балансировочный сильфон</param>
		internal bool TestViscosityOutOfRange(double d0, double Kd, out bool too_high, out double mu_max, bool isBalancedBellowPresent)
		{
			// These defaults are returned unchanged (not out of range, not too high, mu_max NaN)
			// when any input is missing or the medium is not a Liquid.
			bool viscosityOutOfRange = false;
			too_high = false;
			mu_max = double.NaN;

			if (ParentSizing != null && Pressure != null && BackPressure != null && RequiredMassFlow != null)
			{
				var liquid = ParentSizing.Medium as Liquid;
				if (liquid != null)
				{
					// Volume flow is mass flow divided by density. For example, 36000 kg/h divided
					// by 900 kg/m3 gives 40 m3/h, which is then read in US gal/min.
					var volume_flow = new VolumeFlow(RequiredMassFlow["kg_h"] / liquid.Density1["kg_m3"], "m3_h");

					// A missing viscosity is passed as NaN rather than skipping the check. Kw
					// comes from the set and back pressures and the bellows flag; Kc comes from
					// the base condition.
					viscosityOutOfRange = ASMEVIIICalc.TestViscosityOutOfRange(Pressure["psi_g"], BackPressure["psi_g"], volume_flow["gal_US_min"], Calculations.ASMEVIII.GetG(liquid.Density1),
						liquid.Viscosity != null ? liquid.Viscosity["cP"] : double.NaN, d0, Kd, Calculations.API520.GetKw(Pressure, BackPressure, isBalancedBellowPresent), Kc, out too_high, out mu_max);
				}
			}
			return viscosityOutOfRange;
		}

		protected override void OnUpdateState()
		{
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

			bool too_high;
			double mu_max;

			// The check runs only when the sizing has a valve collection and it is empty. d0 and
			// Kd are passed as NaN and no balanced bellows is assumed.
			if (ParentSizing != null &&
				ParentSizing.Valves != null &&
				ParentSizing.Valves.Count == 0 &&
				this.TestViscosityOutOfRange(Double.NaN, Double.NaN, out too_high,  out mu_max, false))
			{
				// An out-of-range result with too_high false, meaning viscosity too low, adds no
				// state item here.
				if (too_high)
				{
					var stateItem = new IncorrectViscosityStateItem(this);
					stateItem.Message = Utils.GetResourceString("ViscosityTooHigh");
					AddStateItem(stateItem);
				}
			}
		}
	}
}
