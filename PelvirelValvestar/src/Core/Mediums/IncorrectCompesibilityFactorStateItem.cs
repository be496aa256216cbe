/*
 * State item of Error criticality that Gas.OnUpdateState attaches, with the rule's message, when
 * the compressibility factor fails validation.
 */
using System;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Mediums
{
	[Serializable]
	public class IncorrectCompesibilityFactorStateItem : StateItem
	{
        public IncorrectCompesibilityFactorStateItem(StatefulObject associatedObject)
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
