/*
 * An error-level state item for its associated object; only Criticality is overridden, so its
 * message comes from the base StateItem.
 */
using System;

using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Pipes
{
	[Serializable]
	public class IncorrectInletDiameterStateItem : StateItem
	{
		public IncorrectInletDiameterStateItem(StatefulObject associatedObject)
			: base(associatedObject)
		{
		}

		public override StateCriticality Criticality
		{
			get { return StateCriticality.Error; }
		}
	}
}
