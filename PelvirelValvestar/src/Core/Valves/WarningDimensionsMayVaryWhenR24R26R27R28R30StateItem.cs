using System;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Valves
{
	/// <summary>
	/// Warning message that dimensions may vary with R24, R26, R27, R28 or R30
	/// </summary>
	[Serializable]
	public class WarningDimensionsMayVaryWhenR24R26R27R28R30StateItem : StateItem
	{
		/// <summary>
		/// The message text comes from the resource key named after the class.
		/// </summary>
		public WarningDimensionsMayVaryWhenR24R26R27R28R30StateItem(StatefulObject associatedObject) : base(associatedObject)
		{
		}

		public override StateCriticality Criticality
		{
			get { return StateCriticality.Warning; }
		}

		public override string Message
		{
			get { return Utils.GetResourceString("WarningDimensionsMayVaryWhenR24R26R27R28R30"); }
		}
	}
}
