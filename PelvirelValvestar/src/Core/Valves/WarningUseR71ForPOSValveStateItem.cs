/*
 * Defines a warning-level state item attached to a stateful object. Its localized message, read
 * from resources, recommends R71 for a POS valve.
 */
using System;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Valves
{
	/// <summary>
	/// Warning message recommending R71 for a POS valve
	/// </summary>
	[Serializable]
	public class WarningUseR71ForPOSValveStateItem : StateItem
	{
		public WarningUseR71ForPOSValveStateItem(StatefulObject associatedObject) : base(associatedObject)
		{
		}

		public override StateCriticality Criticality
		{
			get { return StateCriticality.Warning; }
		}

		public override string Message
		{
			// The lookup runs on each read, so nothing is stored in the item.
			get { return Utils.GetResourceString("WarningUseR71forPOSValve"); }
		}
	}
}
