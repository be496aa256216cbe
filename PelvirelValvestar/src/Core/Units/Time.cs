/*
 * Stores a duration as seconds and converts minutes, hours and days by multiplying into Value and
 * dividing out of it. The operators read each operand in seconds and return a new Time in seconds.
 */
using System;

namespace Pelvirel.Valvestar.Core.Units
{
	/// <summary>
	/// Summary description for Time.
	/// </summary>
	[Serializable]
	public sealed class Time : PhysicalEntity
	{
		#region Unit Conversion Constants

		private const double minToS = 60;
		private const double hToS = 3600;
		/// <summary>
		/// 86 400 seconds per day.
		/// </summary>
		private const double dToS = 24 * 3600;

		#endregion

		public Time() : base() {}
		public Time(double value, TimeUnit unit) : base(value, unit) {}
		public Time(double value, string unit) : base(value, unit) {}

		#region Unary Operators

		/// <summary>
		/// Example: 1.5 h (5400 s) plus 30 min (1800 s) gives a Time of 7200 s, which reads back as
		/// 2 h.
		/// </summary>
		public static Time operator + (Time t1, Time t2) 
			=> new Time(t1[TimeUnit.s] + t2[TimeUnit.s], TimeUnit.s);
		public static Time operator - (Time t1, Time t2) 
			=> new Time(t1[TimeUnit.s] - t2[TimeUnit.s], TimeUnit.s);
		public static Time operator * (Time t1, Time t2) 
			=> new Time(t1[TimeUnit.s] * t2[TimeUnit.s], TimeUnit.s);
		public static Time operator / (Time t1, Time t2) 
			=> new Time(t1[TimeUnit.s] / t2[TimeUnit.s], TimeUnit.s);

		#endregion
		#region Overrides of PhysicalUnit members

		public override Type UnitType => typeof(TimeUnit);

		protected override void ConvertFrom(string timeUnit, double value)
		{
			switch((TimeUnit)Enum.Parse(typeof(TimeUnit), timeUnit))
			{
				case TimeUnit.d:
					Value = value * dToS;
					break;

				case TimeUnit.h:
					Value = value * hToS;
					break;

				case TimeUnit.min:
					Value = value * minToS;
					break;

				default:
					throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
			}
		}

		/// <summary>
		/// Divides by the factor ConvertFrom used: 7200 s read in hours is 2 and in minutes is 120.
		/// </summary>
		protected override double ConvertTo(string timeUnit)
		{
			switch((TimeUnit)Enum.Parse(typeof(TimeUnit), timeUnit))
			{
				case TimeUnit.d:
					return Value / dToS;

				case TimeUnit.h:
					return Value / hToS;

				case TimeUnit.min:
					return Value / minToS;
				
				default:
					throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
			}
		}

		#endregion
	}
}
