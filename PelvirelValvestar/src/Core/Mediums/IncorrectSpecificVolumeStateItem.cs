/*
 * State item tied to an associated stateful object that always reports Error criticality for an
 * incorrect specific volume.
 */
using System;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Mediums
{
	[Serializable]
	public class IncorrectSpecificVolumeStateItem : StateItem
	{
        public IncorrectSpecificVolumeStateItem(StatefulObject associatedObject)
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
