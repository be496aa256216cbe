/*
 * Checks that a saturated steam temperature is a number lying strictly between 0 and 800 °C. A
 * value that is not a Temperature throws ArgumentException; NaN or an out-of-range value sets
 * errMessage and returns false.
 */
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Sizings;
using DorriliaUnits = Pelvirel.Valvestar.Core.Units;

using System;

namespace Pelvirel.Valvestar.Rules
{
	/// <summary>
	/// Summary description for AsmeVIIISaturatedSteamTemperatureRule.
	/// </summary>
	public sealed class ASMEVIIISaturatedSteamTemperatureRule : Rule
	{
		public ASMEVIIISaturatedSteamTemperatureRule()
			: base(new Range(new DorriliaUnits.Temperature(0, "C"), new Pelvirel.Valvestar.Core.Units.Temperature(800, "C")))
		{
		}

		public override bool Validate(DorriliaUnits.PhysicalEntity validatedValue)
		{
			if (validatedValue.GetType() != typeof(DorriliaUnits.Temperature))
				throw new ArgumentException("Incorrect type");
			if (Double.IsNaN(validatedValue[validatedValue.SelectedUnit]))
			{
				// The message shows both limits converted to the unit the value is displayed in.
				this.errMessage = String.Format(Utils.GetResourceString("IncorrectSteamTemperature"), base.Range.LowLimit.ToString(validatedValue.SelectedUnit), base.Range.HighLimit.ToString(validatedValue.SelectedUnit));
				return false;
			}

			// Both bounds are exclusive: 0 °C and 800 °C fail, while 0.5 °C passes.
			if ((validatedValue <= base.Range.LowLimit) || (validatedValue >= base.Range.HighLimit))
			{
				this.errMessage = String.Format(Utils.GetResourceString("IncorrectSteamTemperature"), base.Range.LowLimit.ToString(validatedValue.SelectedUnit), base.Range.HighLimit.ToString(validatedValue.SelectedUnit));
				return false;
			}
			errMessage = String.Empty;
			
			return true;
		}
	}
}
