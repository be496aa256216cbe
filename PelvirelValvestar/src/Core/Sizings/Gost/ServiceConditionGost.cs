/*
 * GOST service conditions keep the overpressure and the required volume flow in step with the set
 * pressure. On a set-pressure change, overpressure is reset first, then the base handler runs, and
 * only then is volume flow recomputed. Without a parent sizing, both recalculations stop early,
 * and only the overpressure is told the new set pressure.
 */
using System;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Sizings.Gost
{
	/// <summary>
	/// The XmlInclude entries let XmlSerializer read and write these derived types wherever the
	/// abstract base is declared.
	/// </summary>
	[Serializable]
	[XmlInclude(typeof(ServiceConditionSaturatedSteamGost))]
	[PossibleStateItem(typeof(IncorrectVariableBackPressureStateItem), false)]
	[XmlInclude(typeof(ServiceConditionSuperheatedSteamGost))]
	[XmlInclude(typeof(ServiceConditionGasGost))]
	[XmlInclude(typeof(ServiceConditionLiquidGost))]
	public abstract class ServiceConditionGost : ServiceCondition
	{
		protected override void SetPressure_Changed(object sender, EventArgs e)
		{
			RecalculateOverpressure();
			base.SetPressure_Changed(sender, e);
			RecalculateVolumeFlow();
		}

		protected override void RecalculateOverpressure()
		{
			Overpressure.SetpressureChanged(SetPressure);
			if (ParentSizing == null) return;
			if (base.Overpressure.PreventChanging) return;

			// A set pressure at or below 1 bar gauge sets overpressure to 0.1 bar, and a higher
			// one sets it to 10 percent. For example, 0.8 bar g gives 0.1 bar and 5 bar g gives 10
			// percent.
			if (SetPressure <= (PhysicalEntity) new Pressure(1, PressureUnit.bar_g, ParentSizing.Configuration.EnvironmentalPressure))
			{
				if (base.Overpressure.SelectedUnit != "percent")
					base.Overpressure.SetValueWithoutEvent(
						new Overpressure(0.1, "bar")[base.Overpressure.SelectedUnit], base.Overpressure.SelectedUnit);
				else
					base.Overpressure.SetValueWithoutEvent(0.1, "bar");
				base.Overpressure.Update();
			}
			else
			{
				double valueInBar = base.Overpressure["bar"];
				// A value within 0.01 of 0.1 bar is replaced with SetValueWithoutEvent. Any other
				// value goes through the IPEControl no-notify setter. Both end at 10 percent.
				if (Math.Abs(valueInBar - 0.1) < 0.01)
					base.Overpressure.SetValueWithoutEvent(10, "percent");
				else
					((IPEControl) base.Overpressure).SetValueNotNotify(10, "percent");

				base.Overpressure.Update();
			}

			base.RecalculateOverpressure();
		}

		protected void RecalculateVolumeFlow()
		{
			if (ParentSizing == null)
				return;

			// Volume flow is computed from the required mass flow by the AD2000A2 calculation and
			// converted to the currently selected unit.
			RequiredVolumeFlow.SetValueWithoutEvent(
				Calculations.AD2000A2.CalculateVolumeFlow(ParentSizing, RequiredMassFlow)[RequiredVolumeFlow.SelectedUnit],
				RequiredVolumeFlow.SelectedUnit);

			RequiredVolumeFlow.Update();
		}
	}

	[Serializable]
	public class ServiceConditionGasGost : ServiceConditionGost
	{
	}

	[Serializable]
	[PossibleStateItem(typeof(IncorrectViscosityStateItem), false)]
	public class ServiceConditionLiquidGost : ServiceConditionGost
	{
	}

	[Serializable]
	[PossibleStateItem(typeof(IncorrectSteamPressureStateItem), false)]
	public class ServiceConditionSteamGost : ServiceConditionGost
	{
	}

	[Serializable]
	public class ServiceConditionSaturatedSteamGost : ServiceConditionSteamGost
	{
	}

	[Serializable]
	[PossibleStateItem(typeof(IncorrectSuperheatedSteamTemperatureStateItem), false)]
	public class ServiceConditionSuperheatedSteamGost : ServiceConditionSteamGost
	{
		public ServiceConditionSuperheatedSteamGost()
		{
		}
	}
}
