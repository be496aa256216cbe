/*
 * Extends the ASME VIII service condition for liquids with a viscosity check on top of the
 * temperature and set-pressure checks. TestViscosityOutOfRange converts the condition's values to
 * the US units the ASME VIII viscosity test takes and reports whether viscosity falls outside the
 * allowed range. The state update runs that test only while the sizing has no valves, and reports
 * only the too-high case.
 */
using System;
using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.Core.Units;
using CalculationASMEVIII = Pelvirel.Valvestar.Calculations.ASMEVIII;

namespace Pelvirel.Valvestar.Core.Sizings.ASMEVIII
{
	using Rules = Pelvirel.Valvestar.Rules;
	/// <summary>
	/// Die ASME VIII Betriebsbedingungen für Flüssigkeiten
	/// </summary>
	[System.Serializable]
	[StateManagement.PossibleStateItem(typeof(IncorrectViscosityStateItem), false)]
	public class ServiceConditionLiquidASMEVIII : ServiceConditionASMEVIII 
	{
		/// <summary>
		/// If the parent sizing, any of the pressures or the mass flow is missing, or the medium is
		/// not a liquid, it returns false with too_high false and mu_max NaN. A missing viscosity
		/// is passed on as NaN.
		/// </summary>
		internal bool TestViscosityOutOfRange(double d0, double Kd, out bool too_high, out double mu_max, bool isBalancedBellowPresent)
		{
			bool viscosityOutOfRange = false;
			too_high = false;
			mu_max = Double.NaN;

			if (ParentSizing != null && Pressure != null && BackPressure != null && RequiredMassFlow != null)
			{
				Mediums.Liquid mediumLiquid = ParentSizing.Medium as Mediums.Liquid;
				if (mediumLiquid != null)
				{
					// Mass flow divided by density gives volume flow. For example, 3600 kg/h at
					// 1000 kg/m³ gives 3.6 m³/h, which is then read as US gal/min.
					VolumeFlow volumeFlow = new VolumeFlow(RequiredMassFlow["kg_h"] / mediumLiquid.Density1["kg_m3"], "m3_h");

					viscosityOutOfRange = ASMEVIIICalc.TestViscosityOutOfRange(Pressure["psi_g"],
							  BackPressure["psi_g"],
							  volumeFlow["gal_US_min"],
							  CalculationASMEVIII.GetG(mediumLiquid.Density1),
							  mediumLiquid.Viscosity != null ? mediumLiquid.Viscosity["cP"] : double.NaN,
							  d0,
							  Kd,
							  CalculationASMEVIII.GetKw(Pressure, BackPressure, isBalancedBellowPresent),  // rel
							  (double)Kc,
							  out too_high,
							  out mu_max);
				}
			}
			return viscosityOutOfRange;
		}

		#region Overrides

		/// <summary>
		/// Base checks (Kc) run first, then temperature and set pressure, then viscosity.
		/// </summary>
		protected override void OnUpdateState()
		{
			base.OnUpdateState();

			// temperature
			Rules.GeneralTemperatureRule temperatureRule = new Rules.GeneralTemperatureRule();
			if (!temperatureRule.Validate(Temperature))
			{
				IncorrectTemperatureStateItem temperatureState = new IncorrectTemperatureStateItem(this)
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

			// Viscosity
			if (ParentSizing != null && ParentSizing.Valves != null && ParentSizing.Valves.Count == 0)
			{
				bool too_high = false;
				double mu_max;
				// здесь не безпокоимся о kV0, поскольку это определено заранее или неактивно
				bool viscosityOutOfRange = TestViscosityOutOfRange(double.NaN, double.NaN, out too_high, out mu_max, false);

				if (viscosityOutOfRange)
				{
					if (too_high)
					{
						IncorrectViscosityStateItem incorrectViscosityState = new IncorrectViscosityStateItem(this)
						{
							Message = Utils.GetResourceString("ViscosityTooHigh")
						};
						AddStateItem(incorrectViscosityState);
					}
					// Слишком низкая вязкость игнорируется
				}
			}
		}

		#endregion Overrides
	}
}
