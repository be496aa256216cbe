/*
 * Stores a dynamic viscosity in pascal-seconds and converts centipoise and poise by a power-of-ten
 * factor each. ConvertFrom multiplies into Value, ConvertTo divides it back out, and the operators
 * work in Pas and return a Pas result.
 */
using System;

namespace Pelvirel.Valvestar.Core.Units
{
	/// <summary>
	/// Summary description for ViscosityDynamic.
	/// </summary>
	[Serializable]
	public sealed class ViscosityDynamic : PhysicalEntity
	{
		#region Unit Conversion Constants

		/// <summary>
		/// 1 cP is 1e-3 Pa·s and 1 P is 0.1 Pa·s, so 1 P equals 100 cP.
		/// </summary>
		private const double cPToPas	= 1e-3d;
		private const double PToPas		= 1e-1d;

		#endregion

		public ViscosityDynamic() : base() {}
		public ViscosityDynamic(double value, ViscosityDynamicUnit unit) : base(value, unit) {}
		public ViscosityDynamic(double value, string unit) : base(value, unit) {}

		#region Unary Operators

		/// <summary>
		/// Example: 250 cP (0.25 Pa·s) plus 1 P (0.1 Pa·s) gives 0.35 Pa·s, which reads as 350 cP.
		/// </summary>
		public static ViscosityDynamic operator + (ViscosityDynamic v1, ViscosityDynamic v2) 
			=> new ViscosityDynamic(v1[ViscosityDynamicUnit.Pas] + v2[ViscosityDynamicUnit.Pas], ViscosityDynamicUnit.Pas);
		public static ViscosityDynamic operator - (ViscosityDynamic v1, ViscosityDynamic v2) 
			=> new ViscosityDynamic(v1[ViscosityDynamicUnit.Pas] - v2[ViscosityDynamicUnit.Pas], ViscosityDynamicUnit.Pas);
		public static ViscosityDynamic operator * (ViscosityDynamic v1, ViscosityDynamic v2) 
			=> new ViscosityDynamic(v1[ViscosityDynamicUnit.Pas] * v2[ViscosityDynamicUnit.Pas], ViscosityDynamicUnit.Pas);
		public static ViscosityDynamic operator / (ViscosityDynamic v1, ViscosityDynamic v2) 
			=> new ViscosityDynamic(v1[ViscosityDynamicUnit.Pas] / v2[ViscosityDynamicUnit.Pas], ViscosityDynamicUnit.Pas);

		#endregion
		#region Overrides of PhysicalUnit members

		public override Type UnitType => typeof(ViscosityDynamicUnit);

		protected override void ConvertFrom(string viscosityUnit, double value)
		{
			switch((ViscosityDynamicUnit)Enum.Parse(typeof(ViscosityDynamicUnit), viscosityUnit))
			{
				// Example: 250 cP stores 0.25, which reads back as 2.5 P.
				case ViscosityDynamicUnit.cP:
					Value = value * cPToPas;
					break;

				case ViscosityDynamicUnit.P:
					Value = value * PToPas;
					break;

				default:
					throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
			}
		}
		/// <summary>
		/// Divides by the factor ConvertFrom multiplied by, so P and cP readings of one stored
		/// value always differ by a factor of 100.
		/// </summary>
		protected override double ConvertTo(string viscosityUnit)
		{
			switch((ViscosityDynamicUnit)Enum.Parse(typeof(ViscosityDynamicUnit), viscosityUnit))
			{
				case ViscosityDynamicUnit.cP:
					return Value / cPToPas;

				case ViscosityDynamicUnit.P:
					return Value / PToPas;

				default:
					throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
			}
		}

		#endregion
	}
}
