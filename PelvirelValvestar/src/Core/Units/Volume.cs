/*
 * Stores a volume in cubic metres and converts litres, cubic feet, inches and yards, and US and UK
 * gallons by one factor each. ConvertFrom multiplies into Value, ConvertTo divides by the same
 * factor, and the operators combine operands in m3 and return an m3 result.
 */
using System;

namespace Pelvirel.Valvestar.Core.Units
{
	/// <summary>
	/// Summary description for Volume.
	/// </summary>
	[Serializable]
	public sealed class Volume : PhysicalEntity
	{
		#region Unit Conversion Constants

		/// <summary>
		/// Each constant is the number of cubic metres in one of the named unit; the US and UK
		/// gallons differ, so the two enum members must not share a factor.
		/// </summary>
		private const double LToM3		= 0.001d;
		private const double ft3ToM3	= 0.028_316_85d;
		private const double in3ToM3	= 0.000_016_387_06d;
		private const double yd3ToM3	= 0.764_554_9d;
		private const double gal_USToM3 = 0.003_785_412d;
		private const double gal_UKToM3	= 0.004_546_090d;

		#endregion

		public Volume() : base() {}
		public Volume(double value, VolumeUnit unit) : base(value, unit) {}
		public Volume(double value, string unit) : base(value, unit) {}

		#region Unary Operators

		/// <summary>
		/// Example: 500 L (0.5 m³) plus 1 ft³ (0.02831685 m³) gives 0.52831685 m³.
		/// </summary>
		public static Volume operator + (Volume v1, Volume v2) => new Volume(v1[VolumeUnit.m3] + v2[VolumeUnit.m3], VolumeUnit.m3);
		public static Volume operator - (Volume v1, Volume v2) => new Volume(v1[VolumeUnit.m3] - v2[VolumeUnit.m3], VolumeUnit.m3);
		public static Volume operator * (Volume v1, Volume v2) => new Volume(v1[VolumeUnit.m3] * v2[VolumeUnit.m3], VolumeUnit.m3);
		public static Volume operator / (Volume v1, Volume v2) => new Volume(v1[VolumeUnit.m3] / v2[VolumeUnit.m3], VolumeUnit.m3);

		#endregion
		#region Overrides of PhysicalUnit members

		public override Type UnitType => typeof(VolumeUnit);

		protected override void ConvertFrom(string volumeUnit, double value)
		{
			switch((VolumeUnit)Enum.Parse(typeof(VolumeUnit), volumeUnit))
			{
				// Example: 5 gal_US stores 5 × 0.003785412 = 0.01892706 m³, and 1000 L stores
				// exactly 1 m³.
				case VolumeUnit.ft3:
					Value = value * ft3ToM3;
					break;

				case VolumeUnit.gal_UK:
					Value = value * gal_UKToM3;
					break;

				case VolumeUnit.gal_US:
					Value = value * gal_USToM3;
					break;

				case VolumeUnit.in3:
					Value = value * in3ToM3;
					break;

				case VolumeUnit.L:
					Value = value * LToM3;
					break;

				case VolumeUnit.yd3:
					Value = value * yd3ToM3;
					break;

				default:
					throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
			}
		}

		/// <summary>
		/// Reads divide by the input factor: 1 m³ reads as 1000 L, about 264.17 US gallons or about
		/// 219.97 UK gallons.
		/// </summary>
		protected override double ConvertTo(string volumeUnit)
		{
			switch((VolumeUnit)Enum.Parse(typeof(VolumeUnit), volumeUnit))
			{
				case VolumeUnit.ft3:
					return Value / ft3ToM3;

				case VolumeUnit.gal_UK:
					return Value / gal_UKToM3;

				case VolumeUnit.gal_US:
					return Value / gal_USToM3;

				case VolumeUnit.in3:
					return Value / in3ToM3;

				case VolumeUnit.L:
					return Value / LToM3;

				case VolumeUnit.yd3:
					return Value / yd3ToM3;

				default:
					throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
			}
		}

		#endregion
	}
}
