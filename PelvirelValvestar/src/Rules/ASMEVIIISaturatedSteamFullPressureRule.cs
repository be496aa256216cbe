/*
 * Checks a full pressure for saturated steam against an absolute range of 0 to 22 MPa_a. The value
 * passed in is checked only for its type and for NaN; the range test uses the stored service
 * condition's pressure. Both failure paths set the same resource message, showing the limits in
 * the value's selected unit.
 */
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Sizings;
using DorriliaUnits = Pelvirel.Valvestar.Core.Units;

using System;

namespace Pelvirel.Valvestar.Rules
{
	/// <summary>
	/// Summary description for AsmeVIIISaturatedSteamFullPressureRule.
	/// </summary>
	public sealed class ASMEVIIISaturatedSteamFullPressureRule : Rule
	{
		private readonly ServiceCondition _serviceCondition;
		public ASMEVIIISaturatedSteamFullPressureRule(ServiceCondition serviceCondition)
			: base(new Range(new DorriliaUnits.Pressure(0, "MPa_a"), new DorriliaUnits.Pressure(22, "MPa_a")))
		{
			_serviceCondition = serviceCondition;
		}

		public override bool Validate(DorriliaUnits.PhysicalEntity validatedValue)
		{
			if (validatedValue.GetType() != typeof(DorriliaUnits.Pressure))
				throw new ArgumentException("Incorrect type");
			DorriliaUnits.Pressure pressure = (DorriliaUnits.Pressure)validatedValue;
			// The limits are cast to Pressure, as the constructor created them. They are given the
			// validated value's environment pressure so that absolute and gauge units convert
			// alike.
			DorriliaUnits.Pressure lowLimit = ((DorriliaUnits.Pressure)base.Range.LowLimit);
			DorriliaUnits.Pressure highLimit = ((DorriliaUnits.Pressure)base.Range.HighLimit);
			lowLimit.SetEnvPressureWithoutEvent(pressure.GetEnvPressure());
			highLimit.SetEnvPressureWithoutEvent(pressure.GetEnvPressure());

			if (Double.IsNaN(validatedValue[validatedValue.SelectedUnit]))
			{
				this.errMessage = String.Format(Utils.GetResourceString("IncorrectFullPressure"), base.Range.LowLimit.ToString(validatedValue.SelectedUnit), base.Range.HighLimit.ToString(validatedValue.SelectedUnit));
				return false;
			}
			// The lower bound is exclusive and the upper bound inclusive: 0 MPa_a fails, while 22
			// MPa_a passes.
			if ((_serviceCondition.Pressure <= base.Range.LowLimit) || (_serviceCondition.Pressure > base.Range.HighLimit))
			{
				this.errMessage = String.Format(Utils.GetResourceString("IncorrectFullPressure"), base.Range.LowLimit.ToString(validatedValue.SelectedUnit), base.Range.HighLimit.ToString(validatedValue.SelectedUnit));
				return false;
			}
			errMessage = String.Empty;
			return true;
		}
	}
}
