/*
 * A warning-level state item whose message is always the "BellowIsNeeded" resource string; values
 * assigned to Message go to the base and are never returned.
 */
using System;

using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Pipes
{
	[Serializable]
	public class BellowIsNeededStateItem : StateItem
	{
		public BellowIsNeededStateItem(StatefulObject associatedObject)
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
				return Utils.GetResourceString("BellowIsNeeded");
			}
			set { base.Message = value; }
		}
	}
}
