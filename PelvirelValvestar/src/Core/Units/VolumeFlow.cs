/*
 * Stores a volumetric flow in cubic metres per hour and converts metric, cubic-foot and gallon
 * flow units by one factor each. ConvertFrom multiplies the input by its unit's factor into Value
 * and ConvertTo divides Value by that factor. The operators read both operands in m3_h and return
 * a new VolumeFlow in m3_h.
 */
using System;

namespace Pelvirel.Valvestar.Core.Units
{
	/// <summary>
	/// Summary description for VolumeFlow.
	/// </summary>
	[Serializable]
	public sealed class VolumeFlow : PhysicalEntity
	{
		#region Unit Conversion Constants

		/// <summary>
		/// Per-minute factors are the per-hour factor times 60 and per-second ones times 3600:
		/// ft³/h 0.02831685 gives ft³/min 1.699011 and ft³/s 101.94066. Likewise, the US gallon's
		/// 0.003785412 m³ × 60 gives 0.22712472.
		/// </summary>
		private const double m3_minToM3_h		= 60d;
		private const double m3_s_to_m3_h		= 3600d;
		private const double L_h_to_m3_h		= 0.001d;
		private const double L_minToM3_h		= 0.06d;
		private const double ft3_h_to_m3_h		= 0.028_316_85d;
		private const double ft3_minToM3_h		= 1.699_011d;
		private const double ft3_s_to_m3_h		= 101.940_66d;
		private const double gal_US_min_to_m3_h = 0.227_124_72d;
		private const double gal_UK_min_to_m3_h = 0.272_765_4d;

		#endregion

		public VolumeFlow() : base() {}
		public VolumeFlow(double value, VolumeFlowUnit unit) : base(value, unit) {}
		public VolumeFlow(double value, string unit) : base(value, unit) {}

		#region Unary Operators

		/// <summary>
		/// Example: 100 L/min (6 m³/h) plus 0.01 m³/s (36 m³/h) gives 42 m³/h.
		/// </summary>
		public static VolumeFlow operator + (VolumeFlow v1, VolumeFlow v2) 
			=> new VolumeFlow(v1[VolumeFlowUnit.m3_h] + v2[VolumeFlowUnit.m3_h], VolumeFlowUnit.m3_h);
		public static VolumeFlow operator - (VolumeFlow v1, VolumeFlow v2) 
			=> new VolumeFlow(v1[VolumeFlowUnit.m3_h] - v2[VolumeFlowUnit.m3_h], VolumeFlowUnit.m3_h);
		public static VolumeFlow operator * (VolumeFlow v1, VolumeFlow v2) 
			=> new VolumeFlow(v1[VolumeFlowUnit.m3_h] * v2[VolumeFlowUnit.m3_h], VolumeFlowUnit.m3_h);
		public static VolumeFlow operator / (VolumeFlow v1, VolumeFlow v2) 
			=> new VolumeFlow(v1[VolumeFlowUnit.m3_h] / v2[VolumeFlowUnit.m3_h], VolumeFlowUnit.m3_h);

		#endregion
		#region implementation of abstract members from PhysicalEntity

		public override Type UnitType => typeof(VolumeFlowUnit);

		/// <summary>
		/// Example: 100 L/min stores 100 × 0.06 = 6 m³/h, and 2 m³/min stores 120 m³/h.
		/// </summary>
		protected override void ConvertFrom(string volumeFlowUnit, double value)
		{
			switch((VolumeFlowUnit)Enum.Parse(typeof(VolumeFlowUnit), volumeFlowUnit))
			{
				case VolumeFlowUnit.ft3_h: 
					Value = value * ft3_h_to_m3_h;
					break;

				case VolumeFlowUnit.ft3_min:
					Value = value * ft3_minToM3_h;
					break;

				case VolumeFlowUnit.ft3_s:
					Value = value * ft3_s_to_m3_h;
					break;

				case VolumeFlowUnit.gal_UK_min:
					Value = value * gal_UK_min_to_m3_h;
					break;

				case VolumeFlowUnit.gal_US_min:
					Value = value * gal_US_min_to_m3_h;
					break;

				case VolumeFlowUnit.L_h:
					Value = value * L_h_to_m3_h;
					break;

				case VolumeFlowUnit.L_min:
					Value = value * L_minToM3_h;
					break;

				case VolumeFlowUnit.m3_min:
					Value = value * m3_minToM3_h;
					break;

				case VolumeFlowUnit.m3_s:
					Value = value * m3_s_to_m3_h;
					break;

				default:
					throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
			}
		}

		/// <summary>
		/// Each case divides by the constant its ConvertFrom case used, so 6 m³/h reads back as 100
		/// L/min or 6000 L/h.
		/// </summary>
		protected override double ConvertTo(string volumeFlowUnit)
		{
			switch((VolumeFlowUnit)Enum.Parse(typeof(VolumeFlowUnit), volumeFlowUnit))
			{
				case VolumeFlowUnit.ft3_h: 
					return Value / ft3_h_to_m3_h;

				case VolumeFlowUnit.ft3_min:
					return Value / ft3_minToM3_h;

				case VolumeFlowUnit.ft3_s:
					return Value / ft3_s_to_m3_h;

				case VolumeFlowUnit.gal_UK_min:
					return Value / gal_UK_min_to_m3_h;

				case VolumeFlowUnit.gal_US_min:
					return Value / gal_US_min_to_m3_h;

				case VolumeFlowUnit.L_h:
					return Value / L_h_to_m3_h;

				case VolumeFlowUnit.L_min:
					return Value / L_minToM3_h;

				case VolumeFlowUnit.m3_min:
					return Value / m3_minToM3_h;

				case VolumeFlowUnit.m3_s:
					return Value / m3_s_to_m3_h;

				default:
					throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
			}}

		#endregion
	}
}
