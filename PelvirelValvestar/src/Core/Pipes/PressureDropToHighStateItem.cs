/*
 * An error-level state item whose message is always the "PressureDropToHigh" resource string;
 * values assigned to Message go to the base and are never returned.
 */
using System;

using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Pipes
{
	[Serializable]
	public class PressureDropToHighStateItem : StateItem
	{
		public PressureDropToHighStateItem(StatefulObject associatedObject)
			: base(associatedObject)
		{
		}

		public override StateCriticality Criticality
		{
			get { return StateCriticality.Error; }
		}

		public override string Message
		{
			get
			{
				return Utils.GetResourceString("PressureDropToHigh");
			}
			set { base.Message = value; }
		}
	}
}
