/*
 * State item tied to an associated stateful object that always reports Error criticality for an
 * incorrect steam pressure.
 */
using System;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Mediums
{
	[Serializable]
	public class IncorrectSteamPressureStateItem : StateItem
	{
        public IncorrectSteamPressureStateItem(StatefulObject associatedObject)
            : base(associatedObject) { }

		public override StateCriticality Criticality
        { 
			get
            {
                return StateCriticality.Error;
            }
        }
	}
}
