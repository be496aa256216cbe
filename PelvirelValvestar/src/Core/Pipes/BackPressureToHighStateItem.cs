/*
 * A warning-level state item whose message is always the "BackPressureToHigh" resource string;
 * values assigned to Message go to the base and are never returned.
 */
using System;

using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Pipes
{
	[Serializable]
	public class BackPressureToHighStateItem : StateItem
	{
		public BackPressureToHighStateItem(StatefulObject associatedObject)
			: base(associatedObject)
		{
		}

		public override StateCriticality Criticality
		{
			get { return StateCriticality.Warning; }
		}

		public override string Message
		{
			get
			{
				return Utils.GetResourceString("BackPressureToHigh");
			}
			set { base.Message = value; }
		}
	}
}
