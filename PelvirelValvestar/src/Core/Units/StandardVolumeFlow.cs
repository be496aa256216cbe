/*
 * Holds a standard volumetric flow as one number scaled to cubic metres per hour, and converts to
 * and from the other flow units by a fixed factor per unit. The four operators read both operands
 * in m3_h through the indexer and wrap the result in a new instance in that unit. ConvertFrom
 * multiplies by a unit's factor and ConvertTo divides by the same factor, so the two switches must
 * list the same units and use the same constants.
 */
using System;

namespace Pelvirel.Valvestar.Core.Units
{
	/// <summary>
	/// Summary description for StandardVolumeFlow.
	/// </summary>
	[Serializable]
	public sealed class StandardVolumeFlow : PhysicalEntity
	{
		#region Unit Conversion Constants

		/// <summary>
		/// Each factor multiplies a value in the named unit to give cubic metres per hour; the Sm3
		/// factors equal the m3 ones, so 2 Sm3/min and 2 m3/min both store 120.
		/// </summary>
		private const double m3_minToM3_h = 60;
		private const double m3_sToM3_h = 3600;
		private const double Sm3_hToM3_h = 1;
		private const double Sm3_minToM3_h = 60;
		private const double Sm3_sToM3_h = 3600;
		/// <summary>
		/// Worked example: 10 SCFM stores about 16.99 in Value, and ConvertTo divides by the same
		/// constant to give 10 back.
		/// </summary>
		private const double SCFMToM3_h = 1.6992353440951570000000000000000;
		#endregion

		public StandardVolumeFlow() : base() {}
		public StandardVolumeFlow(double value, StandardVolumeFlowUnit unit) : base(value, unit) {}
		public StandardVolumeFlow(double value, string unit) : base(value, unit) {}

		#region Unary Operators

		/// <summary>
		/// Example: 1 m3/min (60 m3/h) plus 30 m3/h gives a new instance of 90 m3/h; a null operand
		/// fails on the indexer access.
		/// </summary>
		public static StandardVolumeFlow operator + (StandardVolumeFlow v1, StandardVolumeFlow v2) 
			=> new StandardVolumeFlow(v1[StandardVolumeFlowUnit.m3_h] + v2[StandardVolumeFlowUnit.m3_h], StandardVolumeFlowUnit.m3_h);
		public static StandardVolumeFlow operator - (StandardVolumeFlow v1, StandardVolumeFlow v2) 
			=> new StandardVolumeFlow(v1[StandardVolumeFlowUnit.m3_h] - v2[StandardVolumeFlowUnit.m3_h], StandardVolumeFlowUnit.m3_h);
		public static StandardVolumeFlow operator * (StandardVolumeFlow v1, StandardVolumeFlow v2) 
			=> new StandardVolumeFlow(v1[StandardVolumeFlowUnit.m3_h] * v2[StandardVolumeFlowUnit.m3_h], StandardVolumeFlowUnit.m3_h);
		public static StandardVolumeFlow operator / (StandardVolumeFlow v1, StandardVolumeFlow v2) 
			=> new StandardVolumeFlow(v1[StandardVolumeFlowUnit.m3_h] / v2[StandardVolumeFlowUnit.m3_h], StandardVolumeFlowUnit.m3_h);

		#endregion
		#region implementation of abstract members from PhysicalEntity

		public override Type UnitType => typeof(StandardVolumeFlowUnit);

		protected override void ConvertFrom(string volumeFlowUnit, double value)
		{
			// Enum.Parse is case-sensitive and throws before the switch for a name the enum lacks;
			// a numeric string that matches no member gets past it and reaches the default branch.
			switch((StandardVolumeFlowUnit)Enum.Parse(typeof(StandardVolumeFlowUnit), volumeFlowUnit))
			{
				case StandardVolumeFlowUnit.m3_min: 
					Value = value * m3_minToM3_h;
					break;

				case StandardVolumeFlowUnit.m3_s:
					Value = value * m3_sToM3_h;
					break;

				case StandardVolumeFlowUnit.SCFM:
					Value = value * SCFMToM3_h;
					break;

				case StandardVolumeFlowUnit.Sm3_h:
					Value = value * Sm3_hToM3_h;
					break;

				case StandardVolumeFlowUnit.Sm3_min:
					Value = value * Sm3_minToM3_h;
					break;

				case StandardVolumeFlowUnit.Sm3_s:
					Value = value * Sm3_sToM3_h;
					break;

				// Only units listed above are converted here; any other parsed value ends in this
				// exception.
				default:
					throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
			}
		}

		/// <summary>
		/// Divides by the factor ConvertFrom multiplied by, so a value set in one unit and read
		/// back in the same unit returns the input up to floating-point rounding.
		/// </summary>
		protected override double ConvertTo(string volumeFlowUnit)
		{
			switch((StandardVolumeFlowUnit)Enum.Parse(typeof(StandardVolumeFlowUnit), volumeFlowUnit))
			{
				case StandardVolumeFlowUnit.m3_min: 
					return Value / m3_minToM3_h;

				case StandardVolumeFlowUnit.m3_s:
					return Value / m3_sToM3_h;

				case StandardVolumeFlowUnit.SCFM:
					return Value / SCFMToM3_h;

				case StandardVolumeFlowUnit.Sm3_s:
					return Value / Sm3_sToM3_h;

				case StandardVolumeFlowUnit.Sm3_min:
					return Value/Sm3_minToM3_h;

				case StandardVolumeFlowUnit.Sm3_h:
					return Value/Sm3_hToM3_h;

				default:
					throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
			}
		}

		#endregion
	}
}
