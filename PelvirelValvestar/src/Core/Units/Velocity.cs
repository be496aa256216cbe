/*
 * Stores a speed as metres per second and converts foot, inch and kilometre based units with one
 * factor each. ConvertFrom multiplies the input by the factor into Value and ConvertTo divides
 * Value by it. The operators read both operands in m_s and return a new Velocity in m_s.
 */
using System;

namespace Pelvirel.Valvestar.Core.Units
{
	/// <summary>
	/// Summary description for Velocity.
	/// </summary>
	[Serializable]
	public sealed class Velocity : PhysicalEntity
	{
		#region Unit Conversion Constants

		/// <summary>
		/// Rounded factors: 36 km/h stores 10.0000008 m/s rather than exactly 10. Reading back in
		/// km/h divides by the same constant, so the round trip still returns 36.
		/// </summary>
		private const double km_hTom_s	= 0.277_777_8d;
		private const double ft_hTom_s	= 8.466_667e-5d;
		private const double ft_sfTom_s	= 0.304_800d;
		private const double in_sTom_s	= 0.025_400d;

		#endregion

		public Velocity() : base() {}
		public Velocity(double value, VelocityUnit unit) : base(value, unit) {}
		public Velocity(double value, string unit) : base(value, unit) {}

		#region Unary Operators

		/// <summary>
		/// Example: 1 ft/s (0.3048 m/s) plus 36 km/h (about 10 m/s) gives a result of about 10.3048
		/// m/s.
		/// </summary>
		public static Velocity operator + (Velocity u1, Velocity u2) 
			=> new Velocity(u1[VelocityUnit.m_s] + u2[VelocityUnit.m_s], VelocityUnit.m_s);
		public static Velocity operator - (Velocity u1, Velocity u2) 
			=> new Velocity(u1[VelocityUnit.m_s] - u2[VelocityUnit.m_s], VelocityUnit.m_s);
		public static Velocity operator * (Velocity u1, Velocity u2) 
			=> new Velocity(u1[VelocityUnit.m_s] * u2[VelocityUnit.m_s], VelocityUnit.m_s);
		public static Velocity operator / (Velocity u1, Velocity u2) 
			=> new Velocity(u1[VelocityUnit.m_s] / u2[VelocityUnit.m_s], VelocityUnit.m_s);

		#endregion
		#region implementation of abstract members from PhysicalEntity

		public override Type UnitType => typeof(VelocityUnit);

		/// <summary>
		/// Example: 12 in/s stores 12 × 0.0254 = 0.3048 m/s, the same as 1 ft/s.
		/// </summary>
		protected override void ConvertFrom(string velocityUnit, double value)
		{
			switch((VelocityUnit)Enum.Parse(typeof(VelocityUnit), velocityUnit))
			{
				case VelocityUnit.ft_h:
					Value = value * ft_hTom_s;
					break;

				case VelocityUnit.ft_s:
					Value = value * ft_sfTom_s;
					break;

				case VelocityUnit.in_s:
					Value = value * in_sTom_s;
					break;

				case VelocityUnit.km_h:
					Value = value * km_hTom_s;
					break;

				default:
					throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
			}
		}

		/// <summary>
		/// Each case divides by the factor its ConvertFrom case multiplied by; a mismatched pair
		/// would make a round trip change the value.
		/// </summary>
		protected override double ConvertTo(string velocityUnit)
		{
			switch((VelocityUnit)Enum.Parse(typeof(VelocityUnit), velocityUnit))
			{
				case VelocityUnit.ft_h:
					return Value/ft_hTom_s;

				case VelocityUnit.ft_s:
					return Value/ft_sfTom_s;

				case VelocityUnit.in_s:
					return Value/in_sTom_s;

				case VelocityUnit.km_h:
					return Value/km_hTom_s;

				default:
					throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
			}
		}

		#endregion
	}
}
