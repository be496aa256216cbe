using System;
using Pelvirel.Valvestar.Calculations;

namespace Pelvirel.Valvestar.Core.DAL.Valves
{
	public partial class ValveDataSet
	{
		public partial class ValveRow
		{
			/// <summary>
			/// Back-pressure correction factor of this valve (see ValveCalc.GetKb).
			/// </summary>
			public Double GetKb(Double p0, Double pb, Boolean is_liquid, Boolean is_asme)
			{
				return ValveCalc.GetKb(this, p0, pb, is_liquid, is_asme);
			}
		}
	}
}
