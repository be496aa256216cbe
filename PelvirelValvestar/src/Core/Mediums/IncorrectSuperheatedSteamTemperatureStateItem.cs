/*
 * State item tied to an associated stateful object that always reports Error criticality for an
 * incorrect superheated steam temperature.
 */
using System;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Mediums
{
	[Serializable]
	public class IncorrectSuperheatedSteamTemperatureStateItem : StateItem
	{
        public IncorrectSuperheatedSteamTemperatureStateItem(StatefulObject associatedObject)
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
