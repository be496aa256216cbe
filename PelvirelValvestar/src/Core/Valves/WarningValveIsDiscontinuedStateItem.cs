/*
 * Defines a warning-level state item attached to a stateful object. Its message is read from
 * resources and states that the valve is discontinued.
 */
using System;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Valves
{
	/// <summary>
	/// Warning message that the valve is discontinued
	/// </summary>
	[Serializable]
	public class WarningValveIsDiscontinuedStateItem : StateItem
	{
		public WarningValveIsDiscontinuedStateItem(StatefulObject associatedObject) : base(associatedObject)
		{
		}

		public override StateCriticality Criticality
		{
			get { return StateCriticality.Warning; }
		}

		public override string Message
		{
			// The resource key here matches the class name without its StateItem suffix.
			get { return Utils.GetResourceString("WarningValveIsDiscontinued"); }
		}
	}
}
