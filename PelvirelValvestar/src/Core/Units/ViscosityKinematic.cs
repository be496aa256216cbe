/*
 * Stores a kinematic viscosity in m²/s and converts centistokes and stokes by a power-of-ten
 * factor each. Unlike Viscosity, no density is involved, so a value set here reads back the same
 * regardless of the fluid. The operators combine both operands in m2_s and return an m2_s result.
 */
using System;

namespace Pelvirel.Valvestar.Core.Units
{
	/// <summary>
	/// Summary description for ViscosityKinematic.
	/// </summary>
	[Serializable]
	public sealed class ViscosityKinematic : PhysicalEntity
	{
		#region Unit Conversion Constants

		/// <summary>
		/// 1 cSt is 1e-6 m²/s and 1 St is 1e-4 m²/s, so 1 St equals 100 cSt.
		/// </summary>
		private const double cStTom2_s	= 1e-6d;
		private const double StTom2_s	= 1e-4d;

		#endregion

		public ViscosityKinematic() : base() {}
		public ViscosityKinematic(double value, ViscosityKinematicUnit unit) : base(value, unit) {}
		public ViscosityKinematic(double value, string unit) : base(value, unit) {}

		#region Unary Operators

		/// <summary>
		/// Example: 100 cSt (1e-4 m²/s) plus 1 St (1e-4 m²/s) gives 2e-4 m²/s, which reads as 200
		/// cSt.
		/// </summary>
		public static ViscosityKinematic operator + (ViscosityKinematic v1, ViscosityKinematic v2) 
			=> new ViscosityKinematic(v1[ViscosityKinematicUnit.m2_s] + v2[ViscosityKinematicUnit.m2_s], ViscosityKinematicUnit.m2_s);
		public static ViscosityKinematic operator - (ViscosityKinematic v1, ViscosityKinematic v2) 
			=> new ViscosityKinematic(v1[ViscosityKinematicUnit.m2_s] - v2[ViscosityKinematicUnit.m2_s], ViscosityKinematicUnit.m2_s);
		public static ViscosityKinematic operator * (ViscosityKinematic v1, ViscosityKinematic v2) 
			=> new ViscosityKinematic(v1[ViscosityKinematicUnit.m2_s] * v2[ViscosityKinematicUnit.m2_s], ViscosityKinematicUnit.m2_s);
		public static ViscosityKinematic operator / (ViscosityKinematic v1, ViscosityKinematic v2) 
			=> new ViscosityKinematic(v1[ViscosityKinematicUnit.m2_s] / v2[ViscosityKinematicUnit.m2_s], ViscosityKinematicUnit.m2_s);

		#endregion
		#region Overrides of PhysicalUnit members

		public override Type UnitType => typeof(ViscosityKinematicUnit);

		/// <summary>
		/// Example: 100 cSt stores 100 × 1e-6 = 1e-4 m²/s, which reads as 1 St.
		/// </summary>
		protected override void ConvertFrom(string viscosityUnit, double value)
		{
			switch((ViscosityKinematicUnit)Enum.Parse(typeof(ViscosityKinematicUnit), viscosityUnit))
			{
				case ViscosityKinematicUnit.cSt:
					Value = value * cStTom2_s;
					break;

				case ViscosityKinematicUnit.St:
					Value = value * StTom2_s;
					break;

				default:
					throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
			}
		}

		/// <summary>
		/// Divides by the same factor used on input; Enum.Parse throws for a null or unknown unit
		/// name before the switch is reached.
		/// </summary>
		protected override double ConvertTo(string viscosityUnit)
		{
			switch((ViscosityKinematicUnit)Enum.Parse(typeof(ViscosityKinematicUnit), viscosityUnit))
			{
				case ViscosityKinematicUnit.cSt:
					return Value / cStTom2_s;

				case ViscosityKinematicUnit.St:
					return Value / StTom2_s;

				default:
					throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
			}
		}

		#endregion
	}
}
