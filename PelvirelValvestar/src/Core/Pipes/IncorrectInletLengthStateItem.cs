/*
 * An error-level state item for its associated object; only Criticality is overridden, so Message
 * behaves as in StateItem.
 */
using System;

using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Pipes
{
	[Serializable]
	public class IncorrectInletLengthStateItem : StateItem
	{
		public IncorrectInletLengthStateItem(StatefulObject associatedObject)
			: base(associatedObject)
		{
		}

		public override StateCriticality Criticality
		{
			get { return StateCriticality.Error; }
		}
	}
}
