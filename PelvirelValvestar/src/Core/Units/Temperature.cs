/*
 * Keeps a temperature as one number in kelvin, with offset-and-scale formulas to and from Celsius,
 * Fahrenheit and Rankine. The operators convert both operands to kelvin, combine the absolute
 * values and return a kelvin result.
 */
using System;

namespace Pelvirel.Valvestar.Core.Units
{
	/// <summary>
	/// Summary description for Temperature.
	/// </summary>
	[Serializable]
	public sealed class Temperature : PhysicalEntity
	{
		public Temperature() : base() {}
		public Temperature(double value, TemperatureUnit unit) : base(value, unit) {}
		public Temperature(double value, string unit) : base(value, unit) {}

		#region Unary Operators

		/// <summary>
		/// Operands are added as absolute kelvin values, so 20 °C + 20 °C gives 293.15 + 293.15 =
		/// 586.3 K, which reads as 313.15 °C.
		/// </summary>
		public static Temperature operator + (Temperature t1, Temperature t2) 
			=> new Temperature(t1[TemperatureUnit.K] + t2[TemperatureUnit.K], TemperatureUnit.K);
		public static Temperature operator - (Temperature t1, Temperature t2) 
			=> new Temperature(t1[TemperatureUnit.K] - t2[TemperatureUnit.K], TemperatureUnit.K);
		public static Temperature operator * (Temperature t1, Temperature t2) 
			=> new Temperature(t1[TemperatureUnit.K] * t2[TemperatureUnit.K], TemperatureUnit.K);
		public static Temperature operator / (Temperature t1, Temperature t2) 
			=> new Temperature(t1[TemperatureUnit.K] / t2[TemperatureUnit.K], TemperatureUnit.K);

		#endregion
		#region implementation of abstract members from PhysicalEntity

		public override Type UnitType => typeof(TemperatureUnit);

		protected override void ConvertFrom(string temperatureUnit, double value)
		{
			switch((TemperatureUnit)Enum.Parse(typeof(TemperatureUnit), temperatureUnit))
			{
				case TemperatureUnit.C:
					Value = value+273.15;
					break;

				case TemperatureUnit.F:
					// Shift to the absolute Rankine scale first, then scale by 5/9: 212 °F gives
					// 671.67 × 5/9 = 373.15 K.
					Value = (value+459.67)*(5.0/9.0);
					break;

				case TemperatureUnit.R:
					// Rankine and kelvin share the same zero, so only the 5/9 scale applies:
					// 491.67 °R gives 273.15 K.
					Value = value*(5.0/9.0);
					break;

				default:
					throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
			}
		}

		protected override double ConvertTo(string temperatureUnit)
		{
			switch((TemperatureUnit)Enum.Parse(typeof(TemperatureUnit), temperatureUnit))
			{
				case TemperatureUnit.C:
					return Value-273.15;

				case TemperatureUnit.F:
					// Reverses the Fahrenheit step in the opposite order, scaling then shifting:
					// 373.15 K gives 671.67 − 459.67 = 212 °F.
					return Value/(5.0/9.0)-459.67;

				case TemperatureUnit.R:
					return Value/(5.0/9.0);
				
				default:
					throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
			}
		}

		#endregion
	}
}
