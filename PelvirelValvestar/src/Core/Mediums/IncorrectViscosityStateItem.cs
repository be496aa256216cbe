/*
 * State item of Error criticality that Liquid.OnUpdateState attaches, with the rule's message,
 * when viscosity fails validation.
 */
using System;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Mediums
{
	[Serializable]
	public class IncorrectViscosityStateItem : StateItem
	{
        public IncorrectViscosityStateItem(StatefulObject associatedObject)
            : base(associatedObject)
		{
		}

		public override StateCriticality Criticality
        {
			get
            {
                return StateCriticality.Error;
            }
        }
	}
}
