/*
 * Checks that a superheated steam temperature lies above the saturation temperature at the service
 * pressure and not above an upper limit. The upper limit is the ISO 4126 maximum when the sizing's
 * K table source is ISO4126, and the 1200 °F range limit otherwise. The two failure branches
 * differ only in the lower limit shown: the saturation temperature, or 300 °F when saturation
 * falls below that.
 */
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Sizings;
using DorriliaUnits = Pelvirel.Valvestar.Core.Units;

using System;

using Diag = System.Diagnostics;

namespace Pelvirel.Valvestar.Rules
{
	/// <summary>
	/// Summary description for AsmeVIIISuperheatedSteamTemperatureRule.
	/// </summary>
	public sealed class ASMEVIIISuperheatedSteamTemperatureRule : Rule
	{
		private Pelvirel.Valvestar.Core.Sizings.ServiceCondition _serviceCondition;
		private Core.Sizings.Sizing _sizing;
		public ASMEVIIISuperheatedSteamTemperatureRule(Core.Sizings.ServiceCondition serviceCondition, Core.Sizings.Sizing sizing)
			: base(new Range(new DorriliaUnits.Temperature(300, "F"), new DorriliaUnits.Temperature(1200, "F")))
		{
			_serviceCondition = serviceCondition;
			_sizing = sizing;
		}

		public override bool Validate(DorriliaUnits.PhysicalEntity validatedValue)
		{
			if (validatedValue.GetType() != typeof(DorriliaUnits.Temperature))
				throw new ArgumentException("Incorrect type");

			// Computed before the NaN check because the NaN message also shows it.
			DorriliaUnits.Temperature saturatedTemperature = Core.Mediums.SaturatedSteam.GetSaturatedTemperature(_serviceCondition.Pressure, _sizing);

			if (Double.IsNaN(validatedValue[validatedValue.SelectedUnit]))
			{
				this.errMessage = String.Format(Utils.GetResourceString("IncorrectSteamTemperature"), saturatedTemperature.ToString(validatedValue.SelectedUnit), base.Range.HighLimit.ToString(validatedValue.SelectedUnit));
				return false;
			}

			DorriliaUnits.Temperature maxHighTemperature;
			if(_sizing.Configuration.KTableSource == KTable.ISO4126)
				maxHighTemperature = Core.Mediums.Steam.ISO4126SuperheatedSteamMaxTemperature;
			else
				maxHighTemperature=(DorriliaUnits.Temperature)base.Range.HighLimit;

			// Used when saturation is at or above 300 °F: the value must exceed saturation, and
			// the message names saturation as the minimum.
			if(	((validatedValue <= saturatedTemperature) 
				&& (saturatedTemperature >= base.Range.LowLimit))
				|| validatedValue > maxHighTemperature)

			{
				this.errMessage = String.Format(Utils.GetResourceString("IncorrectSteamTemperature"), saturatedTemperature.ToString(validatedValue.SelectedUnit), base.Range.HighLimit.ToString(validatedValue.SelectedUnit));
				return false;
			}

			// Used when saturation is below 300 °F; only saturation is enforced here. With
			// saturation at 250 °F, a value of 280 °F passes both checks, because neither branch
			// compares the value with 300 °F.
			if (	((validatedValue <= saturatedTemperature)
				&& (saturatedTemperature < base.Range.LowLimit))
				|| validatedValue > maxHighTemperature)
			{
				this.errMessage = String.Format(Utils.GetResourceString("IncorrectSteamTemperature"), base.Range.LowLimit.ToString(validatedValue.SelectedUnit), base.Range.HighLimit.ToString(validatedValue.SelectedUnit));
				return false;
			}
			errMessage = String.Empty;
			
			return true;
		}
	}
}
